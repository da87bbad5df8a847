/*
 * Holds one upload record: three integer ids, a UNC file name, an optional IP address, creation
 * and revision timestamps, a cost center code and a payload string. Int32.MinValue in the id
 * fields, DateTime.MinValue in the date fields and null in the string fields mean "not set", and
 * Validate throws on the first required field still holding that marker or on a string over its
 * length limit. GetObjectData writes each field under a named key, and the serialization
 * constructor reads the same keys back, so the two must change together.
 */
namespace PELVAVIO.ARM.DomainObjects {
    using System;
    using PELVAVIO.Common.DomainObjects;
    using System.Runtime.Serialization;

    [Serializable]
    public class ArmUpload : DomainObject, ISerializable {
        /// <summary>
        /// Puts every field at its "not set" marker, so a new object fails Validate at
        /// m_ARM_UPLOAD_ID until the required fields are assigned.
        /// </summary>
        public ArmUpload() {
            m_ARM_UPLOAD_ID = System.Int32.MinValue;
            m_ARM_UPLOAD_TYPE_ID = System.Int32.MinValue;
            m_ARM_UPLOAD_STATUS_TYPE_ID = System.Int32.MinValue;
            m_UNC_FILENAME = null;
            m_IP_ADDRESS = null;
            m_CREATED_DATETIME = System.DateTime.MinValue;
            m_REVISION_DATETIME = System.DateTime.MinValue;
            m_COST_CENTER_CODE = null;
            m_PAYLOAD = null;
        }

        public int ARM_UPLOAD_ID {
            get {return m_ARM_UPLOAD_ID;}
            set {m_ARM_UPLOAD_ID = value;}
        }

        public int ARM_UPLOAD_TYPE_ID {
            get {return m_ARM_UPLOAD_TYPE_ID;}
            set {m_ARM_UPLOAD_TYPE_ID = value;}
        }

        public int ARM_UPLOAD_STATUS_TYPE_ID {
            get {return m_ARM_UPLOAD_STATUS_TYPE_ID;}
            set {m_ARM_UPLOAD_STATUS_TYPE_ID = value;}
        }

        public string UNC_FILENAME {
            get {return m_UNC_FILENAME;}
            set {m_UNC_FILENAME = value;}
        }

        public string IP_ADDRESS {
            get {return m_IP_ADDRESS;}
            set {m_IP_ADDRESS = value;}
        }

        /// <summary>
        /// Null is the only unset marker for the IP address, so an empty string counts as set.
        /// </summary>
        public bool IP_ADDRESSIsNull() {
            if (m_IP_ADDRESS == null) {
                return true;
            } else {
                return false;
            }
        }

        public void SetIP_ADDRESSToNull() {
            m_IP_ADDRESS = null;
        }

        /// <summary>
        /// Gives back the stored string, or null when none is set, typed as object.
        /// </summary>
        public object GetIP_ADDRESSAsObject() {
            if (m_IP_ADDRESS == null) {
                return null;
            } else {
                return m_IP_ADDRESS;
            }
        }

        public System.DateTime CREATED_DATETIME {
            get {return m_CREATED_DATETIME;}
            set {m_CREATED_DATETIME = value;}
        }

        public System.DateTime REVISION_DATETIME {
            get {return m_REVISION_DATETIME;}
            set {m_REVISION_DATETIME = value;}
        }

        public string COST_CENTER_CODE {
            get {return m_COST_CENTER_CODE;}
            set {m_COST_CENTER_CODE = value;}
        }

        public string PAYLOAD {
            get {return m_PAYLOAD;}
            set {m_PAYLOAD = value;}
        }

        /// <summary>
        /// Uses the same null test as IP_ADDRESSIsNull, here for the payload; Validate has no rule
        /// for the payload.
        /// </summary>
        public bool PAYLOADIsNull() {
            if (m_PAYLOAD == null) {
                return true;
            } else {
                return false;
            }
        }

        /// <summary>
        /// TypeName and Version go into every exception Validate throws, and GetObjectData writes
        /// Version under the "version" key.
        /// </summary>
        public override string TypeName {
            get {return "ArmUpload";}
        }

        public override string Version {
            get {return "1.0.0.0";}
        }

        /// <summary>
        /// Checks run in a fixed order and stop at the first failure, so each call reports one
        /// problem. For example, with everything else set, a 256-character UNC name throws
        /// StringLengthException with limit 255 and actual length 256.
        /// </summary>
        public override void Validate() {
            if (m_ARM_UPLOAD_ID == System.Int32.MinValue) {
                throw new NullNotAllowedException(TypeName, Version, "m_ARM_UPLOAD_ID");
            }
            if (m_ARM_UPLOAD_TYPE_ID == System.Int32.MinValue) {
                throw new NullNotAllowedException(TypeName, Version, "m_ARM_UPLOAD_TYPE_ID");
            }
            if (m_ARM_UPLOAD_STATUS_TYPE_ID == System.Int32.MinValue) {
                throw new NullNotAllowedException(TypeName, Version, "m_ARM_UPLOAD_STATUS_TYPE_ID");
            }
            if (m_UNC_FILENAME == null) {
                throw new NullNotAllowedException(TypeName, Version, "m_UNC_FILENAME");
            }
            // The null check just above keeps this Length read from failing on a missing name.
            if (m_UNC_FILENAME.Length > 255) {
                throw new StringLengthException(TypeName, Version, "m_UNC_FILENAME", 255, m_UNC_FILENAME.Length);
            }
            // The IP address may be null, and then its 30-character limit is skipped.
            if (m_IP_ADDRESS != null && m_IP_ADDRESS.Length > 30) {
                throw new StringLengthException(TypeName, Version, "m_IP_ADDRESS", 30, m_IP_ADDRESS.Length);
            }
            // DateTime.MinValue means "not set", so a real timestamp equal to it is rejected too.
            if (m_CREATED_DATETIME == System.DateTime.MinValue) {
                throw new NullNotAllowedException(TypeName, Version, "m_CREATED_DATETIME");
            }
            if (m_REVISION_DATETIME == System.DateTime.MinValue) {
                throw new NullNotAllowedException(TypeName, Version, "m_REVISION_DATETIME");
            }
            if (m_COST_CENTER_CODE == null) {
                throw new NullNotAllowedException(TypeName, Version, "m_COST_CENTER_CODE");
            }
        }

