/*
 * Bundles one ArmTrip with arrays of related stop, order, leg, requirement, signature, ETA,
 * stop-reference, unit-load, assignment and stop-configuration records, plus a business unit id,
 * into a single document. It carries XmlRoot and XmlArray names for XML serialization, and it
 * implements ISerializable for formatter-based serialization, where GetObjectData and the
 * serialization constructor exchange the same keys. The properties are plain pass-throughs with no
 * checks, so the arrays are empty after construction but may hold null once they are set or
 * deserialized.
 */
using System;
using System.Runtime.Serialization;
using System.Xml.Serialization;
using PELVAVIO.Common.DomainObjects;

namespace PELVAVIO.ARM.DomainObjects
{
    /// <summary>
    /// This class represents a ArmTripDoc element.
    /// </summary>
    [Serializable()]
    [XmlRoot("ArmTripDoc")]
    public class ArmTripDoc : DomainDocument, ISerializable
    {
        // Private data members
        private int m_businessUnitId;
        /// <summary>
        /// The trip starts as null and every array starts empty; none of the properties check or
        /// copy what is assigned to them.
        /// </summary>
        private ArmTrip m_trip;
        private ArmStop[] m_stops;
        private ArmOrderLeg[] m_orderlegs;
        private ArmOrder[] m_orders;
        private ArmRequirement[] m_requirements;
        private ArmStopSignature[] m_sigs;
        private ArmETA[] m_etas;
        private ArmStopReference[] m_stoprefs;
        private ArmUnitload[] m_unitloads;
        private ArmOrderAssignment[] m_orderassignments;
        private ArmStopUpdateConfiguration[] m_stopconfigs;

        /// <summary>
        ///Constructor
        /// </summary>
        public ArmTripDoc()
            : base()
        {
            // Child Elements
            m_trip = null;
            // Empty arrays let callers loop over Stops and the other collections on a new document
            // without a null check; this guarantee lasts only until a setter or deserialization
            // assigns null.
            m_stops = new ArmStop[0];
            m_orderlegs = new ArmOrderLeg[0];
            m_orders = new ArmOrder[0];
            m_requirements = new ArmRequirement[0];
            m_stoprefs = new ArmStopReference[0];
            m_sigs = new ArmStopSignature[0];
            m_etas = new ArmETA[0];
            m_unitloads = new ArmUnitload[0];
            m_orderassignments = new ArmOrderAssignment[0];
            m_stopconfigs = new ArmStopUpdateConfiguration[0];
            // Attributes
            m_businessUnitId = 0;
        }

        /// <summary>
        /// Trip
        /// </summary>
        public ArmTrip Trip
        {
            // With no XML attribute, XmlSerializer writes the trip as a child element named after
            // the property.
            get { return m_trip; }
            set { m_trip = value; }
        }

        /// <summary>
        /// Stops
        /// </summary>
        [XmlArray("Stops")]
        public ArmStop[] Stops
        {
            // XmlArray names the wrapper element, and each item inside it takes its default
            // element name from its type.
            get { return m_stops; }
            set { m_stops = value; }
        }

        /// <summary>
        /// OrderLegs
        /// </summary>
        [XmlArray("OrderLegs")]
        public ArmOrderLeg[] OrderLegs
        {
            get { return m_orderlegs; }
            set { m_orderlegs = value; }
        }

        /// <summary>
        /// Orders
        /// </summary>
        [XmlArray("Orders")]
        public ArmOrder[] Orders
        {
            get { return m_orders; }
            set { m_orders = value; }
        }

        /// <summary>
        /// Requirements
        /// </summary>
        [XmlArray("Requirements")]
        public ArmRequirement[] Requirements
        {
            get { return m_requirements; }
            set { m_requirements = value; }
        }

        /// <summary>
        /// Signatures
        /// </summary>
        [XmlArray("Signatures")]
        public ArmStopSignature[] Signatures
        {
            get { return m_sigs; }
            set { m_sigs = value; }
        }

        /// <summary>
        /// StopReferences
        /// </summary>
        [XmlArray("StopReferences")]
        public ArmStopReference[] StopReferences
        {
            get { return m_stoprefs; }
            set { m_stoprefs = value; }
        }

        /// <summary>
        /// ETAList
        /// </summary>
        [XmlArray("ETAList")]
        public ArmETA[] ETAList
        {
            get { return m_etas; }
            set { m_etas = value; }
        }

