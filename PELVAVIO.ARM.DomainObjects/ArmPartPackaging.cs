/*
 * Holds one packaging record for a part as a serializable domain object: origin, destination and
 * dock ids, the two location aliases, and primary and secondary pack quantities with their
 * container ids and container numbers. Int32 fields use Int32.MinValue to mean no value, and
 * string fields use null. The IsNull, SetToNull and AsObject helpers turn that marker into a real
 * null for callers. Validate enforces the required fields and the string length limits.
 * GetObjectData and the matching constructor carry every field through .NET serialization under
 * fixed key names.
 */
using System;
using System.Runtime.Serialization;

using PELVAVIO.Common.DomainObjects;
namespace PELVAVIO.ARM.DomainObjects
{
    /// <summary>
    /// Because the class implements ISerializable, the formatter calls GetObjectData on write and
    /// the (SerializationInfo, StreamingContext) constructor on read, so both must list the same
    /// keys.
    /// </summary>
    [Serializable()]
    public class ArmPartPackaging : DomainObject, ISerializable
    {
        /// <summary>
        /// Int32 fields hold Int32.MinValue when unset, since a plain Int32 cannot be null. Every
        /// IsNull helper and every Validate test compares against that value, so a real value of
        /// Int32.MinValue cannot be told apart from a missing one.
        /// </summary>
        private Int32 m_PACKAGING_ID;
        /// <summary>
        /// String fields hold null when unset; an empty string counts as set and passes every null
        /// check.
        /// </summary>
        private String m_PART_NUMBER;
        private String m_LINE_FEED;
        private Int32 m_ORIGIN_ID;
        private Int32 m_DESTINATION_ID;
        private String m_ORIGIN_ALIAS;
        private String m_DEST_ALIAS;
        private Int32 m_EDI_DOCK_ID;
        private Int32 m_PRMPK_QUANTITY;
        private Int32 m_SECPK_QUANTITY;
        private Int32 m_PRMPK_CONTAINER_ID;
        private Int32 m_SECPK_CONTAINER_ID;
        private String m_PRMPK_CONTAINER_ID_NUMBER;
        private String m_SECPK_CONTAINER_ID_NUMBER;

        /// <summary>
        /// Every field starts in its no-value state, so a new object fails Validate until
        /// PACKAGING_ID, PART_NUMBER, ORIGIN_ID, ORIGIN_ALIAS and DEST_ALIAS have all been
        /// assigned.
        /// </summary>
        public ArmPartPackaging() : base()
        {

            m_PACKAGING_ID = Int32.MinValue;
            m_PART_NUMBER = null;
            m_LINE_FEED = null;
            m_ORIGIN_ID = Int32.MinValue;
            m_DESTINATION_ID = Int32.MinValue;
            m_ORIGIN_ALIAS = null;
            m_DEST_ALIAS = null;
            m_EDI_DOCK_ID = Int32.MinValue;
            m_PRMPK_QUANTITY = Int32.MinValue;
            m_SECPK_QUANTITY = Int32.MinValue;
            m_PRMPK_CONTAINER_ID = Int32.MinValue;
            m_SECPK_CONTAINER_ID = Int32.MinValue;
            m_PRMPK_CONTAINER_ID_NUMBER = null;
            m_SECPK_CONTAINER_ID_NUMBER = null;

        }

        /// <summary>
        /// Setters store whatever they are given with no checks; limits and required fields are
        /// enforced only when Validate is called.
        /// </summary>
        public Int32 PACKAGING_ID
        {
            get
            {
                return m_PACKAGING_ID;
            }
            set
            {
                m_PACKAGING_ID = value;
            }
        }

        public String PART_NUMBER
        {
            get
            {
                return m_PART_NUMBER;
            }
            set
            {
                m_PART_NUMBER = value;
            }
        }

        public String LINE_FEED
        {
            get
            {
                return m_LINE_FEED;
            }
            set
            {
                m_LINE_FEED = value;
            }
        }

