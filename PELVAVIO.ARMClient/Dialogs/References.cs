/*
 * Lets the user attach a reference number, piece count and weight to each order leg that starts at
 * the controller's current stop. UpdateControls fills the list from the order manager. It tags
 * each row with its leg and shows any reference the stop-reference manager already holds. Add
 * passes the selected leg and the three text boxes to AddReference; after a success it clears the
 * boxes and rebuilds the list. ARMController must be set before UpdateControls or AddReference
 * runs, since both read through it.
 */
using System;
using System.Windows.Forms;
using PELVAVIO.ARM.DomainObjects;
using PELVAVIO.ARMClient.Controllers;
using PELVAVIO.ARMClient.Utils;
using CommonMessageBox = PELVAVIO.Common.UI.WinForms.CommonMessageBox;

namespace PELVAVIO.ARMClient.Dialogs
{
	/// <summary>
	/// The BOL or delivery note of each order leg that starts at this stop. The Unit Loads and
	/// Requirements screens group by these references.
	/// </summary>
	public class References : BaseDialog
	{
		#region declarations
		/// <summary>
		/// Gives the config labels, the stop id and the order and stop-reference managers; null
		/// until the ARMController property is set.
		/// </summary>
		private ARMController m_controller = null;
		private Utilities m_utilities = new Utilities();
		private System.Windows.Forms.ListView lv_OrderLegs;
		private System.Windows.Forms.ColumnHeader col_Destination;
		private System.Windows.Forms.ColumnHeader col_Reference;
		private System.Windows.Forms.Label lbl_Number;
		private System.Windows.Forms.Label lbl_Pieces;
		private System.Windows.Forms.Label lbl_Weight;
		private System.Windows.Forms.TextBox txt_Number;
		private System.Windows.Forms.TextBox txt_Pieces;
		private System.Windows.Forms.TextBox txt_Weight;
		private System.Windows.Forms.Button btn_Add;
		private System.Windows.Forms.Button btn_OK;
		#endregion

		#region constructors
		public References()
		{
			InitializeComponent();
		}
		#endregion

