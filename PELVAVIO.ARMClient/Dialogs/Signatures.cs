/*
 * Captures driver and supplier signatures for the controller's current stop on two ink pads, each
 * paired with a printed-name box. UpdateControls asks the stop manager for each signature type. A
 * stored signature is drawn in the picture box laid over its pad and locks the name box and Clear
 * button. The supplier group is enabled only when the order manager lists legs for the stop. OK
 * runs Capture for the driver, then for the supplier when legs exist; the data is saved and the
 * dialog closed only when both pass.
 */
using System;
using System.Windows.Forms;
using PELVAVIO.ARM.DomainObjects;
using PELVAVIO.ARMClient.ARMDataObjects;
using PELVAVIO.ARMClient.Controllers;
using PELVAVIO.ARMClient.Utils;
using CommonMessageBox = PELVAVIO.Common.UI.WinForms.CommonMessageBox;

namespace PELVAVIO.ARMClient.Dialogs
{
	/// <summary>
	/// The driver's signature for this stop and, where order legs start here, the supplier's,
	/// each with a printed name, captured on the signature pad.
	/// </summary>
	public class Signatures : BaseDialog
	{
		#region declarations
		/// <summary>
		/// Must be set through ARMController before UpdateControls or OK runs, because every lookup
		/// and store goes through it.
		/// </summary>
		private ARMController m_controller = null;
		private Utilities m_utilities = new Utilities();
		private System.Windows.Forms.GroupBox grp_Driver;
		private System.Windows.Forms.GroupBox grp_Supplier;
		private AxEasyInk.AxInkControl ink_Driver;
		private AxEasyInk.AxInkControl ink_Supplier;
		/// <summary>
		/// Has the same location and size as ink_Driver; ShowSignature makes exactly one of the two
		/// visible.
		/// </summary>
		private System.Windows.Forms.PictureBox pb_Driver;
		private System.Windows.Forms.PictureBox pb_Supplier;
		private System.Windows.Forms.Label lbl_DriverName;
		private System.Windows.Forms.Label lbl_SupplierName;
		private System.Windows.Forms.TextBox txt_DriverName;
		private System.Windows.Forms.TextBox txt_SupplierName;
		private System.Windows.Forms.Button btn_ClearDriver;
		private System.Windows.Forms.Button btn_ClearSupplier;
		private System.Windows.Forms.Button btn_OK;
		private System.Windows.Forms.Button btn_Cancel;
		#endregion

		#region constructors
		public Signatures()
		{
			InitializeComponent();
		}
		#endregion

