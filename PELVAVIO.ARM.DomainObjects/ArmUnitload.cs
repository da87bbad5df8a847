/*
 * Holds one unit load record for serialization: scalar fields, arrays of ArmUnitloadDetail and
 * ArmUnitloadReference children, and one ArmStopReference. Int and date fields mark "no value"
 * with Int32.MinValue or DateTime.MinValue, and string fields use null. The per-field IsNull,
 * SetToNull and AsObject helpers translate those markers, and AsObject returns null in place of
 * the marker. Validate checks the required fields and the string length limits, and throws on the
 * first field that fails. GetObjectData and the protected constructor form a pair that writes and
 * reads every field under fixed string keys, so a change to one must be made to the other.
 */
using System;
using System.Runtime.Serialization;

using PELVAVIO.Common.DomainObjects;

namespace PELVAVIO.ARM.DomainObjects
{
    /// <summary>
    /// With both [Serializable] and ISerializable, a formatter uses GetObjectData to write an
    /// instance and the protected (SerializationInfo, StreamingContext) constructor to rebuild it,
    /// rather than copying fields itself.
    /// </summary>
    [Serializable()]	
    public class ArmUnitload : DomainObject, ISerializable
    {
        private string m_UNITLOAD_NUMBER;
        /// <summary>
        /// Int32.MinValue here means "no stop reference id"; the IsNull, SetToNull and AsObject
        /// helpers below rely on that value.
        /// </summary>
        private int m_STOP_REFERENCE_ID;
        private int m_LOCATION_ID;
        private int m_SUB_LOCATION_ID;
        private string m_CONVEYANCE_SCAC;
        private string m_CONVEYANCE_ID_NUMBER;
        private int m_STATUS;
        /// <summary>
        /// Required: Validate rejects DateTime.MinValue, which is also the value the constructor
        /// leaves here.
        /// </summary>
        private DateTime m_REVISION_DATETIME;
        private string m_MASTER_UNITLOAD_ID;
        private int m_PRE_ADVISE_ID;
        /// <summary>
        /// Optional date whose null marker is DateTime.MinValue; it is serialized as a tick count,
        /// not as a DateTime.
        /// </summary>
        private DateTime m_COLLECTION_DATE;
        private string m_SHIPMENT_ID_NUMBER;
        private int m_ULTIMATE_ORIGIN_ID;
        private int m_ULTIMATE_DEST_ID;
        private int m_CONTAINMENT_TYPE_ID;
        private int m_ORIGIN_STOP_DETAIL_INSTANCE_ID;
        /// <summary>
        /// Serialized as a count plus one indexed entry per element, so it must not be null when
        /// GetObjectData or ToString runs.
        /// </summary>
        private ArmUnitloadDetail[] m_UNITLOAD_DETAILS;
        private ArmUnitloadReference[] m_UNITLOAD_REFERENCES;
        private ArmStopReference m_STOP_REFERENCE;
		
        /// <summary>
        /// Puts every field into its "no value" state. A default instance therefore fails Validate
        /// at once, because UNITLOAD_NUMBER is null and REVISION_DATETIME is DateTime.MinValue.
        /// </summary>
        public ArmUnitload()
        {
            m_UNITLOAD_NUMBER = null;
            m_STOP_REFERENCE_ID = Int32.MinValue;
            m_LOCATION_ID = Int32.MinValue;
            m_SUB_LOCATION_ID = Int32.MinValue;
            m_CONVEYANCE_SCAC = null;
            m_CONVEYANCE_ID_NUMBER = null;
            m_STATUS = Int32.MinValue;
            m_REVISION_DATETIME = DateTime.MinValue;
            m_MASTER_UNITLOAD_ID = null;
            m_PRE_ADVISE_ID = Int32.MinValue;
            m_COLLECTION_DATE = DateTime.MinValue;
            m_SHIPMENT_ID_NUMBER = null;
            m_ULTIMATE_ORIGIN_ID = Int32.MinValue;
            m_ULTIMATE_DEST_ID = Int32.MinValue;
            m_CONTAINMENT_TYPE_ID = Int32.MinValue;
            m_ORIGIN_STOP_DETAIL_INSTANCE_ID = Int32.MinValue;
            // The arrays start empty rather than null, so ToString and GetObjectData can read
            // Length and iterate them on a new instance; serializing one writes a count of 0.
            m_UNITLOAD_DETAILS = new ArmUnitloadDetail[0];
            m_UNITLOAD_REFERENCES = new ArmUnitloadReference[0];
            // A fresh child object is created so STOP_REFERENCE is never null on a default
            // instance.
            m_STOP_REFERENCE = new ArmStopReference();
        }

