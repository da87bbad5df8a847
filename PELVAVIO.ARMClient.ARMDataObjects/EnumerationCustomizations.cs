using System;
using System.Collections;
using PELVAVIO.Common.DomainObjects;
using PELVAVIO.ARM.DomainObjects;

namespace PELVAVIO.ARMClient.ARMDataObjects
{
    // The filter classes in this file are utilized to filter DomainObject collections, using the PELVAVIO Domain Object Filter
    // framework (see the PELVAVIO.Common.DomainObjects.DomainObjectFilter class documentation for additional information)

    // A FilterRequirementsByOrders is used to get only requirements belonging to a list of orders.
    public sealed class FilterRequirementsByOrders : RequirementFilter
    {
        /// <summary>
        /// Holds the caller's array itself, not a copy, so later changes to its elements change
        /// what this filter accepts.
        /// </summary>
        private ArmOrder[] m_orders;
        public FilterRequirementsByOrders(bool bIncludeZeroReqs, ArmOrder[] orders) : base(bIncludeZeroReqs)
        {
            m_orders = orders;
        }
        public override bool Test(PELVAVIO.Common.DomainObjects.DomainObject obj)
        {
            // armreq is null for anything that is not an ArmRequirement; the && below keeps TestOrders
            // from running in that case, because base.Test must fail first.
            ArmRequirement armreq = obj as ArmRequirement;

            // The base RequirementFilter test runs first, so the include-zero-requirements rule
            // given to the constructor applies before the order match.
            if(  base.Test(obj) && TestOrders( armreq ) )
            {
                return true;
            }
            return false;
        }
        private bool TestOrders( ArmRequirement r )
        {
            // Linear scan over the orders: an empty array matches nothing, and a null array throws
            // on Length.
            for( int i=0; i<m_orders.Length; ++i )
                if( m_orders[i].ORDER_ID == r.ORDER_ID ) 
                    return true;
            return false;
        }
    }

    // The ArmDataManagerType enumeration is defined in this namespace so that the ARM UI code can refer to it
    // using 'using PELVAVIO.ARMClient.ARMDataObjects' and without a reference to the ARMClient.ARMDataManager namspace
    // in the 'using' clause - this allows us to reGAC the ARMDataManager client class DLL without having to force
    // a rebuild and reinstall of the ARM UI app.
    public enum ArmDataManagerType
    {
        /// <summary>
        /// These values are numbered explicitly; keep them stable, since code built against an
        /// older copy of this enumeration keeps the old numbers.
        /// </summary>
        Undefined            = 0,
        RouteManager         = 1,
        StopManager          = 2,
        OrderManager         = 3,
        StopReferenceManager = 4,
        UploadManager        = 5,
        DataValidator        = 6,
        UnitloadManager      = 7,
        ScanItemDataValidator = 8
    }

    // The classes in this file are utilized in scanning functions
    [System.Serializable]
    public class ScanItem
    {
        private string m_id;
        private int m_stopId;
        private ArmRequirement m_req;
        private int m_qty;
        private bool m_manualEntry;
        private int m_manualEntryReasonCode;
        private Load.ContainmentType m_containmentTypeId;
        private ArrayList m_scanItemMembers;
        private Load m_load;
        public ScanItem( int StopDetailInstanceId, ArmRequirement Requirement, int Quantity, Load.ContainmentType ContainmentTypeId )
        {
            // A fresh Guid string per scan item, so two scans of the same requirement, stop and
            // quantity still get distinct ids.
            m_id = Convert.ToString( Guid.NewGuid() );
            m_stopId = StopDetailInstanceId;
            m_req = Requirement;
            m_qty = Quantity;
            m_containmentTypeId = ContainmentTypeId;
            // Members start empty, so Members returns an empty array rather than null before any
            // AddMember call.
            m_scanItemMembers = new ArrayList();
            // A scan item has no load until one is assigned through the Load property.
            m_load = null;
        }
        public string Id
        {
            get{ return m_id; }
        }
        public int StopDetailInstanceId
        {
            get{ return m_stopId; }
        }
        public ArmRequirement Requirement
        {
            get{ return m_req; }
        }
        public int Quantity
        {
            get{ return m_qty; }
        }
        public bool ManualEntry
        {
            get{ return m_manualEntry; }
            set{ m_manualEntry = value; }
        }
        public int ManualEntryReasonCode
        {
            get{ return m_manualEntryReasonCode; }
            set{ m_manualEntryReasonCode = value; }
        }
        public Load.ContainmentType ContainmentTypeId
        {
            get{ return m_containmentTypeId; }
        }
        public void AddMember( int ReferenceTypeId, string ReferenceNumber )
        {
            // create a new dto and insert it into array of members
            m_scanItemMembers.Add( new ScanItemMember( ReferenceTypeId, ReferenceNumber ) );
        }
        public ScanItemMember[] Members
        {
            // Returns a new array on each call; adding to or changing that array leaves the item's
            // member list as it is.
            get{ return m_scanItemMembers.ToArray( typeof( ScanItemMember ) ) as ScanItemMember[] ; }
        }
        public Load Load
        {
            get{ return m_load; }
            set{ m_load = value; }
        }
    }

    [System.Serializable]
    public class ScanItemMember
    {
        private int m_referenceTypeId;
        private string m_referenceNumber;
        public ScanItemMember( int ReferenceTypeId, string ReferenceNumber )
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

    public class Shipment
    {
        private int m_stopid;
        private int m_originId;
        private int m_destId;
        private ArrayList m_loads;
        public Shipment( int StopDetailInstanceId, int OriginId, int DestId )
        {
            m_stopid = StopDetailInstanceId;
            m_originId = OriginId;
            m_destId = DestId;
            m_loads = new ArrayList();
        }
        public void AddLoad( Load l )
        {
            m_loads.Add( l );
        }
        public Load[] Loads
        {
            // Returns a new array on each call, so callers must use AddLoad to change the
            // shipment's loads.
            get{ return m_loads.ToArray( typeof( Load ) ) as Load[]; }
        }
        public int StopDetailInstanceId
        {
            get{ return m_stopid; }
        }
        public int OriginId
        {
            get{ return m_originId; }
        }
        public int DestId
        {
            get{ return m_destId; }
        }
    }

}
