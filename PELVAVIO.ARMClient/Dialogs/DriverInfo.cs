/*
 * Edits the driver name, trailer number and power unit number of a trip. The caller fills the text
 * boxes through SetData and reads them back through GetData after the dialog closes with OK. The
 * dialog does no checking of its own, and the controller property is only stored.
 */
using System;
using System.Windows.Forms;
using PELVAVIO.ARMClient.Controllers;

namespace PELVAVIO.ARMClient.Dialogs
{
	/// <summary>
	/// Driver name, trailer number and power unit number of the trip.
	/// </summary>
	public class DriverInfo : BaseDialog
	{
		#region DriverInfoData
		public class DriverInfoData
		{
			public string DriverName;
			public string TrailerNumber;
			public string PowerUnitNumber;
		}
		#endregion

		#region declarations
		private ARMController m_controller = null;
		private System.Windows.Forms.Label lbl_DriverName;
		private System.Windows.Forms.Label lbl_TrailerNumber;
		private System.Windows.Forms.Label lbl_PowerUnitNumber;
		private System.Windows.Forms.TextBox txt_DriverName;
		private System.Windows.Forms.TextBox txt_TrailerNumber;
		private System.Windows.Forms.TextBox txt_PowerUnitNumber;
		private System.Windows.Forms.Button btn_OK;
		private System.Windows.Forms.Button btn_Cancel;
		#endregion

		#region constructors
		public DriverInfo()
		{
			InitializeComponent();
		}
		#endregion

		#region InitializeComponent
		private void InitializeComponent()
		{
			this.lbl_DriverName = new System.Windows.Forms.Label();
			this.lbl_TrailerNumber = new System.Windows.Forms.Label();
			this.lbl_PowerUnitNumber = new System.Windows.Forms.Label();
			this.txt_DriverName = new System.Windows.Forms.TextBox();
			this.txt_TrailerNumber = new System.Windows.Forms.TextBox();
			this.txt_PowerUnitNumber = new System.Windows.Forms.TextBox();
			this.btn_OK = new System.Windows.Forms.Button();
			this.btn_Cancel = new System.Windows.Forms.Button();
			this.SuspendLayout();
			// 
			// lbl_DriverName
			// 
			this.lbl_DriverName.Location = new System.Drawing.Point(16, 20);
			this.lbl_DriverName.Name = "lbl_DriverName";
			this.lbl_DriverName.Size = new System.Drawing.Size(120, 23);
			this.lbl_DriverName.TabIndex = 0;
			this.lbl_DriverName.Text = "Driver Name:";
			// 
			// txt_DriverName
			// 
			this.txt_DriverName.Location = new System.Drawing.Point(144, 16);
			this.txt_DriverName.MaxLength = 30;
			this.txt_DriverName.Name = "txt_DriverName";
			this.txt_DriverName.Size = new System.Drawing.Size(200, 20);
			this.txt_DriverName.TabIndex = 1;
			// 
			// lbl_TrailerNumber
			// 
			this.lbl_TrailerNumber.Location = new System.Drawing.Point(16, 52);
			this.lbl_TrailerNumber.Name = "lbl_TrailerNumber";
			this.lbl_TrailerNumber.Size = new System.Drawing.Size(120, 23);
			this.lbl_TrailerNumber.TabIndex = 2;
			this.lbl_TrailerNumber.Text = "Trailer Number:";
			// 
			// txt_TrailerNumber
			// 
			this.txt_TrailerNumber.Location = new System.Drawing.Point(144, 48);
			this.txt_TrailerNumber.MaxLength = 15;
			this.txt_TrailerNumber.Name = "txt_TrailerNumber";
			this.txt_TrailerNumber.Size = new System.Drawing.Size(200, 20);
			this.txt_TrailerNumber.TabIndex = 3;
			// 
			// lbl_PowerUnitNumber
			// 
			this.lbl_PowerUnitNumber.Location = new System.Drawing.Point(16, 84);
			this.lbl_PowerUnitNumber.Name = "lbl_PowerUnitNumber";
			this.lbl_PowerUnitNumber.Size = new System.Drawing.Size(120, 23);
			this.lbl_PowerUnitNumber.TabIndex = 4;
			this.lbl_PowerUnitNumber.Text = "Power Unit Number:";
			// 
			// txt_PowerUnitNumber
			// 
			this.txt_PowerUnitNumber.Location = new System.Drawing.Point(144, 80);
			this.txt_PowerUnitNumber.Name = "txt_PowerUnitNumber";
			this.txt_PowerUnitNumber.Size = new System.Drawing.Size(200, 20);
			this.txt_PowerUnitNumber.TabIndex = 5;
			// 
			// btn_OK
			// 
			this.btn_OK.DialogResult = System.Windows.Forms.DialogResult.OK;
			this.btn_OK.Location = new System.Drawing.Point(168, 120);
			this.btn_OK.Name = "btn_OK";
			this.btn_OK.Size = new System.Drawing.Size(80, 36);
			this.btn_OK.TabIndex = 6;
			this.btn_OK.Text = "OK";
			// 
			// btn_Cancel
			// 
			this.btn_Cancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			this.btn_Cancel.Location = new System.Drawing.Point(264, 120);
			this.btn_Cancel.Name = "btn_Cancel";
			this.btn_Cancel.Size = new System.Drawing.Size(80, 36);
			this.btn_Cancel.TabIndex = 7;
			this.btn_Cancel.Text = "Cancel";
			// 
			// DriverInfo
			// 
			this.AcceptButton = this.btn_OK;
			this.CancelButton = this.btn_Cancel;
			this.ClientSize = new System.Drawing.Size(360, 172);
			this.Controls.Add(this.lbl_DriverName);
			this.Controls.Add(this.txt_DriverName);
			this.Controls.Add(this.lbl_TrailerNumber);
			this.Controls.Add(this.txt_TrailerNumber);
			this.Controls.Add(this.lbl_PowerUnitNumber);
			this.Controls.Add(this.txt_PowerUnitNumber);
			this.Controls.Add(this.btn_OK);
			this.Controls.Add(this.btn_Cancel);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "DriverInfo";
			this.ShowInTaskbar = false;
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
			this.Text = "Driver/Trailer";
			this.ResumeLayout(false);
			this.PerformLayout();
		}
		#endregion

		#region properties and data
		public ARMController ARMController
		{
			get { return m_controller; }
			set { m_controller = value; }
		}

		public void SetData(DriverInfoData data)
		{
			// A null field shows as an empty box, because TextBox treats null Text as empty.
			txt_DriverName.Text = data.DriverName;
			txt_TrailerNumber.Text = data.TrailerNumber;
			txt_PowerUnitNumber.Text = data.PowerUnitNumber;
		}

		public DriverInfoData GetData()
		{
			DriverInfoData data = new DriverInfoData();
			// Values are trimmed, so input of only spaces comes back as an empty string and never
			// as null.
			data.DriverName = txt_DriverName.Text.Trim();
			data.TrailerNumber = txt_TrailerNumber.Text.Trim();
			data.PowerUnitNumber = txt_PowerUnitNumber.Text.Trim();
			return data;
		}
		#endregion
	}
}
