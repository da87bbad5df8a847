using PELVAVIO.Common.DomainObjects;
using PELVAVIO.ARM.DomainObjects;

namespace PELVAVIO.ARMClient.ARMDataObjects
{
	/// <summary>
	/// ETA filter enumerator
	/// </summary>
    public sealed class ETAFilterIter : DomainObjectFilterEnumerator
    {
        /// <summary>
        /// Walks the given ETAs and yields only those the filter's Test accepts.
        /// </summary>
        public ETAFilterIter( ArmETA[] list, ETAFilter filter ) : base( list, filter )
        {
        }
    }

    // A ETAFilter class is the base class which is extended in order to test a specific object.
    // It implements the IDomainObjectFilter interface
    public class ETAFilter : IDomainObjectFilter
    {
        public ETAFilter()
        {
        }

        /// <summary>
        /// Accepts any ArmETA and rejects null and every other type; subclasses call this
        /// before reading ETA fields.
        /// </summary>
        public virtual bool Test(PELVAVIO.Common.DomainObjects.DomainObject obj)
        {
            // test for equality to an ArmETA object, since this is the wrapping
            // class which we care about
            ArmETA dObj = obj as ArmETA;
            if( dObj == null )
            {
                return false;
            }
            return true;
        }
    }

    // A FilterETAListForStop is used to filter the ETAs of the stops after a stop that no other stop has reported.
    // An iterator is generated using the FilterETAListForStop class and the 
    // ETAFilterIter class, which extends the DomainObjectFilterEnumerator class.
    public class FilterETAListForStop : ETAFilter
    {
        private int m_id;
        private short m_stopNumber;
        public FilterETAListForStop( int StopDetailInstanceId, short StopNumber )
        {
            m_id = StopDetailInstanceId;
            m_stopNumber = StopNumber;
        }
        public override bool Test(PELVAVIO.Common.DomainObjects.DomainObject obj)
        {
            ArmETA dObj = obj as ArmETA;

            // testing is done, in this case, by evaluating the super test method
            if( base.Test(obj) && dObj.STOP_NUMBER > m_stopNumber && (dObj.CURRENT_STOP_DETAIL_INSTANCE_ID <= 0 || dObj.CURRENT_STOP_DETAIL_INSTANCE_ID == m_id) )
            {
                return true;
            }
            return false;
        }
    }
}
