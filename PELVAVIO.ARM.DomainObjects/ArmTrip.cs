/*
 * Holds one trip record as a flat set of fields, using sentinel values to mean "no value":
 * MinValue for numbers and dates, and null for strings. The constructor starts every field at its
 * sentinel. Callers fill the properties, then call Validate, which enforces the required fields
 * and the string length limits and throws on the first breach. The fields Validate leaves optional
 * also carry IsNull, SetToNull and AsObject helpers that turn the sentinel into a real null and
 * back. GetObjectData and the protected constructor write and read the same named keys, so a
 * serialized trip comes back with its sentinels intact.
 */
using System;
using System.Runtime.Serialization;
using PELVAVIO.Common.DomainObjects;

namespace PELVAVIO.ARM.DomainObjects
{
    /// <summary>
    /// This class represents a ArmTrip element.
    /// </summary>
    [Serializable()]
    public class ArmTrip:DomainObject, ISerializable
    {
        // member variables
        private int m_TRIP_INSTANCE_ID;
        /// <summary>
        /// Every field uses a sentinel for "absent": Int32, Int16, Double or DateTime MinValue for
        /// value types and null for strings. A genuine value equal to the sentinel, such as a
        /// status of Int32.MinValue, cannot be told apart from a missing one anywhere in this
        /// class.
        /// </summary>
        private string m_PURCHASED_TRANS;
        private short m_TRIP_NUMBER;
        private DateTime m_SCHED_START_DATETIME;
        private DateTime m_SCHED_END_DATETIME;
        private double m_SCHED_DISTANCE;
        private DateTime m_ACTUAL_START_DATETIME;
        private DateTime m_ACTUAL_END_DATETIME;
        private int m_CURRENT_STATUS;
        private DateTime m_ROUTE_START_DATE;
        private short m_RACKS_IN_TRAILER;
        private DateTime m_REVISION_DATETIME;
        private string m_ROUTE_ID_NUMBER;
        private string m_ROUTE_ID_NUMBER_ALIAS;
        private string m_ROUTE_TYPE;
        private string m_CONVEYANCE_ID_NUMBER;
        private string m_CONVEYANCE_SCAC;
        private string m_TRIP_COMMENTS;
        private string m_ROUTE_MGR1_NUMBER;
        private string m_ROUTE_MGR1_NAME;
        private string m_POWER_UNIT_NUMBER;
        private string m_POWER_UNIT_SCAC;
        private string m_COST_CENTER_CODE;

