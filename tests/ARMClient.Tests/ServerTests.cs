using System;
using System.Linq;
using System.Web.Services.Protocols;
using PELVAVIO.ARM.DomainObjects;
using PELVAVIO.ARMClient.Controllers;
using PELVAVIO.ARMClient.ProxyObjects;
using PELVAVIO.ARMClient.Utils;
using Xunit;

namespace ARMClient.Tests
{
	/// <summary>
	/// The proxy and the controller against the web service stand-in that .ci/run starts on the
	/// settings' URL with the shipped data (trip 2001: stops 6001-6003).
	/// </summary>
	public class ServerTests : InWorkFolder
	{
		private ARMClientProxy m_proxy = new ARMClientProxy();

		[Fact]
		public void A_known_stop_gives_its_summary_and_trip()
		{
			ArmStopSummary summary = m_proxy.GetStopSummary(6001);
			Assert.Equal("R17-2208", summary.ROUTE_ID_NUMBER);
			Assert.Equal("Northside Metals", summary.ENTITY_NAME);
			Assert.Equal(2001, summary.TRIP_INSTANCE_ID);
			Assert.Equal((short)1, summary.STOP_NUMBER);
			Assert.True(summary.ACTUAL_ARRV_DATETIMEIsNull());

			ArmTripDoc trip = m_proxy.LoadByStopId(6001);
			Assert.Equal(17, trip.BusinessUnitId);
			Assert.Equal(6001, trip.Stops.Single().STOP_DETAIL_INSTANCE_ID);
			Assert.Equal(new[] { "611200", "611305" }, trip.Requirements.Select(r => r.PART_NUMBER).ToArray());
			Assert.Equal(200101, trip.OrderLegs.Single().ORDER_LEG_ID);
			Assert.Equal(2, trip.ETAList.Length);
			Assert.Equal(3, m_proxy.LoadByTripId(2001).Stops.Length);
		}

		[Fact]
		public void An_unknown_stop_answers_a_fault_and_the_controller_a_null_summary()
		{
			SoapException fault = Assert.ThrowsAny<SoapException>(delegate { m_proxy.GetStopSummary(42); });
			Assert.Contains("Unknown stop 42", fault.Message);
			using (DialogAnswers answers = new DialogAnswers().Then(f => f.DialogResult = System.Windows.Forms.DialogResult.OK))
				Assert.Null(new ARMController().GetARMStopSummary(42));
		}

		[Fact]
		public void An_arrival_sent_shows_in_the_next_summary()
		{
			DateTime arrival = new DateTime(2026, 12, 14, 9, 5, 0);
			m_proxy.ArriveStop(6002, arrival);
			Assert.Equal(arrival, m_proxy.GetStopSummary(6002).ACTUAL_ARRV_DATETIME);
		}

		[Fact]
		public void A_stop_update_sent_is_held_and_the_stop_then_fails_the_status_check()
		{
			ARMController controller = new ARMController();
			using (DialogAnswers answers = new DialogAnswers().Ok().Ok())
			{
				ArmStopSummary before = controller.GetARMStopSummary(6003);
				Assert.True(controller.ValidateStopStatus(before));
				controller.GetARMDoc(6003);
				ArmStop stop = controller.ARMDoc.RouteManager.GetStop(6003);
				stop.ACTUAL_ARRV_DATETIME = stop.SCHED_ARRV_DATETIME;
				stop.ACTUAL_DEPART_DATETIME = stop.SCHED_DEPART_DATETIME;
				controller.ARMDoc.StopManager.AddSignature(6003, PELVAVIO.ARMClient.ARMDataObjects.ArmStopManager.SIGNATURE_TYPE.DriverSignature, DateTime.Now, "Ana Lopez", new byte[] { 7 });

				Assert.True(controller.SendARMData() > 0);
				Assert.Null(controller.ARMDoc);
				Assert.False(controller.ValidateStopStatus(controller.GetARMStopSummary(6003)));
				Assert.Equal("Finished: Stop 6003 sent sucessfully!", answers.Shown[0]);
				Assert.Contains("Stop has already been arrived!", answers.Shown[1]);
				Assert.Contains("Stop has already been departed!", answers.Shown[1]);
			}
			ArmTripDoc held = m_proxy.LoadByStopId(6003);
			Assert.Equal("Ana Lopez", Array.Find(held.Signatures, s => s.STOP_DETAIL_INSTANCE_ID == 6003).PRINTED_NAME);
		}

		[Fact]
		public void Part_packaging_is_found_for_a_known_part_and_faults_for_an_unknown_one()
		{
			Assert.Equal(12, m_proxy.GetPartPackaging(300, "555001", "ACME", "PLANT2").PRMPK_QUANTITY);
			Assert.ThrowsAny<SoapException>(delegate { m_proxy.GetPartPackaging(300, "555001", "DELTA", "PLANT2"); });
			Assert.Null(new ARMController().GetPartPackaging(300, "999", "ACME", "PLANT2"));
		}

		[Fact]
		public void The_connection_check_sees_the_server_and_no_server()
		{
			Assert.True(new Utilities().ServerStatus());
			using (new Setting("ARM_WEB_SERVER_URL", "http://127.0.0.1:1/armws2.asmx"))
				Assert.False(new Utilities().ServerStatus());
		}
	}
}
