using System.Collections;
using PELVAVIO.ARM.DomainObjects;

namespace PELVAVIO.ARMClient.ARMDataObjects
{
    /// <summary>
    /// The scans gathered for one unit load before ArmUnitloadManager.BuildUnitload turns them
    /// into an ArmUnitload.
    /// </summary>
    [System.Serializable]
    public class Load
    {
        /// <summary>
        /// Stored as the unit load's CONTAINMENT_TYPE_ID.
        /// </summary>
        public enum ContainmentType
        {
            Pallet = 1
        }

        private string m_unitloadNumber;
        private int m_stopId;
        private int m_originId;
        private int m_destId;
        private ArmStopReference m_stopRef;
        private ContainmentType m_containmentTypeId;
        private ArrayList m_items;
        private ArrayList m_references;

        public Load( int StopDetailInstanceId, int OriginId, int DestinationId, ArmStopReference StopReference, ContainmentType ContainmentTypeId )
        {
            m_unitloadNumber = null;
            m_stopId = StopDetailInstanceId;
            m_originId = OriginId;
            m_destId = DestinationId;
            m_stopRef = StopReference;
            m_containmentTypeId = ContainmentTypeId;
            m_items = new ArrayList();
            m_references = new ArrayList();
        }

        /// <summary>
        /// Adds the scan to the load and points the scan at this load.
        /// </summary>
        public void AddItem( ScanItem Item )
        {
            Item.Load = this;
            m_items.Add( Item );
        }

        public void ClearItems()
        {
            m_items.Clear();
        }

        public ScanItem[] Items
        {
            // Returns a new array on each call; use AddItem and ClearItems to change the load.
            get{ return m_items.ToArray( typeof( ScanItem ) ) as ScanItem[]; }
        }

        public LoadReference[] References
        {
            get{ return m_references.ToArray( typeof( LoadReference ) ) as LoadReference[]; }
        }

        public string UnitloadNumber
        {
            get{ return m_unitloadNumber; }
            set{ m_unitloadNumber = value; }
        }
        public int StopDetailInstanceId
        {
            get{ return m_stopId; }
        }
        public int OriginId
        {
            get{ return m_originId; }
        }
        public int DestinationId
        {
            get{ return m_destId; }
        }
        public ArmStopReference StopReference
        {
            get{ return m_stopRef; }
        }
        public ContainmentType ContainmentTypeId
        {
            get{ return m_containmentTypeId; }
        }
    }

    /// <summary>
    /// A reference of a whole unit load, stored as an ArmUnitloadReference.
    /// </summary>
    public class LoadReference
    {
        private int m_referenceTypeId;
        private string m_referenceNumber;
        public LoadReference( int ReferenceTypeId, string ReferenceNumber )
        {
            m_referenceTypeId = ReferenceTypeId;
            m_referenceNumber = ReferenceNumber;
        }
        public int ReferenceTypeId
        {
            get{ return m_referenceTypeId; }
        }
        public string ReferenceNumber
        {
            get{ return m_referenceNumber; }
        }
    }
}