        /// <summary>
        /// Required by Validate, which rejects null and anything longer than 15 characters.
        /// </summary>
        public string UNITLOAD_NUMBER
        {
            get { return m_UNITLOAD_NUMBER; }
            set { m_UNITLOAD_NUMBER = value; }
        }

        /// <summary>
        /// The setter stores any value as given, so assigning Int32.MinValue has the same effect as
        /// SetSTOP_REFERENCE_IDToNull.
        /// </summary>
        public int STOP_REFERENCE_ID
        {
            get { return m_STOP_REFERENCE_ID; }
            set { m_STOP_REFERENCE_ID = value; }
        }
        
        /// <summary>
        /// Checks to see if the STOP_REFERENCE_ID property is null.
        /// </summary>
        public bool STOP_REFERENCE_IDIsNull()
        {
            // Equality with the marker is the only test, so a real id can never be Int32.MinValue
            // without reading as null.
            return (m_STOP_REFERENCE_ID == Int32.MinValue);
        }

        /// <summary>
        /// Sets the STOP_REFERENCE_ID to a null value.
        /// </summary>
        public void SetSTOP_REFERENCE_IDToNull()
        {
            m_STOP_REFERENCE_ID = Int32.MinValue;
        }

        /// <summary>
        /// Returns the STOP_REFERENCE_ID as an object.
        /// </summary>
        public Object GetSTOP_REFERENCE_IDAsObject()
            {
            // The int is boxed only on the non-marker path, so a caller gets either null or a
            // boxed int, and never the raw Int32.MinValue.
            if (m_STOP_REFERENCE_ID == Int32.MinValue)
                    return (null);

            return (m_STOP_REFERENCE_ID);
        }

        public int LOCATION_ID
        {
            get { return m_LOCATION_ID; }
            set { m_LOCATION_ID = value; }
        }
        
        /// <summary>
        /// Checks to see if the LOCATION_ID property is null.
        /// </summary>
        public bool LOCATION_IDIsNull()
        {
            // Same marker test as the other int ids; 0 or a negative id other than Int32.MinValue
            // counts as present.
            return (m_LOCATION_ID == Int32.MinValue);
        }

        /// <summary>
        /// Sets the LOCATION_ID to a null value.
        /// </summary>
        public void SetLOCATION_IDToNull()
        {
            m_LOCATION_ID = Int32.MinValue;
        }

        /// <summary>
        /// Returns the LOCATION_ID as an object.
        /// </summary>
        public Object GetLOCATION_IDAsObject()
            {
            // A LOCATION_ID of 7 comes back as a boxed 7, and the default Int32.MinValue comes
            // back as null.
            if (m_LOCATION_ID == Int32.MinValue)
                    return (null);

            return (m_LOCATION_ID);
        }

        public int SUB_LOCATION_ID
        {
            get { return m_SUB_LOCATION_ID; }
            set { m_SUB_LOCATION_ID = value; }
        }
        
        /// <summary>
        /// Checks to see if the SUB_LOCATION_ID property is null.
        /// </summary>
        public bool SUB_LOCATION_IDIsNull()
        {
            return (m_SUB_LOCATION_ID == Int32.MinValue);
        }

        /// <summary>
        /// Sets the SUB_LOCATION_ID to a null value.
        /// </summary>
        public void SetSUB_LOCATION_IDToNull()
        {
            m_SUB_LOCATION_ID = Int32.MinValue;
        }

        /// <summary>
        /// Returns the SUB_LOCATION_ID as an object.
        /// </summary>
        public Object GetSUB_LOCATION_IDAsObject()
            {
            if (m_SUB_LOCATION_ID == Int32.MinValue)
                    return (null);

            return (m_SUB_LOCATION_ID);
        }

        /// <summary>
        /// Optional; Validate allows null but rejects more than 4 characters.
        /// </summary>
        public string CONVEYANCE_SCAC
        {
            get { return m_CONVEYANCE_SCAC; }
            set { m_CONVEYANCE_SCAC = value; }
        }
        
