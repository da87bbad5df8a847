using System;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using DevComponents.DotNetBar;
using PELVAVIO.ARM.DomainObjects;
using PELVAVIO.ARMClient;
using PELVAVIO.ARMClient.ARMDataObjects;
using PELVAVIO.ARMClient.Controllers;
using PELVAVIO.ARMClient.Dialogs;
using PELVAVIO.ARMClient.Panels;
using PELVAVIO.ARMClient.ProxyObjects;
using PELVAVIO.ARMClient.Utils;
using Xunit;

namespace ARMClient.Tests
{
	/// <summary>
	/// The jobs of the side bar, run through ARM as its users run them, against the web service
	/// stand-in; ARM is made on its own UI thread, and its dialogs are answered from the test.
	/// </summary>
	public class ArmJobTests : InWorkFolder
	{
		private delegate void Job(ARM arm, ARMController controller, DialogAnswers answers);

		/// <summary>
		/// Starts ARM, answers its Scan Stop Tag dialog with start, and runs the job.
		/// </summary>
		private static void Run(Action<DialogAnswers> start, Job job)
		{
			Sta.Run(delegate
			{
				using (DialogAnswers answers = new DialogAnswers())
				{
					// start runs before ARM exists, since ARM brings up the stop-tag dialog while
					// it is made and that dialog's answer must already be waiting.
					start(answers);
					using (ARM arm = new ARM())
					{
						// ARM and the answers are disposed when the job returns, so checks on the
						// form stay inside the job; checks after Run see only files and the
						// server.
						job(arm, DialogAnswers.Field<ARMController>(arm, "m_controller"), answers);
					}
				}
			});
		}

		private static void Cancel(DialogAnswers answers)
		{
			answers.Click("btn_Cancel");
		}

		private static Action<Form> Tag(string tag)
		{
			return DialogAnswers.Steps(DialogAnswers.Type("txt_StopTag", tag), DialogAnswers.Press("btn_OK"));
		}

