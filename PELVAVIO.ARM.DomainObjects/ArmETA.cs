/*
 * Carries a flat record of eighteen fields as a serializable domain object. Its Int32, Int16,
 * Double and DateTime fields stand for null with their type's MinValue, and its string fields use
 * a real null. The constructor puts every field into that null state, callers fill fields through
 * the properties, and Validate then enforces the required fields and the maximum string lengths.
 * Where a field has IsNull, AsObject and ToNull helpers, they test, expose and write that same
 * sentinel. GetObjectData and the protected serialization constructor carry every field across
 * under matching string keys.
 */
namespace PELVAVIO.ARM.DomainObjects
{
	using System;
	using System.Runtime.Serialization;
	
	using PELVAVIO.Common.DomainObjects;
	
	/// <summary>
	/// The formatter calls GetObjectData to write and the protected constructor to read. Any field
	/// added here must be added to both under the same key, because SerializationInfo throws when a
	/// requested key is missing.
	/// </summary>
	[Serializable]
	public class ArmETA:DomainObject, System.Runtime.Serialization.ISerializable
	{
		/// <summary>
		/// Starts every field in its null state, so a fresh instance fails Validate until
		/// STOP_DETAIL_INSTANCE_ID, TRIP_INSTANCE_ID, SCHED_ARRV_DATETIME, STOP_NUMBER and
		/// ENTITY_NAME are all set.
		/// </summary>
		public ArmETA():base()
		{
            m_STOP_DETAIL_INSTANCE_ID = System.Int32.MinValue;
			m_TRIP_INSTANCE_ID = System.Int32.MinValue;
			m_SCHED_ARRV_DATETIME = System.DateTime.MinValue;
			m_STOP_NUMBER = System.Int16.MinValue;
			m_ENTITY_NAME = null;
			m_ETA_ID = System.Int32.MinValue;
            m_ETA = System.DateTime.MinValue;
			m_ETA_REASON_CODE = System.Int32.MinValue;
			m_CURRENT_CITY = null;
			m_CURRENT_STATE = null;
			m_COUNTRY_SKEY = System.Int32.MinValue;
			m_CURRENT_LAT = System.Double.MinValue;
			m_CURRENT_LONG = System.Double.MinValue;
			m_EDI_214_STATUS = System.Int32.MinValue;
			m_REVISION_DATETIME = System.DateTime.MinValue;
			m_VOICE_FILE_NAME = null;
			m_COMMENT = null;
			m_CURRENT_STOP_DETAIL_INSTANCE_ID = System.Int32.MinValue;
		}
		#region Properties