		#region InitializeComponent
		private void InitializeComponent()
		{
			this.grp_Driver = new System.Windows.Forms.GroupBox();
			this.grp_Supplier = new System.Windows.Forms.GroupBox();
			this.ink_Driver = new AxEasyInk.AxInkControl();
			this.ink_Supplier = new AxEasyInk.AxInkControl();
			this.pb_Driver = new System.Windows.Forms.PictureBox();
			this.pb_Supplier = new System.Windows.Forms.PictureBox();
			this.lbl_DriverName = new System.Windows.Forms.Label();
			this.lbl_SupplierName = new System.Windows.Forms.Label();
			this.txt_DriverName = new System.Windows.Forms.TextBox();
			this.txt_SupplierName = new System.Windows.Forms.TextBox();
			this.btn_ClearDriver = new System.Windows.Forms.Button();
			this.btn_ClearSupplier = new System.Windows.Forms.Button();
			this.btn_OK = new System.Windows.Forms.Button();
			this.btn_Cancel = new System.Windows.Forms.Button();
			((System.ComponentModel.ISupportInitialize)(this.ink_Driver)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.ink_Supplier)).BeginInit();
			this.grp_Driver.SuspendLayout();
			this.grp_Supplier.SuspendLayout();
			this.SuspendLayout();
			// 
			// grp_Driver
			// 
			this.grp_Driver.Controls.Add(this.ink_Driver);
			this.grp_Driver.Controls.Add(this.pb_Driver);
			this.grp_Driver.Controls.Add(this.lbl_DriverName);
			this.grp_Driver.Controls.Add(this.txt_DriverName);
			this.grp_Driver.Controls.Add(this.btn_ClearDriver);
			this.grp_Driver.Location = new System.Drawing.Point(16, 12);
			this.grp_Driver.Name = "grp_Driver";
			this.grp_Driver.Size = new System.Drawing.Size(520, 200);
			this.grp_Driver.TabIndex = 0;
			this.grp_Driver.TabStop = false;
			this.grp_Driver.Text = "Driver Signature";
			// 
			// ink_Driver
			// 
			this.ink_Driver.Location = new System.Drawing.Point(12, 24);
			this.ink_Driver.Name = "ink_Driver";
			this.ink_Driver.Size = new System.Drawing.Size(400, 120);
			this.ink_Driver.TabIndex = 0;
			// 
			// pb_Driver
			// 
			this.pb_Driver.Location = new System.Drawing.Point(12, 24);
			this.pb_Driver.Name = "pb_Driver";
			this.pb_Driver.Size = new System.Drawing.Size(400, 120);
			this.pb_Driver.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
			this.pb_Driver.TabIndex = 1;
			this.pb_Driver.TabStop = false;
			this.pb_Driver.Visible = false;
			// 
			// lbl_DriverName
			// 
			this.lbl_DriverName.Location = new System.Drawing.Point(12, 160);
			this.lbl_DriverName.Name = "lbl_DriverName";
			this.lbl_DriverName.Size = new System.Drawing.Size(96, 23);
			this.lbl_DriverName.TabIndex = 2;
			this.lbl_DriverName.Text = "Printed Name:";
			// 
			// txt_DriverName
			// 
			this.txt_DriverName.Location = new System.Drawing.Point(112, 156);
			this.txt_DriverName.Name = "txt_DriverName";
			this.txt_DriverName.Size = new System.Drawing.Size(300, 20);
			this.txt_DriverName.TabIndex = 3;
			// 
			// btn_ClearDriver
			// 
			this.btn_ClearDriver.Location = new System.Drawing.Point(424, 24);
			this.btn_ClearDriver.Name = "btn_ClearDriver";
			this.btn_ClearDriver.Size = new System.Drawing.Size(80, 36);
			this.btn_ClearDriver.TabIndex = 4;
			this.btn_ClearDriver.Text = "Clear";
			this.btn_ClearDriver.Click += new System.EventHandler(this.btn_ClearDriver_Click);
			// 
			// grp_Supplier
			// 
			this.grp_Supplier.Controls.Add(this.ink_Supplier);
			this.grp_Supplier.Controls.Add(this.pb_Supplier);
			this.grp_Supplier.Controls.Add(this.lbl_SupplierName);
			this.grp_Supplier.Controls.Add(this.txt_SupplierName);
			this.grp_Supplier.Controls.Add(this.btn_ClearSupplier);
			this.grp_Supplier.Location = new System.Drawing.Point(16, 220);
			this.grp_Supplier.Name = "grp_Supplier";
			this.grp_Supplier.Size = new System.Drawing.Size(520, 200);
			this.grp_Supplier.TabIndex = 1;
			this.grp_Supplier.TabStop = false;
			this.grp_Supplier.Text = "Supplier Signature";
			// 
			// ink_Supplier
			// 
			this.ink_Supplier.Location = new System.Drawing.Point(12, 24);
			this.ink_Supplier.Name = "ink_Supplier";
			this.ink_Supplier.Size = new System.Drawing.Size(400, 120);
			this.ink_Supplier.TabIndex = 0;
			// 
			// pb_Supplier
			// 
			this.pb_Supplier.Location = new System.Drawing.Point(12, 24);
			this.pb_Supplier.Name = "pb_Supplier";
			this.pb_Supplier.Size = new System.Drawing.Size(400, 120);
			this.pb_Supplier.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
			this.pb_Supplier.TabIndex = 1;
			this.pb_Supplier.TabStop = false;
			this.pb_Supplier.Visible = false;
			// 
			// lbl_SupplierName
			// 
			this.lbl_SupplierName.Location = new System.Drawing.Point(12, 160);
			this.lbl_SupplierName.Name = "lbl_SupplierName";
			this.lbl_SupplierName.Size = new System.Drawing.Size(96, 23);
			this.lbl_SupplierName.TabIndex = 2;
			this.lbl_SupplierName.Text = "Printed Name:";
			// 
			// txt_SupplierName
			// 
			this.txt_SupplierName.Location = new System.Drawing.Point(112, 156);
			this.txt_SupplierName.Name = "txt_SupplierName";
			this.txt_SupplierName.Size = new System.Drawing.Size(300, 20);
			this.txt_SupplierName.TabIndex = 3;
			// 
			// btn_ClearSupplier
			// 
			this.btn_ClearSupplier.Location = new System.Drawing.Point(424, 24);
			this.btn_ClearSupplier.Name = "btn_ClearSupplier";
			this.btn_ClearSupplier.Size = new System.Drawing.Size(80, 36);
			this.btn_ClearSupplier.TabIndex = 4;
			this.btn_ClearSupplier.Text = "Clear";
			this.btn_ClearSupplier.Click += new System.EventHandler(this.btn_ClearSupplier_Click);
			// 
			// btn_OK
			// 
			this.btn_OK.Location = new System.Drawing.Point(360, 432);
			this.btn_OK.Name = "btn_OK";
			this.btn_OK.Size = new System.Drawing.Size(80, 36);
			this.btn_OK.TabIndex = 2;
			this.btn_OK.Text = "OK";
			this.btn_OK.Click += new System.EventHandler(this.btn_OK_Click);
			// 
			// btn_Cancel
			// 
			this.btn_Cancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			this.btn_Cancel.Location = new System.Drawing.Point(456, 432);
			this.btn_Cancel.Name = "btn_Cancel";
			this.btn_Cancel.Size = new System.Drawing.Size(80, 36);
			this.btn_Cancel.TabIndex = 3;
			this.btn_Cancel.Text = "Cancel";
			// 
			// Signatures
			// 
			this.CancelButton = this.btn_Cancel;
			this.ClientSize = new System.Drawing.Size(552, 484);
			this.Controls.Add(this.grp_Driver);
			this.Controls.Add(this.grp_Supplier);
			this.Controls.Add(this.btn_OK);
			this.Controls.Add(this.btn_Cancel);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "Signatures";
			this.ShowInTaskbar = false;
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
			this.Text = "Signatures";
			((System.ComponentModel.ISupportInitialize)(this.ink_Driver)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.ink_Supplier)).EndInit();
			this.grp_Driver.ResumeLayout(false);
			this.grp_Supplier.ResumeLayout(false);
			this.ResumeLayout(false);
		}
		#endregion

		#region properties
		public ARMController ARMController
		{
			get { return m_controller; }
			set { m_controller = value; }
		}
		#endregion

		#region UpdateControls
		/// <summary>
		/// A signature already taken is shown with its printed name in place of the pad; the
		/// supplier's part is open only where order legs start at this stop.
		/// </summary>
		protected override void UpdateControls()
		{
			ShowSignature(ArmStopManager.SIGNATURE_TYPE.DriverSignature, ink_Driver, pb_Driver, txt_DriverName, btn_ClearDriver);
			ShowSignature(ArmStopManager.SIGNATURE_TYPE.SupplierSignature, ink_Supplier, pb_Supplier, txt_SupplierName, btn_ClearSupplier);
			grp_Supplier.Enabled = SupplierSignatureRequired();
		}

		private void ShowSignature(ArmStopManager.SIGNATURE_TYPE type, AxEasyInk.AxInkControl ink, PictureBox picture, TextBox printedName, Button clear)
		{
			ArmStopSignature signature = m_controller.ARMDoc.StopManager.GetSignature(m_controller.StopInstanceId, type);
			bool signed = signature != null;
			if(signed)
			{
				// A stored signature without image bytes leaves the picture blank but still hides
				// the pad.
				picture.Image = signature.SIGNATURE_IMAGE == null ? null : m_utilities.ConvertBmpToImage(signature.SIGNATURE_IMAGE);
				printedName.Text = signature.PRINTED_NAME;
			}
			picture.Visible = signed;
			ink.Visible = !signed;
			printedName.ReadOnly = signed;
			clear.Enabled = !signed;
		}

		private bool SupplierSignatureRequired()
		{
			// This one check decides both whether the supplier group is enabled and whether OK
			// captures the supplier pad.
			return m_controller.ARMDoc.OrderManager.GetOrderLegs(m_controller.StopInstanceId).Length > 0;
		}
		#endregion

		#region StoreSignature
		/// <summary>
		/// Stores a captured signature of this stop; an empty image stores nothing. Returns false,
		/// after a message, when the printed name is missing.
		/// </summary>
		public bool StoreSignature(ArmStopManager.SIGNATURE_TYPE type, string printedName, byte[] image)
		{
			// A blank pad counts as success and stores nothing, so OK can close with an unsigned
			// pad; the name is checked only once there is ink.
			if(image == null || image.Length == 0)
			{
				return true;
			}
			if(printedName == null || printedName.Trim().Length == 0)
			{
				CommonMessageBox.Show("Please enter the printed name of each signature!", "Printed Name Required");
				return false;
			}
			// Stamped with the local time at which OK is pressed, not the time the ink was drawn.
			m_controller.ARMDoc.StopManager.AddSignature(m_controller.StopInstanceId, type, DateTime.Now, printedName.Trim(), image);
			return true;
		}
		#endregion

		#region event handlers
		private void btn_OK_Click(object sender, EventArgs e)
		{
			if(!Capture(ArmStopManager.SIGNATURE_TYPE.DriverSignature, ink_Driver, txt_DriverName))
			{
				return;
			}
			// By this point the driver's signature is already added to the document. A missing
			// supplier name therefore returns with it added but SaveARMData not yet called.
			if(SupplierSignatureRequired() && !Capture(ArmStopManager.SIGNATURE_TYPE.SupplierSignature, ink_Supplier, txt_SupplierName))
			{
				return;
			}
			m_controller.SaveARMData();
			this.DialogResult = DialogResult.OK;
		}

		/// <summary>
		/// Reads the pad only where no signature of the type is taken yet.
		/// </summary>
		private bool Capture(ArmStopManager.SIGNATURE_TYPE type, AxEasyInk.AxInkControl ink, TextBox printedName)
		{
			// A stored signature is never overwritten; its pad is hidden in any case.
			if(m_controller.ARMDoc.StopManager.GetSignature(m_controller.StopInstanceId, type) != null)
			{
				return true;
			}
			// ImageData that is not a byte array becomes null, which StoreSignature treats as a
			// blank pad.
			return StoreSignature(type, printedName.Text, ink.ImageData as byte[]);
		}

		private void btn_ClearDriver_Click(object sender, EventArgs e)
		{
			// Clears only the pad; the printed name is kept.
			ink_Driver.Clear();
		}

		private void btn_ClearSupplier_Click(object sender, EventArgs e)
		{
			ink_Supplier.Clear();
		}
		#endregion
	}
}
