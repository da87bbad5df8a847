/*
 * Shows a multi-line summary of the stop held in ARMStopSummary and returns the driver's choice
 * through DialogResult alone. Both buttons carry a preset result, OK is the Accept button and
 * Cancel is the Cancel button, so Enter confirms and Escape declines without any handler.
 */
using System;
using System.Windows.Forms;
using PELVAVIO.ARM.DomainObjects;

namespace PELVAVIO.ARMClient.Dialogs
{
	/// <summary>
	/// Shows the scanned stop so the driver can confirm it: OK goes on, Cancel goes back.
	/// </summary>
	public class StopConfirm : BaseDialog
	{
		#region declarations
		private ArmStopSummary m_stopSummary = null;
		private System.Windows.Forms.Label lbl_Details;
		private System.Windows.Forms.Button btn_OK;
		private System.Windows.Forms.Button btn_Cancel;
		#endregion

		#region constructors
		public StopConfirm()
		{
			InitializeComponent();
		}
		#endregion

		#region InitializeComponent
		private void InitializeComponent()
		{
			this.lbl_Details = new System.Windows.Forms.Label();
			this.btn_OK = new System.Windows.Forms.Button();
			this.btn_Cancel = new System.Windows.Forms.Button();
			this.SuspendLayout();
			// 
			// lbl_Details
			// 
			this.lbl_Details.Font = new System.Drawing.Font("Microsoft Sans Serif", 11F);
			this.lbl_Details.Location = new System.Drawing.Point(16, 16);
			this.lbl_Details.Name = "lbl_Details";
			this.lbl_Details.Size = new System.Drawing.Size(400, 136);
			this.lbl_Details.TabIndex = 0;
			// 
			// btn_OK
			// 
			this.btn_OK.DialogResult = System.Windows.Forms.DialogResult.OK;
			this.btn_OK.Location = new System.Drawing.Point(240, 164);
			this.btn_OK.Name = "btn_OK";
			this.btn_OK.Size = new System.Drawing.Size(80, 36);
			this.btn_OK.TabIndex = 1;
			this.btn_OK.Text = "OK";
			// 
			// btn_Cancel
			// 
			this.btn_Cancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			this.btn_Cancel.Location = new System.Drawing.Point(336, 164);
			this.btn_Cancel.Name = "btn_Cancel";
			this.btn_Cancel.Size = new System.Drawing.Size(80, 36);
			this.btn_Cancel.TabIndex = 2;
			this.btn_Cancel.Text = "Cancel";
			// 
			// StopConfirm
			// 
			this.AcceptButton = this.btn_OK;
			this.CancelButton = this.btn_Cancel;
			this.ClientSize = new System.Drawing.Size(432, 216);
			this.Controls.Add(this.lbl_Details);
			this.Controls.Add(this.btn_OK);
			this.Controls.Add(this.btn_Cancel);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "StopConfirm";
			this.ShowInTaskbar = false;
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
			this.Text = "Confirm Stop";
			this.ResumeLayout(false);
		}
		#endregion

		#region properties
		public ArmStopSummary ARMStopSummary
		{
			get { return m_stopSummary; }
			set { m_stopSummary = value; }
		}
		#endregion

		#region UpdateControls
		protected override void UpdateControls()
		{
			// With no summary set, the label keeps its previous text, which is empty on a new
			// dialog.
			if(m_stopSummary == null)
			{
				return;
			}
			// The "g" format gives the current culture's short date followed by its short time,
			// without seconds.
			lbl_Details.Text = "Route: " + m_stopSummary.ROUTE_ID_NUMBER + "\r\n" +
				"Stop Number: " + m_stopSummary.STOP_NUMBER + "\r\n" +
				"Location: " + m_stopSummary.ENTITY_NAME + "\r\n" +
				"Scheduled Arrival: " + m_stopSummary.SCHED_ARRV_DATETIME.ToString("g") + "\r\n" +
				"Scheduled Departure: " + m_stopSummary.SCHED_DEPART_DATETIME.ToString("g") + "\r\n\r\n" +
				"Is this the right stop?";
		}
		#endregion
	}
}
