using PELVAVIO.Common.DomainObjects;
using PELVAVIO.ARM.DomainObjects;

namespace PELVAVIO.ARMClient.ARMDataObjects
{
	/// <summary>
	/// order assignment filter enumerator
	/// </summary>
    public sealed class OrderAssignmentFilterIter : DomainObjectFilterEnumerator
    {
        /// <summary>
        /// Walks the given order assignments and yields only those the filter's Test accepts.
        /// </summary>
        public OrderAssignmentFilterIter( ArmOrderAssignment[] list, OrderAssignmentFilter filter ) : base( list, filter )
        {
        }
    }

    // A OrderAssignmentFilter class is the base class which is extended in order to test a specific object.
    // It implements the IDomainObjectFilter interface
    public class OrderAssignmentFilter : IDomainObjectFilter
    {
        public OrderAssignmentFilter()
        {
        }

        /// <summary>
        /// Accepts any ArmOrderAssignment and rejects null and every other type; subclasses call this
        /// before reading order assignment fields.
        /// </summary>
        public virtual bool Test(PELVAVIO.Common.DomainObjects.DomainObject obj)
        {
            // test for equality to an ArmOrderAssignment object, since this is the wrapping
            // class which we care about
            ArmOrderAssignment dObj = obj as ArmOrderAssignment;
            if( dObj == null )
            {
                return false;
            }
            return true;
        }
    }

    // A FilterOrderAssignmentsByOrder is used to filter order assignments by order id.
    // An iterator is generated using the FilterOrderAssignmentsByOrder class and the 
    // OrderAssignmentFilterIter class, which extends the DomainObjectFilterEnumerator class.
    public class FilterOrderAssignmentsByOrder : OrderAssignmentFilter
    {
        private int m_orderId;
        public FilterOrderAssignmentsByOrder( int OrderId )
        {
            m_orderId = OrderId;
        }
        public override bool Test(PELVAVIO.Common.DomainObjects.DomainObject obj)
        {
            ArmOrderAssignment dObj = obj as ArmOrderAssignment;

            // testing is done, in this case, by evaluating the super test method
            if( base.Test(obj) && dObj.ORDER_ID == m_orderId )
            {
                return true;
            }
            return false;
        }
    }
}
