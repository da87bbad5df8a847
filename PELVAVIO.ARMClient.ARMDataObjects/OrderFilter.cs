using PELVAVIO.Common.DomainObjects;
using PELVAVIO.ARM.DomainObjects;

namespace PELVAVIO.ARMClient.ARMDataObjects
{
	/// <summary>
	/// order filter enumerator
	/// </summary>
    public sealed class OrderFilterIter : DomainObjectFilterEnumerator
    {
        /// <summary>
        /// Walks the given orders and yields only those the filter's Test accepts.
        /// </summary>
        public OrderFilterIter( ArmOrder[] list, OrderFilter filter ) : base( list, filter )
        {
        }
    }

    // A OrderFilter class is the base class which is extended in order to test a specific object.
    // It implements the IDomainObjectFilter interface
    public class OrderFilter : IDomainObjectFilter
    {
        public OrderFilter()
        {
        }

        /// <summary>
        /// Accepts any ArmOrder and rejects null and every other type; subclasses call this
        /// before reading order fields.
        /// </summary>
        public virtual bool Test(PELVAVIO.Common.DomainObjects.DomainObject obj)
        {
            // test for equality to an ArmOrder object, since this is the wrapping
            // class which we care about
            ArmOrder dObj = obj as ArmOrder;
            if( dObj == null )
            {
                return false;
            }
            return true;
        }
    }

    // A FilterOrdersById is used to filter orders by order id.
    // An iterator is generated using the FilterOrdersById class and the 
    // OrderFilterIter class, which extends the DomainObjectFilterEnumerator class.
    public class FilterOrdersById : OrderFilter
    {
        private int m_orderId;
        public FilterOrdersById( int OrderId )
        {
            m_orderId = OrderId;
        }
        public override bool Test(PELVAVIO.Common.DomainObjects.DomainObject obj)
        {
            ArmOrder dObj = obj as ArmOrder;

            // testing is done, in this case, by evaluating the super test method
            if( base.Test(obj) && dObj.ORDER_ID == m_orderId )
            {
                return true;
            }
            return false;
        }
    }

    // A FilterOrdersByStop is used to filter orders by stop detail instance id.
    // An iterator is generated using the FilterOrdersByStop class and the 
    // OrderFilterIter class, which extends the DomainObjectFilterEnumerator class.
    public class FilterOrdersByStop : OrderFilter
    {
        private int m_id;
        public FilterOrdersByStop( int StopDetailInstanceId )
        {
            m_id = StopDetailInstanceId;
        }
        public override bool Test(PELVAVIO.Common.DomainObjects.DomainObject obj)
        {
            ArmOrder dObj = obj as ArmOrder;

            // testing is done, in this case, by evaluating the super test method
            if( base.Test(obj) && dObj.STOP_DETAIL_INSTANCE_ID == m_id )
            {
                return true;
            }
            return false;
        }
    }
}
