/*
 * Runs the unit-load scanning screen: scans arrive through DestinationScanned and PartScanned, and
 * the buttons call AddScan, UnitloadDone and ClearUnitload. State passes between calls in three
 * fields: the leg and load set by a destination scan, and the pending requirement set by a part
 * scan. The expected order is a destination, then a part and Add Scan, repeated, then UL Done. UL
 * Done saves and empties the load but keeps its leg and reference. UpdateControls redraws both
 * lists and the prompts from this state and the stop's document after each step.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using log4net;
using PELVAVIO.Common.UI.WinForms;
using PELVAVIO.ARM.DomainObjects;
using PELVAVIO.ARMClient.ARMDataObjects;
using CommonMessageBox = PELVAVIO.Common.UI.WinForms.CommonMessageBox;

namespace PELVAVIO.ARMClient.Panels
{
	/// <summary>
	/// Where the driver builds unit loads: a destination scan picks the order leg and its
	/// reference, part scans join the current load, and UL Done builds the unit load.
	/// </summary>
	public class Requirements : PELVAVIO.ARMClient.Panels.BaseARMUserControl
	{
		/// <summary>
		/// Reference types of the members of a scan; the Unit Loads screen reads them by index.
		/// </summary>
		private enum ScanReferenceType
		{
			/// <summary>
			/// AddScan adds the serial member first and the two container members only when
			/// container info is required.
			/// </summary>
			SerialNumber = 1,
			ContainerType = 2,
			ContainerQuantity = 3
		}

		private static readonly ILog log = LogManager.GetLogger(typeof(Requirements));

		/// <summary>
		/// The load being scanned; ARM reads it before leaving the screen.
		/// </summary>
		public PELVAVIO.ARMClient.ARMDataObjects.Load m_CurrentLoad = null;
		/// <summary>
		/// Within this class it is set together with m_CurrentLoad and never cleared, so
		/// UpdateControls and PartScanned can read it whenever a load exists.
		/// </summary>
		private ArmOrderLeg m_currentLeg = null;
		/// <summary>
		/// Set by a part scan, it enables Add Scan and is what AddScan adds. It is cleared after a
		/// successful add, a new destination or a clear.
		/// </summary>
		private ArmRequirement m_pendingRequirement = null;

		private System.ComponentModel.IContainer components = null;
		private System.Windows.Forms.Label lbl_Title;
		private PELVAVIO.Common.UI.WinForms.SortableListView listView_Requirements;
		private System.Windows.Forms.Label lbl_Load;
		private PELVAVIO.Common.UI.WinForms.SortableListView listView_Scans;
		private System.Windows.Forms.Label lbl_Part;
		private System.Windows.Forms.Label lbl_Quantity;
		private System.Windows.Forms.Label lbl_Serial;
		private System.Windows.Forms.Label lbl_ContainerType;
		private System.Windows.Forms.Label lbl_ContainerQty;
		private System.Windows.Forms.TextBox txt_Quantity;
		private System.Windows.Forms.TextBox txt_Serial;
		private System.Windows.Forms.TextBox txt_ContainerType;
		private System.Windows.Forms.TextBox txt_ContainerQty;
		private System.Windows.Forms.Button btn_AddScan;
		private System.Windows.Forms.Button btn_ULDone;
		private System.Windows.Forms.Button btn_ClearUL;

		public Requirements()
		{
			// This call is required by the Windows.Forms Designer.
			InitializeComponent();

			listView_Requirements.Columns.Add(new TypedColumnHeader("Destination", 120, HorizontalAlignment.Left));
			listView_Requirements.Columns.Add(new TypedColumnHeader("Part No.", 140, HorizontalAlignment.Left));
			listView_Requirements.Columns.Add(new TypedColumnHeader(typeof(int), "Req. Qty.", 80, HorizontalAlignment.Right));
			listView_Requirements.Columns.Add(new TypedColumnHeader(typeof(int), "Act. Qty.", 80, HorizontalAlignment.Right));

			listView_Scans.Columns.Add(new TypedColumnHeader("Part No.", 120, HorizontalAlignment.Left));
			listView_Scans.Columns.Add(new TypedColumnHeader(typeof(int), "Quantity", 70, HorizontalAlignment.Right));
			listView_Scans.Columns.Add(new TypedColumnHeader("Serial No.", 100, HorizontalAlignment.Left));
			listView_Scans.Columns.Add(new TypedColumnHeader("Container Typ", 90, HorizontalAlignment.Left));
			listView_Scans.Columns.Add(new TypedColumnHeader(typeof(int), "Container Qty", 90, HorizontalAlignment.Right));
		}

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

		#region Designer generated code
		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			this.lbl_Title = new System.Windows.Forms.Label();
			this.listView_Requirements = new PELVAVIO.Common.UI.WinForms.SortableListView();
			this.lbl_Load = new System.Windows.Forms.Label();
			this.listView_Scans = new PELVAVIO.Common.UI.WinForms.SortableListView();
			this.lbl_Part = new System.Windows.Forms.Label();
			this.lbl_Quantity = new System.Windows.Forms.Label();
			this.lbl_Serial = new System.Windows.Forms.Label();
			this.lbl_ContainerType = new System.Windows.Forms.Label();
			this.lbl_ContainerQty = new System.Windows.Forms.Label();
			this.txt_Quantity = new System.Windows.Forms.TextBox();
			this.txt_Serial = new System.Windows.Forms.TextBox();
			this.txt_ContainerType = new System.Windows.Forms.TextBox();
			this.txt_ContainerQty = new System.Windows.Forms.TextBox();
			this.btn_AddScan = new System.Windows.Forms.Button();
			this.btn_ULDone = new System.Windows.Forms.Button();
			this.btn_ClearUL = new System.Windows.Forms.Button();
			this.SuspendLayout();
			// 
			// lbl_Title
			// 
			this.lbl_Title.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Bold);
			this.lbl_Title.Location = new System.Drawing.Point(20, 32);
			this.lbl_Title.Name = "lbl_Title";
			this.lbl_Title.Size = new System.Drawing.Size(200, 23);
			this.lbl_Title.TabIndex = 0;
			this.lbl_Title.Text = "Requirements:";
			// 
			// listView_Requirements
			// 
			this.listView_Requirements.CurrentSortColumn = 0;
			this.listView_Requirements.CurrentSortOrder = PELVAVIO.Common.UI.WinForms.SortOrder.None;
			this.listView_Requirements.ExportFormatFlags = PELVAVIO.Common.UI.WinForms.ExportFormatFlags.None;
			this.listView_Requirements.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F);
			this.listView_Requirements.FullRowSelect = true;
			this.listView_Requirements.GridLines = true;
			this.listView_Requirements.HideSelection = false;
			this.listView_Requirements.Location = new System.Drawing.Point(20, 56);
			this.listView_Requirements.MultiSelect = false;
			this.listView_Requirements.Name = "listView_Requirements";
			this.listView_Requirements.Size = new System.Drawing.Size(440, 632);
			this.listView_Requirements.TabIndex = 1;
			this.listView_Requirements.View = System.Windows.Forms.View.Details;
			// 
			// lbl_Load
			// 
			this.lbl_Load.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Bold);
			this.lbl_Load.Location = new System.Drawing.Point(480, 32);
			this.lbl_Load.Name = "lbl_Load";
			this.lbl_Load.Size = new System.Drawing.Size(410, 23);
			this.lbl_Load.TabIndex = 2;
			// 
			// listView_Scans
			// 
			this.listView_Scans.CurrentSortColumn = 0;
			this.listView_Scans.CurrentSortOrder = PELVAVIO.Common.UI.WinForms.SortOrder.None;
			this.listView_Scans.ExportFormatFlags = PELVAVIO.Common.UI.WinForms.ExportFormatFlags.None;
			this.listView_Scans.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F);
			this.listView_Scans.FullRowSelect = true;
			this.listView_Scans.GridLines = true;
			this.listView_Scans.Location = new System.Drawing.Point(480, 56);
			this.listView_Scans.Name = "listView_Scans";
			this.listView_Scans.Size = new System.Drawing.Size(410, 360);
			this.listView_Scans.TabIndex = 3;
			this.listView_Scans.View = System.Windows.Forms.View.Details;
			// 
			// lbl_Part
			// 
			this.lbl_Part.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Bold);
			this.lbl_Part.Location = new System.Drawing.Point(480, 428);
			this.lbl_Part.Name = "lbl_Part";
			this.lbl_Part.Size = new System.Drawing.Size(410, 23);
			this.lbl_Part.TabIndex = 4;
			// 
			// lbl_Quantity
			// 
			this.lbl_Quantity.Location = new System.Drawing.Point(480, 460);
			this.lbl_Quantity.Name = "lbl_Quantity";
			this.lbl_Quantity.Size = new System.Drawing.Size(110, 23);
			this.lbl_Quantity.TabIndex = 5;
			this.lbl_Quantity.Text = "Quantity:";
			// 
			// txt_Quantity
			// 
			this.txt_Quantity.Location = new System.Drawing.Point(600, 456);
			this.txt_Quantity.Name = "txt_Quantity";
			this.txt_Quantity.Size = new System.Drawing.Size(100, 20);
			this.txt_Quantity.TabIndex = 6;
			// 
			// lbl_Serial
			// 
			this.lbl_Serial.Location = new System.Drawing.Point(480, 492);
			this.lbl_Serial.Name = "lbl_Serial";
			this.lbl_Serial.Size = new System.Drawing.Size(110, 23);
			this.lbl_Serial.TabIndex = 7;
			this.lbl_Serial.Text = "Serial No.:";
			// 
			// txt_Serial
			// 
			this.txt_Serial.Location = new System.Drawing.Point(600, 488);
			this.txt_Serial.Name = "txt_Serial";
			this.txt_Serial.Size = new System.Drawing.Size(160, 20);
			this.txt_Serial.TabIndex = 8;
			// 
			// lbl_ContainerType
			// 
			this.lbl_ContainerType.Location = new System.Drawing.Point(480, 524);
			this.lbl_ContainerType.Name = "lbl_ContainerType";
			this.lbl_ContainerType.Size = new System.Drawing.Size(110, 23);
			this.lbl_ContainerType.TabIndex = 9;
			this.lbl_ContainerType.Text = "Container Type:";
			// 
			// txt_ContainerType
			// 
			this.txt_ContainerType.Location = new System.Drawing.Point(600, 520);
			this.txt_ContainerType.Name = "txt_ContainerType";
			this.txt_ContainerType.Size = new System.Drawing.Size(160, 20);
			this.txt_ContainerType.TabIndex = 10;
			// 
			// lbl_ContainerQty
			// 
			this.lbl_ContainerQty.Location = new System.Drawing.Point(480, 556);
			this.lbl_ContainerQty.Name = "lbl_ContainerQty";
			this.lbl_ContainerQty.Size = new System.Drawing.Size(110, 23);
			this.lbl_ContainerQty.TabIndex = 11;
			this.lbl_ContainerQty.Text = "Container Qty:";
			// 
			// txt_ContainerQty
			// 
			this.txt_ContainerQty.Location = new System.Drawing.Point(600, 552);
			this.txt_ContainerQty.Name = "txt_ContainerQty";
			this.txt_ContainerQty.Size = new System.Drawing.Size(100, 20);
			this.txt_ContainerQty.TabIndex = 12;
			// 
			// btn_AddScan
			// 
			this.btn_AddScan.Location = new System.Drawing.Point(784, 456);
			this.btn_AddScan.Name = "btn_AddScan";
			this.btn_AddScan.Size = new System.Drawing.Size(106, 40);
			this.btn_AddScan.TabIndex = 13;
			this.btn_AddScan.Text = "Add Scan";
			this.btn_AddScan.Click += new System.EventHandler(this.btn_AddScan_Click);
			// 
			// btn_ULDone
			// 
			this.btn_ULDone.Location = new System.Drawing.Point(680, 640);
			this.btn_ULDone.Name = "btn_ULDone";
			this.btn_ULDone.Size = new System.Drawing.Size(100, 48);
			this.btn_ULDone.TabIndex = 14;
			this.btn_ULDone.Text = "UL Done";
			this.btn_ULDone.Click += new System.EventHandler(this.btn_ULDone_Click);
			// 
			// btn_ClearUL
			// 
			this.btn_ClearUL.Location = new System.Drawing.Point(790, 640);
			this.btn_ClearUL.Name = "btn_ClearUL";
			this.btn_ClearUL.Size = new System.Drawing.Size(100, 48);
			this.btn_ClearUL.TabIndex = 15;
			this.btn_ClearUL.Text = "Clr UL";
			this.btn_ClearUL.Click += new System.EventHandler(this.btn_ClearUL_Click);
			// 
			// Requirements
			// 
			this.Controls.Add(this.lbl_Title);
			this.Controls.Add(this.listView_Requirements);
			this.Controls.Add(this.lbl_Load);
			this.Controls.Add(this.listView_Scans);
			this.Controls.Add(this.lbl_Part);
			this.Controls.Add(this.lbl_Quantity);
			this.Controls.Add(this.txt_Quantity);
			this.Controls.Add(this.lbl_Serial);
			this.Controls.Add(this.txt_Serial);
			this.Controls.Add(this.lbl_ContainerType);
			this.Controls.Add(this.txt_ContainerType);
			this.Controls.Add(this.lbl_ContainerQty);
			this.Controls.Add(this.txt_ContainerQty);
			this.Controls.Add(this.btn_AddScan);
			this.Controls.Add(this.btn_ULDone);
			this.Controls.Add(this.btn_ClearUL);
			this.Name = "Requirements";
			this.Size = new System.Drawing.Size(910, 710);
			this.ResumeLayout(false);
			this.PerformLayout();
		}
		#endregion

		#region UpdateControls
		protected override void UpdateControls()
		{
			listView_Requirements.Items.Clear();
			// Lists every requirement of the stop, not only those of the current destination.
			foreach(ArmRequirement req in m_ARMController.ARMDoc.OrderManager.GetRequirementsForStop(m_ARMController.StopInstanceId))
			{
				ListViewItem item = new ListViewItem(req.DEST_ALIAS);
				item.SubItems.Add(req.PART_NUMBER);
				item.SubItems.Add(req.REQ_PART_QTY.ToString());
				item.SubItems.Add(req.ACTUAL_PART_QTY.ToString());
				listView_Requirements.Items.Add(item);
			}

			// Matches AddScan, which adds the container members only under the same setting.
			bool containerInfo = m_ARMController.ARMConfig.ContainerInfoRequired;
			lbl_ContainerType.Visible = txt_ContainerType.Visible = containerInfo;
			lbl_ContainerQty.Visible = txt_ContainerQty.Visible = containerInfo;

			listView_Scans.Items.Clear();
			if(m_CurrentLoad == null)
			{
				lbl_Load.Text = "Scan a destination to start a unit load.";
			}
			else
			{
				lbl_Load.Text = "Unit load to " + m_currentLeg.DEST_ALIAS + ", " + m_ARMController.ARMConfig.ReferenceLabel + " " + m_CurrentLoad.StopReference.REFERENCE_NUMBER;
				foreach(ScanItem scan in m_CurrentLoad.Items)
				{
					ScanItemMember[] members = scan.Members;
					ListViewItem item = new ListViewItem(scan.Requirement.PART_NUMBER);
					item.SubItems.Add(scan.Quantity.ToString());
					item.SubItems.Add(members[0].ReferenceNumber);
					// A scan holds one member (serial) or three (serial, container type, container
					// quantity). With 3 members, indexes 1 and 2 fill the container columns. With
					// 1, those columns stay blank.
					item.SubItems.Add(members.Length > 2 ? members[1].ReferenceNumber : "");
					item.SubItems.Add(members.Length > 2 ? members[2].ReferenceNumber : "");
					listView_Scans.Items.Add(item);
				}
			}
			lbl_Part.Text = m_pendingRequirement == null ? "" : "Part " + m_pendingRequirement.PART_NUMBER;
			// The button stays disabled until a part scan sets a pending requirement.
			btn_AddScan.Enabled = m_pendingRequirement != null;
		}
		#endregion

		#region scanning
		/// <summary>
		/// Starts a load for the order leg of this stop that goes to the destination; the leg must
		/// have its reference already.
		/// </summary>
		public void DestinationScanned(string destinationAlias)
		{
			int stopId = m_ARMController.StopInstanceId;
			// Only a load that already has scans blocks a new destination. A fresh load, or one
			// emptied by Clr UL or UL Done, is replaced.
			if(m_CurrentLoad != null && m_CurrentLoad.Items.Length > 0)
			{
				CommonMessageBox.Show("You must either complete the unitload (UL Done) or clear the scans (Clr UL) before scanning another destination!", "Unit Load not Complete");
				return;
			}

			ArmOrderLeg leg = null;
			// The first leg of this stop whose destination alias equals the scanned text exactly
			// is used.
			foreach(ArmOrderLeg orderLeg in m_ARMController.ARMDoc.OrderManager.GetOrderLegs(stopId))
			{
				if(orderLeg.DEST_ALIAS == destinationAlias)
				{
					leg = orderLeg;
					break;
				}
			}
			if(leg == null)
			{
				CommonMessageBox.Show("Destination " + destinationAlias + " is not a destination of this stop!", "Unknown Destination");
				return;
			}

			ArmStopReference stopRef = m_ARMController.ARMDoc.StopReferenceManager.GetStopReferenceForOrderLeg(leg.ORDER_LEG_ID);
			if(stopRef == null)
			{
				// Falls back to "References" when the configuration gives no label for that
				// screen.
				string screen = m_ARMController.ARMConfig.ReferencesLabel == null ? "References" : m_ARMController.ARMConfig.ReferencesLabel;
				CommonMessageBox.Show("Destination " + destinationAlias + " has no reference yet!\r\nEnter it on the " + screen + " screen first.", "No Reference");
				return;
			}

			ArmOrder order = GetOrderForLeg(leg);
			m_currentLeg = leg;
			// Any pending part belonged to the previous leg, so it is dropped.
			m_pendingRequirement = null;
			// Without a matching order, the origin and destination ids passed are 0. Every new
			// load is a pallet.
			m_CurrentLoad = new PELVAVIO.ARMClient.ARMDataObjects.Load(stopId, order == null ? 0 : order.ULTIMATE_ORIGIN_ID, order == null ? 0 : order.ULTIMATE_DEST_ID, stopRef, PELVAVIO.ARMClient.ARMDataObjects.Load.ContainmentType.Pallet);
			UpdateControls();
		}

		/// <summary>
		/// Finds the requirement of the part for this origin and the load's destination, or adds
		/// one where the stop allows it, and offers it with its standard pack as the quantity.
		/// </summary>
		public void PartScanned(string partNumber)
		{
			if(m_CurrentLoad == null)
			{
				CommonMessageBox.Show("Scan a destination before scanning parts!", "No Destination");
				return;
			}
			if(m_ARMController.ARMConfig.StripLeadingZeros)
			{
				// For example "000123" becomes "123"; a number of only zeros becomes empty.
				partNumber = partNumber.TrimStart('0');
			}

			ArmRequirement req = m_ARMController.ARMDoc.OrderManager.FindRequirement(partNumber, m_currentLeg.ORIGIN_ALIAS, m_currentLeg.DEST_ALIAS);
			// Without a matching requirement, AllowNewParts is tried first and fetches the part's
			// packaging through the controller. If that part is not found the scan is refused,
			// even if AllowNewRequirements is set. Otherwise AllowNewRequirements adds a
			// requirement from the bare part number and the leg's aliases. With neither setting,
			// or no order for the leg, the scan is refused.
			if(req == null)
			{
				ArmOrder order = GetOrderForLeg(m_currentLeg);
				if(order != null && m_ARMController.ARMConfig.AllowNewParts)
				{
					ArmPartPackaging part = m_ARMController.GetPartPackaging(order.CUSTOMER_ID, partNumber, m_currentLeg.ORIGIN_ALIAS, m_currentLeg.DEST_ALIAS);
					if(part == null)
					{
						CommonMessageBox.Show("Part " + partNumber + " was not found on the server!", "Unknown Part");
						return;
					}
					req = m_ARMController.ARMDoc.OrderManager.AddRequirement(order, part);
				}
				else if(order != null && m_ARMController.ARMConfig.AllowNewRequirements)
				{
					req = m_ARMController.ARMDoc.OrderManager.AddRequirement(order, partNumber, m_currentLeg.ORIGIN_ALIAS, m_currentLeg.DEST_ALIAS);
				}
				else
				{
					CommonMessageBox.Show("Part " + partNumber + " is not a requirement of this stop for " + m_currentLeg.DEST_ALIAS + "!", "Unknown Part");
					return;
				}
				// Logged only when a requirement was added, not for parts already required.
				log.Info("Added requirement for part " + partNumber + " to " + m_currentLeg.DEST_ALIAS);
			}

			m_pendingRequirement = req;
			// The null check comes before the value is read. For example, a standard pack of 24
			// fills in "24"; a null or 0 pack fills in "1".
			txt_Quantity.Text = (!req.PRMPK_STDPKIsNull() && req.PRMPK_STDPK > 0) ? req.PRMPK_STDPK.ToString() : "1";
			txt_Serial.Text = "";
			txt_ContainerType.Text = req.CONTAINER_ID_NUMBER;
			txt_ContainerQty.Text = "1";
			UpdateControls();
		}

		/// <summary>
		/// The scanned part joins the current load with the quantity and references entered,
		/// after the scan validator accepts it.
		/// </summary>
		public void AddScan()
		{
			int quantity;
			if(m_pendingRequirement == null)
			{
				// Add Scan is disabled in this state, but the method is public and can be called
				// directly.
				return;
			}
			// Any text that is not a whole number, including empty, is refused. This check alone
			// accepts zero and negative values.
			if(!int.TryParse(txt_Quantity.Text.Trim(), out quantity))
			{
				CommonMessageBox.Show("The quantity must be a whole number!", "Invalid Quantity");
				return;
			}

			// The item takes the load's containment type, which DestinationScanned sets to pallet.
			ScanItem item = new ScanItem(m_ARMController.StopInstanceId, m_pendingRequirement, quantity, m_CurrentLoad.ContainmentTypeId);
			item.AddMember((int)ScanReferenceType.SerialNumber, txt_Serial.Text.Trim());
			if(m_ARMController.ARMConfig.ContainerInfoRequired)
			{
				item.AddMember((int)ScanReferenceType.ContainerType, txt_ContainerType.Text.Trim());
				item.AddMember((int)ScanReferenceType.ContainerQuantity, txt_ContainerQty.Text.Trim());
			}

			try
			{
				// The validator sees the load before the item joins it. A refused scan keeps the
				// pending part and the typed values so they can be corrected. Exceptions of other
				// types are not caught here.
				m_ARMController.ARMDoc.ScanItemDataValidator.Validate(m_CurrentLoad, item);
			}
			catch(ScanValidationException er)
			{
				CommonMessageBox.Show(er.Message, "Scan Refused");
				return;
			}

			m_CurrentLoad.AddItem(item);
			m_pendingRequirement = null;
			UpdateControls();
		}

		/// <summary>
		/// Builds the unit load from the scans under a new number, saves, and starts an empty load
		/// for the same destination.
		/// </summary>
		public void UnitloadDone()
		{
			if(m_CurrentLoad == null || m_CurrentLoad.Items.Length == 0)
			{
				CommonMessageBox.Show("There are no scans to complete a unit load!", "No Scans");
				return;
			}

			try
			{
				// The generated number is set on the load before BuildUnitload receives it. On any
				// failure the scans stay for a retry, and the load keeps the generated number
				// until a clear resets it.
				m_CurrentLoad.UnitloadNumber = m_ARMController.ARMDoc.UnitloadNumberGenerator.GenerateUnitloadNumber(m_ARMController.ARMDoc.UnitloadManager, m_ARMController.StopInstanceId);
				ArmUnitload unitload = m_ARMController.ARMDoc.UnitloadManager.BuildUnitload(m_CurrentLoad);
				log.Info("Built unit load " + unitload.UNITLOAD_NUMBER);
			}
			catch(Exception er)
			{
				log.Error("Error building unit load!", er);
				CommonMessageBox.Show(er.Message, "Unit Load Error");
				return;
			}

			// Saving and clearing happen only after a successful build. ClearUnitload keeps the
			// load object, leg and reference, so later scans go to the same destination.
			m_ARMController.SaveARMData();
			ClearUnitload();
		}

		/// <summary>
		/// Drops the scans of the current load; the data is unchanged.
		/// </summary>
		public void ClearUnitload()
		{
			// The null check covers Clr UL pressed before any destination was scanned.
			if(m_CurrentLoad != null)
			{
				m_CurrentLoad.ClearItems();
				m_CurrentLoad.UnitloadNumber = null;
			}
			m_pendingRequirement = null;
			UpdateControls();
		}

		/// <summary>
		/// The order of this stop that goes to the leg's destination.
		/// </summary>
		private ArmOrder GetOrderForLeg(ArmOrderLeg leg)
		{
			// The first order of the stop whose ultimate destination alias equals the leg's
			// destination wins. Callers treat null as having no order.
			foreach(ArmOrder order in m_ARMController.ARMDoc.OrderManager.GetOrders(m_ARMController.StopInstanceId))
			{
				if(order.ULTIMATE_DEST_ALIAS == leg.DEST_ALIAS)
				{
					return order;
				}
			}
			return null;
		}
		#endregion

		#region event handlers
		private void btn_AddScan_Click(object sender, System.EventArgs e)
		{
			AddScan();
		}

		private void btn_ULDone_Click(object sender, System.EventArgs e)
		{
			UnitloadDone();
		}

		private void btn_ClearUL_Click(object sender, System.EventArgs e)
		{
			ClearUnitload();
		}
		#endregion
	}
}
