/*
 * Lists the ETAs that the stop manager returns for the current stop and lets the user change one
 * at a time. Each Set ETA writes straight into the selected ArmETA object, after first keeping its
 * old values in m_original. OK saves the trip data through the controller and closes the dialog.
 * Any other close writes the kept values back. UpdateControls rebuilds the list after each change
 * and needs the controller to be set.
 */
using System;
using System.Windows.Forms;
using PELVAVIO.ARM.DomainObjects;
using PELVAVIO.ARMClient.Controllers;
using CommonMessageBox = PELVAVIO.Common.UI.WinForms.CommonMessageBox;

namespace PELVAVIO.ARMClient.Dialogs
{
	/// <summary>
	/// ETAs of the later stops, reported from this stop.
	/// </summary>
	public class ETA : BaseDialog
	{
		#region declarations
		private ARMController m_controller = null;
		// What Set ETA overwrote, per ETA, put back unless the dialog closes with OK.
		private System.Collections.Hashtable m_original = new System.Collections.Hashtable();
		private System.Windows.Forms.ListView lv_Stops;
		private System.Windows.Forms.ColumnHeader col_StopNumber;
		private System.Windows.Forms.ColumnHeader col_Location;
		private System.Windows.Forms.ColumnHeader col_Scheduled;
		private System.Windows.Forms.ColumnHeader col_ETA;
		private System.Windows.Forms.Label lbl_ETA;
		private System.Windows.Forms.Label lbl_ReasonCode;
		private System.Windows.Forms.Label lbl_City;
		private System.Windows.Forms.Label lbl_State;
		private System.Windows.Forms.DateTimePicker dtp_ETA;
		private System.Windows.Forms.TextBox txt_ReasonCode;
		private System.Windows.Forms.TextBox txt_City;
		private System.Windows.Forms.TextBox txt_State;
		private System.Windows.Forms.Button btn_Set;
		private System.Windows.Forms.Button btn_OK;
		private System.Windows.Forms.Button btn_Cancel;
		#endregion

		#region constructors
		public ETA()
		{
			InitializeComponent();
		}
		#endregion