		/// <summary>
		/// This and the next three properties are required. Validate rejects each of them while it
		/// still holds its type's MinValue, including Int16.MinValue for STOP_NUMBER.
		/// </summary>
		public Int32 STOP_DETAIL_INSTANCE_ID
		{
			get
			{
				return m_STOP_DETAIL_INSTANCE_ID;
			}
			set
			{
				m_STOP_DETAIL_INSTANCE_ID = value;
			}
		}
		public Int32 TRIP_INSTANCE_ID
		{
			get
			{
				return m_TRIP_INSTANCE_ID;
			}
			set
			{
				m_TRIP_INSTANCE_ID = value;
			}
		}
		public DateTime SCHED_ARRV_DATETIME
		{
			get
			{
				return m_SCHED_ARRV_DATETIME;
			}
			set
			{
				m_SCHED_ARRV_DATETIME = value;
			}
		}
		public Int16 STOP_NUMBER
		{
			get
			{
				return m_STOP_NUMBER;
			}
			set
			{
				m_STOP_NUMBER = value;
			}
		}
		/// <summary>
		/// Validate requires ENTITY_NAME and limits it to 30 characters. The setter accepts any
		/// length, so an oversize value only surfaces when Validate runs.
		/// </summary>
		public String ENTITY_NAME
		{
			get
			{
				return m_ENTITY_NAME;
			}
			set
			{
				m_ENTITY_NAME = value;
			}
		}
		public Int32 ETA_ID
		{
			get
			{
				return m_ETA_ID;
			}
			set
			{
				m_ETA_ID = value;
			}
		}
		/// <summary>
		/// The test is exact equality with the sentinel. A genuine value of Int32.MinValue
		/// therefore cannot be stored: it reads back as null.
		/// </summary>
		public bool ETA_IDIsNull()
		{
			return (m_ETA_ID == System.Int32.MinValue);
		}
		/// <summary>
		/// Returns null for the sentinel and otherwise the boxed Int32, for callers that need a
		/// real null rather than Int32.MinValue. Each AsObject method below follows the same
		/// pattern for its own field.
		/// </summary>
		public object GetETA_IDAsObject()
		{
			if (ETA_IDIsNull())
			{
				return null;
			}
			else
			{
				return ETA_ID;
			}
		}
		/// <summary>
		/// Writes the same sentinel the constructor uses, so ETA_IDIsNull returns true afterwards.
		/// </summary>
		public void SetETA_IDToNull()
		{
			m_ETA_ID = System.Int32.MinValue;
		}
		public DateTime ETA
		{
			get
			{
				return m_ETA;
			}
			set
			{
				m_ETA = value;
			}
		}
		/// <summary>
		/// DateTime.MinValue marks an unset ETA. It survives serialization: its Ticks value is 0,
		/// and new DateTime(0) in the serialization constructor gives DateTime.MinValue again.
		/// </summary>
		public bool ETAIsNull()
		{
			return (m_ETA == System.DateTime.MinValue);
		}
		public object GetETAAsObject()
		{
			if (ETAIsNull())
			{
				return null;
			}
			else
			{
				return ETA;
			}
		}
		public void SetETAToNull()
		{
			m_ETA = System.DateTime.MinValue;
		}
		public Int32 ETA_REASON_CODE
		{
			get
			{
				return m_ETA_REASON_CODE;
			}
			set
			{
				m_ETA_REASON_CODE = value;
			}
		}
		public bool ETA_REASON_CODEIsNull()
		{
			return (m_ETA_REASON_CODE == System.Int32.MinValue);
		}
		public object GetETA_REASON_CODEAsObject()
		{
			if (ETA_REASON_CODEIsNull())
			{
				return null;
			}
			else
			{
				return ETA_REASON_CODE;
			}
		}
		public void SetETA_REASON_CODEToNull()
		{
			m_ETA_REASON_CODE = System.Int32.MinValue;
		}
		/// <summary>
		/// Strings use a real null as their null state, so an empty string counts as set.
		/// CURRENT_CITYIsNull returns false for "", and Validate accepts it.
		/// </summary>
		public String CURRENT_CITY
		{
			get
			{
				return m_CURRENT_CITY;
			}
			set
			{
				m_CURRENT_CITY = value;
			}
		}
		public bool CURRENT_CITYIsNull()
		{
			return (m_CURRENT_CITY == null);
		}
		public object GetCURRENT_CITYAsObject()
		{
			if (CURRENT_CITYIsNull())
			{
				return null;
			}
			else
			{
				return CURRENT_CITY;
			}
		}
		public void SetCURRENT_CITYToNull()
		{
			m_CURRENT_CITY = null;
		}
		public String CURRENT_STATE
		{
			get
			{
				return m_CURRENT_STATE;
			}
			set
			{
				m_CURRENT_STATE = value;
			}
		}
		public bool CURRENT_STATEIsNull()
		{
			return (m_CURRENT_STATE == null);
		}
		public object GetCURRENT_STATEAsObject()
		{
			if (CURRENT_STATEIsNull())
			{
				return null;
			}
			else
			{
				return CURRENT_STATE;
			}
		}
		public void SetCURRENT_STATEToNull()
		{
			m_CURRENT_STATE = null;
		}
		public Int32 COUNTRY_SKEY
		{
			get
			{
				return m_COUNTRY_SKEY;
			}
			set
			{
				m_COUNTRY_SKEY = value;
			}
		}
		public bool COUNTRY_SKEYIsNull()
		{
			return (m_COUNTRY_SKEY == System.Int32.MinValue);
		}
		public object GetCOUNTRY_SKEYAsObject()
		{
			if (COUNTRY_SKEYIsNull())
			{
				return null;
			}
			else
			{
				return COUNTRY_SKEY;
			}
		}
		public void SetCOUNTRY_SKEYToNull()
		{
			m_COUNTRY_SKEY = System.Int32.MinValue;
		}
		/// <summary>
		/// Double.MinValue is the null sentinel for this field and CURRENT_LONG. The comparison is
		/// exact, so 0.0 is a real coordinate and not null.
		/// </summary>
		public Double CURRENT_LAT
		{
			get
			{
				return m_CURRENT_LAT;
			}
			set
			{
				m_CURRENT_LAT = value;
			}
		}
		public bool CURRENT_LATIsNull()
		{
			return (m_CURRENT_LAT == System.Double.MinValue);
		}
		public object GetCURRENT_LATAsObject()
		{
			if (CURRENT_LATIsNull())
			{
				return null;
			}
			else
			{
				return CURRENT_LAT;
			}
		}
		public void SetCURRENT_LATToNull()
		{
			m_CURRENT_LAT = System.Double.MinValue;
		}
		public Double CURRENT_LONG
		{
			get
			{
				return m_CURRENT_LONG;
			}
			set
			{
				m_CURRENT_LONG = value;
			}
		}
		public bool CURRENT_LONGIsNull()
		{
			return (m_CURRENT_LONG == System.Double.MinValue);
		}
		public object GetCURRENT_LONGAsObject()
		{
			if (CURRENT_LONGIsNull())
			{
				return null;
			}
			else
			{
				return CURRENT_LONG;
			}
		}
		public void SetCURRENT_LONGToNull()
		{
			m_CURRENT_LONG = System.Double.MinValue;
		}
		public Int32 EDI_214_STATUS
		{
			get
			{
				return m_EDI_214_STATUS;
			}
			set
			{
				m_EDI_214_STATUS = value;
			}
		}
		public bool EDI_214_STATUSIsNull()
		{
			return (m_EDI_214_STATUS == System.Int32.MinValue);
		}
		public object GetEDI_214_STATUSAsObject()
		{
			if (EDI_214_STATUSIsNull())
			{
				return null;
			}
			else
			{
				return EDI_214_STATUS;
			}
		}
		public void SetEDI_214_STATUSToNull()
		{
			m_EDI_214_STATUS = System.Int32.MinValue;
		}
		public DateTime REVISION_DATETIME
		{
			get
			{
				return m_REVISION_DATETIME;
			}
			set
			{
				m_REVISION_DATETIME = value;
			}
		}
		public bool REVISION_DATETIMEIsNull()
		{
			return (m_REVISION_DATETIME == System.DateTime.MinValue);
		}
		public object GetREVISION_DATETIMEAsObject()
		{
			if (REVISION_DATETIMEIsNull())
			{
				return null;
			}
			else
			{
				return REVISION_DATETIME;
			}
		}
		public void SetREVISION_DATETIMEToNull()
		{
			m_REVISION_DATETIME = System.DateTime.MinValue;
		}
		public String VOICE_FILE_NAME
		{
			get
			{
				return m_VOICE_FILE_NAME;
			}
			set
			{
				m_VOICE_FILE_NAME = value;
			}
		}
		public bool VOICE_FILE_NAMEIsNull()
		{
			return (m_VOICE_FILE_NAME == null);
		}
		public object GetVOICE_FILE_NAMEAsObject()
		{
			if (VOICE_FILE_NAMEIsNull())
			{
				return null;
			}
			else
			{
				return VOICE_FILE_NAME;
			}
		}
		public void SetVOICE_FILE_NAMEToNull()
		{
			m_VOICE_FILE_NAME = null;
		}
		public String COMMENT
		{
			get
			{
				return m_COMMENT;
			}
			set
			{
				m_COMMENT = value;
			}
		}
		public bool COMMENTIsNull()
		{
			return (m_COMMENT == null);
		}
		public object GetCOMMENTAsObject()
		{
			if (COMMENTIsNull())
			{
				return null;
			}
			else
			{
				return COMMENT;
			}
		}
		public void SetCOMMENTToNull()
		{
			m_COMMENT = null;
		}
		/// <summary>
		/// This field has no null helpers and Validate never checks it. It may therefore stay at
		/// Int32.MinValue through validation and serialization.
		/// </summary>
		public Int32 CURRENT_STOP_DETAIL_INSTANCE_ID
		{
			get
			{
				return m_CURRENT_STOP_DETAIL_INSTANCE_ID;
			}
			set
			{
				m_CURRENT_STOP_DETAIL_INSTANCE_ID = value;
			}
		}

