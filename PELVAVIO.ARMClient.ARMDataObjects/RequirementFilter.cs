using PELVAVIO.Common.DomainObjects;
using PELVAVIO.ARM.DomainObjects;

namespace PELVAVIO.ARMClient.ARMDataObjects
{
	/// <summary>
	/// Requirement filter enumerator
	/// </summary>
    public sealed class RequirementFilterIter : DomainObjectFilterEnumerator
    {
        /// <summary>
        /// Walks the given requirements and yields only those the filter's Test accepts.
        /// </summary>
        public RequirementFilterIter( ArmRequirement[] list, RequirementFilter filter ) : base( list, filter )
        {
        }
    }

    // A RequirementFilter class is the base class which is extended in order to test a specific object.
    // It implements the IDomainObjectFilter interface
    public class RequirementFilter : IDomainObjectFilter
    {
        private bool m_includeZeroReqs;
        public RequirementFilter( bool IncludeZeroReqs )
        {
            m_includeZeroReqs = IncludeZeroReqs;
        }

        /// <summary>
        /// Accepts any ArmRequirement and rejects null and every other type; without
        /// IncludeZeroReqs it also rejects a requirement whose required and actual quantities are
        /// both 0.
        /// </summary>
        public virtual bool Test(PELVAVIO.Common.DomainObjects.DomainObject obj)
        {
            // test for equality to an ArmRequirement object, since this is the wrapping
            // class which we care about
            ArmRequirement dObj = obj as ArmRequirement;
            if( dObj == null )
            {
                return false;
            }
            if( !m_includeZeroReqs && dObj.REQ_PART_QTY == 0 && dObj.ACTUAL_PART_QTY == 0 )
            {
                return false;
            }
            return true;
        }
    }

    // A FilterRequirementsById is used to filter requirements by stop detail requirement id.
    public class FilterRequirementsById : RequirementFilter
    {
        private int m_id;
        public FilterRequirementsById( bool IncludeZeroReqs, int StopDetailReqId ) : base( IncludeZeroReqs )
        {
            m_id = StopDetailReqId;
        }
        public override bool Test(PELVAVIO.Common.DomainObjects.DomainObject obj)
        {
            ArmRequirement dObj = obj as ArmRequirement;

            // testing is done, in this case, by evaluating the super test method
            if( base.Test(obj) && dObj.STOP_DETAIL_REQ_ID == m_id )
            {
                return true;
            }
            return false;
        }
    }

    // A FilterRequirementsByOrder is used to filter requirements by order id.
    public class FilterRequirementsByOrder : RequirementFilter
    {
        private int m_orderId;
        public FilterRequirementsByOrder( bool IncludeZeroReqs, int OrderId ) : base( IncludeZeroReqs )
        {
            m_orderId = OrderId;
        }
        public override bool Test(PELVAVIO.Common.DomainObjects.DomainObject obj)
        {
            ArmRequirement dObj = obj as ArmRequirement;

            if( base.Test(obj) && dObj.ORDER_ID == m_orderId )
            {
                return true;
            }
            return false;
        }
    }

    // A FilterRequirementsByOrderAndPartNumber is used to filter requirements by order id and part number.
    public class FilterRequirementsByOrderAndPartNumber : RequirementFilter
    {
        private int m_orderId;
        private string m_partNumber;
        public FilterRequirementsByOrderAndPartNumber( bool IncludeZeroReqs, int OrderId, string PartNumber ) : base( IncludeZeroReqs )
        {
            m_orderId = OrderId;
            m_partNumber = PartNumber;
        }
        public override bool Test(PELVAVIO.Common.DomainObjects.DomainObject obj)
        {
            ArmRequirement dObj = obj as ArmRequirement;

            if( base.Test(obj) && dObj.ORDER_ID == m_orderId && dObj.PART_NUMBER == m_partNumber )
            {
                return true;
            }
            return false;
        }
    }
}