        /// <summary>
        /// Checks to see if the CONVEYANCE_SCAC property is null.
        /// </summary>
        public bool CONVEYANCE_SCACIsNull()
        {
            return (m_CONVEYANCE_SCAC == null);
        }

        /// <summary>
        /// Sets the CONVEYANCE_SCAC to a null value.
        /// </summary>
        public void SetCONVEYANCE_SCACToNull()
        {
            m_CONVEYANCE_SCAC = null;
        }

        /// <summary>
        /// Returns the CONVEYANCE_SCAC as an object.
        /// </summary>
        public Object GetCONVEYANCE_SCACAsObject()
            {
            // The null check and the fall-through return give the same result for a string; it
            // matches the pattern of the int helpers.
            if (m_CONVEYANCE_SCAC == null)
                    return (null);

            return (m_CONVEYANCE_SCAC);
        }

        /// <summary>
        /// Optional; Validate rejects values longer than 15 characters when the field is not null.
        /// </summary>
        public string CONVEYANCE_ID_NUMBER
        {
            get { return m_CONVEYANCE_ID_NUMBER; }
            set { m_CONVEYANCE_ID_NUMBER = value; }
        }
        
        /// <summary>
        /// Checks to see if the CONVEYANCE_ID_NUMBER property is null.
        /// </summary>
        public bool CONVEYANCE_ID_NUMBERIsNull()
        {
            return (m_CONVEYANCE_ID_NUMBER == null);
        }

        /// <summary>
        /// Sets the CONVEYANCE_ID_NUMBER to a null value.
        /// </summary>
        public void SetCONVEYANCE_ID_NUMBERToNull()
        {
            m_CONVEYANCE_ID_NUMBER = null;
        }

        /// <summary>
        /// Returns the CONVEYANCE_ID_NUMBER as an object.
        /// </summary>
        public Object GetCONVEYANCE_ID_NUMBERAsObject()
            {
            if (m_CONVEYANCE_ID_NUMBER == null)
                    return (null);

            return (m_CONVEYANCE_ID_NUMBER);
        }

        /// <summary>
        /// Uses the same Int32.MinValue marker, so a STATUS code of Int32.MinValue cannot be stored
        /// as a real value.
        /// </summary>
        public int STATUS
        {
            get { return m_STATUS; }
            set { m_STATUS = value; }
        }
        
        /// <summary>
        /// Checks to see if the STATUS property is null.
        /// </summary>
        public bool STATUSIsNull()
        {
            return (m_STATUS == Int32.MinValue);
        }

        /// <summary>
        /// Sets the STATUS to a null value.
        /// </summary>
        public void SetSTATUSToNull()
        {
            m_STATUS = Int32.MinValue;
        }

        /// <summary>
        /// Returns the STATUS as an object.
        /// </summary>
        public Object GetSTATUSAsObject()
            {
            if (m_STATUS == Int32.MinValue)
                    return (null);

            return (m_STATUS);
        }

        /// <summary>
        /// Has no IsNull helpers; Validate enforces that it is set. It is serialized as a DateTime,
        /// unlike COLLECTION_DATE.
        /// </summary>
        public DateTime REVISION_DATETIME
        {
            get { return m_REVISION_DATETIME; }
            set { m_REVISION_DATETIME = value; }
        }
        

        /// <summary>
        /// A string id, unlike the int ids. When set, Validate limits it to 15 characters.
        /// </summary>
        public string MASTER_UNITLOAD_ID
        {
            get { return m_MASTER_UNITLOAD_ID; }
            set { m_MASTER_UNITLOAD_ID = value; }
        }
        
        /// <summary>
        /// Checks to see if the MASTER_UNITLOAD_ID property is null.
        /// </summary>
        public bool MASTER_UNITLOAD_IDIsNull()
        {
            return (m_MASTER_UNITLOAD_ID == null);
        }

        /// <summary>
        /// Sets the MASTER_UNITLOAD_ID to a null value.
        /// </summary>
        public void SetMASTER_UNITLOAD_IDToNull()
        {
            m_MASTER_UNITLOAD_ID = null;
        }

        /// <summary>
        /// Returns the MASTER_UNITLOAD_ID as an object.
        /// </summary>
        public Object GetMASTER_UNITLOAD_IDAsObject()
            {
            if (m_MASTER_UNITLOAD_ID == null)
                    return (null);

            return (m_MASTER_UNITLOAD_ID);
        }

