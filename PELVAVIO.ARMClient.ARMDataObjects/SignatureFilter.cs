using PELVAVIO.Common.DomainObjects;
using PELVAVIO.ARM.DomainObjects;

namespace PELVAVIO.ARMClient.ARMDataObjects
{
	/// <summary>
	/// Signature filter enumerator
	/// </summary>
    public sealed class SignatureFilterIter : DomainObjectFilterEnumerator
    {
        /// <summary>
        /// Walks the given signatures and yields only those the filter's Test accepts.
        /// </summary>
        public SignatureFilterIter( ArmStopSignature[] list, SignatureFilter filter ) : base( list, filter )
        {
        }
    }

    // A SignatureFilter class is the base class which is extended in order to test a specific object.
    // It implements the IDomainObjectFilter interface
    public class SignatureFilter : IDomainObjectFilter
    {
        public SignatureFilter()
        {
        }

        /// <summary>
        /// Accepts any ArmStopSignature and rejects null and every other type; subclasses call this
        /// before reading signature fields.
        /// </summary>
        public virtual bool Test(PELVAVIO.Common.DomainObjects.DomainObject obj)
        {
            // test for equality to an ArmStopSignature object, since this is the wrapping
            // class which we care about
            ArmStopSignature dObj = obj as ArmStopSignature;
            if( dObj == null )
            {
                return false;
            }
            return true;
        }
    }

    // A FilterSignaturesByStop is used to filter signatures by stop detail instance id.
    // An iterator is generated using the FilterSignaturesByStop class and the 
    // SignatureFilterIter class, which extends the DomainObjectFilterEnumerator class.
    public sealed class FilterSignaturesByStop : SignatureFilter
    {
        private int m_stopDetailInstanceId;
        public FilterSignaturesByStop(  int StopDetailInstanceId )
        {
            m_stopDetailInstanceId = StopDetailInstanceId;
        }
        /// <summary>
        /// Matches signatures whose STOP_DETAIL_INSTANCE_ID equals the id given to the constructor.
        /// </summary>
        public override bool Test(PELVAVIO.Common.DomainObjects.DomainObject obj)
        {
            // test for equality to an ArmStopSignature object, since this is the wrapping
            // class which we care about
            ArmStopSignature dObj = obj as ArmStopSignature;

            // testing is done, in this case, by evaluating the super test method
            if( base.Test(obj) && dObj.STOP_DETAIL_INSTANCE_ID == m_stopDetailInstanceId )
            {
                return true;
            }
            return false;
        }
    }
}