        /// <summary>
        /// Unitloads
        /// </summary>
        [XmlArray("Unitloads")]
        public ArmUnitload[] Unitloads
        {
            get { return m_unitloads; }
            set { m_unitloads = value; }
        }

        /// <summary>
        /// OrderAssignments
        /// </summary>
        [XmlArray("OrderAssignments")]
        public ArmOrderAssignment[] OrderAssignments
        {
            get { return m_orderassignments; }
            set { m_orderassignments = value; }
        }

        /// <summary>
        /// StopUpdateConfigurationList
        /// </summary>
        [XmlArray("StopUpdateConfigurationList")]
        public ArmStopUpdateConfiguration[] StopUpdateConfigurationList
        {
            get { return m_stopconfigs; }
            set { m_stopconfigs = value; }
        }

        /// <summary>
        /// BusinessUnitId
        /// </summary>
        public int BusinessUnitId
        {
            // The business unit id defaults to 0 rather than a MinValue sentinel, so 0 cannot be
            // told apart from "not set". With no XmlAttribute, XmlSerializer writes it as an
            // element.
            get { return m_businessUnitId; }
            set { m_businessUnitId = value; }
        }

        /// <summary>
        /// Version of object.
        /// </summary>
        public override string Version
        {
            // This string is written under the "version" key by GetObjectData.
            get { return "1.0.0.0"; }
        }

        /// <summary>
        /// Type Name the object.
        /// </summary>
        public override string TypeName
        {
            get { return "ArmTripDoc"; }
        }

        #region Serialization
        /// <summary>
        /// Constructor to support serialization
        /// </summary>
        /// <param name="info"></param>
        /// <param name="context"></param>
        public ArmTripDoc(SerializationInfo info, StreamingContext context)
        {
            // The "version" key must be present, or GetString throws; its value is discarded.
            info.GetString("version");
            m_businessUnitId = info.GetInt32("m_businessUnitId");
            // GetValue throws if a key is missing. A stored null comes back as null, so a document
            // serialized with a null trip or array reads back with null rather than an empty
            // array.
            m_trip = info.GetValue("m_trip", typeof(ArmTrip)) as ArmTrip;
            m_stops = info.GetValue("m_stops", typeof(ArmStop[])) as ArmStop[];
            m_orders = info.GetValue("m_orders", typeof(ArmOrder[])) as ArmOrder[];
            m_orderlegs = info.GetValue("m_orderlegs", typeof(ArmOrderLeg[])) as ArmOrderLeg[];
            m_requirements = info.GetValue("m_requirements", typeof(ArmRequirement[])) as ArmRequirement[];
            m_sigs = info.GetValue("m_sigs", typeof(ArmStopSignature[])) as ArmStopSignature[];
            m_etas = info.GetValue("m_etas", typeof(ArmETA[])) as ArmETA[];
            m_stoprefs = info.GetValue("m_stoprefs", typeof(ArmStopReference[])) as ArmStopReference[];
            m_unitloads = info.GetValue("m_unitloads", typeof(ArmUnitload[])) as ArmUnitload[];
            m_orderassignments = info.GetValue("m_orderassignments", typeof(ArmOrderAssignment[])) as ArmOrderAssignment[];
            m_stopconfigs = info.GetValue("m_stopconfigs", typeof(ArmStopUpdateConfiguration[])) as ArmStopUpdateConfiguration[];
        }

        /// <summary>
        /// GetObjectData to support serialization
        /// </summary>
        /// <param name="info"></param>
        /// <param name="context"></param>
        public void GetObjectData(SerializationInfo info, StreamingContext context)
        {
            // The formatter serializes the trip through ArmTrip's own GetObjectData. The keys
            // written here must match those read in the serialization constructor, though their
            // order does not matter because the values are looked up by name.
            info.AddValue("version", Version);
            info.AddValue("m_businessUnitId", m_businessUnitId);
            info.AddValue("m_trip", m_trip);
            info.AddValue("m_stops", m_stops);
            info.AddValue("m_orders", m_orders);
            info.AddValue("m_orderlegs", m_orderlegs);
            info.AddValue("m_requirements", m_requirements);
            info.AddValue("m_sigs", m_sigs);
            info.AddValue("m_etas", m_etas);
            info.AddValue("m_stoprefs", m_stoprefs);
            info.AddValue("m_unitloads", m_unitloads);
            info.AddValue("m_orderassignments", m_orderassignments);
            info.AddValue("m_stopconfigs", m_stopconfigs);
        }
        #endregion
    }
}
