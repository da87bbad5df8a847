/*
 * Collects a stop tag as an int. OK trims the text and accepts it only if both IsNumeric and
 * int.TryParse pass; only then does it close with DialogResult.OK, so callers read StopTagId after
 * an OK result.
 */
using System;
using System.Windows.Forms;
using PELVAVIO.ARMClient.Utils;
using CommonMessageBox = PELVAVIO.Common.UI.WinForms.CommonMessageBox;

namespace PELVAVIO.ARMClient.Dialogs
{
	/// <summary>
	/// The driver types or scans the stop's tag; only a whole number is taken.
	/// </summary>
	public class ScanStopTag : BaseDialog
	{
		#region declarations
		private Utilities m_utilities = new Utilities();
		/// <summary>
		/// TryParse writes this directly, so a failed parse sets it to 0, while text that fails
		/// IsNumeric leaves it unchanged.
		/// </summary>
		private int m_stopTagId = 0;
		private System.Windows.Forms.Label lbl_Prompt;
		private System.Windows.Forms.TextBox txt_StopTag;
		private System.Windows.Forms.Button btn_OK;
		private System.Windows.Forms.Button btn_Cancel;
		#endregion

		#region constructors
		public ScanStopTag()
		{
			InitializeComponent();
		}
		#endregion

		#region InitializeComponent
		private void InitializeComponent()
		{
			this.lbl_Prompt = new System.Windows.Forms.Label();
			this.txt_StopTag = new System.Windows.Forms.TextBox();
			this.btn_OK = new System.Windows.Forms.Button();
			this.btn_Cancel = new System.Windows.Forms.Button();
			this.SuspendLayout();
			// 
			// lbl_Prompt
			// 
			this.lbl_Prompt.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Bold);
			this.lbl_Prompt.Location = new System.Drawing.Point(16, 16);
			this.lbl_Prompt.Name = "lbl_Prompt";
			this.lbl_Prompt.Size = new System.Drawing.Size(320, 24);
			this.lbl_Prompt.TabIndex = 0;
			this.lbl_Prompt.Text = "Scan or enter the stop tag:";
			// 
			// txt_StopTag
			// 
			this.txt_StopTag.Font = new System.Drawing.Font("Microsoft Sans Serif", 14F);
			this.txt_StopTag.Location = new System.Drawing.Point(16, 48);
			this.txt_StopTag.Name = "txt_StopTag";
			this.txt_StopTag.Size = new System.Drawing.Size(320, 29);
			this.txt_StopTag.TabIndex = 1;
			// 
			// btn_OK
			// 
			this.btn_OK.Location = new System.Drawing.Point(160, 96);
			this.btn_OK.Name = "btn_OK";
			this.btn_OK.Size = new System.Drawing.Size(80, 36);
			this.btn_OK.TabIndex = 2;
			this.btn_OK.Text = "OK";
			this.btn_OK.Click += new System.EventHandler(this.btn_OK_Click);
			// 
			// btn_Cancel
			// 
			this.btn_Cancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			this.btn_Cancel.Location = new System.Drawing.Point(256, 96);
			this.btn_Cancel.Name = "btn_Cancel";
			this.btn_Cancel.Size = new System.Drawing.Size(80, 36);
			this.btn_Cancel.TabIndex = 3;
			this.btn_Cancel.Text = "Cancel";
			// 
			// ScanStopTag
			// 
			this.AcceptButton = this.btn_OK;
			this.CancelButton = this.btn_Cancel;
			this.ClientSize = new System.Drawing.Size(352, 148);
			this.Controls.Add(this.lbl_Prompt);
			this.Controls.Add(this.txt_StopTag);
			this.Controls.Add(this.btn_OK);
			this.Controls.Add(this.btn_Cancel);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "ScanStopTag";
			this.ShowInTaskbar = false;
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
			this.Text = "Scan Stop Tag";
			this.ResumeLayout(false);
			this.PerformLayout();
		}
		#endregion

		#region properties
		public int StopTagId
		{
			get { return m_stopTagId; }
		}
		#endregion

		#region event handlers
		private void btn_OK_Click(object sender, EventArgs e)
		{
			string tag = txt_StopTag.Text.Trim();
			// TryParse also refuses values outside the int range, such as 3000000000.
			if(!m_utilities.IsNumeric(tag) || !int.TryParse(tag, out m_stopTagId))
			{
				CommonMessageBox.Show("The stop tag must be a number!", "Invalid Stop Tag");
				// The dialog stays open, and the text is selected so the next scan or keystroke
				// replaces it.
				txt_StopTag.SelectAll();
				txt_StopTag.Focus();
				return;
			}
			this.DialogResult = DialogResult.OK;
		}
		#endregion
	}
}
