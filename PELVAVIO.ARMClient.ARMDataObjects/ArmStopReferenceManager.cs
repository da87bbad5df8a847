/*
 * Finds and creates stop references in m_data; a new reference is built from the arguments,
 * stamped with the current local time and handed to m_data.AddStopReference.
 */
using PELVAVIO.ARM.DomainObjects;

namespace PELVAVIO.ARMClient.ARMDataObjects
{
	/// <summary>
	/// Stop Reference Manager.
	/// </summary>
	public class ArmStopReferenceManager: ArmDataManager
	{
		public ArmStopReferenceManager()
		{
		}
		public override bool OnInitialize(ArmData data)
		{
			return true;
		}
		#region References

		public ArmStopReference GetStopReferenceForOrderLeg(int OrderLegId)
		{								
			// Returns the first reference the order-leg filter yields, or null.
			StopReferenceFilterIter iter = new StopReferenceFilterIter(m_data.StopReferences, new FilterStopReferencesByOrderLeg(OrderLegId));
			if(iter.MoveNext())
			{
				return iter.Current as ArmStopReference;
			}
			return null;
		}

		public ArmStopReference AddDeliveryNote(int StopDetailInstanceId, int OrderLegId, string ReferenceNumber, double Weight)
		{			
			// A delivery note is a stop reference of type ArmReferenceType.DeliveryNote with
			// PIECES set to int.MinValue, since this call takes no piece count.
			return AddStopReference((int)ArmReferenceType.DeliveryNote, ReferenceNumber, StopDetailInstanceId, OrderLegId, int.MinValue, Weight);
		}

		public ArmStopReference AddStopReference(int ReferenceTypeId, string ReferenceNumber, int StopDetailInstanceId, int OrderLegId,int Pieces, double Weight)
		{			
			ArmStopReference reference = new ArmStopReference();
			reference.STOP_DETAIL_INSTANCE_ID = StopDetailInstanceId;
			reference.REFERENCE_NUMBER = ReferenceNumber;
			reference.REFERENCE_TYPE_ID = ReferenceTypeId;
			reference.PIECES = Pieces;
			reference.WEIGHT = Weight;
			// REFERENCE_DATE is the local creation time from DateTime.Now, not a value supplied by
			// the caller.
			reference.REFERENCE_DATE = System.DateTime.Now;
			reference.ORDER_LEG_ID = OrderLegId;
			m_data.AddStopReference(reference);
			return reference;
		}
		#endregion

	}
}
