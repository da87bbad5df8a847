/*
 * Holds one validation failure as read-only data: the message, the field name shown to the user,
 * the related control (null when none was given) and when it was made.
 */
using System;
using System.Windows.Forms;

namespace PELVAVIO.ARMClient.Utils
{
	public class ValidationError
	{
		private DateTime m_timeStamp;
		private Control m_control;
		private string m_errorDescription;
		private string m_displayFieldName;

		public DateTime TimeStamp
		{
			get
			{
				return m_timeStamp;
			}
		}

		public Control Control
		{
			get
			{
				return m_control;
			}
		}

		public string ErrorDescription
		{
			get
			{
				return m_errorDescription;
			}
		}

		public string DisplayFieldName 
		{
			get
			{
				return m_displayFieldName;
			}
		}

		public ValidationError(string errorDescription, string displayFieldName, Control control)
		{
			// Local clock time, taken once at construction.
			m_timeStamp = DateTime.Now;
			m_errorDescription = errorDescription;
			m_displayFieldName = displayFieldName;
			m_control = control;
		}
	}
}