		#endregion Properties
		/// <summary>
		/// Supplies the type name passed into every exception that Validate throws.
		/// </summary>
		public override string TypeName
		{
			get
			{
				return "ArmETA";
			}
		}
        /// <summary>
        /// GetObjectData writes this value under the "version" key, and Validate passes it into its
        /// exceptions alongside TypeName.
        /// </summary>
        public override string Version
        {
            get
            {
                return "1.0.0.0";
            }
        }

		/// <summary>
		/// Checks run in this order and the first failure throws, so each call reports only one
		/// problem. Missing required fields raise NullNotAllowedException with the field's m_ name.
		/// The optional strings get a length check only when they are non-null.
		/// </summary>
		public override void Validate()
		{
			if (STOP_DETAIL_INSTANCE_ID == System.Int32.MinValue)
			{
				throw new PELVAVIO.Common.DomainObjects.NullNotAllowedException(this.TypeName, this.Version, "m_STOP_DETAIL_INSTANCE_ID");
			}
			if (TRIP_INSTANCE_ID == System.Int32.MinValue)
			{
				throw new PELVAVIO.Common.DomainObjects.NullNotAllowedException(this.TypeName, this.Version, "m_TRIP_INSTANCE_ID");
			}
			if (SCHED_ARRV_DATETIME == System.DateTime.MinValue)
			{
				throw new PELVAVIO.Common.DomainObjects.NullNotAllowedException(this.TypeName, this.Version, "m_SCHED_ARRV_DATETIME");
			}
			if (STOP_NUMBER == System.Int16.MinValue)
			{
				throw new PELVAVIO.Common.DomainObjects.NullNotAllowedException(this.TypeName, this.Version, "m_STOP_NUMBER");
			}
			// This null check must stay ahead of the Length check below. If ENTITY_NAME were null,
			// reading Length would throw NullReferenceException instead of
			// NullNotAllowedException.
			if (ENTITY_NAME == null)
			{
				throw new PELVAVIO.Common.DomainObjects.NullNotAllowedException(this.TypeName, this.Version, "m_ENTITY_NAME");
			}
			// Example: a 31-character name throws StringLengthException carrying limit 30 and
			// actual length 31, while exactly 30 characters passes.
			if (ENTITY_NAME.Length > 30)
			{
				throw new PELVAVIO.Common.DomainObjects.StringLengthException(this.TypeName, this.Version, "m_ENTITY_NAME", 30, ENTITY_NAME.Length);
			}
			if (CURRENT_CITY != null && CURRENT_CITY.Length > 30)
			{
				throw new PELVAVIO.Common.DomainObjects.StringLengthException(this.TypeName, this.Version, "m_CURRENT_CITY", 30, CURRENT_CITY.Length);
			}
			// The limit here is 2 characters, so a three-character value throws with limit 2 and
			// length 3.
			if (CURRENT_STATE != null && CURRENT_STATE.Length > 2)
			{
				throw new PELVAVIO.Common.DomainObjects.StringLengthException(this.TypeName, this.Version, "m_CURRENT_STATE", 2, CURRENT_STATE.Length);
			}
			if (VOICE_FILE_NAME != null && VOICE_FILE_NAME.Length > 30)
			{
				throw new PELVAVIO.Common.DomainObjects.StringLengthException(this.TypeName, this.Version, "m_VOICE_FILE_NAME", 30, VOICE_FILE_NAME.Length);
			}
			if (COMMENT != null && COMMENT.Length > 255)
			{
				throw new PELVAVIO.Common.DomainObjects.StringLengthException(this.TypeName, this.Version, "m_COMMENT", 255, COMMENT.Length);
			}
		}

