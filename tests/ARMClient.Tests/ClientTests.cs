/*
 * Tests the client controller's configuration and stop status check, the Variances and Unit Loads
 * panels, and the keystroke scanner, using trip fixtures from TestData. Each controller comes from
 * a trip id and a stop id. Before a panel's private controls are read by field name, it is given a
 * controller, its window handle is created and it is refreshed. Dialogs opened inside a
 * DialogAnswers scope are answered in turn, and their text is gathered in Shown so that a
 * refusal's reason can be checked. Scanner cases send one character at a time and keep the last
 * ScanComplete event.
 */
using System;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using PELVAVIO.ARM.DomainObjects;
using PELVAVIO.ARMClient.ARMDataObjects;
using PELVAVIO.ARMClient.Controllers;
using PELVAVIO.ARMClient.Panels;
using PELVAVIO.ARMClient.Utils;
using Xunit;

namespace ARMClient.Tests
{
	/// <summary>
	/// 001: the controller's configuration and status check, the Variances and
	/// Unit Loads panels, and the scanner.
	/// </summary>
	public class ClientTests : InWorkFolder
	{
		/// <summary>
		/// The same trip 1001 gives a different configuration at each stop: 5001 uses BOLs, 5002
		/// uses delivery notes, and 5003 uses neither, so its label is null and its type is 0. Trip
		/// 2001, stop 6001, has business unit 17 and the opposite set of flags.
		/// </summary>
		[Fact]
		public void The_stop_configuration_follows_the_stops_flags_and_business_unit()
		{
			ARMConfiguration bol = TestData.Controller(1001, 5001).ARMConfig;
			Assert.Equal("BOL", bol.ReferenceLabel);
			Assert.Equal("BOLs", bol.ReferencesLabel);
			Assert.Equal((int)ArmReferenceType.BOL, bol.ReferenceType);
			Assert.True(bol.SendArrivalUpdate && bol.ContainerInfoRequired);
			Assert.False(bol.StripLeadingZeros || bol.AllowNewParts || bol.AllowNewRequirements);

			ARMConfiguration note = TestData.Controller(1001, 5002).ARMConfig;
			Assert.Equal("Delivery Note", note.ReferenceLabel);
			Assert.Equal((int)ArmReferenceType.DeliveryNote, note.ReferenceType);
			Assert.True(note.AllowNewParts);

			ARMConfiguration neither = TestData.Controller(1001, 5003).ARMConfig;
			Assert.Null(neither.ReferenceLabel);
			Assert.Equal(0, neither.ReferenceType);

			ARMConfiguration other = TestData.Controller(2001, 6001).ARMConfig;
			Assert.Equal(17, other.BusinessUnitId);
			Assert.True(other.StripLeadingZeros && other.AllowNewRequirements);
			Assert.False(other.SendArrivalUpdate || other.ContainerInfoRequired);
		}

		/// <summary>
		/// Stop 5001 with its arrive activity Pending and no actual times or current status set.
		/// Each refusal case starts from a fresh one and changes a single field, so only that
		/// field's reason applies.
		/// </summary>
		private static ArmStopSummary Pending()
		{
			ArmStopSummary summary = new ArmStopSummary();
			summary.STOP_DETAIL_INSTANCE_ID = 5001;
			summary.IMC_ARRIVE_STATUS = (int)ArmStopIMCActivityStatus.Pending;
			return summary;
		}

		/// <summary>
		/// Answers one dialog with OK and returns its single message. Single throws if the refusal
		/// shows no box or more than one, so all of a refusal's reasons must come in one box.
		/// </summary>
		private static string Refusal(ArmStopSummary summary)
		{
			using (DialogAnswers answers = new DialogAnswers().Ok())
			{
				Assert.False(new ARMController().ValidateStopStatus(summary));
				return answers.Shown.Single();
			}
		}

