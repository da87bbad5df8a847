/*
 * Fills one label with the loaded stop's summary, one line per caption in lbl_Captions. The values
 * line up with the captions only while both strings keep the same line order, including the blank
 * separator lines. UpdateControls reads the trip and the current stop from the route manager. It
 * formats times with FormatTime and leaves the actual times blank until they are recorded. It ends
 * with counts of the stop's requirements, references, unit loads and signatures.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using PELVAVIO.ARM.DomainObjects;

namespace PELVAVIO.ARMClient.Panels
{
	/// <summary>
	/// Overview of the loaded stop: the trip's route, driver, trailer and power unit, the stop's
	/// times, and how much has been recorded for it.
	/// </summary>
	public class RouteSummary : PELVAVIO.ARMClient.Panels.BaseARMUserControl
	{
		private System.ComponentModel.IContainer components = null;
		private System.Windows.Forms.Label lbl_Title;
		private System.Windows.Forms.Label lbl_Captions;
		private System.Windows.Forms.Label lbl_Values;

		public RouteSummary()
		{
			// This call is required by the Windows.Forms Designer.
			InitializeComponent();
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
			this.lbl_Captions = new System.Windows.Forms.Label();
			this.lbl_Values = new System.Windows.Forms.Label();
			this.SuspendLayout();
			// 
			// lbl_Title
			// 
			this.lbl_Title.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Bold);
			this.lbl_Title.Location = new System.Drawing.Point(20, 24);
			this.lbl_Title.Name = "lbl_Title";
			this.lbl_Title.Size = new System.Drawing.Size(300, 28);
			this.lbl_Title.TabIndex = 0;
			this.lbl_Title.Text = "Route Summary";
			// 
			// lbl_Captions
			// 
			this.lbl_Captions.Font = new System.Drawing.Font("Microsoft Sans Serif", 11F, System.Drawing.FontStyle.Bold);
			this.lbl_Captions.Location = new System.Drawing.Point(20, 64);
			this.lbl_Captions.Name = "lbl_Captions";
			this.lbl_Captions.Size = new System.Drawing.Size(220, 420);
			this.lbl_Captions.TabIndex = 1;
			this.lbl_Captions.Text = "Route:\r\nDriver:\r\nTrailer:\r\nPower Unit:\r\n\r\nStop Number:\r\nLocation:\r\nScheduled Arrival:\r\nActual Arrival:\r\nScheduled Departure:\r\nActual Departure:\r\n\r\nRequirements:\r\nReferences:\r\nUnit Loads:\r\nSignatures:";
			// 
			// lbl_Values
			// 
			this.lbl_Values.Font = new System.Drawing.Font("Microsoft Sans Serif", 11F);
			this.lbl_Values.Location = new System.Drawing.Point(248, 64);
			this.lbl_Values.Name = "lbl_Values";
			this.lbl_Values.Size = new System.Drawing.Size(400, 420);
			this.lbl_Values.TabIndex = 2;
			// 
			// RouteSummary
			// 
			this.Controls.Add(this.lbl_Title);
			this.Controls.Add(this.lbl_Captions);
			this.Controls.Add(this.lbl_Values);
			this.Name = "RouteSummary";
			this.Size = new System.Drawing.Size(910, 710);
			this.ResumeLayout(false);
		}
		#endregion

		protected override void UpdateControls()
		{
			ArmTrip trip = m_ARMController.ARMDoc.RouteManager.GetTrip();
			int stopId = m_ARMController.StopInstanceId;
			ArmStop stop = m_ARMController.ARMDoc.RouteManager.GetStop(stopId);

			// Each value ends its line; the double line breaks pair with the empty lines between
			// caption groups.
			lbl_Values.Text = trip.ROUTE_ID_NUMBER + "\r\n" +
				trip.ROUTE_MGR1_NAME + "\r\n" +
				trip.CONVEYANCE_ID_NUMBER + "\r\n" +
				trip.POWER_UNIT_NUMBER + "\r\n\r\n" +
				stop.STOP_NUMBER + "\r\n" +
				stop.ENTITY_NAME + "\r\n" +
				FormatTime(stop.SCHED_ARRV_DATETIME) + "\r\n" +
				(stop.ACTUAL_ARRV_DATETIMEIsNull() ? "" : FormatTime(stop.ACTUAL_ARRV_DATETIME)) + "\r\n" +
				FormatTime(stop.SCHED_DEPART_DATETIME) + "\r\n" +
				(stop.ACTUAL_DEPART_DATETIMEIsNull() ? "" : FormatTime(stop.ACTUAL_DEPART_DATETIME)) + "\r\n\r\n" +
				m_ARMController.ARMDoc.OrderManager.GetRequirementsForStop(stopId).Length + "\r\n" +
				m_ARMController.ARMDoc.StopManager.GetStopReferences(stopId).Length + "\r\n" +
				m_ARMController.ARMDoc.UnitloadManager.GetUnitloadsForStop(stopId).Length + "\r\n" +
				m_ARMController.ARMDoc.StopManager.GetSignatures(stopId).Length;
		}

		private static string FormatTime(DateTime time)
		{
			// Month first on a 24-hour clock; the '/' in the pattern becomes the current culture's
			// date separator.
			return time.ToString("MM/dd/yyyy HH:mm");
		}
	}
}