		/// <summary>
		/// Appends one "name = value" line per field after the base text. Sentinels print as raw
		/// values, such as -2147483648 for an unset Int32, and null strings concatenate as empty
		/// text.
		/// </summary>
		public override string ToString()
		{
			string returnString = base.ToString() + "\n";
			returnString = returnString + "m_STOP_DETAIL_INSTANCE_ID = " + m_STOP_DETAIL_INSTANCE_ID + "\n";
			returnString = returnString + "m_TRIP_INSTANCE_ID = " + m_TRIP_INSTANCE_ID + "\n";
			returnString = returnString + "m_SCHED_ARRV_DATETIME = " + m_SCHED_ARRV_DATETIME + "\n";
			returnString = returnString + "m_STOP_NUMBER = " + m_STOP_NUMBER + "\n";
			returnString = returnString + "m_ENTITY_NAME = " + m_ENTITY_NAME + "\n";
			returnString = returnString + "m_ETA_ID = " + m_ETA_ID + "\n";
			returnString = returnString + "m_ETA = " + m_ETA + "\n";
			returnString = returnString + "m_ETA_REASON_CODE = " + m_ETA_REASON_CODE + "\n";
			returnString = returnString + "m_CURRENT_CITY = " + m_CURRENT_CITY + "\n";
			returnString = returnString + "m_CURRENT_STATE = " + m_CURRENT_STATE + "\n";
			returnString = returnString + "m_COUNTRY_SKEY = " + m_COUNTRY_SKEY + "\n";
			returnString = returnString + "m_CURRENT_LAT = " + m_CURRENT_LAT + "\n";
			returnString = returnString + "m_CURRENT_LONG = " + m_CURRENT_LONG + "\n";
			returnString = returnString + "m_EDI_214_STATUS = " + m_EDI_214_STATUS + "\n";
			returnString = returnString + "m_REVISION_DATETIME = " + m_REVISION_DATETIME + "\n";
			returnString = returnString + "m_VOICE_FILE_NAME = " + m_VOICE_FILE_NAME + "\n";
			returnString = returnString + "m_COMMENT = " + m_COMMENT + "\n";
			returnString = returnString + "m_CURRENT_STOP_DETAIL_INSTANCE_ID = " + m_CURRENT_STOP_DETAIL_INSTANCE_ID + "\n";
			return returnString;
		}

