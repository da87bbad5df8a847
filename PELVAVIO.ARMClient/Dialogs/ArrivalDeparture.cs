/*
 * Shows a stop's scheduled arrival or departure time and lets the user edit the actual one. The
 * caller fills the dialog with SetData, shows it, and after OK reads GetData. The type in the data
 * object sets whether the title and labels say Arrival or Departure. GetData returns a new object
 * that carries the picker's value.
 */
using System;
using System.Windows.Forms;
using PELVAVIO.ARMClient.Controllers;

namespace PELVAVIO.ARMClient.Dialogs
{
	/// <summary>
	/// The actual arrival or departure date and time of the stop, beside the scheduled one.
	/// </summary>
	public class ArrivalDeparture : BaseDialog
	{
		#region nested types
		public enum ArrivalDepartureType
		{
			Arrival,
			Departure
		}

		/// <summary>
		/// ActualDateTime starts at the current time; the caller replaces it with the stop's actual
		/// time where there is one.
		/// </summary>
		public class ArrivalDepartureData
		{
			public ArrivalDepartureType adType = ArrivalDepartureType.Arrival;
			/// <summary>
			/// MinValue means there is no scheduled time, and SetData then leaves the scheduled
			/// label empty.
			/// </summary>
			public DateTime ScheduledDateTime = DateTime.MinValue;
			public DateTime ActualDateTime = DateTime.Now;
		}
		#endregion

		#region declarations
		private ARMController m_controller = null;
		private ArrivalDepartureData m_data = new ArrivalDepartureData();
		private System.Windows.Forms.Label lbl_Scheduled;
		private System.Windows.Forms.Label lbl_ScheduledValue;
		private System.Windows.Forms.Label lbl_Actual;
		private System.Windows.Forms.DateTimePicker dtp_Actual;
		private System.Windows.Forms.Button btn_OK;
		private System.Windows.Forms.Button btn_Cancel;
		#endregion

		#region constructors
		public ArrivalDeparture()
		{
			InitializeComponent();
		}
		#endregion

		#region InitializeComponent
		private void InitializeComponent()
		{
			this.lbl_Scheduled = new System.Windows.Forms.Label();
			this.lbl_ScheduledValue = new System.Windows.Forms.Label();
			this.lbl_Actual = new System.Windows.Forms.Label();
			this.dtp_Actual = new System.Windows.Forms.DateTimePicker();
			this.btn_OK = new System.Windows.Forms.Button();
			this.btn_Cancel = new System.Windows.Forms.Button();
			this.SuspendLayout();
			// 
			// lbl_Scheduled
			// 
			this.lbl_Scheduled.Location = new System.Drawing.Point(16, 20);
			this.lbl_Scheduled.Name = "lbl_Scheduled";
			this.lbl_Scheduled.Size = new System.Drawing.Size(136, 23);
			this.lbl_Scheduled.TabIndex = 0;
			// 
			// lbl_ScheduledValue
			// 
			this.lbl_ScheduledValue.Location = new System.Drawing.Point(160, 20);
			this.lbl_ScheduledValue.Name = "lbl_ScheduledValue";
			this.lbl_ScheduledValue.Size = new System.Drawing.Size(184, 23);
			this.lbl_ScheduledValue.TabIndex = 1;
			// 
			// lbl_Actual
			// 
			this.lbl_Actual.Location = new System.Drawing.Point(16, 56);
			this.lbl_Actual.Name = "lbl_Actual";
			this.lbl_Actual.Size = new System.Drawing.Size(136, 23);
			this.lbl_Actual.TabIndex = 2;
			// 
			// dtp_Actual
			// 
			this.dtp_Actual.CustomFormat = "MM/dd/yyyy HH:mm";
			this.dtp_Actual.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
			this.dtp_Actual.Location = new System.Drawing.Point(160, 52);
			this.dtp_Actual.Name = "dtp_Actual";
			this.dtp_Actual.Size = new System.Drawing.Size(184, 20);
			this.dtp_Actual.TabIndex = 3;
			// 
			// btn_OK
			// 
			this.btn_OK.DialogResult = System.Windows.Forms.DialogResult.OK;
			this.btn_OK.Location = new System.Drawing.Point(168, 96);
			this.btn_OK.Name = "btn_OK";
			this.btn_OK.Size = new System.Drawing.Size(80, 36);
			this.btn_OK.TabIndex = 4;
			this.btn_OK.Text = "OK";
			// 
			// btn_Cancel
			// 
			this.btn_Cancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			this.btn_Cancel.Location = new System.Drawing.Point(264, 96);
			this.btn_Cancel.Name = "btn_Cancel";
			this.btn_Cancel.Size = new System.Drawing.Size(80, 36);
			this.btn_Cancel.TabIndex = 5;
			this.btn_Cancel.Text = "Cancel";
			// 
			// ArrivalDeparture
			// 
			this.AcceptButton = this.btn_OK;
			this.CancelButton = this.btn_Cancel;
			this.ClientSize = new System.Drawing.Size(360, 148);
			this.Controls.Add(this.lbl_Scheduled);
			this.Controls.Add(this.lbl_ScheduledValue);
			this.Controls.Add(this.lbl_Actual);
			this.Controls.Add(this.dtp_Actual);
			this.Controls.Add(this.btn_OK);
			this.Controls.Add(this.btn_Cancel);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "ArrivalDeparture";
			this.ShowInTaskbar = false;
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
			this.ResumeLayout(false);
		}
		#endregion

		#region properties and data
		public ARMController ARMController
		{
			get { return m_controller; }
			set { m_controller = value; }
		}

		public void SetData(ArrivalDepartureData data)
		{
			// Kept so GetData can copy the type and scheduled time, which no control in the dialog
			// edits.
			m_data = data;
			string kind = data.adType == ArrivalDepartureType.Arrival ? "Arrival" : "Departure";
			this.Text = kind + " Info";
			lbl_Scheduled.Text = "Scheduled " + kind + ":";
			lbl_Actual.Text = "Actual " + kind + ":";
			lbl_ScheduledValue.Text = data.ScheduledDateTime == DateTime.MinValue ? "" : data.ScheduledDateTime.ToString("MM/dd/yyyy HH:mm");
			// DateTimePicker throws if the value is outside its MinDate to MaxDate range, so
			// ActualDateTime must lie within it.
			dtp_Actual.Value = data.ActualDateTime;
		}

		public ArrivalDepartureData GetData()
		{
			// GetData builds a new object, so the object passed to SetData is left unchanged.
			ArrivalDepartureData data = new ArrivalDepartureData();
			data.adType = m_data.adType;
			data.ScheduledDateTime = m_data.ScheduledDateTime;
			data.ActualDateTime = dtp_Actual.Value;
			return data;
		}
		#endregion
	}
}
