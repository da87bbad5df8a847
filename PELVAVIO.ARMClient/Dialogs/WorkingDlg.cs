/*
 * Shows a small wait dialog while one proxy call runs on the calling thread, then closes it. Each
 * public method wraps its proxy call in an anonymous ProxyCall and passes it to Run. Run sets the
 * wait cursor, shows and repaints the dialog, and runs the call. Its finally block restores the
 * cursor and closes the dialog whether the call returned or threw. Results come back as object and
 * are cast to each method's type.
 */
using System;
using System.Windows.Forms;
using PELVAVIO.ARM.DomainObjects;
using PELVAVIO.ARMClient.ProxyObjects;

namespace PELVAVIO.ARMClient.Dialogs
{
	/// <summary>
	/// Shows its title and message while it runs one call of the proxy, and returns the proxy's
	/// result. An exception of the call reaches the caller.
	/// </summary>
	public class WorkingDlg : BaseDialog
	{
		#region declarations
		/// <summary>
		/// Every proxy call is given to Run in this shape, so calls without a result return null.
		/// </summary>
		private delegate object ProxyCall();
		private System.Windows.Forms.Label lbl_Message;
		#endregion

		#region constructors
		public WorkingDlg(string title, string message)
		{
			InitializeComponent();
			this.Text = title;
			this.lbl_Message.Text = message;
		}
		#endregion

		#region InitializeComponent
		private void InitializeComponent()
		{
			this.lbl_Message = new System.Windows.Forms.Label();
			this.SuspendLayout();
			// 
			// lbl_Message
			// 
			this.lbl_Message.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Bold);
			this.lbl_Message.Location = new System.Drawing.Point(16, 16);
			this.lbl_Message.Name = "lbl_Message";
			this.lbl_Message.Size = new System.Drawing.Size(368, 56);
			this.lbl_Message.TabIndex = 0;
			this.lbl_Message.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			// 
			// WorkingDlg
			// 
			this.ClientSize = new System.Drawing.Size(400, 88);
			this.ControlBox = false;
			this.Controls.Add(this.lbl_Message);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
			this.Name = "WorkingDlg";
			this.ShowInTaskbar = false;
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
			this.ResumeLayout(false);
		}
		#endregion

		#region proxy calls
		public ArmStopSummary GetARMStopSummary(ARMClientProxy proxy, int stopId)
		{
			// The as cast gives null rather than throwing when the result is not an
			// ArmStopSummary.
			return Run(delegate { return proxy.GetStopSummary(stopId); }) as ArmStopSummary;
		}

		public ArmTripDoc GetARMDoc(ARMClientProxy proxy, int stopId)
		{
			return Run(delegate { return proxy.LoadByStopId(stopId); }) as ArmTripDoc;
		}

		public void ArriveStop(ARMClientProxy proxy, int stopId, DateTime arrivalTime)
		{
			// ArriveStop has no result, so the delegate returns null to fit ProxyCall.
			Run(delegate { proxy.ArriveStop(stopId, arrivalTime); return null; });
		}

		public ArmPartPackaging GetPartPackaging(ARMClientProxy proxy, int customerId, string partNumber, string originAlias, string destinationAlias)
		{
			return Run(delegate { return proxy.GetPartPackaging(customerId, partNumber, originAlias, destinationAlias); }) as ArmPartPackaging;
		}

		public int SendStopUpdate(ARMClientProxy proxy, ArmTripDoc tripDoc, int stopId)
		{
			// Unlike the as casts above, this cast unboxes the result and throws when it is not a
			// boxed int.
			return (int)Run(delegate { return proxy.SendStopUpdate(tripDoc, stopId); });
		}

		public int SendRouteUpdate(ARMClientProxy proxy, ArmTripDoc tripDoc)
		{
			return (int)Run(delegate { return proxy.SendRouteUpdate(tripDoc); });
		}

		/// <summary>
		/// The dialog is shown, not modal, for the length of the call and closed after it.
		/// </summary>
		private object Run(ProxyCall call)
		{
			Cursor current = Cursor.Current;
			try
			{
				Cursor.Current = Cursors.WaitCursor;
				// Close on a form shown with Show disposes it, so each instance serves one call.
				this.Show();
				// The call blocks this thread, so without an immediate repaint the dialog could
				// appear blank for the whole wait.
				this.Refresh();
				return call();
			}
			finally
			{
				// Restored before closing so the saved cursor comes back even when the call threw.
				Cursor.Current = current;
				this.Close();
			}
		}
		#endregion
	}
}