        /// <summary>
        /// Int32.MinValue means no pre-advise id, as with the other int ids.
        /// </summary>
        public int PRE_ADVISE_ID
        {
            get { return m_PRE_ADVISE_ID; }
            set { m_PRE_ADVISE_ID = value; }
        }
        
        /// <summary>
        /// Checks to see if the PRE_ADVISE_ID property is null.
        /// </summary>
        public bool PRE_ADVISE_IDIsNull()
        {
            return (m_PRE_ADVISE_ID == Int32.MinValue);
        }

        /// <summary>
        /// Sets the PRE_ADVISE_ID to a null value.
        /// </summary>
        public void SetPRE_ADVISE_IDToNull()
        {
            m_PRE_ADVISE_ID = Int32.MinValue;
        }

        /// <summary>
        /// Returns the PRE_ADVISE_ID as an object.
        /// </summary>
        public Object GetPRE_ADVISE_IDAsObject()
            {
            if (m_PRE_ADVISE_ID == Int32.MinValue)
                    return (null);

            return (m_PRE_ADVISE_ID);
        }

        /// <summary>
        /// Null is DateTime.MinValue, whose Ticks is 0. A null date is written as 0 and read back
        /// as new DateTime(0), which equals DateTime.MinValue again, so the null state survives a
        /// round trip.
        /// </summary>
        public DateTime COLLECTION_DATE
        {
            get { return m_COLLECTION_DATE; }
            set { m_COLLECTION_DATE = value; }
        }
        
        /// <summary>
        /// Checks to see if the COLLECTION_DATE property is null.
        /// </summary>
        public bool COLLECTION_DATEIsNull()
        {
            // Comparison is on the DateTime value, so any date other than DateTime.MinValue counts
            // as present.
            return (m_COLLECTION_DATE == DateTime.MinValue);
        }

        /// <summary>
        /// Sets the COLLECTION_DATE to a null value.
        /// </summary>
        public void SetCOLLECTION_DATEToNull()
        {
            m_COLLECTION_DATE = DateTime.MinValue;
        }

        /// <summary>
        /// Returns the COLLECTION_DATE as an object.
        /// </summary>
        public Object GetCOLLECTION_DATEAsObject()
            {
            if (m_COLLECTION_DATE == DateTime.MinValue)
                    return (null);

            return (m_COLLECTION_DATE);
        }

        /// <summary>
        /// Optional; the limit is 30 characters, the longest of the string fields.
        /// </summary>
        public string SHIPMENT_ID_NUMBER
        {
            get { return m_SHIPMENT_ID_NUMBER; }
            set { m_SHIPMENT_ID_NUMBER = value; }
        }
        
        /// <summary>
        /// Checks to see if the SHIPMENT_ID_NUMBER property is null.
        /// </summary>
        public bool SHIPMENT_ID_NUMBERIsNull()
        {
            return (m_SHIPMENT_ID_NUMBER == null);
        }

        /// <summary>
        /// Sets the SHIPMENT_ID_NUMBER to a null value.
        /// </summary>
        public void SetSHIPMENT_ID_NUMBERToNull()
        {
            m_SHIPMENT_ID_NUMBER = null;
        }

        /// <summary>
        /// Returns the SHIPMENT_ID_NUMBER as an object.
        /// </summary>
        public Object GetSHIPMENT_ID_NUMBERAsObject()
            {
            if (m_SHIPMENT_ID_NUMBER == null)
                    return (null);

            return (m_SHIPMENT_ID_NUMBER);
        }

        /// <summary>
        /// Int32.MinValue marks no ultimate origin id.
        /// </summary>
        public int ULTIMATE_ORIGIN_ID
        {
            get { return m_ULTIMATE_ORIGIN_ID; }
            set { m_ULTIMATE_ORIGIN_ID = value; }
        }
        
        /// <summary>
        /// Checks to see if the ULTIMATE_ORIGIN_ID property is null.
        /// </summary>
        public bool ULTIMATE_ORIGIN_IDIsNull()
        {
            return (m_ULTIMATE_ORIGIN_ID == Int32.MinValue);
        }

