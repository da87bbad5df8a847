/*
 * Assembles ArmTripDoc upload documents from m_data, either for a whole trip or for one stop. It
 * also offers one Filter method per record type, each copying the matches of a given filter into a
 * typed array. The trip document takes m_data's trip, stops, signatures, stop references and unit
 * loads as they are, and keeps only requirements with a nonzero required or actual quantity. The
 * stop document selects each kind of record by the stop's id through the filter iterators.
 */
using System.Collections;
using PELVAVIO.ARM.DomainObjects;
using PELVAVIO.Common.DomainObjects;

namespace PELVAVIO.ARMClient.ARMDataObjects
{
	/// <summary>
	/// Summary description for ArmUploadManager.
	/// </summary>
	public class ArmUploadManager:ArmDataManager
	{
		#region Constructor
		public ArmUploadManager()
		{
		}
		#endregion
		#region Upload
		public override bool OnInitialize(ArmData data)
		{
			return true;
		}
		public ArmTripDoc CreateUploadDocForTrip(int TripInstanceId)
		{
			// m_data must be set before a trip document is built; otherwise a
			// DataValidationException is thrown.
			if(m_data == null)
			{
				throw new DataValidationException("ArmDoc has not been initialized.");
			}			
			ArmTripDoc doc = new ArmTripDoc();
			doc.Trip = m_data.Trip;
			doc.Stops = m_data.Stops;			
			ArrayList reqs = new ArrayList();
			foreach(ArmRequirement req in m_data.Requirements)
			{
				// A requirement is kept when either quantity is nonzero. Example: required 0 with
				// actual 3 is kept, while required 0 with actual 0 is dropped.
				if(req.REQ_PART_QTY != 0 || req.ACTUAL_PART_QTY != 0)
				{
                    reqs.Add(req);
                }
            }
            doc.Requirements = reqs.ToArray(typeof(ArmRequirement)) as ArmRequirement[];
            doc.Signatures = m_data.Signatures;
            doc.StopReferences = m_data.StopReferences;
            doc.Unitloads = m_data.Unitloads;
			
			

			return doc;
		}
		public ArmTripDoc CreateUploadDocForStop(int StopDetailInstanceId)
		{			
			// Only the first stop the filter yields is taken, so the document holds at most one
			// stop.
			DomainObjectFilterEnumerator iter = new StopFilterIter(m_data.Stops, new FilterStopsById(StopDetailInstanceId));
			ArrayList stops = new ArrayList();
			if(iter.MoveNext())
			{
				stops.Add(iter.Current);
			}
			// The same iter variable is reused for orders, signatures, references and unit loads,
			// and each assignment starts a new walk.
			iter = new OrderFilterIter(m_data.Orders, new FilterOrdersByStop(StopDetailInstanceId));
			
			ArrayList rv = new ArrayList();
			// Requirements are gathered order by order, for each order whose
			// STOP_DETAIL_INSTANCE_ID equals this stop's id.
			while(iter.MoveNext())
			{
				
				ArmOrder order = iter.Current as ArmOrder;
				// The requirements come from every order on this stop, with the requirement
				// filter's first argument set to false. As in the trip upload, requirements with
				// both required and actual quantity at zero are dropped here.
				DomainObjectFilterEnumerator reqIter = new RequirementFilterIter(m_data.Requirements, new FilterRequirementsByOrder(false, order.ORDER_ID));
				while(reqIter.MoveNext())
				{
					rv.Add(reqIter.Current);
				}			
			}


			iter = new SignatureFilterIter(m_data.Signatures, new FilterSignaturesByStop(StopDetailInstanceId));
			ArrayList signatures = new ArrayList();
			while (iter.MoveNext())
			{
				signatures.Add(iter.Current);
			}

			iter = new StopReferenceFilterIter(m_data.StopReferences, new FilterStopReferencesByStop(StopDetailInstanceId));
			ArrayList refs = new ArrayList();
			while (iter.MoveNext())
			{
				refs.Add(iter.Current);
			}

			iter = new UnitloadFilterIter(m_data.Unitloads, new FilterUnitloadsByStop(StopDetailInstanceId));
			ArrayList uls = new ArrayList();
			while (iter.MoveNext())
			{
				uls.Add(iter.Current);
			}

			ArmTripDoc doc = new ArmTripDoc();
			doc.Trip = m_data.Trip;
            // The stop must have been found, because doc.Stops[0] supplies the stop number for the
            // ETA filter.
            doc.Stops = stops.ToArray(typeof(ArmStop)) as ArmStop[];
            doc.Requirements = rv.ToArray(typeof(ArmRequirement)) as ArmRequirement[];
            doc.Signatures = signatures.ToArray(typeof(ArmStopSignature)) as ArmStopSignature[];
            doc.StopReferences = refs.ToArray(typeof(ArmStopReference)) as ArmStopReference[];
            ArrayList etas = new ArrayList();
            // FilterETAListForStop passes ETAs for later stop numbers whose
            // CURRENT_STOP_DETAIL_INSTANCE_ID is zero or less, or equals this stop's id. Keeping
            // only ids above zero therefore leaves, for a positive stop id, just the ETAs tied to
            // this stop. Example: stop 500 at number 3 keeps an ETA for stop 4 marked 500 and
            // drops one marked 0.
            ArmETA[] temp = FilterETAs(new FilterETAListForStop(StopDetailInstanceId, doc.Stops[0].STOP_NUMBER));
            foreach (ArmETA eta in temp)
            {
                if (eta.CURRENT_STOP_DETAIL_INSTANCE_ID > 0)
                {
                    etas.Add(eta);
                }
            }
            doc.ETAList = etas.ToArray(typeof(ArmETA)) as ArmETA[];
			doc.Unitloads = uls.ToArray(typeof(ArmUnitload)) as ArmUnitload[];
			return doc;
		}
		#endregion
		#region Filters
		/// <summary>
		/// FilterStops and the other Filter methods share one pattern: walk the matching m_data
		/// collection with the filter iterator and copy each accepted item into a new typed array,
		/// which is empty when none pass.
		/// </summary>
		public ArmStop[] FilterStops(StopFilter filter)
		{
			ArrayList retvals = new ArrayList();
			DomainObjectFilterEnumerator stopIter = new StopFilterIter(m_data.Stops, filter);
			while(stopIter.MoveNext())
			{			
				retvals.Add(stopIter.Current);
			}
			return retvals.ToArray(typeof(ArmStop)) as ArmStop[];
		}
		public ArmOrder[] FilterOrders(OrderFilter filter)
		{
			ArrayList retvals = new ArrayList();
			DomainObjectFilterEnumerator orderIter = new OrderFilterIter(m_data.Orders, filter);
			while(orderIter.MoveNext())
			{			
				retvals.Add(orderIter.Current);			
			}
			return retvals.ToArray(typeof(ArmOrder)) as ArmOrder[];
		}

