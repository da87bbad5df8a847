using PELVAVIO.Common.DomainObjects;
using PELVAVIO.ARM.DomainObjects;

namespace PELVAVIO.ARMClient.ARMDataObjects
{
	/// <summary>
	/// ULDetail filter enumerator
	/// </summary>
    public sealed class UnitloadDetailFilterIter : DomainObjectFilterEnumerator
    {
        /// <summary>
        /// Walks the given unitload details and yields only those the filter's Test accepts.
        /// </summary>
        public UnitloadDetailFilterIter( ArmUnitloadDetail[] list, UnitloadDetailFilter filter ) : base( list, filter )
        {
        }
    }

    // A UnitloadDetailFilter class is the base class which is extended in order to test a specific object.
    // It implements the IDomainObjectFilter interface
    public class UnitloadDetailFilter : IDomainObjectFilter
    {
        public UnitloadDetailFilter()
        {
        }

        /// <summary>
        /// Accepts any ArmUnitloadDetail and rejects null and every other type; subclasses call
        /// this before reading fields.
        /// </summary>
        public virtual bool Test(PELVAVIO.Common.DomainObjects.DomainObject obj)
        {
            // test for equality to an ArmUnitloadDetail object, since this is the wrapping
            // class which we care about
            ArmUnitloadDetail dObj = obj as ArmUnitloadDetail;
            if( dObj == null )
            {
                return false;
            }
            return true;
        }
    }

    // A FilterULDetailsByRequirement is used to filter unitload details by stop detail requirement id.
    // An iterator is generated using the FilterULDetailsByRequirement class and the 
    // UnitloadDetailFilterIter class, which extends the DomainObjectFilterEnumerator class.
    public class FilterULDetailsByRequirement : UnitloadDetailFilter
    {
        private int m_reqId;
        public FilterULDetailsByRequirement(  int StopDetailReqId )
        {
            m_reqId = StopDetailReqId;
        }
        public override bool Test(PELVAVIO.Common.DomainObjects.DomainObject obj)
        {
            // test for equality to an ArmUnitloadDetail object, since this is the wrapping
            // class which we care about
            ArmUnitloadDetail dObj = obj as ArmUnitloadDetail;

            // testing is done, in this case, by evaluating the super test method
            if( base.Test(obj) && dObj.STOP_DETAIL_REQ_ID == m_reqId )
            {
                return true;
            }
            return false;
        }
    }

    // A FilterULDetailsByRequirements is used to filter unitload details by stop detail requirement.
    // An iterator is generated using the FilterULDetailsByRequirements class and the 
    // UnitloadDetailFilterIter class, which extends the DomainObjectFilterEnumerator class.
    public class FilterULDetailsByRequirements : UnitloadDetailFilter
    {
        private ArmRequirement[] m_reqlist;
        public FilterULDetailsByRequirements(  ArmRequirement[] reqlist )
        {
            m_reqlist = reqlist;
        }
        /// <summary>
        /// A detail passes when its STOP_DETAIL_REQ_ID equals that of any requirement in the list.
        /// </summary>
        public override bool Test(PELVAVIO.Common.DomainObjects.DomainObject obj)
        {
            // test for equality to an ArmUnitloadDetail object, since this is the wrapping
            // class which we care about
            ArmUnitloadDetail dObj = obj as ArmUnitloadDetail;

            // testing is done, in this case, by evaluating the super test method
            if( base.Test(obj) && TestRequirements( dObj ) )
            {
                return true;
            }
            return false;
        }
        private bool TestRequirements( ArmUnitloadDetail uld )
        {
            // Linear scan: with n details and m requirements, filtering costs n×m comparisons, for
            // example 200×50 = 10000. An empty list matches nothing.
            for( int i=0; i<m_reqlist.Length; ++i )
                if( m_reqlist[i].STOP_DETAIL_REQ_ID == uld.STOP_DETAIL_REQ_ID ) 
                    return true;
            return false;
        }
    }

    // A FilterULDetailsByUnitloadNumber is used to filter unitload details by unitload number.
    // An iterator is generated using the FilterULDetailsByUnitloadNumber class and the 
    // UnitloadDetailFilterIter class, which extends the DomainObjectFilterEnumerator class.
    public class FilterULDetailsByUnitloadNumber : UnitloadDetailFilter
    {
        private string m_ulnumber;
        public FilterULDetailsByUnitloadNumber(  string UnitloadNumber )
        {
            m_ulnumber = UnitloadNumber;
        }
        public override bool Test(PELVAVIO.Common.DomainObjects.DomainObject obj)
        {
            // test for equality to an ArmUnitloadDetail object, since this is the wrapping
            // class which we care about
            ArmUnitloadDetail dObj = obj as ArmUnitloadDetail;

            // testing is done, in this case, by evaluating the super test method
            if( base.Test(obj) && dObj.UNITLOAD_NUMBER == m_ulnumber )
            {
                return true;
            }
            return false;
        }
    }

    // A FilterULDetailsBySerialNumber is meant to filter unitload details by serial number;
    // it currently matches no unitload detail.
    public class FilterULDetailsBySerialNumber : UnitloadDetailFilter
    {
        private string m_serialnumber;
        public FilterULDetailsBySerialNumber( string SerialNumber )
        {
            m_serialnumber = SerialNumber;
        }
        /// <summary>
        /// Always returns false regardless of obj, so the stored serial number plays no part and an
        /// iterator over this filter yields nothing.
        /// </summary>
        public override bool Test(PELVAVIO.Common.DomainObjects.DomainObject obj)
        {
            return false;
        }
    }
}