        /// <summary>
        /// LINE_FEED is the first field with null helpers. PACKAGING_ID, PART_NUMBER, ORIGIN_ID,
        /// ORIGIN_ALIAS and DEST_ALIAS have none, and those five are exactly the fields Validate
        /// requires.
        /// </summary>
        public bool LINE_FEEDIsNull()
        {
            return (m_LINE_FEED == null);

        }
        public void SetLINE_FEEDToNull()
        {
            m_LINE_FEED = null;
        }
        /// <summary>
        /// For a string field, both branches return the field's own reference, so the result always
        /// equals LINE_FEED; the method keeps the same shape as the Int32 versions below.
        /// </summary>
        public object GetLINE_FEEDAsObject()
        {
            if (m_LINE_FEED == null)
            {
                return null;
            }
            else
            {
                return m_LINE_FEED;
            }
        }

        public Int32 ORIGIN_ID
        {
            get
            {
                return m_ORIGIN_ID;
            }
            set
            {
                m_ORIGIN_ID = value;
            }
        }

        public Int32 DESTINATION_ID
        {
            get
            {
                return m_DESTINATION_ID;
            }
            set
            {
                m_DESTINATION_ID = value;
            }
        }

        /// <summary>
        /// DESTINATION_ID is never checked in Validate, so leaving it at Int32.MinValue is allowed
        /// and the helpers are how callers test or clear it.
        /// </summary>
        public bool DESTINATION_IDIsNull()
        {
            return (m_DESTINATION_ID == Int32.MinValue);

        }
        public void SetDESTINATION_IDToNull()
        {
            m_DESTINATION_ID = Int32.MinValue;
        }
        /// <summary>
        /// After SetDESTINATION_IDToNull this returns null; after DESTINATION_ID = 42 it returns a
        /// boxed 42. This lets a caller pass a true null instead of the Int32.MinValue marker.
        /// </summary>
        public object GetDESTINATION_IDAsObject()
        {
            if (m_DESTINATION_ID == int.MinValue)
            {
                return null;
            }
            else
            {
                return m_DESTINATION_ID;
            }
        }

        public String ORIGIN_ALIAS
        {
            get
            {
                return m_ORIGIN_ALIAS;
            }
            set
            {
                m_ORIGIN_ALIAS = value;
            }
        }

        public String DEST_ALIAS
        {
            get
            {
                return m_DEST_ALIAS;
            }
            set
            {
                m_DEST_ALIAS = value;
            }
        }

        /// <summary>
        /// EDI_DOCK_ID is optional in the same way as DESTINATION_ID: Validate does not check it,
        /// and only Int32.MinValue reads as null.
        /// </summary>
        public Int32 EDI_DOCK_ID
        {
            get
            {
                return m_EDI_DOCK_ID;
            }
            set
            {
                m_EDI_DOCK_ID = value;
            }
        }

        public bool EDI_DOCK_IDIsNull()
        {
            return (m_EDI_DOCK_ID == Int32.MinValue);

        }
        public void SetEDI_DOCK_IDToNull()
        {
            m_EDI_DOCK_ID = Int32.MinValue;
        }
        public object GetEDI_DOCK_IDAsObject()
        {
            if (m_EDI_DOCK_ID == int.MinValue)
            {
                return null;
            }
            else
            {
                return m_EDI_DOCK_ID;
            }
        }

        /// <summary>
        /// Quantities have no range check anywhere in this class, so zero and negative numbers are
        /// stored and pass Validate. Only Int32.MinValue is treated as no value.
        /// </summary>
        public Int32 PRMPK_QUANTITY
        {
            get
            {
                return m_PRMPK_QUANTITY;
            }
            set
            {
                m_PRMPK_QUANTITY = value;
            }
        }

        public bool PRMPK_QUANTITYIsNull()
        {
            return (m_PRMPK_QUANTITY == Int32.MinValue);

        }
        public void SetPRMPK_QUANTITYToNull()
        {
            m_PRMPK_QUANTITY = Int32.MinValue;
        }
        public object GetPRMPK_QUANTITYAsObject()
        {
            if (m_PRMPK_QUANTITY == int.MinValue)
            {
                return null;
            }
            else
            {
                return m_PRMPK_QUANTITY;
            }
        }

        public Int32 SECPK_QUANTITY
        {
            get
            {
                return m_SECPK_QUANTITY;
            }
            set
            {
                m_SECPK_QUANTITY = value;
            }
        }

        public bool SECPK_QUANTITYIsNull()
        {
            return (m_SECPK_QUANTITY == Int32.MinValue);

        }
        public void SetSECPK_QUANTITYToNull()
        {
            m_SECPK_QUANTITY = Int32.MinValue;
        }
        public object GetSECPK_QUANTITYAsObject()
        {
            if (m_SECPK_QUANTITY == int.MinValue)
            {
                return null;
            }
            else
            {
                return m_SECPK_QUANTITY;
            }
        }

