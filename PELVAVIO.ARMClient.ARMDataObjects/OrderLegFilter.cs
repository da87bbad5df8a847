using PELVAVIO.Common.DomainObjects;
using PELVAVIO.ARM.DomainObjects;

namespace PELVAVIO.ARMClient.ARMDataObjects
{
	/// <summary>
	/// order leg filter enumerator
	/// </summary>
    public sealed class OrderLegFilterIter : DomainObjectFilterEnumerator
    {
        /// <summary>
        /// Walks the given order legs and yields only those the filter's Test accepts.
        /// </summary>
        public OrderLegFilterIter( ArmOrderLeg[] list, OrderLegFilter filter ) : base( list, filter )
        {
        }
    }

    // A OrderLegFilter class is the base class which is extended in order to test a specific object.
    // It implements the IDomainObjectFilter interface
    public class OrderLegFilter : IDomainObjectFilter
    {
        public OrderLegFilter()
        {
        }

        /// <summary>
        /// Accepts any ArmOrderLeg and rejects null and every other type; subclasses call this
        /// before reading order leg fields.
        /// </summary>
        public virtual bool Test(PELVAVIO.Common.DomainObjects.DomainObject obj)
        {
            // test for equality to an ArmOrderLeg object, since this is the wrapping
            // class which we care about
            ArmOrderLeg dObj = obj as ArmOrderLeg;
            if( dObj == null )
            {
                return false;
            }
            return true;
        }
    }

    // A FilterOrderLegsById is used to filter order legs by order leg id.
    // An iterator is generated using the FilterOrderLegsById class and the 
    // OrderLegFilterIter class, which extends the DomainObjectFilterEnumerator class.
    public class FilterOrderLegsById : OrderLegFilter
    {
        private int m_orderLegId;
        public FilterOrderLegsById( int OrderLegId )
        {
            m_orderLegId = OrderLegId;
        }
        public override bool Test(PELVAVIO.Common.DomainObjects.DomainObject obj)
        {
            ArmOrderLeg dObj = obj as ArmOrderLeg;

            // testing is done, in this case, by evaluating the super test method
            if( base.Test(obj) && dObj.ORDER_LEG_ID == m_orderLegId )
            {
                return true;
            }
            return false;
        }
    }

    // A FilterOrderLegsByOriginStop is used to filter order legs by origin stop detail instance id.
    // An iterator is generated using the FilterOrderLegsByOriginStop class and the 
    // OrderLegFilterIter class, which extends the DomainObjectFilterEnumerator class.
    public class FilterOrderLegsByOriginStop : OrderLegFilter
    {
        private int m_id;
        public FilterOrderLegsByOriginStop( int StopDetailInstanceId )
        {
            m_id = StopDetailInstanceId;
        }
        public override bool Test(PELVAVIO.Common.DomainObjects.DomainObject obj)
        {
            ArmOrderLeg dObj = obj as ArmOrderLeg;

            // testing is done, in this case, by evaluating the super test method
            if( base.Test(obj) && dObj.ORIGIN_STOP_DETAIL_INSTANCE_ID == m_id )
            {
                return true;
            }
            return false;
        }
    }
}
