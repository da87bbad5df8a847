using PELVAVIO.Common.DomainObjects;
using PELVAVIO.ARM.DomainObjects;

namespace PELVAVIO.ARMClient.ARMDataObjects
{
	/// <summary>
	/// Unitloads filter enumerator. 
	/// </summary>
    public sealed class UnitloadFilterIter : DomainObjectFilterEnumerator
    {
        /// <summary>
        /// Walks the given unitloads and yields only those the filter's Test accepts.
        /// </summary>
        public UnitloadFilterIter( ArmUnitload[] list, UnitloadFilter filter ) : base( list, filter )
        {
        }
    }

    // A UnitloadFilter class is the base class which is extended in order to test a specific object.
    // It implements the IDomainObjectFilter interface
    public class UnitloadFilter : IDomainObjectFilter
    {
        public UnitloadFilter()
        {
        }

        /// <summary>
        /// Accepts any ArmUnitload and rejects null and every other type; subclasses call this
        /// before reading unitload fields.
        /// </summary>
        public virtual bool Test(PELVAVIO.Common.DomainObjects.DomainObject obj)
        {
            // test for equality to an ArmUnitload object, since this is the wrapping
            // class which we care about
            ArmUnitload dObj = obj as ArmUnitload;
            if( dObj == null )
            {
                return false;
            }
            return true;
        }
    }

    // A FilterUnitloadsByUnitloadNumber is used to filter unitloads by unitload number.
    // An iterator is generated using the FilterUnitloadsByUnitloadNumber class and the 
    // UnitloadFilterIter class, which extends the DomainObjectFilterEnumerator class.
    public class FilterUnitloadsByUnitloadNumber : UnitloadFilter
    {
        private string m_ulnum;
        public FilterUnitloadsByUnitloadNumber( string UnitloadNumber )
        {
            m_ulnum = UnitloadNumber;
        }
        public override bool Test(PELVAVIO.Common.DomainObjects.DomainObject obj)
        {
            // test for equality to an ArmUnitload object, since this is the wrapping
            // class which we care about
            ArmUnitload dObj = obj as ArmUnitload;

            // testing is done, in this case, by evaluating the super test method
            if( base.Test(obj) && dObj.UNITLOAD_NUMBER == m_ulnum )
            {
                return true;
            }
            return false;
        }

    }

    // A FilterUnitloadsByStop is used to filter unitloads by origin stop detail instance id.
    // An iterator is generated using the FilterUnitloadsByStop class and the 
    // UnitloadFilterIter class, which extends the DomainObjectFilterEnumerator class.
    public class FilterUnitloadsByStop : UnitloadFilter
    {
        private int m_id;
        public FilterUnitloadsByStop( int StopDetailInstanceId )
        {
            m_id = StopDetailInstanceId;
        }
        public override bool Test(PELVAVIO.Common.DomainObjects.DomainObject obj)
        {
            // test for equality to an ArmUnitload object, since this is the wrapping
            // class which we care about
            ArmUnitload dObj = obj as ArmUnitload;

            // testing is done, in this case, by evaluating the super test method
            if( base.Test(obj) && dObj.ORIGIN_STOP_DETAIL_INSTANCE_ID == m_id )
            {
                return true;
            }
            return false;
        }
    }

    // A FilterUnitloadsByOD is used to filter unitloads by origin-destination pair.
    // An iterator is generated using the FilterUnitloadsByOD class and the 
    // UnitloadFilterIter class, which extends the DomainObjectFilterEnumerator class.
    public class FilterUnitloadsByOD : UnitloadFilter
    {
        private int m_originId;
        private int m_destId;
        public FilterUnitloadsByOD( int OriginId, int DestId )
        {
            m_originId = OriginId;
            m_destId = DestId;
        }
        public override bool Test(PELVAVIO.Common.DomainObjects.DomainObject obj)
        {
            // test for equality to an ArmUnitload object, since this is the wrapping
            // class which we care about
            ArmUnitload dObj = obj as ArmUnitload;

            // testing is done, in this case, by evaluating the super test method
            if( base.Test(obj) && dObj.ULTIMATE_ORIGIN_ID == m_originId && dObj.ULTIMATE_DEST_ID == m_destId )
            {
                return true;
            }
            return false;
        }
    }

    
    // The following classes determine the type of unitload number generator which is utilized
    // when creating unitloads.  Only one unitload number generator type is used.

    public class UnitloadNumberGeneratorFactoryParms
    {
        private string m_costCenterCode;
        public UnitloadNumberGeneratorFactoryParms( string CostCenterCode )
        {
            m_costCenterCode = CostCenterCode;
        }
        public string CostCenterCode
        {
            get{ return m_costCenterCode; }
        }
    }

    public class UnitloadNumberGeneratorFactory
    {
        /// <summary>
        /// parms is not read; the same generator type comes back whatever cost center is passed,
        /// and a null parms is accepted.
        /// </summary>
        public static UnitloadNumberGenerator CreateObject( UnitloadNumberGeneratorFactoryParms parms ) 
        {
            // this method creates and returns an instance of the default unitload number generator
            return new DefaultUnitloadNumberGenerator();
        }
    }
}
