/*
 * Drives the Requirements and Route Summary panels without user input: each test builds a
 * controller on one stop with TestData.Controller, adds a BOL where it needs one, and calls the
 * panel's scan handlers directly. DialogAnswers answers the message boxes they open and records
 * each as caption and message. A destination must be scanned and accepted before a part is.
 */
using System;
using System.Linq;
using System.Windows.Forms;
using PELVAVIO.ARM.DomainObjects;
using PELVAVIO.ARMClient.ARMDataObjects;
using PELVAVIO.ARMClient.Controllers;
using PELVAVIO.ARMClient.Panels;
using Xunit;

namespace ARMClient.Tests
{
	/// <summary>
	/// The Requirements and Route Summary panels on a loaded stop.
	/// </summary>
	public class PanelTests : InWorkFolder
	{
		private static Requirements Panel(ARMController controller)
		{
			Requirements panel = new Requirements();
			panel.ARMController = controller;
			panel.RefreshControls();
			return panel;
		}

		/// <summary>
		/// Adds a BOL named after the order leg, so leg 100101 gives B-100101; without such a
		/// reference the destination is refused, as the third test shows.
		/// </summary>
		private static ARMController WithBol(int tripId, int stopId, int legId)
		{
			ARMController controller = TestData.Controller(tripId, stopId);
			controller.ARMDoc.StopReferenceManager.AddStopReference((int)ArmReferenceType.BOL, "B-" + legId, stopId, legId, 2, 100);
			return controller;
		}

		/// <summary>
		/// A scan is a part, then a serial typed into txt_Serial, then AddScan, which puts the item
		/// on the current load.
		/// </summary>
		private static void Scan(Requirements panel, string part, string serial)
		{
			panel.PartScanned(part);
			DialogAnswers.Find(panel, "txt_Serial").Text = serial;
			panel.AddScan();
		}

		[Fact]
		public void Clr_ul_drops_the_scans_and_leaves_the_data_unchanged()
		{
			ARMController controller = WithBol(1001, 5001, 100101);
			Requirements panel = Panel(controller);
			panel.DestinationScanned("PLANT2");
			Scan(panel, "104455", "S1");
			panel.ClearUnitload();
			Assert.Empty(panel.m_CurrentLoad.Items);
			Assert.Empty(controller.ARMDoc.UnitloadManager.GetUnitloadsForStop(5001));
			Assert.Equal(0, controller.ARMDoc.OrderManager.GetRequirement(10011, "104455").ACTUAL_PART_QTY);
		}

		[Fact]
		public void An_unknown_part_is_refused_or_added_where_the_stop_allows_new_parts_or_requirements()
		{
			Requirements refusing = Panel(WithBol(1001, 5001, 100101));
			refusing.DestinationScanned("PLANT2");
			// One Ok answers the single unknown-part box; its caption and message come back joined
			// by a colon.
			using (DialogAnswers answers = new DialogAnswers().Ok())
			{
				refusing.PartScanned("555001");
				Assert.Equal("Unknown Part: Part 555001 is not a requirement of this stop for PLANT2!", answers.Shown.Single());
			}

			// Stop 5002 gets a delivery note instead of a BOL; an unknown part is then added as a
			// requirement found under DELTA and PLANT2, whose standard pack of 40 becomes the
			// scanned quantity.
			ARMController newParts = TestData.Controller(1001, 5002);
			newParts.ARMDoc.StopReferenceManager.AddDeliveryNote(5002, 100102, "DN-1", 50);
			Requirements parts = Panel(newParts);
			parts.DestinationScanned("PLANT2");
			Scan(parts, "555002", "S9");
			ArmRequirement fromServer = newParts.ARMDoc.OrderManager.FindRequirement("555002", "DELTA", "PLANT2");
			Assert.Equal(40, fromServer.PRMPK_STDPK);
			Assert.Equal(40, parts.m_CurrentLoad.Items.Single().Quantity);

			// Stop 6001 of trip 2001 takes new requirements instead: the scanned 000777 is stored
			// without its leading zeros and counted as one piece.
			Requirements requirements = Panel(WithBol(2001, 6001, 200101));
			requirements.DestinationScanned("DOCK9");
			Scan(requirements, "000777", "S5");
			Assert.Equal("777", requirements.m_CurrentLoad.Items.Single().Requirement.PART_NUMBER);
			Assert.Equal(1, requirements.m_CurrentLoad.Items.Single().Quantity);
		}

		[Fact]
		public void A_part_before_a_destination_and_a_destination_without_its_reference_are_refused()
		{
			ARMController controller = TestData.Controller(1001, 5001);
			Requirements panel = Panel(controller);
			// Three Ok answers, one per refusal, in the order the boxes open.
			using (DialogAnswers answers = new DialogAnswers().Ok().Ok().Ok())
			{
				panel.PartScanned("104455");
				panel.DestinationScanned("PLANT2");
				panel.DestinationScanned("PLANT9");
				Assert.Equal(new[] {
					"No Destination: Scan a destination before scanning parts!",
					"No Reference: Destination PLANT2 has no reference yet!\r\nEnter it on the BOLs screen first.",
					"Unknown Destination: Destination PLANT9 is not a destination of this stop!" }, answers.Shown.ToArray());
			}
			// No destination was accepted, so no load was ever started.
			Assert.Null(panel.m_CurrentLoad);
		}

		[Fact]
		public void The_route_summary_shows_the_loaded_stop()
		{
			ARMController controller = WithBol(1001, 5001, 100101);
			controller.ARMDoc.RouteManager.GetStop(5001).ACTUAL_ARRV_DATETIME = new DateTime(2026, 12, 14, 7, 5, 0);
			RouteSummary summary = new RouteSummary();
			summary.ARMController = controller;
			bool loaded = false;
			summary.Load += delegate { loaded = true; };
			// CreateControl raises Load; the values are read after RefreshControls, one per line
			// of lbl_Values, including the arrival time set above.
			summary.CreateControl();
			Assert.True(loaded);
			summary.RefreshControls();
			Assert.Equal(new[] { "R82-0415", "Jim Miller", "TR-8841", "PU-311", "", "1", "Acme Stamping", "12/14/2026 07:00", "12/14/2026 07:05",
				"12/14/2026 07:45", "", "", "3", "1", "0", "0" }, DialogAnswers.Find(summary, "lbl_Values").Text.Split(new[] { "\r\n" }, StringSplitOptions.None));
		}
	}
}