        /// <summary>
        /// The Int32 container ids and the string container numbers further down are separate
        /// fields; nothing here keeps a container id and its number consistent with each other.
        /// </summary>
        public Int32 PRMPK_CONTAINER_ID
        {
            get
            {
                return m_PRMPK_CONTAINER_ID;
            }
            set
            {
                m_PRMPK_CONTAINER_ID = value;
            }
        }

        public bool PRMPK_CONTAINER_IDIsNull()
        {
            return (m_PRMPK_CONTAINER_ID == Int32.MinValue);

        }
        public void SetPRMPK_CONTAINER_IDToNull()
        {
            m_PRMPK_CONTAINER_ID = Int32.MinValue;
        }
        public object GetPRMPK_CONTAINER_IDAsObject()
        {
            if (m_PRMPK_CONTAINER_ID == int.MinValue)
            {
                return null;
            }
            else
            {
                return m_PRMPK_CONTAINER_ID;
            }
        }

        public Int32 SECPK_CONTAINER_ID
        {
            get
            {
                return m_SECPK_CONTAINER_ID;
            }
            set
            {
                m_SECPK_CONTAINER_ID = value;
            }
        }

        public bool SECPK_CONTAINER_IDIsNull()
        {
            return (m_SECPK_CONTAINER_ID == Int32.MinValue);

        }
        public void SetSECPK_CONTAINER_IDToNull()
        {
            m_SECPK_CONTAINER_ID = Int32.MinValue;
        }
        public object GetSECPK_CONTAINER_IDAsObject()
        {
            if (m_SECPK_CONTAINER_ID == int.MinValue)
            {
                return null;
            }
            else
            {
                return m_SECPK_CONTAINER_ID;
            }
        }

        /// <summary>
        /// PRMPK_CONTAINER_ID_NUMBER may stay null, but a non-null value longer than 20 characters
        /// fails Validate.
        /// </summary>
        public String PRMPK_CONTAINER_ID_NUMBER
        {
            get
            {
                return m_PRMPK_CONTAINER_ID_NUMBER;
            }
            set
            {
                m_PRMPK_CONTAINER_ID_NUMBER = value;
            }
        }

        public bool PRMPK_CONTAINER_ID_NUMBERIsNull()
        {
            return (m_PRMPK_CONTAINER_ID_NUMBER == null);

        }
        public void SetPRMPK_CONTAINER_ID_NUMBERToNull()
        {
            m_PRMPK_CONTAINER_ID_NUMBER = null;
        }
        public object GetPRMPK_CONTAINER_ID_NUMBERAsObject()
        {
            if (m_PRMPK_CONTAINER_ID_NUMBER == null)
            {
                return null;
            }
            else
            {
                return m_PRMPK_CONTAINER_ID_NUMBER;
            }
        }

        public String SECPK_CONTAINER_ID_NUMBER
        {
            get
            {
                return m_SECPK_CONTAINER_ID_NUMBER;
            }
            set
            {
                m_SECPK_CONTAINER_ID_NUMBER = value;
            }
        }

        public bool SECPK_CONTAINER_ID_NUMBERIsNull()
        {
            return (m_SECPK_CONTAINER_ID_NUMBER == null);

        }
        public void SetSECPK_CONTAINER_ID_NUMBERToNull()
        {
            m_SECPK_CONTAINER_ID_NUMBER = null;
        }
        public object GetSECPK_CONTAINER_ID_NUMBERAsObject()
        {
            if (m_SECPK_CONTAINER_ID_NUMBER == null)
            {
                return null;
            }
            else
            {
                return m_SECPK_CONTAINER_ID_NUMBER;
            }
        }



        /// <summary>
        /// TypeName and Version are passed into every exception Validate throws, and Version is
        /// also written as the "version" entry by GetObjectData.
        /// </summary>
        public override string TypeName
        {
            get
            {
                return "ArmPartPackaging";
            }
        }

        public override string Version
        {
            get
            {
                return "1.0.0.0";
            }
        }