		#region InitializeComponent
		private void InitializeComponent()
		{
			this.lv_OrderLegs = new System.Windows.Forms.ListView();
			this.col_Destination = new System.Windows.Forms.ColumnHeader();
			this.col_Reference = new System.Windows.Forms.ColumnHeader();
			this.lbl_Number = new System.Windows.Forms.Label();
			this.lbl_Pieces = new System.Windows.Forms.Label();
			this.lbl_Weight = new System.Windows.Forms.Label();
			this.txt_Number = new System.Windows.Forms.TextBox();
			this.txt_Pieces = new System.Windows.Forms.TextBox();
			this.txt_Weight = new System.Windows.Forms.TextBox();
			this.btn_Add = new System.Windows.Forms.Button();
			this.btn_OK = new System.Windows.Forms.Button();
			this.SuspendLayout();
			// 
			// lv_OrderLegs
			// 
			this.lv_OrderLegs.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
																						   this.col_Destination,
																						   this.col_Reference});
			this.lv_OrderLegs.FullRowSelect = true;
			this.lv_OrderLegs.GridLines = true;
			this.lv_OrderLegs.HideSelection = false;
			this.lv_OrderLegs.Location = new System.Drawing.Point(16, 16);
			this.lv_OrderLegs.MultiSelect = false;
			this.lv_OrderLegs.Name = "lv_OrderLegs";
			this.lv_OrderLegs.Size = new System.Drawing.Size(400, 160);
			this.lv_OrderLegs.TabIndex = 0;
			this.lv_OrderLegs.View = System.Windows.Forms.View.Details;
			// 
			// col_Destination
			// 
			this.col_Destination.Text = "Destination";
			this.col_Destination.Width = 180;
			// 
			// col_Reference
			// 
			this.col_Reference.Width = 200;
			// 
			// lbl_Number
			// 
			this.lbl_Number.Location = new System.Drawing.Point(16, 192);
			this.lbl_Number.Name = "lbl_Number";
			this.lbl_Number.Size = new System.Drawing.Size(80, 23);
			this.lbl_Number.TabIndex = 1;
			this.lbl_Number.Text = "Number:";
			// 
			// txt_Number
			// 
			this.txt_Number.Location = new System.Drawing.Point(104, 188);
			this.txt_Number.MaxLength = 30;
			this.txt_Number.Name = "txt_Number";
			this.txt_Number.Size = new System.Drawing.Size(200, 20);
			this.txt_Number.TabIndex = 2;
			// 
			// lbl_Pieces
			// 
			this.lbl_Pieces.Location = new System.Drawing.Point(16, 224);
			this.lbl_Pieces.Name = "lbl_Pieces";
			this.lbl_Pieces.Size = new System.Drawing.Size(80, 23);
			this.lbl_Pieces.TabIndex = 3;
			this.lbl_Pieces.Text = "Pieces:";
			// 
			// txt_Pieces
			// 
			this.txt_Pieces.Location = new System.Drawing.Point(104, 220);
			this.txt_Pieces.Name = "txt_Pieces";
			this.txt_Pieces.Size = new System.Drawing.Size(100, 20);
			this.txt_Pieces.TabIndex = 4;
			// 
			// lbl_Weight
			// 
			this.lbl_Weight.Location = new System.Drawing.Point(16, 256);
			this.lbl_Weight.Name = "lbl_Weight";
			this.lbl_Weight.Size = new System.Drawing.Size(80, 23);
			this.lbl_Weight.TabIndex = 5;
			this.lbl_Weight.Text = "Weight:";
			// 
			// txt_Weight
			// 
			this.txt_Weight.Location = new System.Drawing.Point(104, 252);
			this.txt_Weight.Name = "txt_Weight";
			this.txt_Weight.Size = new System.Drawing.Size(100, 20);
			this.txt_Weight.TabIndex = 6;
			// 
			// btn_Add
			// 
			this.btn_Add.Location = new System.Drawing.Point(320, 188);
			this.btn_Add.Name = "btn_Add";
			this.btn_Add.Size = new System.Drawing.Size(96, 36);
			this.btn_Add.TabIndex = 7;
			this.btn_Add.Text = "Add";
			this.btn_Add.Click += new System.EventHandler(this.btn_Add_Click);
			// 
			// btn_OK
			// 
			this.btn_OK.DialogResult = System.Windows.Forms.DialogResult.OK;
			this.btn_OK.Location = new System.Drawing.Point(336, 288);
			this.btn_OK.Name = "btn_OK";
			this.btn_OK.Size = new System.Drawing.Size(80, 36);
			this.btn_OK.TabIndex = 8;
			this.btn_OK.Text = "OK";
			this.btn_OK.Click += new System.EventHandler(this.btn_OK_Click);
			// 
			// References
			// 
			this.CancelButton = this.btn_OK;
			this.ClientSize = new System.Drawing.Size(432, 340);
			this.Controls.Add(this.lv_OrderLegs);
			this.Controls.Add(this.lbl_Number);
			this.Controls.Add(this.txt_Number);
			this.Controls.Add(this.lbl_Pieces);
			this.Controls.Add(this.txt_Pieces);
			this.Controls.Add(this.lbl_Weight);
			this.Controls.Add(this.txt_Weight);
			this.Controls.Add(this.btn_Add);
			this.Controls.Add(this.btn_OK);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "References";
			this.ShowInTaskbar = false;
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
			this.ResumeLayout(false);
			this.PerformLayout();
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
		/// One row per order leg that starts at this stop, with its reference where it has one;
		/// each row's Tag is the leg.
		/// </summary>
		protected override void UpdateControls()
		{
			this.Text = m_controller.ARMConfig.ReferencesLabel;
			col_Reference.Text = m_controller.ARMConfig.ReferenceLabel;
			// Cleared first because this runs again after each successful add; without it the rows
			// would repeat.
			lv_OrderLegs.Items.Clear();
			foreach(ArmOrderLeg leg in m_controller.ARMDoc.OrderManager.GetOrderLegs(m_controller.StopInstanceId))
			{
				ArmStopReference stopRef = m_controller.ARMDoc.StopReferenceManager.GetStopReferenceForOrderLeg(leg.ORDER_LEG_ID);
				ListViewItem item = new ListViewItem(leg.DEST_ALIAS);
				// A leg without a reference shows an empty cell, which marks it as still open for
				// AddReference.
				item.SubItems.Add(stopRef == null ? "" : stopRef.REFERENCE_NUMBER);
				item.Tag = leg;
				lv_OrderLegs.Items.Add(item);
			}
			if(lv_OrderLegs.Items.Count > 0)
			{
				// Preselects the first leg so Add works without a click; with no legs nothing is
				// selected, and Add then reports that no destination is chosen.
				lv_OrderLegs.Items[0].Selected = true;
			}
		}
		#endregion