		/// <summary>
		/// An end time and a terminated status give the same "completed" reason. The case with both
		/// activity statuses set to by-passed must list two reasons in one message, headed by the
		/// stop id.
		/// </summary>
		[Fact]
		public void The_status_check_refuses_each_worked_stop_with_its_reason_and_passes_a_pending_one()
		{
			Assert.True(new ARMController().ValidateStopStatus(Pending()));

			ArmStopSummary s = Pending();
			s.ACTUAL_END_DATETIME = DateTime.Now;
			Assert.Contains("Trip has already been completed!", Refusal(s));
			s = Pending();
			s.CURRENT_STATUS = (int)ArmStopCurrentStatus.TerminatedStop;
			Assert.Contains("Trip has already been completed!", Refusal(s));
			s = Pending();
			s.CURRENT_STATUS = (int)ArmStopCurrentStatus.StopByPassed;
			Assert.Contains("Trip has been by-passed!", Refusal(s));
			s = Pending();
			s.ACTUAL_ARRV_DATETIME = DateTime.Now;
			Assert.Contains("Stop has already been arrived!", Refusal(s));
			s = Pending();
			s.ACTUAL_DEPART_DATETIME = DateTime.Now;
			Assert.Contains("Stop has already been departed!", Refusal(s));
			s = Pending();
			// Setting both statuses at once breaks two rules in a single check, which shows that
			// the reasons are gathered rather than stopping at the first one.
			s.IMC_ARRIVE_STATUS = s.IMC_DEPART_STATUS = (int)ArmStopIMCActivityStatus.StopByPassed;
			string both = Refusal(s);
			Assert.Contains("The Stop is not Pending!", both);
			Assert.Contains("Stop has been by-passed!", both);
			Assert.StartsWith("Stop Status Error: The following error(s) occured accessing stop 5001:", both);
			Assert.Contains("1-800-555-0100", both);

			// With VALIDATE_STOP_STATUS set to false, the same summary that was refused above
			// passes, so the setting switches off every check.
			using (new Setting("VALIDATE_STOP_STATUS", "false"))
				Assert.True(new ARMController().ValidateStopStatus(s));
		}