        /// <summary>
        /// Sets the ULTIMATE_ORIGIN_ID to a null value.
        /// </summary>
        public void SetULTIMATE_ORIGIN_IDToNull()
        {
            m_ULTIMATE_ORIGIN_ID = Int32.MinValue;
        }

        /// <summary>
        /// Returns the ULTIMATE_ORIGIN_ID as an object.
        /// </summary>
        public Object GetULTIMATE_ORIGIN_IDAsObject()
            {
            if (m_ULTIMATE_ORIGIN_ID == Int32.MinValue)
                    return (null);

            return (m_ULTIMATE_ORIGIN_ID);
        }

        /// <summary>
        /// Int32.MinValue marks no ultimate destination id.
        /// </summary>
        public int ULTIMATE_DEST_ID
        {
            get { return m_ULTIMATE_DEST_ID; }
            set { m_ULTIMATE_DEST_ID = value; }
        }
        
        /// <summary>
        /// Checks to see if the ULTIMATE_DEST_ID property is null.
        /// </summary>
        public bool ULTIMATE_DEST_IDIsNull()
        {
            return (m_ULTIMATE_DEST_ID == Int32.MinValue);
        }

        /// <summary>
        /// Sets the ULTIMATE_DEST_ID to a null value.
        /// </summary>
        public void SetULTIMATE_DEST_IDToNull()
        {
            m_ULTIMATE_DEST_ID = Int32.MinValue;
        }

        /// <summary>
        /// Returns the ULTIMATE_DEST_ID as an object.
        /// </summary>
        public Object GetULTIMATE_DEST_IDAsObject()
            {
            if (m_ULTIMATE_DEST_ID == Int32.MinValue)
                    return (null);

            return (m_ULTIMATE_DEST_ID);
        }

        /// <summary>
        /// Its reset method is CONTAINMENT_TYPE_IDSetNull, which is named differently from the
        /// SetXToNull methods of the other fields.
        /// </summary>
        public int CONTAINMENT_TYPE_ID
        {
            get { return m_CONTAINMENT_TYPE_ID; }
            set { m_CONTAINMENT_TYPE_ID = value; }
        }
        
        /// <summary>
        /// Checks to see if the CONTAINMENT_TYPE_ID property is null.
        /// </summary>
        public bool CONTAINMENT_TYPE_IDIsNull()
        {
            // The explicit if and return give the same result as the single comparison the other
            // IsNull methods use.
            if (m_CONTAINMENT_TYPE_ID == Int32.MinValue)
                  return (true);

            return (false);
        }

        /// <summary>
        /// Sets the CONTAINMENT_TYPE_ID to a null value.
        /// </summary>
        public void CONTAINMENT_TYPE_IDSetNull()
        {
            m_CONTAINMENT_TYPE_ID = Int32.MinValue;
        }

        /// <summary>
        /// Defaults to Int32.MinValue like the other ints. ToString prints whatever raw value is
        /// stored.
        /// </summary>
        public int ORIGIN_STOP_DETAIL_INSTANCE_ID
        {
            get { return m_ORIGIN_STOP_DETAIL_INSTANCE_ID; }
            set { m_ORIGIN_STOP_DETAIL_INSTANCE_ID = value; }
        }
        
        /// <summary>
        /// The setter keeps the caller's array reference. Later changes the caller makes to that
        /// array therefore show up in this object and in what gets serialized.
        /// </summary>
        public ArmUnitloadReference[] UNITLOAD_REFERENCES
        {
            get { return m_UNITLOAD_REFERENCES; }
            set { m_UNITLOAD_REFERENCES = value; }
        }

        /// <summary>
        /// The ArmUnitloadDetail elements are the only children that ToString prints.
        /// </summary>
        public ArmUnitloadDetail[] UNITLOAD_DETAILS
        {
            get { return m_UNITLOAD_DETAILS; }
            set { m_UNITLOAD_DETAILS = value; }
        }

        /// <summary>
        /// Serialized as one nested value under the key "m_STOP_REFERENCE", not as an indexed list.
        /// </summary>
        public ArmStopReference STOP_REFERENCE
        {
            get { return m_STOP_REFERENCE; }
            set { m_STOP_REFERENCE = value; }
        }

        /// <summary>
        /// Passed as the first argument to every exception Validate throws.
        /// </summary>
        public override string TypeName
        {
            get
            { return "ArmUnitload"; }
        }

