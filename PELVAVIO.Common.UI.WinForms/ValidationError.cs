/*
 * Holds one validation failure as read-only values fixed at construction: the message, the label
 * it was raised for, the control involved, and when it was created.
 */
using System;
using System.Windows.Forms;

namespace PELVAVIO.Common.UI.WinForms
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

		/// <summary>
		/// The control may be null for errors not tied to one input; TimeStamp is local time taken
		/// from DateTime.Now.
		/// </summary>
		public ValidationError(string errorDescription, string displayFieldName, Control control)
		{
			m_timeStamp = DateTime.Now;

			m_errorDescription = errorDescription;
			m_displayFieldName = displayFieldName;
			m_control = control;
		}
	}
}
