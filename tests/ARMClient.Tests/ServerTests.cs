using System.Linq;
using System.Web.Services.Protocols;
using PELVAVIO.ARM.DomainObjects;
using PELVAVIO.ARMClient.Controllers;
using PELVAVIO.ARMClient.ProxyObjects;
using Xunit;

namespace ARMClient.Tests
{
	/// <summary>
	/// The proxy and the controller against the web service stand-in that .ci/run starts on the
	/// settings' URL with the shipped data (trip 2001: stops 6001-6003).
	/// </summary>
	public class ServerTests : InWorkFolder
	{
		/// <summary>
		/// xUnit builds a new class instance for each test, so every test gets its own proxy.
		/// </summary>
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
		public void Part_packaging_is_found_for_a_known_part_and_faults_for_an_unknown_one()
		{
			Assert.Equal(12, m_proxy.GetPartPackaging(300, "555001", "ACME", "PLANT2").PRMPK_QUANTITY);
			// ThrowsAny also accepts subtypes of SoapException; the same part under ACME succeeds
			// above, so only the DELTA lookup faults.
			Assert.ThrowsAny<SoapException>(delegate { m_proxy.GetPartPackaging(300, "555001", "DELTA", "PLANT2"); });
			// The controller, unlike the proxy, returns null for an unknown part rather than
			// throwing.
			Assert.Null(new ARMController().GetPartPackaging(300, "999", "ACME", "PLANT2"));
		}
	}
}