        /// <summary>
        /// Written under the "version" key by GetObjectData and included in the validation
        /// exceptions.
        /// </summary>
        public override string Version
        {
            get
            {return "1.0.0.0"; }
        }
        
        /// <summary>
        /// Runs the checks in order and throws on the first failure. Only UNITLOAD_NUMBER and
        /// REVISION_DATETIME are required; the other strings are length-checked only when not null,
        /// and the int fields are not checked. For example, a CONVEYANCE_SCAC of "ABCDE" throws
        /// StringLengthException with limit 4 and actual length 5.
        /// </summary>
        public override void Validate()
        {
            if (m_UNITLOAD_NUMBER == null)
                {
                    throw new NullNotAllowedException(TypeName, Version,"m_UNITLOAD_NUMBER");
                }

            // Reached only after the null check above, so reading Length is valid. A 16-character
            // number throws with the values 15 and 16.
            if (m_UNITLOAD_NUMBER.Length > 15)
                {
                    throw new StringLengthException(TypeName, Version,"m_UNITLOAD_NUMBER", 15, m_UNITLOAD_NUMBER.Length);
                }

            // The null test comes first and short-circuits, so a null SCAC passes without Length
            // being read.
            if (m_CONVEYANCE_SCAC != null && m_CONVEYANCE_SCAC.Length > 4)
				{
					throw new StringLengthException(TypeName, Version, "m_CONVEYANCE_SCAC", 4, m_CONVEYANCE_SCAC.Length);
				}

            if (m_CONVEYANCE_ID_NUMBER != null && m_CONVEYANCE_ID_NUMBER.Length > 15)
				{
					throw new StringLengthException(TypeName, Version, "m_CONVEYANCE_ID_NUMBER", 15, m_CONVEYANCE_ID_NUMBER.Length);
				}

            // This is the marker the constructor sets, so a revision date must be assigned before
            // Validate can pass.
            if (m_REVISION_DATETIME == DateTime.MinValue)
                {
                    throw new NullNotAllowedException(TypeName, Version,"m_REVISION_DATETIME");
                }

            if (m_MASTER_UNITLOAD_ID != null && m_MASTER_UNITLOAD_ID.Length > 15)
				{
					throw new StringLengthException(TypeName, Version, "m_MASTER_UNITLOAD_ID", 15, m_MASTER_UNITLOAD_ID.Length);
				}

            // The 30-character limit here differs from the 15-character limit on the other id
            // strings.
            if (m_SHIPMENT_ID_NUMBER != null && m_SHIPMENT_ID_NUMBER.Length > 30)
				{
					throw new StringLengthException(TypeName, Version, "m_SHIPMENT_ID_NUMBER", 30, m_SHIPMENT_ID_NUMBER.Length);
				}
		}

        
        /// <summary>
        /// Starts with base.ToString(), then adds one "name = value" line per scalar field. Unset
        /// ints print as -2147483648 and unset dates print as DateTime.MinValue, because the
        /// markers are printed as is. Only the details array is appended after the scalars; the
        /// references and the stop reference do not appear.
        /// </summary>
        public override string ToString()
        {
            string Details = base.ToString() + "\n";

            Details = Details + "m_UNITLOAD_NUMBER = " + m_UNITLOAD_NUMBER + "\n";
            Details = Details + "m_STOP_REFERENCE_ID = " + m_STOP_REFERENCE_ID + "\n";
            Details = Details + "m_LOCATION_ID = " + m_LOCATION_ID + "\n";
            Details = Details + "m_SUB_LOCATION_ID = " + m_SUB_LOCATION_ID + "\n";
            Details = Details + "m_CONVEYANCE_SCAC = " + m_CONVEYANCE_SCAC + "\n";
            Details = Details + "m_CONVEYANCE_ID_NUMBER = " + m_CONVEYANCE_ID_NUMBER + "\n";
            Details = Details + "m_STATUS = " + m_STATUS + "\n";
            Details = Details + "m_REVISION_DATETIME = " + m_REVISION_DATETIME + "\n";
            Details = Details + "m_MASTER_UNITLOAD_ID = " + m_MASTER_UNITLOAD_ID + "\n";
            Details = Details + "m_PRE_ADVISE_ID = " + m_PRE_ADVISE_ID + "\n";
            Details = Details + "m_COLLECTION_DATE = " + m_COLLECTION_DATE + "\n";
            Details = Details + "m_SHIPMENT_ID_NUMBER = " + m_SHIPMENT_ID_NUMBER + "\n";
            Details = Details + "m_ULTIMATE_ORIGIN_ID = " + m_ULTIMATE_ORIGIN_ID + "\n";
            Details = Details + "m_ULTIMATE_DEST_ID = " + m_ULTIMATE_DEST_ID + "\n";
            Details = Details + "m_CONTAINMENT_TYPE_ID = " + m_CONTAINMENT_TYPE_ID + "\n";
			Details = Details + "m_ORIGIN_STOP_DETAIL_INSTANCE_ID = " + m_ORIGIN_STOP_DETAIL_INSTANCE_ID + "\n";
			
            // Each detail's text is appended with no separator added here, so the line breaks come
            // from ArmUnitloadDetail.ToString.
            foreach (ArmUnitloadDetail ARM_UNITLOAD_DETAIL in m_UNITLOAD_DETAILS)
                Details = Details + ARM_UNITLOAD_DETAIL.ToString();
            
            return (Details);
        }

