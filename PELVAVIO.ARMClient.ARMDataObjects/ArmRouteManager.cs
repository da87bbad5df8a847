/*
 * Gives read access to the trip, its stops and the business unit id in the shared ArmData.
 * GetStops returns a new array on every call, and GetStop returns the first stop matching the id,
 * or null.
 */
using PELVAVIO.Common.DomainObjects;
using PELVAVIO.ARM.DomainObjects;

namespace PELVAVIO.ARMClient.ARMDataObjects
{
	/// <summary>
	/// Summary description for ArmRouteManager.
	/// </summary>
	public class ArmRouteManager : ArmDataManager
	{
		public ArmRouteManager()
		{
		}

		public override bool OnInitialize(ArmData data)
		{
			return true;
		}

		public ArmTrip GetTrip() 
		{
			return m_data.Trip;
		}

		public ArmStop[] GetStops()
		{
			return m_data.Stops;
		}

		public ArmStop GetStop(int StopDetailInstanceId)
		{
			DomainObjectFilterEnumerator iter = new StopFilterIter(m_data.Stops, new FilterStopsById(StopDetailInstanceId));
			return iter.MoveNext() ? (iter.Current as ArmStop) : null;
		}

		public int GetBusinessUnit()
		{
			return m_data.BusinessUnitId;
		}

	}
}
