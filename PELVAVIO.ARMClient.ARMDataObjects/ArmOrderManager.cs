/*
 * Queries and edits the orders, order legs, order assignments and requirements in the shared
 * ArmData. Most lookups wrap a fresh typed array from ArmData in a filter iterator with a filter
 * object. Single-item getters return the first match or null, and plural getters collect every
 * match into a new array, which is empty when nothing matches. The AddRequirement overloads build
 * a new ArmRequirement with zero quantities and the current local time as its revision time,
 * append it to ArmData and return it so the caller can finish filling it in.
 */
using System;
using System.Collections;
using PELVAVIO.Common.DomainObjects;
using PELVAVIO.ARM.DomainObjects;

namespace PELVAVIO.ARMClient.ARMDataObjects
{
	/// <summary>
	/// Summary description for ArmOrderManager.
	/// </summary>
	public class ArmOrderManager : ArmDataManager
	{
		public ArmOrderManager()
		{
		}

		public override bool OnInitialize(ArmData data)
		{
			return true;
		}

		/// <summary>
		/// The first match, or null when no order has this id.
		/// </summary>
		public ArmOrder GetOrder(int OrderId)
		{
			DomainObjectFilterEnumerator iter = new OrderFilterIter(m_data.Orders, new FilterOrdersById(OrderId));
			return iter.MoveNext() ? (iter.Current as ArmOrder) : null;
		}

		/// <summary>
		/// Collects every order the stop filter accepts, in list order.
		/// </summary>
		public ArmOrder[] GetOrders(int StopDetailInstanceId)
		{

			DomainObjectFilterEnumerator iter = new OrderFilterIter(m_data.Orders, new FilterOrdersByStop(StopDetailInstanceId));
			ArrayList a = new ArrayList();
			
			while(iter.MoveNext())
			{
				a.Add(iter.Current);
			}
			
			return a.ToArray(typeof(ArmOrder)) as ArmOrder[];
		}

		/// <summary>
		/// Matches legs on their origin stop only, not on the destination.
		/// </summary>
		public ArmOrderLeg[] GetOrderLegs(int StopDetailInstanceId)
		{

			DomainObjectFilterEnumerator iter = new OrderLegFilterIter(m_data.OrderLegs, new FilterOrderLegsByOriginStop(StopDetailInstanceId));
			ArrayList a = new ArrayList();
			
			while(iter.MoveNext())
			{
				a.Add(iter.Current);
			}
			
			return a.ToArray(typeof(ArmOrderLeg)) as ArmOrderLeg[];
		}

		public ArmOrderLeg GetOrderLeg(int OrderLegId)
		{
			DomainObjectFilterEnumerator iter = new OrderLegFilterIter(m_data.OrderLegs, new FilterOrderLegsById(OrderLegId));
			return iter.MoveNext() ? (iter.Current as ArmOrderLeg) : null;
		}

		public ArmOrderAssignment GetOrderAssignment(int OrderId)
		{
			DomainObjectFilterEnumerator iter = new OrderAssignmentFilterIter(m_data.OrderAssignments, new FilterOrderAssignmentsByOrder(OrderId));
			return iter.MoveNext() ? (iter.Current as ArmOrderAssignment) : null;
		}

		public ArmRequirement GetRequirement(int StopDetailReqId)
		{
			DomainObjectFilterEnumerator iter = new RequirementFilterIter(m_data.Requirements, new FilterRequirementsById( true, StopDetailReqId ) );
			return iter.MoveNext() ? (iter.Current as ArmRequirement) : null;
		}

		public ArmRequirement GetRequirement(int OrderId,string PartNumber) 
		{
			DomainObjectFilterEnumerator iter = new RequirementFilterIter(m_data.Requirements, new FilterRequirementsByOrderAndPartNumber(true, OrderId, PartNumber) );
			return iter.MoveNext() ? (iter.Current as ArmRequirement) : null;
		}



		/// <summary>
		/// Linear scan with exact, case-sensitive string equality on all three fields; a null field
		/// only matches null. The order id is ignored, so when the same part, origin and
		/// destination appear on several orders, the first one in the list is returned.
		/// </summary>
		public ArmRequirement FindRequirement(string PartNumber, string OriginAlias, string DestAlias)
		{
			foreach(ArmRequirement req in m_data.Requirements)
			{
				if(req.PART_NUMBER == PartNumber && 
					req.ORIGIN_ALIAS == OriginAlias && 
					req.DEST_ALIAS == DestAlias)
				{
					return req;
				}
			}
			
			return null;
		}

		public ArmRequirement[] GetRequirements(int OrderId)
		{
			DomainObjectFilterEnumerator iter = new RequirementFilterIter(m_data.Requirements, new FilterRequirementsByOrder( true, OrderId ) );
			System.Collections.ArrayList a = new ArrayList();
			while(iter.MoveNext())
			{
				a.Add(iter.Current);
			}

			return a.ToArray(typeof(ArmRequirement)) as ArmRequirement[];
		}