        /// <summary>
        /// Adds one "name = value" line per field after the base text; unset ids print as
        /// -2147483648, and unset dates print as DateTime.MinValue.
        /// </summary>
        public override string ToString() {
            string result = base.ToString() + "\n";
            result = result + "m_ARM_UPLOAD_ID = " + m_ARM_UPLOAD_ID + "\n";
            result = result + "m_ARM_UPLOAD_TYPE_ID = " + m_ARM_UPLOAD_TYPE_ID + "\n";
            result = result + "m_ARM_UPLOAD_STATUS_TYPE_ID = " + m_ARM_UPLOAD_STATUS_TYPE_ID + "\n";
            result = result + "m_UNC_FILENAME = " + m_UNC_FILENAME + "\n";
            result = result + "m_IP_ADDRESS = " + m_IP_ADDRESS + "\n";
            result = result + "m_CREATED_DATETIME = " + m_CREATED_DATETIME + "\n";
            result = result + "m_REVISION_DATETIME = " + m_REVISION_DATETIME + "\n";
            result = result + "m_COST_CENTER_CODE = " + m_COST_CENTER_CODE + "\n";
            return result;
        }

        /// <summary>
        /// Rebuilds the fields from the keys GetObjectData writes; SerializationInfo getters throw
        /// when a key is absent, so renaming a key in only one of the two methods breaks
        /// deserialization.
        /// </summary>
        public ArmUpload(System.Runtime.Serialization.SerializationInfo info, System.Runtime.Serialization.StreamingContext context) {
            String version = info.GetString("version");
            m_ARM_UPLOAD_ID = info.GetInt32("m_ARM_UPLOAD_ID");
            m_ARM_UPLOAD_TYPE_ID = info.GetInt32("m_ARM_UPLOAD_TYPE_ID");
            m_ARM_UPLOAD_STATUS_TYPE_ID = info.GetInt32("m_ARM_UPLOAD_STATUS_TYPE_ID");
            m_UNC_FILENAME = info.GetString("m_UNC_FILENAME");
            m_IP_ADDRESS = info.GetString("m_IP_ADDRESS");
            m_CREATED_DATETIME = info.GetDateTime("m_CREATED_DATETIME");
            m_REVISION_DATETIME = info.GetDateTime("m_REVISION_DATETIME");
            m_COST_CENTER_CODE = info.GetString("m_COST_CENTER_CODE");
            m_PAYLOAD = info.GetString("m_PAYLOAD");
        }

        /// <summary>
        /// Markers are written as they are, so an unset id is still Int32.MinValue after a round
        /// trip and still fails Validate.
        /// </summary>
        public void GetObjectData(System.Runtime.Serialization.SerializationInfo info, System.Runtime.Serialization.StreamingContext context) {
            info.AddValue("version", this.Version);
            info.AddValue("m_ARM_UPLOAD_ID", m_ARM_UPLOAD_ID);
            info.AddValue("m_ARM_UPLOAD_TYPE_ID", m_ARM_UPLOAD_TYPE_ID);
            info.AddValue("m_ARM_UPLOAD_STATUS_TYPE_ID", m_ARM_UPLOAD_STATUS_TYPE_ID);
            info.AddValue("m_UNC_FILENAME", m_UNC_FILENAME);
            info.AddValue("m_IP_ADDRESS", m_IP_ADDRESS);
            info.AddValue("m_CREATED_DATETIME", m_CREATED_DATETIME);
            info.AddValue("m_REVISION_DATETIME", m_REVISION_DATETIME);
            info.AddValue("m_COST_CENTER_CODE", m_COST_CENTER_CODE);
            info.AddValue("m_PAYLOAD", m_PAYLOAD);
        }

        /// <summary>
        /// Int32.MinValue here means no id is assigned yet; the constructor and Validate both
        /// depend on that.
        /// </summary>
        private int m_ARM_UPLOAD_ID;

        private int m_ARM_UPLOAD_TYPE_ID;

        private int m_ARM_UPLOAD_STATUS_TYPE_ID;

        private string m_UNC_FILENAME;

        private string m_IP_ADDRESS;

        /// <summary>
        /// DateTime.MinValue here means the creation time is not set; the revision time uses the
        /// same marker.
        /// </summary>
        private System.DateTime m_CREATED_DATETIME;

        private System.DateTime m_REVISION_DATETIME;

        private string m_COST_CENTER_CODE;

        private string m_PAYLOAD;

    }
}
