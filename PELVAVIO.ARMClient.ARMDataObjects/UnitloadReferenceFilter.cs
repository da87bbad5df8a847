using PELVAVIO.Common.DomainObjects;
using PELVAVIO.ARM.DomainObjects;

namespace PELVAVIO.ARMClient.ARMDataObjects
{
	/// <summary>
	/// UnitloadReference filter enumerator
	/// </summary>
    public sealed class UnitloadReferenceFilterIter : DomainObjectFilterEnumerator
    {
        /// <summary>
        /// Walks the given unitload references and yields only those the filter's Test accepts.
        /// </summary>
        public UnitloadReferenceFilterIter( ArmUnitloadReference[] list, UnitloadReferenceFilter filter ) : base( list, filter )
        {
        }
    }

    // A UnitloadReferenceFilter class is the base class which is extended in order to test a specific object.
    // It implements the IDomainObjectFilter interface
    public class UnitloadReferenceFilter : IDomainObjectFilter
    {
        public UnitloadReferenceFilter()
        {
        }

        /// <summary>
        /// Accepts any ArmUnitloadReference and rejects null and every other type; subclasses call
        /// this before reading fields.
        /// </summary>
        public virtual bool Test(PELVAVIO.Common.DomainObjects.DomainObject obj)
        {
            // test for equality to an ArmUnitloadReference object, since this is the wrapping
            // class which we care about
            ArmUnitloadReference dObj = obj as ArmUnitloadReference;
            if( dObj == null )
            {
                return false;
            }
            return true;
        }
    }

    // A FilterULReferencesByTypeAndNumber is used to filter unitload references by unitload reference type and number.
    // An iterator is generated using the FilterULReferencesByTypeAndNumber class and the 
    // UnitloadReferenceFilterIter class, which extends the DomainObjectFilterEnumerator class.
    public class FilterULReferencesByTypeAndNumber : UnitloadReferenceFilter
    {
        private int m_typeid;
        private string m_refnum;
        public FilterULReferencesByTypeAndNumber(  int ReferenceTypeId, string ReferenceNumber )
        {
            m_typeid = ReferenceTypeId;
            m_refnum = ReferenceNumber;
        }
        public override bool Test(PELVAVIO.Common.DomainObjects.DomainObject obj)
        {
            // test for equality to an ArmUnitloadReference object, since this is the wrapping
            // class which we care about
            ArmUnitloadReference dObj = obj as ArmUnitloadReference;

            // testing is done, in this case, by evaluating the super test method
            if( base.Test(obj) && dObj.REFERENCE_TYPE_ID == m_typeid 
                && dObj.REFERENCE_NUMBER == m_refnum )
            {
                return true;
            }
            return false;
        }
    }

    // A FilterULReferencesByUnitloadNumber is used to filter unitload references by unitload number.
    // An iterator is generated using the FilterULReferencesByUnitloadNumber class and the 
    // UnitloadReferenceFilterIter class, which extends the DomainObjectFilterEnumerator class.
    public class FilterULReferencesByUnitloadNumber : UnitloadReferenceFilter
    {
        private string m_ulnumber;
        public FilterULReferencesByUnitloadNumber(  string UnitloadNumber )
        {
            m_ulnumber = UnitloadNumber;
        }
        public override bool Test(PELVAVIO.Common.DomainObjects.DomainObject obj)
        {
            // test for equality to an ArmUnitloadReference object, since this is the wrapping
            // class which we care about
            ArmUnitloadReference dObj = obj as ArmUnitloadReference;

            // testing is done, in this case, by evaluating the super test method
            if( base.Test(obj) && dObj.UNITLOAD_NUMBER == m_ulnumber )
            {
                return true;
            }
            return false;
        }
    }
}