		/// <summary>
		/// Concatenates each order's requirements in the order GetOrders returns the orders, so
		/// results are grouped by order. A stop with no orders gives an empty array.
		/// </summary>
		public ArmRequirement[] GetRequirementsForStop(int StopDetailInstanceId) 
		{
			System.Collections.ArrayList temp = new System.Collections.ArrayList();
			ArmOrder[] orders = GetOrders(StopDetailInstanceId);

			foreach(ArmOrder o in orders)
			{
				// Inserting at temp.Count appends after the requirements already collected.
				temp.InsertRange(temp.Count,GetRequirements(o.ORDER_ID));
			}

			return temp.ToArray(typeof(ArmRequirement)) as ArmRequirement[];
		}

		/// <summary>
		/// Copies part identity, line feed and packaging data from the part, and the requirement
		/// date from the order. Quantities and pack counts start at 0, DOCK_CODE is set to null,
		/// RETURNABLE to "N", and STATUS is not set.
		/// </summary>
		public ArmRequirement AddRequirement(ArmOrder Order, ArmPartPackaging Part)
		{
			ArmRequirement req = new ArmRequirement();

			req.PART_NUMBER = Part.PART_NUMBER;
			req.ORIGIN_ALIAS = Part.ORIGIN_ALIAS;
			req.DEST_ALIAS = Part.DEST_ALIAS;
			req.DOCK_CODE = null;
			req.INITIAL_REQ_QTY = 0;
			req.REQ_PART_QTY = 0;
			req.ORDER_ID = Order.ORDER_ID;
			req.REQUIREMENT_DATETIME = Order.REQUIREMENT_DATETIME;

			req.REVISION_DATETIME = System.DateTime.Now;
			req.LINE_FEED = Part.LINE_FEED;
			req.PACKAGING_ID = Part.PACKAGING_ID;
			req.PRMPK_STDPK = Part.PRMPK_QUANTITY;
			req.PRMPKS_REQUIRED = 0;
			req.SECPK_STDPK = Part.SECPK_QUANTITY;
			req.SECPKS_REQUIRED = 0;
			req.RETURNABLE = "N";

			m_data.AddRequirement(req);
			return req;
		}

		/// <summary>
		/// Sets only the identity, order, date and RETURNABLE fields; packaging, line feed and dock
		/// code are left as the new object has them.
		/// </summary>
		public ArmRequirement AddRequirement(ArmOrder Order, string PartNumber, string OriginAlias, string DestAlias)
		{
			ArmRequirement req = new ArmRequirement();

			req.PART_NUMBER = PartNumber;
			req.ORIGIN_ALIAS = OriginAlias;
			req.DEST_ALIAS = DestAlias;
			req.INITIAL_REQ_QTY = 0;
			req.REQ_PART_QTY = 0;
			req.ORDER_ID = Order.ORDER_ID;
			req.REQUIREMENT_DATETIME = Order.REQUIREMENT_DATETIME;
			req.RETURNABLE = "N";
			req.REVISION_DATETIME = System.DateTime.Now;

			m_data.AddRequirement(req);
			return req;
		}

		/// <summary>
		/// Copies identity, packaging and RETURNABLE from src onto a requirement for Order_Id, with
		/// requested quantities at 0. STATUS is set to 1, which PerformBasicRequirementValidation
		/// treats as an approved variance, so this requirement is never flagged there.
		/// </summary>
		public ArmRequirement AddRequirement(ArmRequirement src, int Order_Id)
		{
			ArmRequirement req = new ArmRequirement();

			req.PART_NUMBER = src.PART_NUMBER;
			req.ORIGIN_ALIAS = src.ORIGIN_ALIAS;
			req.DEST_ALIAS = src.DEST_ALIAS;
			req.INITIAL_REQ_QTY = 0;
			req.REQ_PART_QTY = 0;
			req.ORDER_ID = Order_Id;
			req.REQUIREMENT_DATETIME = src.REQUIREMENT_DATETIME;
			req.STATUS = 1;
			req.REVISION_DATETIME = System.DateTime.Now;
			req.LINE_FEED = src.LINE_FEED;
			req.PACKAGING_ID = src.PACKAGING_ID;
			req.PRMPK_STDPK = src.PRMPK_STDPK;
			req.PRMPKS_REQUIRED = 0;
			req.SECPK_STDPK = src.SECPK_STDPK;
			req.SECPKS_REQUIRED = 0;
			req.RETURNABLE = src.RETURNABLE;

			m_data.AddRequirement(req);
			return req;
		}
	}
}