        /// <summary>
        /// Reads back what GetObjectData writes, under the same keys; dates written as ticks are
        /// rebuilt from them.
        /// </summary>
        protected ArmUnitload(SerializationInfo info, StreamingContext context)
        {
            // Every key read here must have been written by GetObjectData;
            // SerializationInfo.GetString and the other getters throw SerializationException when
            // a key is missing.
            string version = info.GetString("version");
            m_UNITLOAD_NUMBER = info.GetString("m_UNITLOAD_NUMBER");
            m_STOP_REFERENCE_ID = info.GetInt32("m_STOP_REFERENCE_ID");
            m_LOCATION_ID = info.GetInt32("m_LOCATION_ID");
            m_SUB_LOCATION_ID = info.GetInt32("m_SUB_LOCATION_ID");
            m_CONVEYANCE_SCAC = info.GetString("m_CONVEYANCE_SCAC");
            m_CONVEYANCE_ID_NUMBER = info.GetString("m_CONVEYANCE_ID_NUMBER");
            m_STATUS = info.GetInt32("m_STATUS");
            // Read back as a DateTime because GetObjectData wrote the DateTime itself.
            m_REVISION_DATETIME = info.GetDateTime("m_REVISION_DATETIME");
            m_MASTER_UNITLOAD_ID = info.GetString("m_MASTER_UNITLOAD_ID");
            m_PRE_ADVISE_ID = info.GetInt32("m_PRE_ADVISE_ID");
            // Written as a long tick count, so it is read with GetInt64 and rebuilt. new
            // DateTime(long) gives Kind Unspecified, so only the tick count survives the round
            // trip.
            m_COLLECTION_DATE = new DateTime(info.GetInt64("m_COLLECTION_DATE"));
            m_SHIPMENT_ID_NUMBER = info.GetString("m_SHIPMENT_ID_NUMBER");
            m_ULTIMATE_ORIGIN_ID = info.GetInt32("m_ULTIMATE_ORIGIN_ID");
            m_ULTIMATE_DEST_ID = info.GetInt32("m_ULTIMATE_DEST_ID");
            m_CONTAINMENT_TYPE_ID = info.GetInt32("m_CONTAINMENT_TYPE_ID");
            m_ORIGIN_STOP_DETAIL_INSTANCE_ID = info.GetInt32("m_ORIGIN_STOP_DETAIL_INSTANCE_ID");
            // The cast relies on the formatter having rebuilt an ArmStopReference under this key.
            m_STOP_REFERENCE = (ArmStopReference)info.GetValue("m_STOP_REFERENCE", typeof(ArmStopReference));
            // The array is sized from the count key first, then filled from the keys
            // "m_UNITLOAD_DETAIL_0" up to count minus 1. For example, a count of 2 reads _0 and
            // _1, and a count of 0 gives an empty array, not null.
            m_UNITLOAD_DETAILS = new ArmUnitloadDetail[info.GetInt32("m_UNITLOAD_DETAIL_COUNT")];
            for (int Counter = 0; Counter < m_UNITLOAD_DETAILS.Length; Counter++)
                m_UNITLOAD_DETAILS[Counter] = (ArmUnitloadDetail)info.GetValue("m_UNITLOAD_DETAIL_" + Counter, typeof(ArmUnitloadDetail));
            // Same count-then-indexed scheme as the details, under the "m_UNITLOAD_REFERENCE_"
            // prefix.
            m_UNITLOAD_REFERENCES = new ArmUnitloadReference[info.GetInt32("m_UNITLOAD_REFERENCE_COUNT")];
            for (int Counter = 0; Counter < m_UNITLOAD_REFERENCES.Length; Counter++)
                m_UNITLOAD_REFERENCES[Counter] = (ArmUnitloadReference)info.GetValue("m_UNITLOAD_REFERENCE_" + Counter, typeof(ArmUnitloadReference));
        }