		#region InitializeComponent
		private void InitializeComponent()
		{
			this.lv_Stops = new System.Windows.Forms.ListView();
			this.col_StopNumber = new System.Windows.Forms.ColumnHeader();
			this.col_Location = new System.Windows.Forms.ColumnHeader();
			this.col_Scheduled = new System.Windows.Forms.ColumnHeader();
			this.col_ETA = new System.Windows.Forms.ColumnHeader();
			this.lbl_ETA = new System.Windows.Forms.Label();
			this.lbl_ReasonCode = new System.Windows.Forms.Label();
			this.lbl_City = new System.Windows.Forms.Label();
			this.lbl_State = new System.Windows.Forms.Label();
			this.dtp_ETA = new System.Windows.Forms.DateTimePicker();
			this.txt_ReasonCode = new System.Windows.Forms.TextBox();
			this.txt_City = new System.Windows.Forms.TextBox();
			this.txt_State = new System.Windows.Forms.TextBox();
			this.btn_Set = new System.Windows.Forms.Button();
			this.btn_OK = new System.Windows.Forms.Button();
			this.btn_Cancel = new System.Windows.Forms.Button();
			this.SuspendLayout();
			// 
			// lv_Stops
			// 
			this.lv_Stops.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
																					   this.col_StopNumber,
																					   this.col_Location,
																					   this.col_Scheduled,
																					   this.col_ETA});
			this.lv_Stops.FullRowSelect = true;
			this.lv_Stops.GridLines = true;
			this.lv_Stops.HideSelection = false;
			this.lv_Stops.Location = new System.Drawing.Point(16, 16);
			this.lv_Stops.MultiSelect = false;
			this.lv_Stops.Name = "lv_Stops";
			this.lv_Stops.Size = new System.Drawing.Size(520, 160);
			this.lv_Stops.TabIndex = 0;
			this.lv_Stops.View = System.Windows.Forms.View.Details;
			// 
			// col_StopNumber
			// 
			this.col_StopNumber.Text = "Stop";
			this.col_StopNumber.Width = 50;
			// 
			// col_Location
			// 
			this.col_Location.Text = "Location";
			this.col_Location.Width = 170;
			// 
			// col_Scheduled
			// 
			this.col_Scheduled.Text = "Scheduled Arrival";
			this.col_Scheduled.Width = 140;
			// 
			// col_ETA
			// 
			this.col_ETA.Text = "ETA";
			this.col_ETA.Width = 140;
			// 
			// lbl_ETA
			// 
			this.lbl_ETA.Location = new System.Drawing.Point(16, 192);
			this.lbl_ETA.Name = "lbl_ETA";
			this.lbl_ETA.Size = new System.Drawing.Size(96, 23);
			this.lbl_ETA.TabIndex = 1;
			this.lbl_ETA.Text = "ETA:";
			// 
			// dtp_ETA
			// 
			this.dtp_ETA.CustomFormat = "MM/dd/yyyy HH:mm";
			this.dtp_ETA.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
			this.dtp_ETA.Location = new System.Drawing.Point(120, 188);
			this.dtp_ETA.Name = "dtp_ETA";
			this.dtp_ETA.Size = new System.Drawing.Size(160, 20);
			this.dtp_ETA.TabIndex = 2;
			// 
			// lbl_ReasonCode
			// 
			this.lbl_ReasonCode.Location = new System.Drawing.Point(16, 224);
			this.lbl_ReasonCode.Name = "lbl_ReasonCode";
			this.lbl_ReasonCode.Size = new System.Drawing.Size(96, 23);
			this.lbl_ReasonCode.TabIndex = 3;
			this.lbl_ReasonCode.Text = "Reason Code:";
			// 
			// txt_ReasonCode
			// 
			this.txt_ReasonCode.Location = new System.Drawing.Point(120, 220);
			this.txt_ReasonCode.Name = "txt_ReasonCode";
			this.txt_ReasonCode.Size = new System.Drawing.Size(80, 20);
			this.txt_ReasonCode.TabIndex = 4;
			// 
			// lbl_City
			// 
			this.lbl_City.Location = new System.Drawing.Point(16, 256);
			this.lbl_City.Name = "lbl_City";
			this.lbl_City.Size = new System.Drawing.Size(96, 23);
			this.lbl_City.TabIndex = 5;
			this.lbl_City.Text = "Current City:";
			// 
			// txt_City
			// 
			this.txt_City.Location = new System.Drawing.Point(120, 252);
			this.txt_City.Name = "txt_City";
			this.txt_City.Size = new System.Drawing.Size(160, 20);
			this.txt_City.TabIndex = 6;
			// 
			// lbl_State
			// 
			this.lbl_State.Location = new System.Drawing.Point(296, 256);
			this.lbl_State.Name = "lbl_State";
			this.lbl_State.Size = new System.Drawing.Size(48, 23);
			this.lbl_State.TabIndex = 7;
			this.lbl_State.Text = "State:";
			// 
			// txt_State
			// 
			this.txt_State.Location = new System.Drawing.Point(344, 252);
			this.txt_State.MaxLength = 2;
			this.txt_State.Name = "txt_State";
			this.txt_State.Size = new System.Drawing.Size(40, 20);
			this.txt_State.TabIndex = 8;
			// 
			// btn_Set
			// 
			this.btn_Set.Location = new System.Drawing.Point(440, 188);
			this.btn_Set.Name = "btn_Set";
			this.btn_Set.Size = new System.Drawing.Size(96, 36);
			this.btn_Set.TabIndex = 9;
			this.btn_Set.Text = "Set ETA";
			this.btn_Set.Click += new System.EventHandler(this.btn_Set_Click);
			// 
			// btn_OK
			// 
			this.btn_OK.Location = new System.Drawing.Point(360, 292);
			this.btn_OK.Name = "btn_OK";
			this.btn_OK.Size = new System.Drawing.Size(80, 36);
			this.btn_OK.TabIndex = 10;
			this.btn_OK.Text = "OK";
			this.btn_OK.Click += new System.EventHandler(this.btn_OK_Click);
			// 
			// btn_Cancel
			// 
			this.btn_Cancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			this.btn_Cancel.Location = new System.Drawing.Point(456, 292);
			this.btn_Cancel.Name = "btn_Cancel";
			this.btn_Cancel.Size = new System.Drawing.Size(80, 36);
			this.btn_Cancel.TabIndex = 11;
			this.btn_Cancel.Text = "Cancel";
			// 
			// ETA
			// 
			this.CancelButton = this.btn_Cancel;
			this.ClientSize = new System.Drawing.Size(552, 344);
			this.Controls.Add(this.lv_Stops);
			this.Controls.Add(this.lbl_ETA);
			this.Controls.Add(this.dtp_ETA);
			this.Controls.Add(this.lbl_ReasonCode);
			this.Controls.Add(this.txt_ReasonCode);
			this.Controls.Add(this.lbl_City);
			this.Controls.Add(this.txt_City);
			this.Controls.Add(this.lbl_State);
			this.Controls.Add(this.txt_State);
			this.Controls.Add(this.btn_Set);
			this.Controls.Add(this.btn_OK);
			this.Controls.Add(this.btn_Cancel);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "ETA";
			this.ShowInTaskbar = false;
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
			this.Text = "ETA";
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
		/// One row per later stop, each row's Tag its ETA.
		/// </summary>
		protected override void UpdateControls()
		{
			lv_Stops.Items.Clear();
			foreach(ArmETA eta in m_controller.ARMDoc.StopManager.GetETAList(m_controller.StopInstanceId))
			{
				ListViewItem item = new ListViewItem(eta.STOP_NUMBER.ToString());
				item.SubItems.Add(eta.ENTITY_NAME);
				item.SubItems.Add(eta.SCHED_ARRV_DATETIME.ToString("MM/dd/yyyy HH:mm"));
				// An ETA shows only when it was last reported from this stop; one reported from
				// another stop leaves the column blank.
				item.SubItems.Add(eta.CURRENT_STOP_DETAIL_INSTANCE_ID == m_controller.StopInstanceId ? eta.ETA.ToString("MM/dd/yyyy HH:mm") : "");
				item.Tag = eta;
				lv_Stops.Items.Add(item);
			}
			if(lv_Stops.Items.Count > 0)
			{
				// Selecting the first row gives Set ETA a target without a click. An empty list
				// leaves nothing selected, and SetETA then refuses.
				lv_Stops.Items[0].Selected = true;
			}
		}
		#endregion

