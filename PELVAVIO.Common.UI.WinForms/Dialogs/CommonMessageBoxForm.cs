/*
 * Provides two small fixed dialogs, one for modal messages and one for yes/no questions, each with
 * a 32-pixel icon beside a wrapping label. A helper turns a MessageBoxIcon into a system icon
 * bitmap. Each constructor builds the controls first and only then sets title, message and icon,
 * because the label and picture box exist only after InitializeComponent. The buttons carry
 * DialogResult values, so a click closes a form shown with ShowDialog and reports that result. OK
 * in the message form and Yes and No in the question form do this.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace PELVAVIO.Common.UI.WinForms.Dialogs
{
	/// <summary>
	/// Modal message with an optional icon and an OK button.
	/// </summary>
	public class CommonMessageBoxForm : System.Windows.Forms.Form
	{
		#region declarations
		private System.Windows.Forms.PictureBox pb_Icon;
		private System.Windows.Forms.Label lbl_Message;
		private System.Windows.Forms.Button btn_OK;
		#endregion

		#region constructors
		public CommonMessageBoxForm(string Message, string Title) : this(Message, Title, MessageBoxIcon.None)
		{
		}

		public CommonMessageBoxForm(string Message, string Title, MessageBoxIcon icon)
		{
			InitializeComponent();
			this.Text = Title;
			this.lbl_Message.Text = Message;
			// With MessageBoxIcon.None the image is null and the icon area stays empty.
			this.pb_Icon.Image = MessageIcons.Get(icon);
		}
		#endregion

		#region InitializeComponent
		private void InitializeComponent()
		{
			this.pb_Icon = new System.Windows.Forms.PictureBox();
			this.lbl_Message = new System.Windows.Forms.Label();
			this.btn_OK = new System.Windows.Forms.Button();
			this.SuspendLayout();
			// 
			// pb_Icon
			// 
			this.pb_Icon.Location = new System.Drawing.Point(12, 12);
			this.pb_Icon.Name = "pb_Icon";
			this.pb_Icon.Size = new System.Drawing.Size(32, 32);
			this.pb_Icon.TabIndex = 0;
			this.pb_Icon.TabStop = false;
			// 
			// lbl_Message
			// 
			this.lbl_Message.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F);
			this.lbl_Message.Location = new System.Drawing.Point(56, 12);
			this.lbl_Message.Name = "lbl_Message";
			this.lbl_Message.Size = new System.Drawing.Size(360, 120);
			this.lbl_Message.TabIndex = 1;
			// 
			// btn_OK
			// 
			this.btn_OK.DialogResult = System.Windows.Forms.DialogResult.OK;
			this.btn_OK.Location = new System.Drawing.Point(176, 144);
			this.btn_OK.Name = "btn_OK";
			this.btn_OK.Size = new System.Drawing.Size(80, 32);
			this.btn_OK.TabIndex = 2;
			this.btn_OK.Text = "OK";
			// 
			// CommonMessageBoxForm
			// 
			this.AcceptButton = this.btn_OK;
			this.CancelButton = this.btn_OK;
			this.ClientSize = new System.Drawing.Size(432, 188);
			this.Controls.Add(this.pb_Icon);
			this.Controls.Add(this.lbl_Message);
			this.Controls.Add(this.btn_OK);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "CommonMessageBoxForm";
			this.ShowInTaskbar = false;
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
			this.ResumeLayout(false);
		}
		#endregion
	}

	/// <summary>
	/// Modal question with Yes and No; the button pressed is the DialogResult.
	/// </summary>
	public class CommonMessageBoxQuestionForm : System.Windows.Forms.Form
	{
		#region declarations
		private System.Windows.Forms.PictureBox pb_Icon;
		private System.Windows.Forms.Label lbl_Message;
		private System.Windows.Forms.Button btn_Yes;
		private System.Windows.Forms.Button btn_No;
		#endregion

		#region constructors
		/// <summary>
		/// Without the flag the question mark icon is used.
		/// </summary>
		public CommonMessageBoxQuestionForm(string Message, string Title) : this(Message, Title, false)
		{
		}

		/// <summary>
		/// Warn shows a warning icon instead of the question mark.
		/// </summary>
		public CommonMessageBoxQuestionForm(string Message, string Title, bool Warn)
		{
			InitializeComponent();
			this.Text = Title;
			this.lbl_Message.Text = Message;
			this.pb_Icon.Image = MessageIcons.Get(Warn ? MessageBoxIcon.Warning : MessageBoxIcon.Question);
		}
		#endregion

		#region InitializeComponent
		/// <summary>
		/// Enter answers Yes and Escape answers No through the accept and cancel buttons.
		/// </summary>
		private void InitializeComponent()
		{
			this.pb_Icon = new System.Windows.Forms.PictureBox();
			this.lbl_Message = new System.Windows.Forms.Label();
			this.btn_Yes = new System.Windows.Forms.Button();
			this.btn_No = new System.Windows.Forms.Button();
			this.SuspendLayout();
			// 
			// pb_Icon
			// 
			this.pb_Icon.Location = new System.Drawing.Point(12, 12);
			this.pb_Icon.Name = "pb_Icon";
			this.pb_Icon.Size = new System.Drawing.Size(32, 32);
			this.pb_Icon.TabIndex = 0;
			this.pb_Icon.TabStop = false;
			// 
			// lbl_Message
			// 
			this.lbl_Message.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F);
			this.lbl_Message.Location = new System.Drawing.Point(56, 12);
			this.lbl_Message.Name = "lbl_Message";
			this.lbl_Message.Size = new System.Drawing.Size(360, 120);
			this.lbl_Message.TabIndex = 1;
			// 
			// btn_Yes
			// 
			this.btn_Yes.DialogResult = System.Windows.Forms.DialogResult.Yes;
			this.btn_Yes.Location = new System.Drawing.Point(128, 144);
			this.btn_Yes.Name = "btn_Yes";
			this.btn_Yes.Size = new System.Drawing.Size(80, 32);
			this.btn_Yes.TabIndex = 2;
			this.btn_Yes.Text = "Yes";
			// 
			// btn_No
			// 
			this.btn_No.DialogResult = System.Windows.Forms.DialogResult.No;
			this.btn_No.Location = new System.Drawing.Point(224, 144);
			this.btn_No.Name = "btn_No";
			this.btn_No.Size = new System.Drawing.Size(80, 32);
			this.btn_No.TabIndex = 3;
			this.btn_No.Text = "No";
			// 
			// CommonMessageBoxQuestionForm
			// 
			this.AcceptButton = this.btn_Yes;
			this.CancelButton = this.btn_No;
			this.ClientSize = new System.Drawing.Size(432, 188);
			this.Controls.Add(this.pb_Icon);
			this.Controls.Add(this.lbl_Message);
			this.Controls.Add(this.btn_Yes);
			this.Controls.Add(this.btn_No);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "CommonMessageBoxQuestionForm";
			this.ShowInTaskbar = false;
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
			this.ResumeLayout(false);
		}
		#endregion
	}

	/// <summary>
	/// The system image of a message box icon; None gives no image.
	/// </summary>
	internal class MessageIcons
	{
		/// <summary>
		/// Each call makes a new bitmap from the system icon. Hand and Stop share Error's value,
		/// Exclamation shares Warning's, and Asterisk shares Information's, so they map the same
		/// way.
		/// </summary>
		public static Image Get(MessageBoxIcon icon)
		{
			switch(icon)
			{
				case MessageBoxIcon.Error:
					return SystemIcons.Error.ToBitmap();
				case MessageBoxIcon.Warning:
					return SystemIcons.Warning.ToBitmap();
				case MessageBoxIcon.Question:
					return SystemIcons.Question.ToBitmap();
				case MessageBoxIcon.Information:
					return SystemIcons.Information.ToBitmap();
				default:
					// None, and any value not listed, gives no image.
					return null;
			}
		}
	}
}
