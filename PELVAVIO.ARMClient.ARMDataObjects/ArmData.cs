/*
 * Holds the working copy of one trip: the trip record, its business unit id, and ten ArrayLists
 * copied from an ArmTripDoc (stops, orders, order legs, order assignments, requirements,
 * signatures, stop references, ETAs, unitloads and stop update configurations). Every getter
 * builds a new typed array from its list on each call. Adding to or replacing items in that array
 * does not change this object, but the elements are the same objects, so editing a returned stop
 * or requirement edits the data itself. Only requirements, signatures, stop references and
 * unitloads can be added to, and unitloads removed, after construction.
 */
using System.Collections;
using PELVAVIO.Common.DomainObjects;
using PELVAVIO.ARM.DomainObjects;

namespace PELVAVIO.ARMClient.ARMDataObjects
{
	public class ArmData
	{
		private PELVAVIO.ARM.DomainObjects.ArmTrip m_trip;
		private int m_businessUnitId;
		private System.Collections.ArrayList m_stops;
		private System.Collections.ArrayList m_orders;
		private System.Collections.ArrayList m_orderlegs;
		private System.Collections.ArrayList m_reqs;
		private System.Collections.ArrayList m_sigs;
		private System.Collections.ArrayList m_stoprefs;
		private System.Collections.ArrayList m_etalist;
		private System.Collections.ArrayList m_unitloads;
		private System.Collections.ArrayList m_orderassignments;
		private System.Collections.ArrayList m_stopconfigs;

		/// <summary>
		/// Each doc array is copied into a fresh list, so later changes to the doc's arrays do not
		/// reach this object. ArrayList.InsertRange throws ArgumentNullException on a null
		/// collection, so every array on the doc must be non-null; an empty array just gives an
		/// empty list.
		/// </summary>
		public ArmData(ArmTripDoc doc) 
		{
			m_businessUnitId = doc.BusinessUnitId;
			m_trip = doc.Trip;

			m_stops = new ArrayList();
			m_stops.InsertRange(0,doc.Stops);

			m_reqs = new ArrayList();
			m_reqs.InsertRange(0,doc.Requirements);

			m_orders = new ArrayList();
			m_orders.InsertRange(0,doc.Orders);

			m_orderlegs = new ArrayList();
			m_orderlegs.InsertRange(0,doc.OrderLegs);

			m_sigs = new ArrayList();
			m_sigs.InsertRange(0,doc.Signatures);

			m_stoprefs = new ArrayList();
			m_stoprefs.InsertRange(0,doc.StopReferences);

			m_etalist = new ArrayList();
			m_etalist.InsertRange(0,doc.ETAList);

			m_orderassignments = new ArrayList();
			m_orderassignments.InsertRange(0,doc.OrderAssignments);

			m_unitloads = new ArrayList();
			m_unitloads.InsertRange(0,doc.Unitloads);

			m_stopconfigs = new ArrayList();
			m_stopconfigs.InsertRange(0,doc.StopUpdateConfigurationList);
		}

		public ArmTrip Trip 
		{
			get 
			{
				return m_trip;
			}
		}

		public ArmStop[] Stops
		{
			get 
			{
				// ToArray(typeof(...)) builds a new array of the stated element type, and the "as"
				// cast then exposes it as that typed array.
				return m_stops.ToArray(typeof(ArmStop)) as ArmStop[];
			}
		}

		public ArmOrder[] Orders
		{
			get 
			{
				return m_orders.ToArray(typeof(ArmOrder)) as ArmOrder[];
			}
		}

		public ArmOrderLeg[] OrderLegs
		{
			get 
			{
				return m_orderlegs.ToArray(typeof(ArmOrderLeg)) as ArmOrderLeg[];
			}
		}

		public ArmOrderAssignment[] OrderAssignments
		{
			get 
			{
				return m_orderassignments.ToArray(typeof(ArmOrderAssignment)) as ArmOrderAssignment[];
			}
		}

		public ArmRequirement[] Requirements
		{
			get 
			{
				return m_reqs.ToArray(typeof(ArmRequirement)) as ArmRequirement[];
			}
		}

		public ArmStopSignature[] Signatures
		{
			get 
			{
				return m_sigs.ToArray(typeof(ArmStopSignature)) as ArmStopSignature[];
			}
		}

		public ArmStopReference[] StopReferences 
		{
			get {
				return m_stoprefs.ToArray(typeof( ArmStopReference ) ) as ArmStopReference[];
			}
		}

		public ArmStopUpdateConfiguration[] StopUpdateConfigurationList
		{
			get 
			{
				return m_stopconfigs.ToArray(typeof(ArmStopUpdateConfiguration)) as ArmStopUpdateConfiguration[];
			}
		}

		public int BusinessUnitId
		{
			get {
				return m_businessUnitId;
			}
		}

		public void AddRequirement(ArmRequirement req) 
		{
			m_reqs.Add(req);
		}

		public void AddSignature(ArmStopSignature sig)
		{
			m_sigs.Add(sig);
		}

		public void AddStopReference(ArmStopReference sr) 
		{
			m_stoprefs.Add(sr);
		}

		public ArmETA[] ETAList
		{
			get 
			{
				return m_etalist.ToArray(typeof(ArmETA)) as ArmETA[];
			}
		}

		public ArmUnitload[] Unitloads
		{
			get 
			{
				return m_unitloads.ToArray(typeof(ArmUnitload)) as ArmUnitload[];
			}
		}

		public void AddUnitload(ArmUnitload ul)
		{
			m_unitloads.Add(ul);
		}

		/// <summary>
		/// Rebuilds the unitload list and keeps only entries whose UNITLOAD_NUMBER differs, so
		/// every entry with a matching number is removed, not just the first. For example, with
		/// numbers A, B and A, deleting "A" leaves only B. If nothing matches, the list is
		/// unchanged. String != compares values exactly and is case-sensitive.
		/// </summary>
		public void DeleteUnitload(string UnitloadNumber)
		{
			System.Collections.ArrayList temp = new System.Collections.ArrayList();

			// Copy list, omitting unitload to be deleted
			foreach(ArmUnitload ul in m_unitloads)
			{
				if(ul.UNITLOAD_NUMBER != UnitloadNumber)
				{
					temp.Add(ul);
				}
			}

			// Replace list with new list
			m_unitloads.Clear();
			m_unitloads.InsertRange(0,temp);
		}

	}
}
