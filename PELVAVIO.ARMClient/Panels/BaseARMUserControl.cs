using System;
using System.Linq;
using System.Windows.Forms;


using System.Xml.Serialization;

using PELVAVIO.ARMClient;
using PELVAVIO.ARMClient.ARMDataObjects;
using PELVAVIO.ARMClient.ProxyObjects;

namespace PELVAVIO.ARMClient.Panels {
    public class BaseARMUserControl : UserControl {
        protected bool m_bDirty = false;

        public PELVAVIO.ARMClient.Controllers.ARMController m_ARMController = null;

        // === Properties ===
        public PELVAVIO.ARMClient.Controllers.ARMController ARMController
        {
            get { return m_ARMController; }
            set { m_ARMController = value; }
        }

        private void InitializeComponent() {
            this.Name = "BaseARMUserControl";
        }

        public BaseARMUserControl() { }

        // === Methods ===

        public virtual void RefreshControls()
        {
            // Super Simple, but can be overridden to do something fancier than this default.
            UpdateControls();
        }

        /// <summary>
        /// Update the UserControl controls.
        /// </summary>
        protected virtual void UpdateControls()
        {
        }

        /// <summary>
        /// Update the data from the UserControl into the database.
        /// </summary>
        protected virtual void UpdateData() {
        }

        /// <summary>
        /// Hooks the child controls, then raises Load for its subscribers.
        /// </summary>
        protected override void OnLoad(EventArgs e) {
            HookControls(this);
            base.OnLoad(e);
        }
        
        /// <summary>
        /// Walks the control tree recursively; containers are descended into and also hooked
        /// themselves. Each call adds handlers again, so calling it twice on the same tree makes
        /// edits fire twice.
        /// </summary>
        protected void HookControls(Control c) {
            foreach (Control child in c.Controls) {
                if(child is ContainerControl || child is Panel || child is GroupBox) {
                    HookControls(child);
                }
                if(child is ButtonBase) {
                    child.Click += new EventHandler(TheControlChanged);
                } else {
                    // Every non-button control, labels and containers included, is hooked on
                    // TextChanged, so setting text in code also marks the panel dirty.
                    child.TextChanged +=  new EventHandler(TheControlChanged);
                }
            }
        }

        private void TheControlChanged(object sender, EventArgs args) {
            m_bDirty = true;
        }

        // === Properties ===

        public bool IsDirty
		{
			get { return m_bDirty; }
            // Callers reset this to false after saving or refreshing; nothing here clears it.
            set { m_bDirty = value; }
        }
    }
}