        /// <summary>
        /// The key strings here must match the constructor exactly. Order of AddValue calls does
        /// not matter, because the constructor looks values up by name. Child objects are added as
        /// objects, so the formatter serializes them through their own serialization.
        /// </summary>
        public void GetObjectData(SerializationInfo info, StreamingContext context)
        {
            info.AddValue("version", Version);

            info.AddValue("m_UNITLOAD_NUMBER", m_UNITLOAD_NUMBER);
            info.AddValue("m_STOP_REFERENCE_ID", m_STOP_REFERENCE_ID);
            info.AddValue("m_LOCATION_ID", m_LOCATION_ID);
            info.AddValue("m_SUB_LOCATION_ID", m_SUB_LOCATION_ID);
            info.AddValue("m_CONVEYANCE_SCAC", m_CONVEYANCE_SCAC);
            info.AddValue("m_CONVEYANCE_ID_NUMBER", m_CONVEYANCE_ID_NUMBER);
            info.AddValue("m_STATUS", m_STATUS);
            info.AddValue("m_REVISION_DATETIME", m_REVISION_DATETIME);
            info.AddValue("m_MASTER_UNITLOAD_ID", m_MASTER_UNITLOAD_ID);
            info.AddValue("m_PRE_ADVISE_ID", m_PRE_ADVISE_ID);
            // Written as Ticks (a long), which is why the constructor uses GetInt64 for this key
            // rather than GetDateTime.
            info.AddValue("m_COLLECTION_DATE", m_COLLECTION_DATE.Ticks);
            info.AddValue("m_SHIPMENT_ID_NUMBER", m_SHIPMENT_ID_NUMBER);
            info.AddValue("m_ULTIMATE_ORIGIN_ID", m_ULTIMATE_ORIGIN_ID);
            info.AddValue("m_ULTIMATE_DEST_ID", m_ULTIMATE_DEST_ID);
            info.AddValue("m_CONTAINMENT_TYPE_ID", m_CONTAINMENT_TYPE_ID);
            info.AddValue("m_ORIGIN_STOP_DETAIL_INSTANCE_ID", m_ORIGIN_STOP_DETAIL_INSTANCE_ID); 
			
			// The count is written so the reader knows how many indexed keys to fetch and how
			// large an array to allocate. A null array would fail here on Length.
			info.AddValue("m_UNITLOAD_DETAIL_COUNT", m_UNITLOAD_DETAILS.Length);

            int Counter;
            // Counter builds keys such as "m_UNITLOAD_DETAIL_0", "m_UNITLOAD_DETAIL_1"; the suffix
            // is the array index, so order is kept on read.
            for (Counter = 0; Counter < m_UNITLOAD_DETAILS.Length; Counter++)
                info.AddValue("m_UNITLOAD_DETAIL_" + Counter, m_UNITLOAD_DETAILS[Counter]);

            info.AddValue("m_UNITLOAD_REFERENCE_COUNT", m_UNITLOAD_REFERENCES.Length);
            
            // Counter is reset to 0 here and reused to build the "m_UNITLOAD_REFERENCE_" keys,
            // which are independent of the detail keys.
            for (Counter = 0; Counter < m_UNITLOAD_REFERENCES.Length; Counter++)
                info.AddValue("m_UNITLOAD_REFERENCE_" + Counter, m_UNITLOAD_REFERENCES[Counter]);
            
            // Stored as a single value; the constructor reads it back with GetValue and casts it
            // to ArmStopReference.
            info.AddValue("m_STOP_REFERENCE", m_STOP_REFERENCE);
        }

    }
}