        /// <summary>
        /// The checks run in a fixed order and the first failure throws, so each call reports only
        /// one problem even when several fields are wrong.
        /// </summary>
        public override void Validate()
        {
            if (m_PACKAGING_ID == Int32.MinValue)
            {
                throw new NullNotAllowedException(TypeName, Version, "m_PACKAGING_ID");
            }
            // The null test must come before the Length test. If they were reversed, a missing
            // part number would raise NullReferenceException instead of NullNotAllowedException.
            if (m_PART_NUMBER == null)
            {
                throw new NullNotAllowedException(TypeName, Version, "m_PART_NUMBER");
            }
            // A 31-character part number throws StringLengthException with limit 30 and actual
            // length 31; exactly 30 characters passes.
            if (m_PART_NUMBER.Length > 30)
            {
                throw new StringLengthException(TypeName, Version, "m_PART_NUMBER", 30, m_PART_NUMBER.Length);
            }

            // Optional strings check length only when they are non-null. A null LINE_FEED passes,
            // and an 11-character one fails with limit 10 and length 11.
            if (m_LINE_FEED != null && m_LINE_FEED.Length > 10)
            {
                throw new StringLengthException(TypeName, Version, "m_LINE_FEED", 10, m_LINE_FEED.Length);
            }
            // ORIGIN_ID is the only Int32 besides PACKAGING_ID that Validate requires; the other
            // Int32 fields may remain Int32.MinValue.
            if (m_ORIGIN_ID == Int32.MinValue)
            {
                throw new NullNotAllowedException(TypeName, Version, "m_ORIGIN_ID");
            }
            if (m_ORIGIN_ALIAS == null)
            {
                throw new NullNotAllowedException(TypeName, Version, "m_ORIGIN_ALIAS");
            }
            // Both aliases are required, and each must be 20 characters or fewer; an empty alias
            // passes because only null and length are tested.
            if (m_ORIGIN_ALIAS.Length > 20)
            {
                throw new StringLengthException(TypeName, Version, "m_ORIGIN_ALIAS", 20, m_ORIGIN_ALIAS.Length);
            }
            if (m_DEST_ALIAS == null)
            {
                throw new NullNotAllowedException(TypeName, Version, "m_DEST_ALIAS");
            }
            if (m_DEST_ALIAS.Length > 20)
            {
                throw new StringLengthException(TypeName, Version, "m_DEST_ALIAS", 20, m_DEST_ALIAS.Length);
            }

            // The container numbers follow the LINE_FEED pattern: null is allowed, and any value
            // over 20 characters fails.
            if (m_PRMPK_CONTAINER_ID_NUMBER != null && m_PRMPK_CONTAINER_ID_NUMBER.Length > 20)
            {
                throw new StringLengthException(TypeName, Version, "m_PRMPK_CONTAINER_ID_NUMBER", 20, m_PRMPK_CONTAINER_ID_NUMBER.Length);
            }

            if (m_SECPK_CONTAINER_ID_NUMBER != null && m_SECPK_CONTAINER_ID_NUMBER.Length > 20)
            {
                throw new StringLengthException(TypeName, Version, "m_SECPK_CONTAINER_ID_NUMBER", 20, m_SECPK_CONTAINER_ID_NUMBER.Length);
            }
        }

        /// <summary>
        /// Fields are printed raw, one per line after the base text. An unset Int32 shows as
        /// -2147483648, and a null string shows as nothing after the equals sign, because
        /// concatenating null adds no text.
        /// </summary>
        public override string ToString()
        {
            String strTop = base.ToString() + "\n";
            strTop += ("m_PACKAGING_ID = " + m_PACKAGING_ID + "\n");
            strTop += ("m_PART_NUMBER = " + m_PART_NUMBER + "\n");
            strTop += ("m_LINE_FEED = " + m_LINE_FEED + "\n");
            strTop += ("m_ORIGIN_ID = " + m_ORIGIN_ID + "\n");
            strTop += ("m_DESTINATION_ID = " + m_DESTINATION_ID + "\n");
            strTop += ("m_ORIGIN_ALIAS = " + m_ORIGIN_ALIAS + "\n");
            strTop += ("m_DEST_ALIAS = " + m_DEST_ALIAS + "\n");
            strTop += ("m_EDI_DOCK_ID = " + m_EDI_DOCK_ID + "\n");
            strTop += ("m_PRMPK_QUANTITY = " + m_PRMPK_QUANTITY + "\n");
            strTop += ("m_SECPK_QUANTITY = " + m_SECPK_QUANTITY + "\n");
            strTop += ("m_PRMPK_CONTAINER_ID = " + m_PRMPK_CONTAINER_ID + "\n");
            strTop += ("m_SECPK_CONTAINER_ID = " + m_SECPK_CONTAINER_ID + "\n");
            strTop += ("m_PRMPK_CONTAINER_ID_NUMBER = " + m_PRMPK_CONTAINER_ID_NUMBER + "\n");
            strTop += ("m_SECPK_CONTAINER_ID_NUMBER = " + m_SECPK_CONTAINER_ID_NUMBER + "\n");
            return strTop;
        }