		public ArmOrderLeg[] FilterOrderLegs(OrderLegFilter filter)
		{
			ArrayList retvals = new ArrayList();
			DomainObjectFilterEnumerator orderIter = new OrderLegFilterIter(m_data.OrderLegs, filter);
			while(orderIter.MoveNext())
			{			
				retvals.Add(orderIter.Current);			
			}
			return retvals.ToArray(typeof(ArmOrderLeg)) as ArmOrderLeg[];
		}

		public ArmRequirement[] FilterRequirements(RequirementFilter filter)
		{
			ArrayList retvals = new ArrayList();
			DomainObjectFilterEnumerator reqIter = new RequirementFilterIter(m_data.Requirements, filter);
			while(reqIter.MoveNext())
			{			
				retvals.Add(reqIter.Current);			
			}
			return retvals.ToArray(typeof(ArmRequirement)) as ArmRequirement[];
		}

		public ArmStopSignature[] FilterSignatures(SignatureFilter filter)
		{
			ArrayList retvals = new ArrayList();
			DomainObjectFilterEnumerator iter = new SignatureFilterIter(m_data.Signatures, filter);
			while(iter.MoveNext())
			{			
				retvals.Add(iter.Current);			
			}
			return retvals.ToArray(typeof(ArmStopSignature)) as ArmStopSignature[];
		}

		public ArmStopReference[] FilterStopReferences(StopReferenceFilter filter)
		{
			ArrayList retvals = new ArrayList();
			DomainObjectFilterEnumerator iter = new StopReferenceFilterIter(m_data.StopReferences, filter);
			while(iter.MoveNext())
			{			
				retvals.Add(iter.Current);			
			}
			return retvals.ToArray(typeof(ArmStopReference)) as ArmStopReference[];
		}

		/// <summary>
		/// CreateUploadDocForStop calls this with FilterETAListForStop.
		/// </summary>
		public ArmETA[] FilterETAs(ETAFilter filter)
		{
			ArrayList retvals = new ArrayList();
			DomainObjectFilterEnumerator iter = new ETAFilterIter(m_data.ETAList, filter);
			while(iter.MoveNext())
			{			
				retvals.Add(iter.Current);			
			}
			return retvals.ToArray(typeof(ArmETA)) as ArmETA[];
		}

		/// <summary>
		/// Returns the unit loads in m_data that the filter accepts, for example
		/// FilterUnitloadsByStop, which the stop document uses.
		/// </summary>
		public ArmUnitload[] FilterUnitloads(UnitloadFilter filter)
		{
			ArrayList retvals = new ArrayList();
			DomainObjectFilterEnumerator iter = new UnitloadFilterIter(m_data.Unitloads, filter);
			while(iter.MoveNext())
			{			
				retvals.Add(iter.Current);			
			}
			return retvals.ToArray(typeof(ArmUnitload)) as ArmUnitload[];
		}
		#endregion
	}
}
