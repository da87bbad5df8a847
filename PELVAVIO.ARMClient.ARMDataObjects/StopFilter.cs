using PELVAVIO.Common.DomainObjects;
using PELVAVIO.ARM.DomainObjects;

namespace PELVAVIO.ARMClient.ARMDataObjects
{
	/// <summary>
	/// Stop filter enumerator
	/// </summary>
    public sealed class StopFilterIter : DomainObjectFilterEnumerator
    {
        /// <summary>
        /// Walks the given stops and yields only those the filter's Test accepts.
        /// </summary>
        public StopFilterIter( ArmStop[] list, StopFilter filter ) : base( list, filter )
        {
        }
    }

    // A StopFilter class is the base class which is extended in order to test a specific object.
    // It implements the IDomainObjectFilter interface
    public class StopFilter : IDomainObjectFilter
    {
        public StopFilter()
        {
        }

        /// <summary>
        /// Accepts any ArmStop and rejects null and every other type; subclasses rely on this
        /// before reading stop fields.
        /// </summary>
        public virtual bool Test(PELVAVIO.Common.DomainObjects.DomainObject obj)
        {
            // test for equality to an ArmStop object, since this is the wrapping
            // class which we care about
            ArmStop dObj = obj as ArmStop;
            if( dObj == null )
            {
                return false;
            }
            return true;
        }
    }

    // A FilterStopsById is used to filter stops by stop detail instance id.
    // An iterator is generated using the FilterStopsById class and the 
    // StopFilterIter class, which extends the DomainObjectFilterEnumerator class.
    public class FilterStopsById : StopFilter
    {
        private int m_stopDetailInstanceId;
        public FilterStopsById(  int StopDetailInstanceId )
        {
            m_stopDetailInstanceId = StopDetailInstanceId;
        }
        public override bool Test(PELVAVIO.Common.DomainObjects.DomainObject obj)
        {
            // test for equality to an ArmStop object, since this is the wrapping
            // class which we care about
            ArmStop dObj = obj as ArmStop;

            // testing is done, in this case, by evaluating the super test method
            if( base.Test(obj) && dObj.STOP_DETAIL_INSTANCE_ID == m_stopDetailInstanceId )
            {
                return true;
            }
            return false;
        }
    }
}