		/// <summary>
		/// Reads back what GetObjectData writes, under the same keys; dates written as ticks are
		/// rebuilt from them.
		/// </summary>
		protected ArmETA(SerializationInfo info, StreamingContext context)
		{
			string version = info.GetString("version");
			m_STOP_DETAIL_INSTANCE_ID = info.GetInt32("m_STOP_DETAIL_INSTANCE_ID");
			m_TRIP_INSTANCE_ID = info.GetInt32("m_TRIP_INSTANCE_ID");
			// Rebuilds the date from the Int64 tick count that GetObjectData stored. The read type
			// here and the written type there must change together, or the value will not
			// round-trip.
			m_SCHED_ARRV_DATETIME = new DateTime(info.GetInt64("m_SCHED_ARRV_DATETIME"));
			m_STOP_NUMBER = info.GetInt16("m_STOP_NUMBER");
			m_ENTITY_NAME = info.GetString("m_ENTITY_NAME");
			m_ETA_ID = info.GetInt32("m_ETA_ID");
			m_ETA = new DateTime(info.GetInt64("m_ETA"));
			m_ETA_REASON_CODE = info.GetInt32("m_ETA_REASON_CODE");
			m_CURRENT_CITY = info.GetString("m_CURRENT_CITY");
			m_CURRENT_STATE = info.GetString("m_CURRENT_STATE");
			m_COUNTRY_SKEY = info.GetInt32("m_COUNTRY_SKEY");
			m_CURRENT_LAT = info.GetDouble("m_CURRENT_LAT");
			m_CURRENT_LONG = info.GetDouble("m_CURRENT_LONG");
			m_EDI_214_STATUS = info.GetInt32("m_EDI_214_STATUS");
			// Unlike the two tick-based dates, REVISION_DATETIME is stored as a DateTime, so it is
			// read back with GetDateTime.
			m_REVISION_DATETIME = info.GetDateTime("m_REVISION_DATETIME");
			m_VOICE_FILE_NAME = info.GetString("m_VOICE_FILE_NAME");
			m_COMMENT = info.GetString("m_COMMENT");
			m_CURRENT_STOP_DETAIL_INSTANCE_ID = info.GetInt32("m_CURRENT_STOP_DETAIL_INSTANCE_ID");
		}

