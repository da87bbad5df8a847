/*
 * Label and combo box pair: the label is docked left, the combo box fills the rest, and the
 * control's Text is the combo box's text. The combo box is added before the label, so the label
 * comes first in docking order, claims its left strip, and the combo box fills what remains.
 */
using System.Drawing;
using System.Windows.Forms;

namespace PELVAVIO.Common.UI.WinForms.UserControls
{
	public class NameValueComboBox : System.Windows.Forms.UserControl
	{
		public NameValueComboBox()
		{
			InitializeComponent();
		}

        #region Designer Controls

        private System.Windows.Forms.ComboBox m_comboBox;
		private System.Windows.Forms.Label    m_label;
		private System.ComponentModel.Container components = null;

        #endregion Designer Controls
        #region accessors

        [System.ComponentModel.Browsable(true), System.ComponentModel.Localizable(true)]
        public string Label
        {
            get { return m_label.Text; }
            set { m_label.Text = value; }
        }

        [System.ComponentModel.Browsable(true), System.ComponentModel.Localizable(true)]
        public override string Text
        {
            get { return m_comboBox.Text; }
            set { m_comboBox.Text = value; }
        }
        [System.ComponentModel.Browsable(true), System.ComponentModel.Localizable(true)]
        public int LabelWidth
        {
            get { return m_label.Width; }
            // Values at or above the control's width are ignored. Otherwise the label takes the
            // new width, and the combo box starts one pixel past it and ends two pixels short of
            // the right edge. Width 376 and value 120 give Left 121 and Width 254.
            set
            {
                if (value >= this.Width)
                {
                }
                else
                {
                    int extraPixels = value - m_label.Width;
                    m_label.Width = value;
                    m_comboBox.Left = m_label.Right + 1;
                    m_comboBox.Width = this.Width - m_label.Right - 2;
                }
            }
        }

        [System.ComponentModel.Browsable(true), System.ComponentModel.Localizable(true)]
        public bool ReadOnly
        {
            // Read-only here means disabled, so the combo box can be neither opened nor edited.
            get { return !m_comboBox.Enabled; }
            set { m_comboBox.Enabled = !value; }
        }
        /// <summary>
        /// The setter replaces only the field. The combo box shown is still the one added to
        /// Controls, while Text, ReadOnly and LabelWidth act on the new one.
        /// </summary>
        public ComboBox InternalComboBox
        {
            get { return m_comboBox; }
            set { m_comboBox = value; }
        }
        #endregion accessors
        #region Designer

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                if (components != null)
                {
                    components.Dispose();
                }
            }
            base.Dispose(disposing);
        }

        #region Component Designer generated code
        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
		{
            this.m_label = new System.Windows.Forms.Label();
            this.m_comboBox = new System.Windows.Forms.ComboBox();
            this.SuspendLayout();
            // 
            // m_label
            // 
            this.m_label.Dock = System.Windows.Forms.DockStyle.Left;
            this.m_label.Location = new System.Drawing.Point(0, 0);
            this.m_label.Name = "m_label";
            this.m_label.Size = new System.Drawing.Size(100, 21);
            this.m_label.TabIndex = 0;
            this.m_label.Text = "label:";
            this.m_label.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // m_comboBox
            // 
            this.m_comboBox.Dock = System.Windows.Forms.DockStyle.Fill;
            this.m_comboBox.Location = new System.Drawing.Point(100, 0);
            this.m_comboBox.Name = "m_comboBox";
            this.m_comboBox.Size = new System.Drawing.Size(276, 21);
            this.m_comboBox.TabIndex = 1;
            // 
            // NameValueComboBox
            // 
            this.Controls.Add(this.m_comboBox);
            this.Controls.Add(this.m_label);
            this.Name = "NameValueComboBox";
            this.Size = new System.Drawing.Size(376, 21);
            this.ResumeLayout(false);

        }
		#endregion
        #endregion Designer
    }
}
