/*
 * Base form that tracks whether anything changed: on load it fills its controls, then walks the
 * control tree so that any button click or text change sets a dirty flag, which callers read or
 * reset through IsDirty.
 */
using System;
using System.Windows.Forms;

namespace PELVAVIO.Common.UI.WinForms.Dialogs
{
	public class BaseDialog : System.Windows.Forms.Form
	{

		protected bool m_bDirty = false;
		
		public BaseDialog() 
		{
		}

		protected override void OnLoad(EventArgs e)
		{
			// Runs before hooking, so text set while filling the controls does not mark the form
			// dirty.
			UpdateControls();
			HookControls(this);
			base.OnLoad(e);
		}

		public virtual void RefreshControls()
		{
			UpdateControls();
		}

		protected virtual void UpdateControls()
		{

		}

		public virtual void ClearForm()
		{
			ClearFormData();
		}

		protected virtual void ClearFormData()
		{
		}

		protected virtual void UpdateData()
		{
		}

		protected void HookControls(Control c)
		{
			foreach(Control ctl in c.Controls)
			{
				// Containers are searched recursively, and still get their own TextChanged hook
				// below.
				if(ctl is ContainerControl || ctl is Panel || ctl is GroupBox)
					HookControls(ctl);
				if(ctl is ButtonBase)
					ctl.Click += new EventHandler(TheControlChanged); // hook all buttons with just one click event
				else
					ctl.TextChanged += new EventHandler(TheControlChanged); // all other controls hooked with a text changed event
			}
		}


		private void TheControlChanged(object sender, System.EventArgs args)
		{
			m_bDirty = true;
		}


		public bool IsDirty
		{
			set { m_bDirty = value;	}
			get { return m_bDirty;	}
		}
	}
}
