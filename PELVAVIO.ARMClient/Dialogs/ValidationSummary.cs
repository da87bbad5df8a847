/*
 * Shows a fixed dialog listing validation errors, one row each, with the category in the first
 * column and the message in the second. The constructor keeps the array, and UpdateControls
 * rebuilds the rows from it. OK is both the accept and the cancel button, so Enter and Escape also
 * close the dialog with DialogResult.OK.
 */
using System;
using System.Windows.Forms;
using PELVAVIO.ARMClient.ARMDataObjects;

namespace PELVAVIO.ARMClient.Dialogs
{
	/// <summary>
	/// Lists each validation error's category and message; OK closes.
	/// </summary>
	public class ValidationSummary : BaseDialog
	{
		#region declarations
		private ArmDataValidationError[] m_errors;
		private System.Windows.Forms.Label lbl_Title;
		private System.Windows.Forms.ListView lv_Errors;
		private System.Windows.Forms.ColumnHeader col_Category;
		private System.Windows.Forms.ColumnHeader col_Message;
		private System.Windows.Forms.Button btn_OK;
		#endregion

		#region constructors
		public ValidationSummary(ArmDataValidationError[] Errors)
		{
			// The array is kept by reference, so changes the caller makes to its elements later
			// appear on the next UpdateControls.
			m_errors = Errors;
			InitializeComponent();
		}
		#endregion

		#region InitializeComponent
		private void InitializeComponent()
		{
			this.lbl_Title = new System.Windows.Forms.Label();
			this.lv_Errors = new System.Windows.Forms.ListView();
			this.col_Category = new System.Windows.Forms.ColumnHeader();
			this.col_Message = new System.Windows.Forms.ColumnHeader();
			this.btn_OK = new System.Windows.Forms.Button();
			this.SuspendLayout();
			// 
			// lbl_Title
			// 
			this.lbl_Title.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Bold);
			this.lbl_Title.Location = new System.Drawing.Point(16, 12);
			this.lbl_Title.Name = "lbl_Title";
			this.lbl_Title.Size = new System.Drawing.Size(480, 23);
			this.lbl_Title.TabIndex = 0;
			this.lbl_Title.Text = "The stop cannot be sent until these are corrected:";
			// 
			// lv_Errors
			// 
			this.lv_Errors.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
																						this.col_Category,
																						this.col_Message});
			this.lv_Errors.FullRowSelect = true;
			this.lv_Errors.GridLines = true;
			this.lv_Errors.Location = new System.Drawing.Point(16, 40);
			this.lv_Errors.Name = "lv_Errors";
			this.lv_Errors.Size = new System.Drawing.Size(480, 240);
			this.lv_Errors.TabIndex = 1;
			this.lv_Errors.View = System.Windows.Forms.View.Details;
			// 
			// col_Category
			// 
			this.col_Category.Text = "Category";
			this.col_Category.Width = 120;
			// 
			// col_Message
			// 
			this.col_Message.Text = "Message";
			this.col_Message.Width = 350;
			// 
			// btn_OK
			// 
			this.btn_OK.DialogResult = System.Windows.Forms.DialogResult.OK;
			this.btn_OK.Location = new System.Drawing.Point(416, 292);
			this.btn_OK.Name = "btn_OK";
			this.btn_OK.Size = new System.Drawing.Size(80, 36);
			this.btn_OK.TabIndex = 2;
			this.btn_OK.Text = "OK";
			// 
			// ValidationSummary
			// 
			this.AcceptButton = this.btn_OK;
			this.CancelButton = this.btn_OK;
			this.ClientSize = new System.Drawing.Size(512, 344);
			this.Controls.Add(this.lbl_Title);
			this.Controls.Add(this.lv_Errors);
			this.Controls.Add(this.btn_OK);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "ValidationSummary";
			this.ShowInTaskbar = false;
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
			this.Text = "Validation Summary";
			this.ResumeLayout(false);
		}
		#endregion

		#region UpdateControls
		protected override void UpdateControls()
		{
			// Clearing first keeps a repeated call from listing each error twice.
			lv_Errors.Items.Clear();
			foreach(ArmDataValidationError error in m_errors)
			{
				ListViewItem item = new ListViewItem(error.Category);
				item.SubItems.Add(error.Message);
				lv_Errors.Items.Add(item);
			}
		}
		#endregion
	}
}