		/// <summary>
		/// A stop of a shipped trip put into ARM as Open Existing puts it.
		/// </summary>
		private static void Load(ARM arm, ARMController controller, int tripId, int stopId)
		{
			// The stop comes from a controller that TestData builds, not from the server; its doc
			// and id go into ARM's controller before SetupStopConfiguration, and the private
			// RefreshDataAll is invoked by reflection to show them.
			ARMController loaded = TestData.Controller(tripId, stopId);
			controller.ARMDoc = loaded.ARMDoc;
			controller.StopInstanceId = stopId;
			controller.SetupStopConfiguration();
			typeof(ARM).GetMethod("RefreshDataAll", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(arm, null);
			arm.ShowItem("Summary");
		}

		private static T Part<T>(ARM arm, string name)
		{
			return DialogAnswers.Field<T>(arm, name);
		}

		[Fact]
		public void The_start_shows_the_side_bar_locked_and_the_scan_dialog_and_warns_without_server()
		{
			Run(Cancel, delegate(ARM arm, ARMController controller, DialogAnswers answers)
			{
				// With no stop loaded, a C scan for Driver is expected to open nothing: Shown
				// holds only the opening dialog, and Driver stays disabled.
				arm.OnScanComplete(null, new ScanEventArgs { BarCode = "CDriver", BarCodeType = "C", BarCodeData = "Driver" });
				Assert.Equal(new[] { "Scan Stop Tag" }, answers.Shown.ToArray());
				Assert.True(arm.Visible);
				Assert.False(Part<ButtonItem>(arm, "Driver").Enabled);
				Assert.True(Part<ButtonItem>(arm, "ScanTag").Enabled);
				Assert.Equal("Route Info", Part<SideBar>(arm, "sideBarARM").ExpandedPanel.Text);
				Assert.False(Part<RouteSummary>(arm, "ucRouteSummary").Visible);
			});
			// Inside the using, the server URL points at port 1 on this machine, where no server
			// is expected; start answers the No Connection message with Ok, then cancels the
			// stop-tag dialog.
			using (new Setting("ARM_WEB_SERVER_URL", "http://127.0.0.1:1/armws2.asmx"))
				Run(delegate(DialogAnswers a) { a.Ok().Click("btn_Cancel"); }, delegate(ARM arm, ARMController controller, DialogAnswers answers)
				{
					Assert.Equal("No Connection: You do not have a connection to the server!\r\nPlease check your connection before continuing!", answers.Shown[0]);
				});
			// Directory.Delete without recursion throws if the folder holds anything, so the
			// archive folder must be empty here; without it, SetupValidation is expected to return
			// false.
			Directory.Delete(Path.Combine(m_folder, "ARMData/Archive"));
			Assert.False(new Utilities().SetupValidation());
		}

		[Fact]
		public void Scan_stop_tag_downloads_the_confirmed_stop_after_an_unknown_tag_and_a_cancelled_confirmation()
		{
			Run(delegate(DialogAnswers a)
			{
				// Six dialogs come in order: tag 42, a message closed with OK, tag 6001, Confirm
				// Stop cancelled, tag 6001 again, then Confirm Stop accepted; so Shown[3] is the
				// first confirmation.
				a.Then(Tag("42")).Then(f => f.DialogResult = DialogResult.OK)
					.Then(Tag("6001")).Click("btn_Cancel")
					.Then(Tag("6001")).Ok();
			}, delegate(ARM arm, ARMController controller, DialogAnswers answers)
			{
				Assert.Equal(6, answers.Shown.Count);
				Assert.Equal("Confirm Stop", answers.Shown[3]);
				Assert.Equal(6001, controller.StopInstanceId);
				Assert.True(Part<RouteSummary>(arm, "ucRouteSummary").Visible);
				Assert.True(Part<ButtonItem>(arm, "Driver").Enabled);
				Assert.Equal("BOLs", Part<ButtonItem>(arm, "References").Text);
				Assert.True(File.Exists(Working("6001.xml")));
			});
		}

		[Fact]
		public void Scan_stop_tag_opens_the_local_working_copy_when_the_driver_says_yes()
		{
			// A saved working copy of stop 6001 with a changed manager name lets the test tell the
			// copy ARM opens from the server's.
			ARMController local = TestData.Controller(2001, 6001);
			local.ARMDoc.RouteManager.GetTrip().ROUTE_MGR1_NAME = "Local Copy";
			local.SaveARMData();
			// btn_Yes answers Stop Already Exists, the third dialog; the manager name then shows
			// that the local copy was opened rather than a fresh download.
			Run(delegate(DialogAnswers a) { a.Then(Tag("6001")).Ok().Click("btn_Yes"); }, delegate(ARM arm, ARMController controller, DialogAnswers answers)
			{
				Assert.StartsWith("Stop Already Exists", answers.Shown[2]);
				Assert.Equal("Local Copy", controller.ARMDoc.RouteManager.GetTrip().ROUTE_MGR1_NAME);
			});
		}

		[Fact]
		public void Driver_trailer_writes_the_trip_and_saves()
		{
			Run(Cancel, delegate(ARM arm, ARMController controller, DialogAnswers answers)
			{
				Load(arm, controller, 1001, 5001);
				// The driver dialog's answer is queued before ShowItem opens it; the asserts after
				// ShowItem run with that dialog already closed.
				answers.Then(DialogAnswers.Steps(DialogAnswers.Type("txt_DriverName", "Ana Ruiz"), DialogAnswers.Press("btn_OK")));
				arm.ShowItem("Driver");
				Assert.Equal("Ana Ruiz", controller.ARMDoc.RouteManager.GetTrip().ROUTE_MGR1_NAME);
				Assert.Equal("Ana Ruiz", new ARMClientProxy().LoadFromFile(Working("5001.xml")).Trip.ROUTE_MGR1_NAME);
			});
		}

		[Fact]
		public void Arrival_info_of_business_unit_82_is_also_sent_and_departure_info_recorded()
		{
			Run(Cancel, delegate(ARM arm, ARMController controller, DialogAnswers answers)
			{
				Load(arm, controller, 1001, 5002);
				DateTime arrival = new DateTime(2026, 12, 14, 9, 2, 0);
				// The arrival set in dtp_Actual is expected both on the controller's stop and in
				// the summary fetched from the server, which shows it was sent.
				answers.Then(DialogAnswers.Steps(f => ((DateTimePicker)DialogAnswers.Find(f, "dtp_Actual")).Value = arrival, DialogAnswers.Press("btn_OK")));
				arm.ShowItem("Arrival");
				Assert.Equal(arrival, controller.ARMDoc.RouteManager.GetStop(5002).ACTUAL_ARRV_DATETIME);
				Assert.Equal(arrival, new ARMClientProxy().GetStopSummary(5002).ACTUAL_ARRV_DATETIME);

				answers.Ok();
				arm.ShowItem("Departure");
				Assert.Equal("Departure Info", answers.Shown.Last());
				Assert.False(controller.ARMDoc.RouteManager.GetStop(5002).ACTUAL_DEPART_DATETIMEIsNull());
			});
		}

		[Fact]
		public void Requirements_take_scans_typed_as_a_scanner_types_them_and_refuse_to_leave_with_unsaved_scans()
		{
			Run(Cancel, delegate(ARM arm, ARMController controller, DialogAnswers answers)
			{
				Load(arm, controller, 1001, 5001);
				controller.ARMDoc.StopReferenceManager.AddStopReference((int)ArmReferenceType.BOL, "B-1", 5001, 100101, 1, 10);
				arm.ShowItem("Requirements");
				Requirements panel = Part<Requirements>(arm, "ucRequirements");
				Assert.True(panel.Visible);
				Scanner scanner = Part<Scanner>(arm, "m_scanner");
				// Keys go one at a time through ProcessScan, as a keyboard scanner types them: '~'
				// opens a scan and a carriage return ends it. From ~P10-44-55 the part number is
				// expected as 104455.
				foreach (char key in "~DSPLANT2\r~P10-44-55\r")
					scanner.ProcessScan(new KeyPressEventArgs(key));
				panel.AddScan();
				Assert.Equal("104455", panel.m_CurrentLoad.Items.Single().Requirement.PART_NUMBER);

				answers.Ok();
				// The private side-bar handler is invoked with the Summary button, as a click
				// would invoke it; with the scans not yet done as a unit load, a Unit Load not
				// Complete message is expected and the panel stays.
				typeof(ARM).GetMethod("sideBarARM_ItemClick", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(arm, new object[] { Part<ButtonItem>(arm, "Summary"), EventArgs.Empty });
				Assert.StartsWith("Unit Load not Complete", answers.Shown.Last());
				Assert.True(panel.Visible);

				((Button)DialogAnswers.Find(panel, "btn_ULDone")).PerformClick();
				// After btn_ULDone the single detail is expected to hold three reference numbers,
				// joined as :TOTE-24:1, the first of them empty.
				ArmUnitloadDetail detail = controller.ARMDoc.UnitloadManager.GetUnitloadsForStop(5001).Single().UNITLOAD_DETAILS.Single();
				Assert.Equal(":TOTE-24:1", string.Join(":", detail.UNITLOAD_DETAIL_REFERENCES.Select(r => r.REFERENCE_NUMBER)));
				arm.OnScanComplete(null, new ScanEventArgs { BarCode = "CUnitLoads", BarCodeType = "C", BarCodeData = "UnitLoads" });
				Assert.True(Part<UnitLoads>(arm, "ucUnitLoads").Visible);
			});
		}

		[Fact]
		public void Unit_loads_deletes_the_selected_load_after_confirmation()
		{
			Run(Cancel, delegate(ARM arm, ARMController controller, DialogAnswers answers)
			{
				Load(arm, controller, 1001, 5001);
				ArmDoc doc = controller.ARMDoc;
				TestData.UnitLoad5001(doc);

				arm.ShowItem("UnitLoads");
				UnitLoads panel = Part<UnitLoads>(arm, "ucUnitLoads");
				// The first delete is answered No and leaves the one load; the second, answered
				// Yes, removes it, and the requirement for part 104455 is then expected at an
				// actual quantity of 0.
				answers.Click("btn_No").Click("btn_Yes");
				panel.ProcessDelete();
				Assert.Single(doc.UnitloadManager.GetUnitloadsForStop(5001));
				panel.ProcessDelete();
				Assert.Empty(doc.UnitloadManager.GetUnitloadsForStop(5001));
				Assert.Equal(0, doc.OrderManager.GetRequirement(10011, "104455").ACTUAL_PART_QTY);
				Assert.Equal("Delete Confirmation: Are you sure you want to delete this unit load?", answers.Shown.Last());
			});
		}

		[Fact]
		public void Finished_with_errors_lists_them_and_sends_nothing()
		{
			Run(Cancel, delegate(ARM arm, ARMController controller, DialogAnswers answers)
			{
				// Stop 6002 lacks arrival information, so Finished is expected to stop at
				// Validation Summary: the document and working file stay, and the server still has
				// no departure.
				Load(arm, controller, 2001, 6002);
				ListView errors = null;
				answers.Then(delegate(Form f) { errors = (ListView)DialogAnswers.Find(f, "lv_Errors"); f.DialogResult = DialogResult.OK; });
				arm.ShowItem("Finished");
				Assert.Equal("Validation Summary", answers.Shown.Last());
				Assert.Contains("Arrival information has not been completed", errors.Items.Cast<ListViewItem>().Select(i => i.SubItems[1].Text));
				Assert.NotNull(controller.ARMDoc);
				Assert.True(File.Exists(Working("6002.xml")));
				Assert.True(new ARMClientProxy().GetStopSummary(6002).ACTUAL_DEPART_DATETIMEIsNull());
			});
		}

		[Fact]
		public void Summary_about_get_ip_and_exit_do_what_they_say()
		{
			Run(Cancel, delegate(ARM arm, ARMController controller, DialogAnswers answers)
			{
				Load(arm, controller, 1001, 5003);
				arm.ShowItem("Requirements");
				arm.ShowItem("Summary");
				Assert.True(Part<RouteSummary>(arm, "ucRouteSummary").Visible);
				Assert.False(Part<Requirements>(arm, "ucRequirements").Visible);

				// The four answers go to About, GetIP, the first Exit (No) and the second Exit
				// (Yes); with the opening dialog at 0, the accepted exit is Shown[4].
				answers.Ok().Ok().Click("btn_No").Click("btn_Yes");
				arm.ShowItem("About");
				arm.ShowItem("GetIP");
				arm.ShowItem("Exit");
				// Load writes no working file, so 5003.xml appearing only after the accepted Exit
				// shows that this exit saves the stop and the refused one does not.
				Assert.False(File.Exists(Working("5003.xml")));
				arm.ShowItem("Exit");
				Assert.True(File.Exists(Working("5003.xml")));
				Assert.Equal("About", answers.Shown[1]);
				Assert.StartsWith("Current IP Address: Current IP Address: ", answers.Shown[2]);
				Assert.Equal("Exit: Are you sure you want to exit?", answers.Shown[4]);
			});
			// Mono posts the quit of Application.Exit to the first UI thread, the runner's; it is
			// taken here so that it ends no later test's dialog.
			Application.DoEvents();
		}

		[Fact]
		public void Open_existing_opens_a_one_stop_file_and_refuses_one_with_several_stops()
		{
			TestData.Controller(2001, 6002).SaveARMData();
			new ARMClientProxy().Save(TestData.Trip(1001), Working("trip1001.xml"));
			Run(Cancel, delegate(ARM arm, ARMController controller, DialogAnswers answers)
			{
				Load(arm, controller, 2001, 6001);
				// Shown[1] is the open file dialog; the three stops of trip1001.xml bring Multiple
				// Stops, closed with Ok, which leaves no document and stop 0. The second Open
				// takes 6002.xml, whose References button reads Delivery Notes where stop 6001's
				// read BOLs.
				answers.Then(OpenFile(Working("trip1001.xml"))).Ok().Then(OpenFile(Working("6002.xml")));
				arm.ShowItem("Open");
				Assert.Equal("Multiple Stops: There is more than one stop for this trip:\r\n5001\r\n5002\r\n5003\r\n\r\nYou must scan or enter that tag to continue!", answers.Shown[2]);
				Assert.Equal(0, controller.StopInstanceId);
				Assert.Null(controller.ARMDoc);
				Assert.False(Part<RouteSummary>(arm, "ucRouteSummary").Visible);
				arm.ShowItem("Open");
				Assert.Equal(6002, controller.StopInstanceId);
				Assert.Equal("Delivery Notes", Part<ButtonItem>(arm, "References").Text);
				Assert.True(Part<RouteSummary>(arm, "ucRouteSummary").Visible);
			});
		}

		/// <summary>
		/// Types the file's path into the open file dialog and presses its Open button.
		/// </summary>
		private static Action<Form> OpenFile(string path)
		{
			return delegate(Form f)
			{
				// The name box is the first nested control of exactly type ComboBox, not a
				// subclass, with DropDown style; the Open button is matched with its & mnemonic
				// removed.
				ComboBox name = All(f).OfType<ComboBox>().First(c => c.GetType() == typeof(ComboBox) && c.DropDownStyle == ComboBoxStyle.DropDown);
				name.Text = path;
				All(f).OfType<Button>().First(b => b.Text.Replace("&", "") == "Open").PerformClick();
			};
		}

		private static Control[] All(Control parent)
		{
			return parent.Controls.Cast<Control>().SelectMany(c => new[] { c }.Concat(All(c))).ToArray();
		}

		[Fact]
		public void A_stop_downloaded_recorded_and_finished_is_held_by_the_server_and_archived()
		{
			// This ten-character older copy lets the final check for over 1000 bytes tell it apart
			// from the copy that Finished archives.
			File.WriteAllText(Archive("5001.xml"), "older copy");
			Run(delegate(DialogAnswers a) { a.Then(Tag("5001")).Ok(); }, delegate(ARM arm, ARMController controller, DialogAnswers answers)
			{
				Assert.Equal(5001, controller.StopInstanceId);
				answers.Ok();
				arm.ShowItem("Arrival");
				// The first order leg gets a BOL-900 reference of weight 850; the server later
				// holds it as the unit load's stop reference.
				answers.Then(DialogAnswers.Steps(f => ((ListView)DialogAnswers.Find(f, "lv_OrderLegs")).Items[0].Selected = true,
					DialogAnswers.Type("txt_Number", "BOL-900"), DialogAnswers.Type("txt_Weight", "850"), DialogAnswers.Press("btn_Add"), DialogAnswers.Press("btn_OK")));
				arm.ShowItem("References");

				arm.ShowItem("Requirements");
				arm.OnScanComplete(null, new ScanEventArgs { BarCode = "DSPLANT2", BarCodeType = "D", BarCodeData = "SPLANT2" });
				arm.OnScanComplete(null, new ScanEventArgs { BarCode = "P207781", BarCodeType = "P", BarCodeData = "207781" });
				Requirements panel = Part<Requirements>(arm, "ucRequirements");
				panel.AddScan();
				panel.UnitloadDone();

				arm.ShowItem("Variances");
				Variances variances = Part<Variances>(arm, "ucVariances");
				// ConfirmVariance is private; the loop ends only when the list is empty, so each
				// call is expected to remove a row.
				MethodInfo confirm = typeof(Variances).GetMethod("ConfirmVariance", BindingFlags.NonPublic | BindingFlags.Instance);
				while (DialogAnswers.Field<ListView>(variances, "listView_Variances").Items.Count > 0)
					confirm.Invoke(variances, null);

				// A Signatures panel made outside the form stores a driver and a supplier
				// signature through the controller; the server later holds both.
				Signatures signatures = new Signatures();
				signatures.ARMController = controller;
				signatures.StoreSignature(ArmStopManager.SIGNATURE_TYPE.DriverSignature, "Jim Miller", new byte[] { 1 });
				signatures.StoreSignature(ArmStopManager.SIGNATURE_TYPE.SupplierSignature, "Pat Shaw", new byte[] { 2 });
				answers.Ok();
				arm.ShowItem("Departure");

				answers.Ok();
				arm.ShowItem("Finished");
				Assert.Equal("Finished: Stop 5001 sent sucessfully!", answers.Shown.Last());
				Assert.Null(controller.ARMDoc);
				Assert.False(Part<ButtonItem>(arm, "Finished").Enabled);
				Assert.False(Part<RouteSummary>(arm, "ucRouteSummary").Visible);
			});
			Assert.False(File.Exists(Working("5001.xml")));
			Assert.True(new FileInfo(Archive("5001.xml")).Length > 1000);
			ArmTripDoc held = new ARMClientProxy().LoadByStopId(5001);
			Assert.Equal("BOL-900", held.Unitloads.Single().STOP_REFERENCE.REFERENCE_NUMBER);
			Assert.Equal(36, held.Requirements.Single(r => r.PART_NUMBER == "207781").ACTUAL_PART_QTY);
			Assert.False(held.Stops[0].ACTUAL_DEPART_DATETIMEIsNull());
			Assert.Equal(2, held.Signatures.Length);
		}
	}
}