		/// <summary>
		/// Writes the version string and then all eighteen fields, sentinels included. An unset
		/// field is thus restored to the same sentinel, and its IsNull result is preserved.
		/// </summary>
		public void GetObjectData(SerializationInfo info, StreamingContext context)
		{
			info.AddValue("version", Version);
			info.AddValue("m_STOP_DETAIL_INSTANCE_ID", m_STOP_DETAIL_INSTANCE_ID);
			info.AddValue("m_TRIP_INSTANCE_ID", m_TRIP_INSTANCE_ID);
			info.AddValue("m_SCHED_ARRV_DATETIME", m_SCHED_ARRV_DATETIME.Ticks);
			info.AddValue("m_STOP_NUMBER", m_STOP_NUMBER);
			info.AddValue("m_ENTITY_NAME", m_ENTITY_NAME);
			info.AddValue("m_ETA_ID", m_ETA_ID);
			info.AddValue("m_ETA", m_ETA.Ticks);
			info.AddValue("m_ETA_REASON_CODE", m_ETA_REASON_CODE);
			info.AddValue("m_CURRENT_CITY", m_CURRENT_CITY);
			info.AddValue("m_CURRENT_STATE", m_CURRENT_STATE);
			info.AddValue("m_COUNTRY_SKEY", m_COUNTRY_SKEY);
			info.AddValue("m_CURRENT_LAT", m_CURRENT_LAT);
			info.AddValue("m_CURRENT_LONG", m_CURRENT_LONG);
			info.AddValue("m_EDI_214_STATUS", m_EDI_214_STATUS);
			info.AddValue("m_REVISION_DATETIME", m_REVISION_DATETIME);
			info.AddValue("m_VOICE_FILE_NAME", m_VOICE_FILE_NAME);
			info.AddValue("m_COMMENT", m_COMMENT);
			info.AddValue("m_CURRENT_STOP_DETAIL_INSTANCE_ID", m_CURRENT_STOP_DETAIL_INSTANCE_ID);
		}
		/// <summary>
		/// Backing fields. Each one is written by GetObjectData and read back by the serialization
		/// constructor under a key equal to its name.
		/// </summary>
		private int m_STOP_DETAIL_INSTANCE_ID;
		private int m_TRIP_INSTANCE_ID;
		private DateTime m_SCHED_ARRV_DATETIME;
		private short m_STOP_NUMBER;
		private String m_ENTITY_NAME;
		private int m_ETA_ID;
		private DateTime m_ETA;
		private int m_ETA_REASON_CODE;
		private String m_CURRENT_CITY;
		private String m_CURRENT_STATE;
		private int m_COUNTRY_SKEY;
		private double m_CURRENT_LAT;
		private double m_CURRENT_LONG;
		private int m_EDI_214_STATUS;
		private DateTime m_REVISION_DATETIME;
		private String m_VOICE_FILE_NAME;
		private String m_COMMENT;
		private int m_CURRENT_STOP_DETAIL_INSTANCE_ID;
	}
}
