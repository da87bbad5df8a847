/*
 * Base user control that tracks whether any of its child controls has been edited. On load it
 * walks the child tree and hooks each control, so a click on a button or a text change on anything
 * else sets the dirty flag. RefreshControls, ClearForm and SaveForm route to protected virtual
 * hooks that subclasses fill in.
 */
using System;
using System.Windows.Forms;

namespace PELVAVIO.Common.UI.WinForms.UserControls
{
    public class BaseUserControl : UserControl
	{
        #region Designer
        private void InitializeComponent()
        {
        }
        #endregion Designer

        #region data
        protected bool m_bDirty = false;
        #endregion data

        #region constructors

        public BaseUserControl()
            : base()
        {
        }

        #endregion constructors
        #region implementation

        public virtual void RefreshControls()
        {
            this.UpdateControls();
        }

		protected virtual void UpdateControls()
        {
        }

		public virtual void ClearForm()
        {
            this.ClearFormData();
        }
		protected virtual void ClearFormData()
        {
        }

		public virtual bool SaveForm()
        {
            return UpdateData();
        }

		/// <summary>
		/// Reports nothing saved by default, so SaveForm returns false unless a subclass overrides
		/// this.
		/// </summary>
		protected virtual bool UpdateData()
        {
            return false;
        }

        protected override void OnLoad(EventArgs e)
        {
            HookControls(this);
            base.OnLoad(e);
        }

        /// <summary>
        /// Recurses into ContainerControl, Panel and GroupBox children and also hooks those
        /// containers themselves. Controls added after load are not hooked.
        /// </summary>
        protected void HookControls(Control c)
        {
            foreach (Control ctl in c.Controls)
            {
                if (ctl is ContainerControl || ctl is Panel || ctl is GroupBox)
                    this.HookControls(ctl);

                if (ctl is ButtonBase)
                    ctl.Click += new EventHandler(this.TheControlChanged);
                else
                    ctl.TextChanged += new EventHandler(this.TheControlChanged);
            }
        }
        private void TheControlChanged(object sender, EventArgs args)
        {
            m_bDirty = true;
        }
        #endregion implementation

        #region accessors
        /// <summary>
        /// Writable so callers can clear the flag, for example after saving.
        /// </summary>
        public bool IsDirty
        {
            get { return m_bDirty; }
            set { m_bDirty = value; }
        }
        #endregion accessors
	}
}