		#region AddReference
		/// <summary>
		/// Adds the reference to the order leg: a delivery note where the stop asks for one, else a
		/// BOL. Returns false, after a message, when the entry is refused.
		/// </summary>
		public bool AddReference(ArmOrderLeg leg, string number, string pieces, string weight)
		{
			// Stays int.MinValue when pieces is blank, so a BOL without a count is stored with
			// that value; a non-blank entry that fails to parse returns before any store.
			int piecesValue = int.MinValue;
			if(leg == null)
			{
				CommonMessageBox.Show("Select the destination first!", "No Destination Selected");
				return false;
			}
			// Each leg takes at most one reference, so a second add for the same leg is refused
			// before the entry is checked.
			if(m_controller.ARMDoc.StopReferenceManager.GetStopReferenceForOrderLeg(leg.ORDER_LEG_ID) != null)
			{
				CommonMessageBox.Show("Destination " + leg.DEST_ALIAS + " already has a reference!", "Reference Exists");
				return false;
			}
			if(number == null || number.Trim().Length == 0)
			{
				CommonMessageBox.Show("Please enter a number!", "Number Required");
				return false;
			}
			if(!m_utilities.IsNumeric(weight))
			{
				CommonMessageBox.Show("The weight must be a number!", "Invalid Weight");
				return false;
			}
			if(pieces != null && pieces.Trim().Length > 0 && !int.TryParse(pieces.Trim(), out piecesValue))
			{
				CommonMessageBox.Show("The pieces must be a whole number!", "Invalid Pieces");
				return false;
			}

			// The delivery-note path takes no piece count. The BOL path passes piecesValue, so
			// pieces " 12 " gives 12 and "" gives int.MinValue.
			if(m_controller.ARMConfig.ReferenceType == (int)ArmReferenceType.DeliveryNote)
			{
				m_controller.ARMDoc.StopReferenceManager.AddDeliveryNote(m_controller.StopInstanceId, leg.ORDER_LEG_ID, number.Trim(), Convert.ToDouble(weight));
			}
			else
			{
				m_controller.ARMDoc.StopReferenceManager.AddStopReference((int)ArmReferenceType.BOL, number.Trim(), m_controller.StopInstanceId, leg.ORDER_LEG_ID, piecesValue, Convert.ToDouble(weight));
			}
			return true;
		}
		#endregion

		#region event handlers
		private void btn_Add_Click(object sender, EventArgs e)
		{
			// Tag holds the leg set in UpdateControls; no selection gives null, which AddReference
			// rejects with a message.
			ArmOrderLeg leg = lv_OrderLegs.SelectedItems.Count == 0 ? null : lv_OrderLegs.SelectedItems[0].Tag as ArmOrderLeg;
			if(AddReference(leg, txt_Number.Text, txt_Pieces.Text, txt_Weight.Text))
			{
				txt_Number.Text = "";
				txt_Pieces.Text = "";
				txt_Weight.Text = "";
				UpdateControls();
			}
		}

		private void btn_OK_Click(object sender, EventArgs e)
		{
			// btn_OK also closes with DialogResult.OK and is the CancelButton, so Escape saves as
			// well.
			m_controller.SaveARMData();
		}
		#endregion
	}
}