        #region ISerializable Members

        /// <summary>
        /// Each field is read by the same key that GetObjectData writes. If a key is renamed on
        /// only one side, or a key is missing from older stored data, the Get call throws
        /// SerializationException. The no-value markers are stored as ordinary values, so an unset
        /// field comes back unset.
        /// </summary>
        public ArmPartPackaging(SerializationInfo info, StreamingContext context)
        {
            String version = info.GetString("version");

            // GetInt32 and GetString are matched to each field's declared type, mirroring the
            // AddValue calls; changing a field's type means changing both sides together.
            m_PACKAGING_ID = info.GetInt32("m_PACKAGING_ID");
            m_PART_NUMBER = info.GetString("m_PART_NUMBER");
            m_LINE_FEED = info.GetString("m_LINE_FEED");
            m_ORIGIN_ID = info.GetInt32("m_ORIGIN_ID");
            m_DESTINATION_ID = info.GetInt32("m_DESTINATION_ID");
            m_ORIGIN_ALIAS = info.GetString("m_ORIGIN_ALIAS");
            m_DEST_ALIAS = info.GetString("m_DEST_ALIAS");
            m_EDI_DOCK_ID = info.GetInt32("m_EDI_DOCK_ID");
            m_PRMPK_QUANTITY = info.GetInt32("m_PRMPK_QUANTITY");
            m_SECPK_QUANTITY = info.GetInt32("m_SECPK_QUANTITY");
            m_PRMPK_CONTAINER_ID = info.GetInt32("m_PRMPK_CONTAINER_ID");
            m_SECPK_CONTAINER_ID = info.GetInt32("m_SECPK_CONTAINER_ID");
            m_PRMPK_CONTAINER_ID_NUMBER = info.GetString("m_PRMPK_CONTAINER_ID_NUMBER");
            m_SECPK_CONTAINER_ID_NUMBER = info.GetString("m_SECPK_CONTAINER_ID_NUMBER");
        }

        /// <summary>
        /// Writes "version" first and then every field under a key equal to its field name. A new
        /// field needs an AddValue here and a matching Get in the constructor above, otherwise its
        /// value is lost on a round trip.
        /// </summary>
        public void GetObjectData(SerializationInfo info, StreamingContext context)
        {
            // Version comes from the property above, so every serialized object carries the same
            // version text.
            info.AddValue("version", Version);

            info.AddValue("m_PACKAGING_ID", m_PACKAGING_ID);
            info.AddValue("m_PART_NUMBER", m_PART_NUMBER);
            info.AddValue("m_LINE_FEED", m_LINE_FEED);
            info.AddValue("m_ORIGIN_ID", m_ORIGIN_ID);
            info.AddValue("m_DESTINATION_ID", m_DESTINATION_ID);
            info.AddValue("m_ORIGIN_ALIAS", m_ORIGIN_ALIAS);
            info.AddValue("m_DEST_ALIAS", m_DEST_ALIAS);
            info.AddValue("m_EDI_DOCK_ID", m_EDI_DOCK_ID);
            info.AddValue("m_PRMPK_QUANTITY", m_PRMPK_QUANTITY);
            info.AddValue("m_SECPK_QUANTITY", m_SECPK_QUANTITY);
            info.AddValue("m_PRMPK_CONTAINER_ID", m_PRMPK_CONTAINER_ID);
            info.AddValue("m_SECPK_CONTAINER_ID", m_SECPK_CONTAINER_ID);
            info.AddValue("m_PRMPK_CONTAINER_ID_NUMBER", m_PRMPK_CONTAINER_ID_NUMBER);
            info.AddValue("m_SECPK_CONTAINER_ID_NUMBER", m_SECPK_CONTAINER_ID_NUMBER);
        }
        #endregion
    }
}
