/*
 * Shows a fixed-size dialog with the program name and version, closed by its one OK button.
 */
using System;
using System.Windows.Forms;

namespace PELVAVIO.ARMClient.Dialogs
{
	/// <summary>
	/// The program's name and version.
	/// </summary>
	public class About : BaseDialog
	{
		#region declarations
		private System.Windows.Forms.Label lbl_About;
		private System.Windows.Forms.Button btn_OK;
		#endregion

		#region constructors
		public About()
		{
			InitializeComponent();
			// The version is read at run time from the assembly that holds this class.
			lbl_About.Text = "ARM Client\r\nVersion " + typeof(About).Assembly.GetName().Version;
		}
		#endregion

		#region InitializeComponent
		private void InitializeComponent()
		{
			this.lbl_About = new System.Windows.Forms.Label();
			this.btn_OK = new System.Windows.Forms.Button();
			this.SuspendLayout();
			// 
			// lbl_About
			// 
			this.lbl_About.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Bold);
			this.lbl_About.Location = new System.Drawing.Point(16, 16);
			this.lbl_About.Name = "lbl_About";
			this.lbl_About.Size = new System.Drawing.Size(288, 64);
			this.lbl_About.TabIndex = 0;
			this.lbl_About.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			// 
			// btn_OK
			// 
			this.btn_OK.DialogResult = System.Windows.Forms.DialogResult.OK;
			this.btn_OK.Location = new System.Drawing.Point(120, 92);
			this.btn_OK.Name = "btn_OK";
			this.btn_OK.Size = new System.Drawing.Size(80, 36);
			this.btn_OK.TabIndex = 1;
			this.btn_OK.Text = "OK";
			// 
			// About
			// 
			this.AcceptButton = this.btn_OK;
			this.CancelButton = this.btn_OK;
			this.ClientSize = new System.Drawing.Size(320, 144);
			this.Controls.Add(this.lbl_About);
			this.Controls.Add(this.btn_OK);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "About";
			this.ShowInTaskbar = false;
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
			this.Text = "About";
			this.ResumeLayout(false);
		}
		#endregion
	}
}
