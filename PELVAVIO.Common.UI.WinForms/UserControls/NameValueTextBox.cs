/*
 * Label and text box pair built on BaseUserControl, so once the control has loaded, edits in the
 * text box mark it dirty. The control's Text is the text box's text, and the label's vertical
 * alignment follows the text box's Multiline setting.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using System.ComponentModel;

namespace PELVAVIO.Common.UI.WinForms.UserControls
{
	/// <summary>
	/// User control consisting of a label and textbox on a panel.
	/// </summary>
	public class NameValueTextBox : BaseUserControl
	{
        #region Designer Controls

        private System.Windows.Forms.Label		m_label;
		private System.Windows.Forms.TextBox	m_textBox;
		private System.ComponentModel.Container components = null;
        #endregion Designer Controls

        #region constructors
        public NameValueTextBox()
		{
			InitializeComponent();
            m_textBox.MultilineChanged += new EventHandler(m_textBox_MultilineChanged);
        }
		#endregion constructors
		#region accessors
		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				if(components != null)
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}

        /// <summary>
        /// BaseUserControl hooks the label's TextChanged on load, so changing this after load also
        /// sets IsDirty.
        /// </summary>
        [Browsable(true), Localizable(true)]
        public string Label
        {
            get { return m_label.Text; }
            set { m_label.Text = value; }
        }

        [Browsable(true), Localizable(true)]
        public override string Text
        {
            get { return m_textBox.Text; }
            set { m_textBox.Text = value; }
        }

        public TextBox InternalTextBox
        {
            get { return m_textBox; }
            set { m_textBox = value; }
        }

        /// <summary>
        /// Maps to TextBox.ReadOnly, which leaves the box enabled and selectable, unlike the
        /// combo-box pair, which disables its control.
        /// </summary>
        [Browsable(true), Localizable(true)]
        public bool RaedOnly
        {
            get { return m_textBox.ReadOnly; }
            set { m_textBox.ReadOnly = value; }
        }
        [Browsable(true), Localizable(true)]
        public int LabelWidth
        {
            get { return m_label.Width; }
            set
            {
                // Values at or above the control's width are ignored. Otherwise the text box
                // starts one pixel past the label and ends two pixels short of the right edge.
                if (value >= this.Width)
                {
                }
                else
                {
                    int extraPixels = value - m_label.Width;
                    m_label.Width = value;
                    m_textBox.Left = m_label.Right + 1;
                    m_textBox.Width = this.Width - m_label.Right - 2;
                }
            }
        }
        #endregion accessors
        #region implementation
        /// <summary>
        /// A multiline box grows downward, so the label is pinned to the top to stay level with the
        /// first line; a single-line box keeps the label centered.
        /// </summary>
        private void m_textBox_MultilineChanged(object sender, EventArgs e)
        {
            if (this.m_textBox.Multiline)
                this.m_label.TextAlign = ContentAlignment.TopRight;
            else
                this.m_label.TextAlign = ContentAlignment.MiddleRight;
        }
        #endregion implementation
		#region Component Designer Generated Code
		/// <summary>
		/// The text box is added before the label, so the left-docked label is laid out first and
		/// the filled text box takes the remaining 276 pixels of the 376-wide control.
		/// </summary>
		private void InitializeComponent()
		{
            this.m_label = new System.Windows.Forms.Label();
            this.m_textBox = new System.Windows.Forms.TextBox();
            this.SuspendLayout();
            // 
            // m_label
            // 
            this.m_label.Dock = System.Windows.Forms.DockStyle.Left;
            this.m_label.Location = new System.Drawing.Point(0, 0);
            this.m_label.Name = "m_label";
            this.m_label.Size = new System.Drawing.Size(100, 20);
            this.m_label.TabIndex = 0;
            this.m_label.Text = "label:";
            this.m_label.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // m_textBox
            // 
            this.m_textBox.Dock = System.Windows.Forms.DockStyle.Fill;
            this.m_textBox.Location = new System.Drawing.Point(100, 0);
            this.m_textBox.Name = "m_textBox";
            this.m_textBox.Size = new System.Drawing.Size(276, 20);
            this.m_textBox.TabIndex = 1;
            this.m_textBox.Text = "";
            // 
            // NameValueTextBox
            // 
            this.Controls.Add(this.m_textBox);
            this.Controls.Add(this.m_label);
            this.Name = "NameValueTextBox";
            this.Size = new System.Drawing.Size(376, 20);
            this.ResumeLayout(false);
		}
		#endregion Component Designer Generated Code
	}
}