        /// <summary>
        /// Constructor
        /// </summary>
        public ArmTrip():base()
        {
            // Starting at the sentinels means a freshly built trip fails Validate until the
            // required fields are set; this field is the first one Validate checks, so an
            // untouched object fails here.
            m_TRIP_INSTANCE_ID = Int32.MinValue;
            m_PURCHASED_TRANS = null;
            m_TRIP_NUMBER = Int16.MinValue;
            m_SCHED_START_DATETIME = DateTime.MinValue;
            m_SCHED_END_DATETIME = DateTime.MinValue;
            m_SCHED_DISTANCE = Double.MinValue;
            m_ACTUAL_START_DATETIME = DateTime.MinValue;
            m_ACTUAL_END_DATETIME = DateTime.MinValue;
            m_CURRENT_STATUS = Int32.MinValue;
            m_ROUTE_START_DATE = DateTime.MinValue;
            m_RACKS_IN_TRAILER = Int16.MinValue;
            m_REVISION_DATETIME = DateTime.MinValue;
            m_ROUTE_ID_NUMBER = null;
            m_ROUTE_ID_NUMBER_ALIAS = null;
            m_ROUTE_TYPE = null;
            m_CONVEYANCE_ID_NUMBER = null;
            m_CONVEYANCE_SCAC = null;
            m_TRIP_COMMENTS = null;
            m_ROUTE_MGR1_NUMBER = null;
            m_ROUTE_MGR1_NAME = null;
            m_POWER_UNIT_NUMBER = null;
            m_POWER_UNIT_SCAC = null;
            m_COST_CENTER_CODE = null;
        }
        /// <summary>
        /// Property: TRIP_INSTANCE_ID 
        /// </summary>
        public int TRIP_INSTANCE_ID
        {
            // This field has no IsNull or AsObject helpers because Validate requires it; code that
            // needs to know whether it is set must compare it with Int32.MinValue directly.
            get
            {
                return m_TRIP_INSTANCE_ID;
            }
            set
            {
                m_TRIP_INSTANCE_ID = value;
            }
        }
        /// <summary>
        /// Property: PURCHASED_TRANS 
        /// </summary>
        public string PURCHASED_TRANS
        {
            get
            {
                return m_PURCHASED_TRANS;
            }
            set
            {
                m_PURCHASED_TRANS = value;
            }
        }
        /// <summary>
        /// Property: TRIP_NUMBER 
        /// </summary>
        public Int16 TRIP_NUMBER
        {
            // An unset trip number reads back as Int16.MinValue (-32768), which Validate rejects
            // as missing.
            get
            {
                return m_TRIP_NUMBER;
            }
            set
            {
                m_TRIP_NUMBER = value;
            }
        }
        /// <summary>
        /// Property: SCHED_START_DATETIME 
        /// </summary>
        public DateTime SCHED_START_DATETIME
        {
            // The setter accepts any DateTime, including DateTime.MinValue, which Validate then
            // reports as a missing value rather than as a date.
            get
            {
                return m_SCHED_START_DATETIME;
            }
            set
            {
                m_SCHED_START_DATETIME = value;
            }
        }
        /// <summary>
        /// Property: SCHED_END_DATETIME 
        /// </summary>
        public DateTime SCHED_END_DATETIME
        {
            // Nothing ties this to SCHED_START_DATETIME; an end earlier than the start is accepted
            // here and by Validate.
            get
            {
                return m_SCHED_END_DATETIME;
            }
            set
            {
                m_SCHED_END_DATETIME = value;
            }
        }
        /// <summary>
        /// Property: SCHED_DISTANCE 
        /// </summary>
        public System.Double SCHED_DISTANCE
        {
            // Validate never checks this field, so any double, including negatives, passes; only
            // Double.MinValue counts as absent.
            get
            {
                return m_SCHED_DISTANCE;
            }
            set
            {
                m_SCHED_DISTANCE = value;
            }
        }
        ///<summary>
        /// Property: SCHED_DISTANCEIsNull
        /// </summary>
        public bool SCHED_DISTANCEIsNull()
        {
            // This is an exact equality test against Double.MinValue, so NaN and every other value
            // count as present.
            return (m_SCHED_DISTANCE == Double.MinValue);
        }
        ///<summary>
        /// Property: SetSCHED_DISTANCEToNull
        /// </summary>
        public void SetSCHED_DISTANCEToNull()
        {
            // This has the same effect as assigning Double.MinValue through the SCHED_DISTANCE
            // setter.
            m_SCHED_DISTANCE = Double.MinValue;
        }
        ///<summary>
        /// Property: GetSCHED_DISTANCEAsObject
        /// </summary>
        public Object GetSCHED_DISTANCEAsObject()
        {
            // Returning null for the sentinel lets a caller pass a real null onward instead of
            // -1.79E+308. For example, after SetSCHED_DISTANCEToNull this returns null, and after
            // SCHED_DISTANCE = 12.5 it returns a boxed 12.5.
            if (m_SCHED_DISTANCE==Double.MinValue)
            {
                return null;
            }
            return m_SCHED_DISTANCE;
        }
        /// <summary>
        /// Property: ACTUAL_START_DATETIME 
        /// </summary>
        public DateTime ACTUAL_START_DATETIME
        {
            get
            {
                return m_ACTUAL_START_DATETIME;
            }
            set
            {
                m_ACTUAL_START_DATETIME = value;
            }
        }
        ///<summary>
        /// Property: ACTUAL_START_DATETIMEIsNull
        /// </summary>
        public bool ACTUAL_START_DATETIMEIsNull()
        {
            // DateTime equality compares ticks only, so a MinValue of any DateTimeKind counts as
            // null here.
            return (m_ACTUAL_START_DATETIME == DateTime.MinValue);
        }
        ///<summary>
        /// Property: SetACTUAL_START_DATETIMEToNull
        /// </summary>
        public void SetACTUAL_START_DATETIMEToNull()
        {
            // Clearing the actual start does not touch ACTUAL_END_DATETIME; each date is cleared
            // on its own.
            m_ACTUAL_START_DATETIME = DateTime.MinValue;
        }
        ///<summary>
        /// Property: GetACTUAL_START_DATETIMEAsObject
        /// </summary>
        public Object GetACTUAL_START_DATETIMEAsObject()
        {
            // When set, the date is returned boxed as a DateTime with its Kind unchanged.
            if (m_ACTUAL_START_DATETIME==DateTime.MinValue)
            {
                return null;
            }
            return m_ACTUAL_START_DATETIME;
        }
        /// <summary>
        /// Property: ACTUAL_END_DATETIME 
        /// </summary>
        public DateTime ACTUAL_END_DATETIME
        {
            get
            {
                return m_ACTUAL_END_DATETIME;
            }
            set
            {
                m_ACTUAL_END_DATETIME = value;
            }
        }
        ///<summary>
        /// Property: ACTUAL_END_DATETIMEIsNull
        /// </summary>
        public bool ACTUAL_END_DATETIMEIsNull()
        {
            // The same tick comparison as for the actual start applies: only a date with zero
            // ticks counts as unset.
            return (m_ACTUAL_END_DATETIME == DateTime.MinValue);
        }
        ///<summary>
        /// Property: SetACTUAL_END_DATETIMEToNull
        /// </summary>
        public void SetACTUAL_END_DATETIMEToNull()
        {
            m_ACTUAL_END_DATETIME = DateTime.MinValue;
        }
        ///<summary>
        /// Property: GetACTUAL_END_DATETIMEAsObject
        /// </summary>
        public Object GetACTUAL_END_DATETIMEAsObject()
        {
            // Returns null for an unset end date, otherwise the boxed DateTime.
            if (m_ACTUAL_END_DATETIME==DateTime.MinValue)
            {
                return null;
            }
            return m_ACTUAL_END_DATETIME;
        }
        /// <summary>
        /// Property: CURRENT_STATUS 
        /// </summary>
        public System.Int32 CURRENT_STATUS
        {
            get
            {
                return m_CURRENT_STATUS;
            }
            set
            {
                m_CURRENT_STATUS = value;
            }
        }
        ///<summary>
        /// Property: CURRENT_STATUSIsNull
        /// </summary>
        public bool CURRENT_STATUSIsNull()
        {
            // The status is optional for Validate, so Int32.MinValue is both the "no status"
            // marker and the value a new object starts with.
            return (m_CURRENT_STATUS == Int32.MinValue);
        }
        ///<summary>
        /// Property: SetCURRENT_STATUSToNull
        /// </summary>
        public void SetCURRENT_STATUSToNull()
        {
            m_CURRENT_STATUS = Int32.MinValue;
        }
        ///<summary>
        /// Property: GetCURRENT_STATUSAsObject
        /// </summary>
        public Object GetCURRENT_STATUSAsObject()
        {
            // When the status is set, it is returned boxed as an Int32.
            if (m_CURRENT_STATUS==Int32.MinValue)
            {
                return null;
            }
            return m_CURRENT_STATUS;
        }
        /// <summary>
        /// Property: ROUTE_START_DATE 
        /// </summary>
        public DateTime ROUTE_START_DATE
        {
            get
            {
                return m_ROUTE_START_DATE;
            }
            set
            {
                // The setter does not check this value, but Validate rejects DateTime.MinValue
                // here because the route start date is required.
                m_ROUTE_START_DATE = value;
            }
        }
        /// <summary>
        /// Property: RACKS_IN_TRAILER 
        /// </summary>
        public System.Int16 RACKS_IN_TRAILER
        {
            get
            {
                return m_RACKS_IN_TRAILER;
            }
            set
            {
                m_RACKS_IN_TRAILER = value;
            }
        }
        ///<summary>
        /// Property: RACKS_IN_TRAILERIsNull
        /// </summary>
        public bool RACKS_IN_TRAILERIsNull()
        {
            // Int16.MinValue is the sentinel; any other short, including 0 or a negative count,
            // counts as present.
            return (m_RACKS_IN_TRAILER == Int16.MinValue);
        }
        ///<summary>
        /// Property: SetRACKS_IN_TRAILERToNull
        /// </summary>
        public void SetRACKS_IN_TRAILERToNull()
        {
            m_RACKS_IN_TRAILER = Int16.MinValue;
        }
        ///<summary>
        /// Property: GetRACKS_IN_TRAILERAsObject
        /// </summary>
        public Object GetRACKS_IN_TRAILERAsObject()
        {
            if (m_RACKS_IN_TRAILER==Int16.MinValue)
            {
                return null;
            }
            // The value is boxed as Int16, so a caller must unbox it with (short); unboxing it
            // straight to int throws InvalidCastException.
            return m_RACKS_IN_TRAILER;
        }
        /// <summary>
        /// Property: REVISION_DATETIME 
        /// </summary>
        public DateTime REVISION_DATETIME
        {
            get
            {
                return m_REVISION_DATETIME;
            }
            set
            {
                // REVISION_DATETIME is required by Validate, and unlike the other dates it is
                // serialized as a DateTime rather than as ticks.
                m_REVISION_DATETIME = value;
            }
        }
        /// <summary>
        /// Property: ROUTE_ID_NUMBER 
        /// </summary>
        public string ROUTE_ID_NUMBER
        {
            get
            {
                return m_ROUTE_ID_NUMBER;
            }
            set
            {
                // The setter does not check anything; Validate requires a non-null value of at
                // most 30 characters.
                m_ROUTE_ID_NUMBER = value;
            }
        }
        /// <summary>
        /// Property: ROUTE_ID_NUMBER_ALIAS 
        /// </summary>
        public string ROUTE_ID_NUMBER_ALIAS
        {
            get
            {
                return m_ROUTE_ID_NUMBER_ALIAS;
            }
            set
            {
                // The alias is optional, but Validate limits it to 30 characters when it is
                // present.
                m_ROUTE_ID_NUMBER_ALIAS = value;
            }
        }
        ///<summary>
        /// Property: ROUTE_ID_NUMBER_ALIASIsNull
        /// </summary>
        public bool ROUTE_ID_NUMBER_ALIASIsNull()
        {
            // For string fields the sentinel is null itself, so an empty string counts as present.
            return (m_ROUTE_ID_NUMBER_ALIAS == null);
        }
        ///<summary>
        /// Property: SetROUTE_ID_NUMBER_ALIASToNull
        /// </summary>
        public void SetROUTE_ID_NUMBER_ALIASToNull()
        {
            m_ROUTE_ID_NUMBER_ALIAS = null;
        }
        ///<summary>
        /// Property: GetROUTE_ID_NUMBER_ALIASAsObject
        /// </summary>
        public Object GetROUTE_ID_NUMBER_ALIASAsObject()
        {
            // The result is null exactly when the field is null; otherwise it is the string
            // itself.
            if (m_ROUTE_ID_NUMBER_ALIAS==null)
            {
                return null;
            }
            return m_ROUTE_ID_NUMBER_ALIAS;
        }
        /// <summary>
        /// Property: ROUTE_TYPE 
        /// </summary>
        public string ROUTE_TYPE
        {
            get
            {
                return m_ROUTE_TYPE;
            }
            set
            {
                // ROUTE_TYPE is required by Validate and limited to 30 characters; the setter
                // checks neither.
                m_ROUTE_TYPE = value;
            }
        }
        /// <summary>
        /// Property: CONVEYANCE_ID_NUMBER 
        /// </summary>
        public string CONVEYANCE_ID_NUMBER
        {
            get
            {
                return m_CONVEYANCE_ID_NUMBER;
            }
            set
            {
                // The setter does not check length; Validate enforces the 15-character limit only
                // when the value is non-null.
                m_CONVEYANCE_ID_NUMBER = value;
            }
        }
        ///<summary>
        /// Property: CONVEYANCE_ID_NUMBERIsNull
        /// </summary>
        public bool CONVEYANCE_ID_NUMBERIsNull()
        {
            // An empty conveyance id is not null, so it counts as present and passes the length
            // check.
            return (m_CONVEYANCE_ID_NUMBER == null);
        }
        ///<summary>
        /// Property: SetCONVEYANCE_ID_NUMBERToNull
        /// </summary>
        public void SetCONVEYANCE_ID_NUMBERToNull()
        {
            m_CONVEYANCE_ID_NUMBER = null;
        }
        ///<summary>
        /// Property: GetCONVEYANCE_ID_NUMBERAsObject
        /// </summary>
        public Object GetCONVEYANCE_ID_NUMBERAsObject()
        {
            if (m_CONVEYANCE_ID_NUMBER==null)
            {
                return null;
            }
            return m_CONVEYANCE_ID_NUMBER;
        }
        /// <summary>
        /// Property: CONVEYANCE_SCAC 
        /// </summary>
        public string CONVEYANCE_SCAC
        {
            get
            {
                return m_CONVEYANCE_SCAC;
            }
            set
            {
                // The setter does not check length; Validate limits a non-null value to 4
                // characters.
                m_CONVEYANCE_SCAC = value;
            }
        }
        ///<summary>
        /// Property: CONVEYANCE_SCACIsNull
        /// </summary>
        public bool CONVEYANCE_SCACIsNull()
        {
            // As with the other string fields, only null is treated as absent; whitespace or empty
            // strings count as values.
            return (m_CONVEYANCE_SCAC == null);
        }
        ///<summary>
        /// Property: SetCONVEYANCE_SCACToNull
        /// </summary>
        public void SetCONVEYANCE_SCACToNull()
        {
            m_CONVEYANCE_SCAC = null;
        }
        ///<summary>
        /// Property: GetCONVEYANCE_SCACAsObject
        /// </summary>
        public Object GetCONVEYANCE_SCACAsObject()
        {
            if (m_CONVEYANCE_SCAC==null)
            {
                return null;
            }
            return m_CONVEYANCE_SCAC;
        }
        /// <summary>
        /// Property: TRIP_COMMENTS 
        /// </summary>
        public string TRIP_COMMENTS
        {
            get
            {
                return m_TRIP_COMMENTS;
            }
            set
            {
                // Comments are optional; Validate rejects a non-null value longer than 255
                // characters.
                m_TRIP_COMMENTS = value;
            }
        }
        ///<summary>
        /// Property: TRIP_COMMENTSIsNull
        /// </summary>
        public bool TRIP_COMMENTSIsNull()
        {
            return (m_TRIP_COMMENTS == null);
        }
        ///<summary>
        /// Property: SetTRIP_COMMENTSToNull
        /// </summary>
        public void SetTRIP_COMMENTSToNull()
        {
            m_TRIP_COMMENTS = null;
        }
        ///<summary>
        /// Property: GetTRIP_COMMENTSAsObject
        /// </summary>
        public Object GetTRIP_COMMENTSAsObject()
        {
            if (m_TRIP_COMMENTS==null)
            {
                return null;
            }
            return m_TRIP_COMMENTS;
        }
        /// <summary>
        /// Property: ROUTE_MGR1_NUMBER 
        /// </summary>
        public string ROUTE_MGR1_NUMBER
        {
            get
            {
                return m_ROUTE_MGR1_NUMBER;
            }
            set
            {
                // The setter does not check length; Validate limits a non-null value to 15
                // characters.
                m_ROUTE_MGR1_NUMBER = value;
            }
        }
        ///<summary>
        /// Property: ROUTE_MGR1_NUMBERIsNull
        /// </summary>
        public bool ROUTE_MGR1_NUMBERIsNull()
        {
            return (m_ROUTE_MGR1_NUMBER == null);
        }
        ///<summary>
        /// Property: SetROUTE_MGR1_NUMBERToNull
        /// </summary>
        public void SetROUTE_MGR1_NUMBERToNull()
        {
            m_ROUTE_MGR1_NUMBER = null;
        }
        ///<summary>
        /// Property: GetROUTE_MGR1_NUMBERAsObject
        /// </summary>
        public Object GetROUTE_MGR1_NUMBERAsObject()
        {
            if (m_ROUTE_MGR1_NUMBER==null)
            {
                return null;
            }
            return m_ROUTE_MGR1_NUMBER;
        }
        /// <summary>
        /// Property: ROUTE_MGR1_NAME 
        /// </summary>
        public string ROUTE_MGR1_NAME
        {
            get
            {
                return m_ROUTE_MGR1_NAME;
            }
            set
            {
                // The setter does not check length; Validate limits a non-null value to 30
                // characters.
                m_ROUTE_MGR1_NAME = value;
            }
        }
        ///<summary>
        /// Property: ROUTE_MGR1_NAMEIsNull
        /// </summary>
        public bool ROUTE_MGR1_NAMEIsNull()
        {
            return (m_ROUTE_MGR1_NAME == null);
        }
        ///<summary>
        /// Property: SetROUTE_MGR1_NAMEToNull
        /// </summary>
        public void SetROUTE_MGR1_NAMEToNull()
        {
            m_ROUTE_MGR1_NAME = null;
        }
        ///<summary>
        /// Property: GetROUTE_MGR1_NAMEAsObject
        /// </summary>
        public Object GetROUTE_MGR1_NAMEAsObject()
        {
            if (m_ROUTE_MGR1_NAME==null)
            {
                return null;
            }
            return m_ROUTE_MGR1_NAME;
        }
        /// <summary>
        /// Property: POWER_UNIT_NUMBER 
        /// </summary>
        public string POWER_UNIT_NUMBER
        {
            get
            {
                return m_POWER_UNIT_NUMBER;
            }
            set
            {
                // The setter does not check length; Validate limits a non-null value to 15
                // characters.
                m_POWER_UNIT_NUMBER = value;
            }
        }
        ///<summary>
        /// Property: POWER_UNIT_NUMBERIsNull
        /// </summary>
        public bool POWER_UNIT_NUMBERIsNull()
        {
            return (m_POWER_UNIT_NUMBER == null);
        }
        ///<summary>
        /// Property: SetPOWER_UNIT_NUMBERToNull
        /// </summary>
        public void SetPOWER_UNIT_NUMBERToNull()
        {
            m_POWER_UNIT_NUMBER = null;
        }
        ///<summary>
        /// Property: GetPOWER_UNIT_NUMBERAsObject
        /// </summary>
        public Object GetPOWER_UNIT_NUMBERAsObject()
        {
            if (m_POWER_UNIT_NUMBER==null)
            {
                return null;
            }
            return m_POWER_UNIT_NUMBER;
        }
        /// <summary>
        /// Property: POWER_UNIT_SCAC 
        /// </summary>
        public string POWER_UNIT_SCAC
        {
            get
            {
                return m_POWER_UNIT_SCAC;
            }
            set
            {
                // The setter does not check length; Validate limits a non-null value to 4
                // characters, the same limit as CONVEYANCE_SCAC.
                m_POWER_UNIT_SCAC = value;
            }
        }
        ///<summary>
        /// Property: POWER_UNIT_SCACIsNull
        /// </summary>
        public bool POWER_UNIT_SCACIsNull()
        {
            return (m_POWER_UNIT_SCAC == null);
        }
        ///<summary>
        /// Property: SetPOWER_UNIT_SCACToNull
        /// </summary>
        public void SetPOWER_UNIT_SCACToNull()
        {
            m_POWER_UNIT_SCAC = null;
        }
        ///<summary>
        /// Property: GetPOWER_UNIT_SCACAsObject
        /// </summary>
        public Object GetPOWER_UNIT_SCACAsObject()
        {
            if (m_POWER_UNIT_SCAC==null)
            {
                return null;
            }
            return m_POWER_UNIT_SCAC;
        }
        /// <summary>
        /// Property: COST_CENTER_CODE 
        /// </summary>
        public string COST_CENTER_CODE
        {
            get
            {
                return m_COST_CENTER_CODE;
            }
            set
            {
                // The cost center code is required and limited to 12 characters by Validate; it
                // has no IsNull helpers, like the other required fields.
                m_COST_CENTER_CODE = value;
            }
        }
        /// <summary>
        ///Type Name
        /// </summary>
        public override string TypeName
        {
            // TypeName and Version are passed into every exception Validate throws, and Version is
            // also written under the "version" key by GetObjectData.
            get {return "ArmTrip";}
        }
        ///<summary>
        ///Type Version
        /// </summary>
        public override string Version
        {
            get{return "1.0.0.0";}
        }
        /// <summary>
        /// Checks the object to see if it is in a valid state.
        /// </summary>
        /// <exception cref="PELVAVIO.Common.DomainObjects.NullNotAllowedException">
        /// Thrown if a property that cannot be null has a null value.
        /// </exception>
        /// <exception cref="PELVAVIO.Common.DomainObjects.StringLengthException">
        /// Thrown if a string is greater than its max length.
        /// </exception>
        public override void Validate()
        {
            // Checks run in field order and stop at the first failure, so an object with several
            // problems reports only the earliest one. The field names passed to the exceptions are
            // the m_-prefixed member names, not the property names.
            if(m_TRIP_INSTANCE_ID == Int32.MinValue)
            {
                throw new NullNotAllowedException(TypeName, Version, "m_TRIP_INSTANCE_ID");
            }
            // The null test must come before the Length test, because reading Length on a null
            // string would throw NullReferenceException instead of the intended
            // NullNotAllowedException.
            if(m_PURCHASED_TRANS == null)
            {
                throw new NullNotAllowedException(TypeName, Version, "m_PURCHASED_TRANS");
            }
            // With a limit of 1, both "" and "Y" pass, while "YN" throws StringLengthException
            // with a maximum of 1 and an actual length of 2.
            if(m_PURCHASED_TRANS.Length > 1)
            {
                throw new StringLengthException(TypeName, Version, "m_PURCHASED_TRANS", 1, m_PURCHASED_TRANS.Length);
            }
            if(m_TRIP_NUMBER == Int16.MinValue)
            {
                throw new NullNotAllowedException(TypeName, Version, "m_TRIP_NUMBER");
            }
            // Only DateTime.MinValue is rejected; the order of the start and end dates is not
            // checked.
            if(m_SCHED_START_DATETIME == DateTime.MinValue)
            {
                throw new NullNotAllowedException(TypeName, Version, "m_SCHED_START_DATETIME");
            }
            if(m_SCHED_END_DATETIME == DateTime.MinValue)
            {
                throw new NullNotAllowedException(TypeName, Version, "m_SCHED_END_DATETIME");
            }
            if(m_ROUTE_START_DATE == DateTime.MinValue)
            {
                throw new NullNotAllowedException(TypeName, Version, "m_ROUTE_START_DATE");
            }
            if(m_REVISION_DATETIME == DateTime.MinValue)
            {
                throw new NullNotAllowedException(TypeName, Version, "m_REVISION_DATETIME");
            }
            if(m_ROUTE_ID_NUMBER == null)
            {
                throw new NullNotAllowedException(TypeName, Version, "m_ROUTE_ID_NUMBER");
            }
            if(m_ROUTE_ID_NUMBER.Length > 30)
            {
                throw new StringLengthException(TypeName, Version, "m_ROUTE_ID_NUMBER", 30, m_ROUTE_ID_NUMBER.Length);
            }
            // For optional strings the && short-circuits on null, so null passes and the length is
            // read only when a value is present. For example, a 31-character alias throws with a
            // maximum of 30 and an actual length of 31.
            if((m_ROUTE_ID_NUMBER_ALIAS != null) && (m_ROUTE_ID_NUMBER_ALIAS.Length > 30))
            {
                throw new StringLengthException(TypeName, Version, "m_ROUTE_ID_NUMBER_ALIAS", 30, m_ROUTE_ID_NUMBER_ALIAS.Length);
            }
            if(m_ROUTE_TYPE == null)
            {
                throw new NullNotAllowedException(TypeName, Version, "m_ROUTE_TYPE");
            }
            if(m_ROUTE_TYPE.Length > 30)
            {
                throw new StringLengthException(TypeName, Version, "m_ROUTE_TYPE", 30, m_ROUTE_TYPE.Length);
            }
            if((m_CONVEYANCE_ID_NUMBER != null) && (m_CONVEYANCE_ID_NUMBER.Length > 15))
            {
                throw new StringLengthException(TypeName, Version, "m_CONVEYANCE_ID_NUMBER", 15, m_CONVEYANCE_ID_NUMBER.Length);
            }
            if((m_CONVEYANCE_SCAC != null) && (m_CONVEYANCE_SCAC.Length > 4))
            {
                throw new StringLengthException(TypeName, Version, "m_CONVEYANCE_SCAC", 4, m_CONVEYANCE_SCAC.Length);
            }
            // A 256-character comment fails here with a maximum of 255 and an actual length of
            // 256; Length counts UTF-16 code units, not bytes.
            if((m_TRIP_COMMENTS != null) && (m_TRIP_COMMENTS.Length > 255))
            {
                throw new StringLengthException(TypeName, Version, "m_TRIP_COMMENTS", 255, m_TRIP_COMMENTS.Length);
            }
            if((m_ROUTE_MGR1_NUMBER != null) && (m_ROUTE_MGR1_NUMBER.Length > 15))
            {
                throw new StringLengthException(TypeName, Version, "m_ROUTE_MGR1_NUMBER", 15, m_ROUTE_MGR1_NUMBER.Length);
            }
            if((m_ROUTE_MGR1_NAME != null) && (m_ROUTE_MGR1_NAME.Length > 30))
            {
                throw new StringLengthException(TypeName, Version, "m_ROUTE_MGR1_NAME", 30, m_ROUTE_MGR1_NAME.Length);
            }
            if((m_POWER_UNIT_NUMBER != null) && (m_POWER_UNIT_NUMBER.Length > 15))
            {
                throw new StringLengthException(TypeName, Version, "m_POWER_UNIT_NUMBER", 15, m_POWER_UNIT_NUMBER.Length);
            }
            if((m_POWER_UNIT_SCAC != null) && (m_POWER_UNIT_SCAC.Length > 4))
            {
                throw new StringLengthException(TypeName, Version, "m_POWER_UNIT_SCAC", 4, m_POWER_UNIT_SCAC.Length);
            }
            // This is the last check, so an object that gets past it has every required field set
            // and every string within its limit.
            if(m_COST_CENTER_CODE == null)
            {
                throw new NullNotAllowedException(TypeName, Version, "m_COST_CENTER_CODE");
            }
            if(m_COST_CENTER_CODE.Length > 12)
            {
                throw new StringLengthException(TypeName, Version, "m_COST_CENTER_CODE", 12, m_COST_CENTER_CODE.Length);
            }
        }
        /// <summary>
        /// Returns a string version of the Message
        /// </summary>
        /// <returns></returns>
        public override string ToString()
        {
            // The result starts with the base class's ToString, followed by one "name = value"
            // line per field, in declaration order.
            string str = base.ToString()+"\n";
            // Unset value fields print their sentinel, for example m_TRIP_INSTANCE_ID =
            // -2147483648, and unset dates print DateTime.MinValue in the current culture's
            // format. Null strings print as nothing after the "=".
            str += "m_TRIP_INSTANCE_ID = "+m_TRIP_INSTANCE_ID+"\n";
            str += "m_PURCHASED_TRANS = "+m_PURCHASED_TRANS+"\n";
            str += "m_TRIP_NUMBER = "+m_TRIP_NUMBER+"\n";
            str += "m_SCHED_START_DATETIME = "+m_SCHED_START_DATETIME+"\n";
            str += "m_SCHED_END_DATETIME = "+m_SCHED_END_DATETIME+"\n";
            str += "m_SCHED_DISTANCE = "+m_SCHED_DISTANCE+"\n";
            str += "m_ACTUAL_START_DATETIME = "+m_ACTUAL_START_DATETIME+"\n";
            str += "m_ACTUAL_END_DATETIME = "+m_ACTUAL_END_DATETIME+"\n";
            str += "m_CURRENT_STATUS = "+m_CURRENT_STATUS+"\n";
            str += "m_ROUTE_START_DATE = "+m_ROUTE_START_DATE+"\n";
            str += "m_RACKS_IN_TRAILER = "+m_RACKS_IN_TRAILER+"\n";
            str += "m_REVISION_DATETIME = "+m_REVISION_DATETIME+"\n";
            str += "m_ROUTE_ID_NUMBER = "+m_ROUTE_ID_NUMBER+"\n";
            str += "m_ROUTE_ID_NUMBER_ALIAS = "+m_ROUTE_ID_NUMBER_ALIAS+"\n";
            str += "m_ROUTE_TYPE = "+m_ROUTE_TYPE+"\n";
            str += "m_CONVEYANCE_ID_NUMBER = "+m_CONVEYANCE_ID_NUMBER+"\n";
            str += "m_CONVEYANCE_SCAC = "+m_CONVEYANCE_SCAC+"\n";
            str += "m_TRIP_COMMENTS = "+m_TRIP_COMMENTS+"\n";
            str += "m_ROUTE_MGR1_NUMBER = "+m_ROUTE_MGR1_NUMBER+"\n";
            str += "m_ROUTE_MGR1_NAME = "+m_ROUTE_MGR1_NAME+"\n";
            str += "m_POWER_UNIT_NUMBER = "+m_POWER_UNIT_NUMBER+"\n";
            str += "m_POWER_UNIT_SCAC = "+m_POWER_UNIT_SCAC+"\n";
            str += "m_COST_CENTER_CODE = "+m_COST_CENTER_CODE+"\n";
            return str;
        }
        #region Serialization
        /// <summary>
        /// Reads back what GetObjectData writes, under the same keys; dates written as ticks are
        /// rebuilt from them.
        /// </summary>
        protected ArmTrip(SerializationInfo info, StreamingContext context)
        {
            // GetString throws SerializationException if the key is absent, so the stream must
            // contain "version" even though no field is set from it.
            string version = info.GetString("version");
            m_TRIP_INSTANCE_ID = info.GetInt32("m_TRIP_INSTANCE_ID");
            m_PURCHASED_TRANS = info.GetString("m_PURCHASED_TRANS");
            m_TRIP_NUMBER = info.GetInt16("m_TRIP_NUMBER");
            // DateTime.MinValue has 0 ticks, so an unset date written as 0 is rebuilt as MinValue
            // and stays "null". The rebuilt value always has DateTimeKind.Unspecified, whatever
            // kind was written.
            m_SCHED_START_DATETIME = new DateTime(info.GetInt64("m_SCHED_START_DATETIME"));
            m_SCHED_END_DATETIME = new DateTime(info.GetInt64("m_SCHED_END_DATETIME"));
            // Double.MinValue round-trips exactly, so an unset distance stays unset after
            // deserialization.
            m_SCHED_DISTANCE = info.GetDouble("m_SCHED_DISTANCE");
            m_ACTUAL_START_DATETIME = new DateTime(info.GetInt64("m_ACTUAL_START_DATETIME"));
            m_ACTUAL_END_DATETIME = new DateTime(info.GetInt64("m_ACTUAL_END_DATETIME"));
            m_CURRENT_STATUS = info.GetInt32("m_CURRENT_STATUS");
            m_ROUTE_START_DATE = new DateTime(info.GetInt64("m_ROUTE_START_DATE"));
            m_RACKS_IN_TRAILER = info.GetInt16("m_RACKS_IN_TRAILER");
            // Unlike the other dates, this value is stored as a DateTime rather than as ticks, so
            // it is read with GetDateTime; changing the storage form on one side only would break
            // reading.
            m_REVISION_DATETIME = info.GetDateTime("m_REVISION_DATETIME");
            // Null strings written by GetObjectData come back as null, so the string sentinels
            // survive the round trip.
            m_ROUTE_ID_NUMBER = info.GetString("m_ROUTE_ID_NUMBER");
            m_ROUTE_ID_NUMBER_ALIAS = info.GetString("m_ROUTE_ID_NUMBER_ALIAS");
            m_ROUTE_TYPE = info.GetString("m_ROUTE_TYPE");
            m_CONVEYANCE_ID_NUMBER = info.GetString("m_CONVEYANCE_ID_NUMBER");
            m_CONVEYANCE_SCAC = info.GetString("m_CONVEYANCE_SCAC");
            m_TRIP_COMMENTS = info.GetString("m_TRIP_COMMENTS");
            m_ROUTE_MGR1_NUMBER = info.GetString("m_ROUTE_MGR1_NUMBER");
            m_ROUTE_MGR1_NAME = info.GetString("m_ROUTE_MGR1_NAME");
            m_POWER_UNIT_NUMBER = info.GetString("m_POWER_UNIT_NUMBER");
            m_POWER_UNIT_SCAC = info.GetString("m_POWER_UNIT_SCAC");
            m_COST_CENTER_CODE = info.GetString("m_COST_CENTER_CODE");
        }

