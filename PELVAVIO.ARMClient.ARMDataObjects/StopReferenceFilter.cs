using PELVAVIO.Common.DomainObjects;
using PELVAVIO.ARM.DomainObjects;

namespace PELVAVIO.ARMClient.ARMDataObjects
{
	/// <summary>
	/// StopReference filter enumerator
	/// </summary>
    public sealed class StopReferenceFilterIter : DomainObjectFilterEnumerator
    {
        /// <summary>
        /// Walks the given stop references and yields only those the filter's Test accepts.
        /// </summary>
        public StopReferenceFilterIter( ArmStopReference[] list, StopReferenceFilter filter ) : base( list, filter )
        {
        }
    }

    // A StopReferenceFilter class is the base class which is extended in order to test a specific object.
    // It implements the IDomainObjectFilter interface
    public class StopReferenceFilter : IDomainObjectFilter
    {
        public StopReferenceFilter()
        {
        }

        /// <summary>
        /// Accepts any ArmStopReference and rejects null and every other type; every subclass below
        /// calls this before dereferencing dObj.
        /// </summary>
        public virtual bool Test(PELVAVIO.Common.DomainObjects.DomainObject obj)
        {
            // test for equality to an ArmStopReference object, since this is the wrapping
            // class which we care about
            ArmStopReference dObj = obj as ArmStopReference;
            if( dObj == null )
            {
                return false;
            }
            return true;
        }
    }

    // A FilterStopReferencesByStop is used to filter stop references by stop detail instance id.
    // An iterator is generated using the FilterStopReferencesByStop class and the 
    // StopReferenceFilterIter class, which extends the DomainObjectFilterEnumerator class.
    public sealed class FilterStopReferencesByStop : StopReferenceFilter
    {
        private int m_stopDetailInstanceId;
        public FilterStopReferencesByStop(  int StopDetailInstanceId )
        {
            m_stopDetailInstanceId = StopDetailInstanceId;
        }
        public override bool Test(PELVAVIO.Common.DomainObjects.DomainObject obj)
        {
            // test for equality to an ArmStopReference object, since this is the wrapping
            // class which we care about
            ArmStopReference dObj = obj as ArmStopReference;

            // testing is done, in this case, by evaluating the super test method
            if( base.Test(obj) && dObj.STOP_DETAIL_INSTANCE_ID == m_stopDetailInstanceId )
            {
                return true;
            }
            return false;
        }
    }

    // A FilterStopReferencesByOrderLeg is used to filter stop references by order leg id (employee load).
    // An iterator is generated using the FilterStopReferencesByOrderLeg class and the 
    // StopReferenceFilterIter class, which extends the DomainObjectFilterEnumerator class.
    public class FilterStopReferencesByOrderLeg : StopReferenceFilter
    {
        private int m_id;
        public FilterStopReferencesByOrderLeg(  int OrderLegId )
        {
            m_id = OrderLegId;
        }
        public override bool Test(PELVAVIO.Common.DomainObjects.DomainObject obj)
        {
            // test for equality to an ArmStopReference object, since this is the wrapping
            // class which we care about
            ArmStopReference dObj = obj as ArmStopReference;

            // testing is done, in this case, by evaluating the super test method
            if( base.Test(obj) && dObj.ORDER_LEG_ID == m_id )
            {
                return true;
            }
            return false;
        }
    }

    // A FilterStopReferencesByType is used to filter stop references by stop reference type.
    // An iterator is generated using the FilterStopReferencesByType class and the 
    // StopReferenceFilterIter class, which extends the DomainObjectFilterEnumerator class.
    public sealed class FilterStopReferencesByType : StopReferenceFilter
    {
        private int m_typeid;
        public FilterStopReferencesByType(  int ReferenceTypeId )
        {
            m_typeid = ReferenceTypeId;
        }
        public override bool Test(PELVAVIO.Common.DomainObjects.DomainObject obj)
        {
            // test for equality to an ArmStopReference object, since this is the wrapping
            // class which we care about
            ArmStopReference dObj = obj as ArmStopReference;

            // testing is done, in this case, by evaluating the super test method
            if( base.Test(obj) && dObj.REFERENCE_TYPE_ID == m_typeid )
            {
                return true;
            }
            return false;
        }
    }

    // A FilterStopReferencesByOrderLegAndType is used to filter stop references by order leg (employee load) 
    // and stop reference type.
    // An iterator is generated using the FilterStopReferencesByOrderLegAndType class and the 
    // StopReferenceFilterIter class, which extends the DomainObjectFilterEnumerator class.
    public sealed class FilterStopReferencesByOrderLegAndType : StopReferenceFilter
    {
        private int m_id;
        private int m_typeid;
        public FilterStopReferencesByOrderLegAndType(  int OrderLegId, int ReferenceTypeId )
        {
            m_id = OrderLegId;
            m_typeid = ReferenceTypeId;
        }
        public override bool Test(PELVAVIO.Common.DomainObjects.DomainObject obj)
        {
            // test for equality to an ArmStopReference object, since this is the wrapping
            // class which we care about
            ArmStopReference dObj = obj as ArmStopReference;

            // testing is done, in this case, by evaluating the super test method
            if( base.Test(obj) && dObj.REFERENCE_TYPE_ID == m_typeid && dObj.ORDER_LEG_ID == m_id )
            {
                return true;
            }
            return false;
        }
    }

    // A FilterStopReferencesByStopAndType is used to filter stop references by stop and stop reference type.
    // An iterator is generated using the FilterStopReferencesByStopAndType class and the 
    // StopReferenceFilterIter class, which extends the DomainObjectFilterEnumerator class.
    public sealed class FilterStopReferencesByStopAndType : StopReferenceFilter
    {
        private int m_id;
        private int m_typeid;
        public FilterStopReferencesByStopAndType(  int StopDetailInstanceId, int ReferenceTypeId )
        {
            m_id = StopDetailInstanceId;
            m_typeid = ReferenceTypeId;
        }
        public override bool Test(PELVAVIO.Common.DomainObjects.DomainObject obj)
        {
            // test for equality to an ArmStopReference object, since this is the wrapping
            // class which we care about
            ArmStopReference dObj = obj as ArmStopReference;

            // testing is done, in this case, by evaluating the super test method
            if( base.Test(obj) && dObj.REFERENCE_TYPE_ID == m_typeid && dObj.STOP_DETAIL_INSTANCE_ID == m_id )
            {
                return true;
            }
            return false;
        }
    }

    // A FilterStopReferencesByStopAndNumber is used to filter stop references by stop and reference number.
    // An iterator is generated using the FilterStopReferencesByStopAndNumber class and the 
    // StopReferenceFilterIter class, which extends the DomainObjectFilterEnumerator class.
    public sealed class FilterStopReferencesByStopAndNumber : StopReferenceFilter
    {
        private int m_id;
        private string m_number;
        public FilterStopReferencesByStopAndNumber(  int StopDetailInstanceId, string ReferenceNumber )
        {
            m_id = StopDetailInstanceId;
            m_number = ReferenceNumber;
        }
        public override bool Test(PELVAVIO.Common.DomainObjects.DomainObject obj)
        {
            // test for equality to an ArmStopReference object, since this is the wrapping
            // class which we care about
            ArmStopReference dObj = obj as ArmStopReference;

            // testing is done, in this case, by evaluating the super test method
            if( base.Test(obj) && dObj.STOP_DETAIL_INSTANCE_ID == m_id && dObj.REFERENCE_NUMBER == m_number )
            {
                return true;
            }
            return false;
        }
    }
}
