/*
 * Base form whose OnLoad runs UpdateControls before base.OnLoad raises the Load event, so derived
 * dialogs fill their controls from their data first. RefreshControls runs it again later, and both
 * hooks are empty here.
 */
using System;
using System.Windows.Forms;
using PELVAVIO.Common.UI.WinForms;
using PELVAVIO.ARM;
using PELVAVIO.ARM.DomainObjects;
using PELVAVIO.ARMClient.ProxyObjects;
using PELVAVIO.ARMClient.ARMDataObjects;
using PELVAVIO.ARMClient.Controllers;
using PELVAVIO.ARMClient.Utils;

namespace PELVAVIO.ARMClient.Dialogs
{
	public class BaseDialog : System.Windows.Forms.Form
	{
		public BaseDialog()
		{
		}
		protected override void OnLoad(System.EventArgs e)
		{
			UpdateControls();
			base.OnLoad(e);
		}

		public virtual void RefreshControls()
		{
			UpdateControls();
		}

		/// <summary> 
		/// Updates the controls based upon the values 
		/// in the supporting data items
		/// </summary>
		protected virtual void UpdateControls()
		{
		}

		protected virtual void UpdateData()
		{
		}
	}
}