		#region SetETA
		/// <summary>
		/// Records the ETA as reported from this stop. Returns false, after a message, when the
		/// reason code is not a whole number.
		/// </summary>
		public bool SetETA(ArmETA eta, DateTime etaDateTime, string reasonCode, string city, string state)
		{
			int reason;
			if(eta == null)
			{
				CommonMessageBox.Show("Select a stop first!", "No Stop Selected");
				return false;
			}
			// For example, "12" passes as 12, while "" or "1a" fails and nothing is changed.
			if(!int.TryParse(reasonCode, out reason))
			{
				CommonMessageBox.Show("The reason code must be a whole number!", "Invalid Reason Code");
				return false;
			}
			// Only the first change to each ETA is kept, so a cancel restores the values from
			// before the dialog opened, not from before the last Set ETA.
			if(!m_original.Contains(eta))
			{
				m_original[eta] = new object[] { eta.ETA, eta.ETA_REASON_CODE, eta.CURRENT_CITY, eta.CURRENT_STATE, eta.CURRENT_STOP_DETAIL_INSTANCE_ID, eta.REVISION_DATETIME };
			}
			eta.ETA = etaDateTime;
			eta.ETA_REASON_CODE = reason;
			eta.CURRENT_CITY = city;
			eta.CURRENT_STATE = state;
			// Marks the ETA as reported from this stop, which is what makes UpdateControls show
			// it.
			eta.CURRENT_STOP_DETAIL_INSTANCE_ID = m_controller.StopInstanceId;
			eta.REVISION_DATETIME = DateTime.Now;
			return true;
		}
		#endregion

		#region event handlers
		private void btn_Set_Click(object sender, EventArgs e)
		{
			ArmETA eta = lv_Stops.SelectedItems.Count == 0 ? null : lv_Stops.SelectedItems[0].Tag as ArmETA;
			if(SetETA(eta, dtp_ETA.Value, txt_ReasonCode.Text.Trim(), txt_City.Text.Trim(), txt_State.Text.Trim()))
			{
				// Rebuilding the list reselects the first row, so the selection returns to the top
				// after each set.
				UpdateControls();
			}
		}

		private void btn_OK_Click(object sender, EventArgs e)
		{
			// This button has no DialogResult of its own, so the result is set only after
			// SaveARMData returns.
			m_controller.SaveARMData();
			this.DialogResult = DialogResult.OK;
		}

		protected override void OnFormClosed(FormClosedEventArgs e)
		{
			// Cancel, Escape and the close box all end here without OK, and each changed ETA gets
			// back every field that Set ETA wrote.
			if(this.DialogResult != DialogResult.OK)
			{
				foreach(System.Collections.DictionaryEntry entry in m_original)
				{
					ArmETA eta = (ArmETA)entry.Key;
					object[] values = (object[])entry.Value;
					// The casts follow the order of the array built in SetETA, so adding a field
					// means changing both places.
					eta.ETA = (DateTime)values[0];
					eta.ETA_REASON_CODE = (int)values[1];
					eta.CURRENT_CITY = (string)values[2];
					eta.CURRENT_STATE = (string)values[3];
					eta.CURRENT_STOP_DETAIL_INSTANCE_ID = (int)values[4];
					eta.REVISION_DATETIME = (DateTime)values[5];
				}
			}
			base.OnFormClosed(e);
		}
		#endregion
	}
}