		[Fact]
		public void The_variances_panel_lists_unconfirmed_variances_and_confirm_sets_status_1()
		{
			ARMController controller = TestData.Controller(1001, 5001);
			ArmRequirement short12 = controller.ARMDoc.OrderManager.GetRequirement(10011, "104455");
			// All of the stop's requirements are first made exact (actual equals required), so the
			// one made short below is the only variance listed.
			foreach (ArmRequirement req in controller.ARMDoc.OrderManager.GetRequirementsForStop(5001))
				req.ACTUAL_PART_QTY = req.REQ_PART_QTY;
			// 84 is 12 under the required quantity, so column 4 must read "-12".
			short12.ACTUAL_PART_QTY = 84;
			Variances panel = new Variances();
			panel.ARMController = controller;
			// Reading Handle creates the panel's window and child controls before RefreshControls
			// fills them.
			Assert.NotEqual(IntPtr.Zero, panel.Handle);
			panel.RefreshControls();

			ListView list = DialogAnswers.Field<ListView>(panel, "listView_Variances");
			Assert.Equal("104455", list.Items.Cast<ListViewItem>().Single().SubItems[1].Text);
			Assert.Equal("-12", list.Items[0].SubItems[4].Text);
			Assert.Equal("PO No.", list.Columns[8].Text);

			// ConfirmVariance is private, so it is called through reflection with no arguments.
			// The confirmed requirement gets STATUS 1, and because the list only shows unconfirmed
			// variances, it becomes empty.
			typeof(Variances).GetMethod("ConfirmVariance", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(panel, null);
			Assert.Equal(1, short12.STATUS);
			Assert.Empty(list.Items);
		}

		[Fact]
		public void The_unit_loads_panel_groups_by_order_leg_and_lists_the_selected_loads_details()
		{
			ARMController controller = TestData.Controller(1001, 5001);
			// Adds a unit load to stop 5001 so that the leg's tree node has a child.
			TestData.UnitLoad5001(controller.ARMDoc);

			UnitLoads panel = new UnitLoads();
			panel.ARMController = controller;
			Assert.NotEqual(IntPtr.Zero, panel.Handle);
			panel.RefreshControls();
			TreeView tree = DialogAnswers.Field<TreeView>(panel, "tree_UnitLoads");
			// One node per order leg, labelled with reference type, reference number and
			// destination, with the unit loads as its children.
			Assert.Equal("BOL B-1 - PLANT2", tree.Nodes.Cast<TreeNode>().Single().Text);
			Assert.Equal("Unit Load 1", tree.Nodes[0].Nodes[0].Text);

			// After a refresh the first unit load is selected, and its detail row appears without
			// any click.
			Assert.Same(tree.Nodes[0].Nodes[0], tree.SelectedNode);
			ListView details = DialogAnswers.Field<ListView>(panel, "listView_UnitLoad");
			Assert.Equal(new[] { "104455", "24", "SN1", "TOTE-24", "2" }, details.Items[0].SubItems.Cast<ListViewItem.ListViewSubItem>().Select(s => s.Text).ToArray());

			// A leg without a reference is passed over, and the legs after it are still listed.
			ARMController twoLegs = TestData.Controller(1001, 5001);
			// Moving leg 100102's origin to stop 5001 gives the stop a second leg, and only that
			// leg gets a reference.
			twoLegs.ARMDoc.OrderManager.GetOrderLeg(100102).ORIGIN_STOP_DETAIL_INSTANCE_ID = 5001;
			twoLegs.ARMDoc.StopReferenceManager.AddStopReference((int)ArmReferenceType.BOL, "B-2", 5001, 100102, 1, 10);
			panel.ARMController = twoLegs;
			panel.RefreshControls();
			// Setting the controller again and refreshing rebuilds the tree from the new data
			// rather than adding to the old nodes.
			Assert.Equal("BOL B-2 - PLANT2", tree.Nodes.Cast<TreeNode>().Single().Text);
		}

		/// <summary>
		/// Subscribes before sending the keys, so the event raised on the closing carriage return
		/// is caught. Returns null if no scan completes. Each call adds another handler, so each
		/// case uses a new Scanner.
		/// </summary>
		private static ScanEventArgs Type(Scanner scanner, string keys)
		{
			ScanEventArgs result = null;
			scanner.ScanComplete += delegate(object sender, ScanEventArgs e) { result = e; };
			foreach (char key in keys)
				scanner.ProcessScan(new KeyPressEventArgs(key));
			return result;
		}

		[Fact]
		public void The_scanner_makes_one_scan_of_preamble_data_and_postamble_and_drops_a_late_or_long_one()
		{
			// The stray "x" before the "~" preamble is dropped. The first character after the
			// preamble becomes the type, the rest become the data, and "\r" ends the scan.
			ScanEventArgs scan = Type(new Scanner(), "x~P104455\r");
			Assert.Equal("P104455", scan.BarCode);
			Assert.Equal("P", scan.BarCodeType);
			Assert.Equal("104455", scan.BarCodeData);

			// 60 data characters produce no scan, so a scan that long is dropped rather than cut
			// short.
			Assert.Null(Type(new Scanner(), "~P" + new string('1', 60) + "\r"));

			// With SCAN_TIMEOUT set to 0, the 20 ms pause between keys makes the scan late, and it
			// is thrown away even though it ends with "\r".
			using (new Setting("SCAN_TIMEOUT", "0"))
			{
				Scanner slow = new Scanner();
				ScanEventArgs late = null;
				slow.ScanComplete += delegate(object sender, ScanEventArgs e) { late = e; };
				slow.ProcessScan(new KeyPressEventArgs('~'));
				slow.ProcessScan(new KeyPressEventArgs('P'));
				Thread.Sleep(20);
				slow.ProcessScan(new KeyPressEventArgs('1'));
				slow.ProcessScan(new KeyPressEventArgs('\r'));
				Assert.Null(late);
			}
		}
	}
}