        /// <summary>
        /// Returns a serialized version of the message.
        /// </summary>
        /// <param name="info"></param>
        /// <param name="context"></param>
        public void GetObjectData(SerializationInfo info,StreamingContext context)
        {
            // The key names and value types written here must match the reads in the protected
            // constructor; adding a field needs both a matching AddValue call and a matching Get
            // call there.
            info.AddValue("version", Version);
            info.AddValue("m_TRIP_INSTANCE_ID", m_TRIP_INSTANCE_ID);
            info.AddValue("m_PURCHASED_TRANS", m_PURCHASED_TRANS);
            info.AddValue("m_TRIP_NUMBER", m_TRIP_NUMBER);
            // Dates are written as long tick counts, and the constructor rebuilds them with new
            // DateTime(ticks).
            info.AddValue("m_SCHED_START_DATETIME", m_SCHED_START_DATETIME.Ticks);
            info.AddValue("m_SCHED_END_DATETIME", m_SCHED_END_DATETIME.Ticks);
            info.AddValue("m_SCHED_DISTANCE", m_SCHED_DISTANCE);
            info.AddValue("m_ACTUAL_START_DATETIME", m_ACTUAL_START_DATETIME.Ticks);
            info.AddValue("m_ACTUAL_END_DATETIME", m_ACTUAL_END_DATETIME.Ticks);
            info.AddValue("m_CURRENT_STATUS", m_CURRENT_STATUS);
            info.AddValue("m_ROUTE_START_DATE", m_ROUTE_START_DATE.Ticks);
            info.AddValue("m_RACKS_IN_TRAILER", m_RACKS_IN_TRAILER);
            // REVISION_DATETIME is written as a DateTime to match the GetDateTime read in the
            // constructor.
            info.AddValue("m_REVISION_DATETIME", m_REVISION_DATETIME);
            info.AddValue("m_ROUTE_ID_NUMBER", m_ROUTE_ID_NUMBER);
            info.AddValue("m_ROUTE_ID_NUMBER_ALIAS", m_ROUTE_ID_NUMBER_ALIAS);
            info.AddValue("m_ROUTE_TYPE", m_ROUTE_TYPE);
            info.AddValue("m_CONVEYANCE_ID_NUMBER", m_CONVEYANCE_ID_NUMBER);
            info.AddValue("m_CONVEYANCE_SCAC", m_CONVEYANCE_SCAC);
            info.AddValue("m_TRIP_COMMENTS", m_TRIP_COMMENTS);
            info.AddValue("m_ROUTE_MGR1_NUMBER", m_ROUTE_MGR1_NUMBER);
            info.AddValue("m_ROUTE_MGR1_NAME", m_ROUTE_MGR1_NAME);
            info.AddValue("m_POWER_UNIT_NUMBER", m_POWER_UNIT_NUMBER);
            info.AddValue("m_POWER_UNIT_SCAC", m_POWER_UNIT_SCAC);
            info.AddValue("m_COST_CENTER_CODE", m_COST_CENTER_CODE);
        }
        #endregion
    }
}
