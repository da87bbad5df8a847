/*
 * Holds one stop record: trip and stop ids, scheduled and actual arrival and departure times, cube
 * and weight totals, entity data, comments, dock code and two status codes. A missing value is
 * marked by the type's MinValue, or by null for strings. The constructor seeds the fields with
 * these markers, and the IsNull, SetToNull and AsObject helpers test for them or turn them into
 * null. Validate rejects missing required fields and over-long strings. GetObjectData and the
 * protected constructor carry the same keys through binary serialization.
 */
using System;
using System.Data;
using System.Xml.Serialization;
using System.Runtime.Serialization;
using PELVAVIO.Common.DomainObjects;

namespace PELVAVIO.ARM.DomainObjects
{
	[Serializable()]
	public class ArmStop : DomainObject, ISerializable
	{

		/// <summary>
		/// Every field starts as "missing", except the two IMC status fields. Those start at 0,
		/// which is not a marker: they have no null helpers and Validate does not require them.
		/// </summary>
		public ArmStop()
		{

			m_STOP_DETAIL_INSTANCE_ID = Int32.MinValue;

			m_TRIP_INSTANCE_ID = Int32.MinValue;

			m_STOP_NUMBER = Int16.MinValue;

			m_SCHED_ARRV_DATETIME = DateTime.MinValue;

			m_SCHED_DEPART_DATETIME = DateTime.MinValue;

			m_ACTUAL_ARRV_DATETIME = DateTime.MinValue;

			m_ACTUAL_DEPART_DATETIME = DateTime.MinValue;

			m_ENTITY_ID = Int32.MinValue;

			m_ENTITY_CONTACT_SET_ID = Int32.MinValue;

			m_ENTITY_LOCATION_SET_ID = Int32.MinValue;

			m_CALL_IN = Int32.MinValue;

			m_SCHED_CUBE_TOTAL = Double.MinValue;

			m_SCHED_WEIGHT_TOTAL = Double.MinValue;

			m_REVISION_DATETIME = DateTime.MinValue;

			m_ENTITY_NAME = null;

			m_COMMENTS = null;

			m_DOCK_CODE = null;

			m_IMC_ARRIVE_STATUS = 0;

			m_IMC_DEPART_STATUS = 0;

		} 
		#region private instance variables
		private Int32 m_STOP_DETAIL_INSTANCE_ID;
		private Int32 m_TRIP_INSTANCE_ID;
		/// <summary>
		/// This field is Int16, so its missing marker is Int16.MinValue (-32768), not
		/// Int32.MinValue, and serialization reads it back with GetInt16.
		/// </summary>
		private Int16 m_STOP_NUMBER;
		private DateTime m_SCHED_ARRV_DATETIME;
		private DateTime m_SCHED_DEPART_DATETIME;
		private DateTime m_ACTUAL_ARRV_DATETIME;
		private DateTime m_ACTUAL_DEPART_DATETIME;
		private Int32 m_ENTITY_ID;
		private Int32 m_ENTITY_CONTACT_SET_ID;
		private Int32 m_ENTITY_LOCATION_SET_ID;
		private Int32 m_CALL_IN;
		private Double m_SCHED_CUBE_TOTAL;
		private Double m_SCHED_WEIGHT_TOTAL;
		private DateTime m_REVISION_DATETIME;
		private String m_ENTITY_NAME;
		private String m_COMMENTS;
		private String m_DOCK_CODE;
		private Int32 m_IMC_ARRIVE_STATUS;
		private Int32 m_IMC_DEPART_STATUS;
		#endregion
		#region public properties
		public Int32 STOP_DETAIL_INSTANCE_ID
		{
			get { return m_STOP_DETAIL_INSTANCE_ID; }
			set { m_STOP_DETAIL_INSTANCE_ID = value; }
		}

		public Int32 TRIP_INSTANCE_ID
		{
			get { return m_TRIP_INSTANCE_ID; }
			set { m_TRIP_INSTANCE_ID = value; }
		}

		public Int16 STOP_NUMBER
		{
			get { return m_STOP_NUMBER; }
			set { m_STOP_NUMBER = value; }
		}

		public DateTime SCHED_ARRV_DATETIME
		{
			get { return m_SCHED_ARRV_DATETIME; }
			set { m_SCHED_ARRV_DATETIME = value; }
		}

		public DateTime SCHED_DEPART_DATETIME
		{
			get { return m_SCHED_DEPART_DATETIME; }
			set { m_SCHED_DEPART_DATETIME = value; }
		}

		public DateTime ACTUAL_ARRV_DATETIME
		{
			get { return m_ACTUAL_ARRV_DATETIME; }
			set { m_ACTUAL_ARRV_DATETIME = value; }
		}

		/// <summary>
		/// The test is plain equality with DateTime.MinValue, so assigning DateTime.MinValue
		/// through the property counts the same as never setting it.
		/// </summary>
		public bool ACTUAL_ARRV_DATETIMEIsNull()
		{
			return (m_ACTUAL_ARRV_DATETIME == DateTime.MinValue);
		}
		
		public void SetACTUAL_ARRV_DATETIMEToNull()
		{
			m_ACTUAL_ARRV_DATETIME = DateTime.MinValue;
		}

		/// <summary>
		/// Returns null instead of the marker, so callers never receive 0001-01-01 as if it were a
		/// real arrival time; any other value comes back as a boxed DateTime.
		/// </summary>
		public object GetACTUAL_ARRV_DATETIMEAsObject()
		{
			if (m_ACTUAL_ARRV_DATETIME == DateTime.MinValue)
			{
				return null;
			}

			return m_ACTUAL_ARRV_DATETIME;
		}

		public DateTime ACTUAL_DEPART_DATETIME
		{
			get { return m_ACTUAL_DEPART_DATETIME; }
			set { m_ACTUAL_DEPART_DATETIME = value; }
		}

		public bool ACTUAL_DEPART_DATETIMEIsNull()
		{
			return (m_ACTUAL_DEPART_DATETIME == DateTime.MinValue);
		}
		
		public void SetACTUAL_DEPART_DATETIMEToNull()
		{
			m_ACTUAL_DEPART_DATETIME = DateTime.MinValue;
		}

		public object GetACTUAL_DEPART_DATETIMEAsObject()
		{
			if (m_ACTUAL_DEPART_DATETIME == DateTime.MinValue)
			{
				return null;
			}

			return m_ACTUAL_DEPART_DATETIME;
		}

		public Int32 ENTITY_ID
		{
			get { return m_ENTITY_ID; }
			set { m_ENTITY_ID = value; }
		}

		public Int32 ENTITY_CONTACT_SET_ID
		{
			get { return m_ENTITY_CONTACT_SET_ID; }
			set { m_ENTITY_CONTACT_SET_ID = value; }
		}

		public Int32 ENTITY_LOCATION_SET_ID
		{
			get { return m_ENTITY_LOCATION_SET_ID; }
			set { m_ENTITY_LOCATION_SET_ID = value; }
		}

		public Int32 CALL_IN
		{
			get { return m_CALL_IN; }
			set { m_CALL_IN = value; }
		}

		public Double SCHED_CUBE_TOTAL
		{
			get { return m_SCHED_CUBE_TOTAL; }
			set { m_SCHED_CUBE_TOTAL = value; }
		}

		/// <summary>
		/// Exact equality with Double.MinValue is reliable here because the marker is only ever
		/// assigned, never computed. A total of 0.0 is a real value and reports false.
		/// </summary>
		public bool SCHED_CUBE_TOTALIsNull()
		{
			return (m_SCHED_CUBE_TOTAL == Double.MinValue);
		}
		
		public void SetSCHED_CUBE_TOTALToNull()
		{
			m_SCHED_CUBE_TOTAL = Double.MinValue;
		}

		public object GetSCHED_CUBE_TOTALAsObject()
		{
			if (m_SCHED_CUBE_TOTAL == Double.MinValue)
			{
				return null;
			}

			return m_SCHED_CUBE_TOTAL;
		}

		public Double SCHED_WEIGHT_TOTAL
		{
			get { return m_SCHED_WEIGHT_TOTAL; }
			set { m_SCHED_WEIGHT_TOTAL = value; }
		}

		public bool SCHED_WEIGHT_TOTALIsNull()
		{
			return (m_SCHED_WEIGHT_TOTAL == Double.MinValue);
		}
		
		public void SetSCHED_WEIGHT_TOTALToNull()
		{
			m_SCHED_WEIGHT_TOTAL = Double.MinValue;
		}

		public object GetSCHED_WEIGHT_TOTALAsObject()
		{
			if (m_SCHED_WEIGHT_TOTAL == Double.MinValue)
			{
				return null;
			}

			return m_SCHED_WEIGHT_TOTAL;
		}

		public DateTime REVISION_DATETIME
		{
			get { return m_REVISION_DATETIME; }
			set { m_REVISION_DATETIME = value; }
		}

		public String ENTITY_NAME
		{
			get { return m_ENTITY_NAME; }
			set { m_ENTITY_NAME = value; }
		}

		public String COMMENTS
		{
			get { return m_COMMENTS; }
			set { m_COMMENTS = value; }
		}

		/// <summary>
		/// Only a null reference counts as missing here; any non-null string, whatever its length,
		/// reports false.
		/// </summary>
		public bool COMMENTSIsNull()
		{
			if (m_COMMENTS == null)
			{
				return true;
			}
			return false;
		}
		
		public void SetCOMMENTSToNull()
		{
			m_COMMENTS = null;
		}

		/// <summary>
		/// Both branches yield the field's value, so the result equals m_COMMENTS: null when unset,
		/// otherwise the string itself.
		/// </summary>
		public object GetCOMMENTSAsObject()
		{
			if (m_COMMENTS == null)
			{
				return null;
			}

			return m_COMMENTS;
		}

		public String DOCK_CODE
		{
			get { return m_DOCK_CODE; }
			set { m_DOCK_CODE = value; }
		}

		public bool DOCK_CODEIsNull()
		{
			if (m_DOCK_CODE == null)
			{
				return true;
			}
			return false;
		}
		
		public void SetDOCK_CODEToNull()
		{
			m_DOCK_CODE = null;
		}

		public object GetDOCK_CODEAsObject()
		{
			if (m_DOCK_CODE == null)
			{
				return null;
			}

			return m_DOCK_CODE;
		}

		/// <summary>
		/// The IMC status fields have no missing marker; 0 is both their starting value and an
		/// ordinary value.
		/// </summary>
		public Int32 IMC_ARRIVE_STATUS
		{
			get { return m_IMC_ARRIVE_STATUS; }
			set { m_IMC_ARRIVE_STATUS = value; }
		}

		public Int32 IMC_DEPART_STATUS
		{
			get { return m_IMC_DEPART_STATUS; }
			set { m_IMC_DEPART_STATUS = value; }
		}

		#endregion
		#region implemented abstract properties
		/// <summary>
		/// TypeName and Version are passed into every exception Validate throws, and GetObjectData
		/// also writes Version under the "version" key.
		/// </summary>
		public override String TypeName
		{
			get
			{
				return "ArmStop";
			}
		}

		public override String Version
		{
			get
			{
				return "1.0.0.0";
			}
		}
		#endregion
		#region implemented abstract methods
		/// <summary>
		/// The checks run in order and throw at the first failure, so a call reports only one
		/// problem. Required fields are the ids, stop number, scheduled times, entity ids, CALL_IN,
		/// REVISION_DATETIME and ENTITY_NAME. Actual times, totals, comments, dock code and
		/// statuses are optional.
		/// </summary>
		public override void Validate()
		{

			if (m_STOP_DETAIL_INSTANCE_ID == Int32.MinValue)
			{
				throw new NullNotAllowedException(TypeName, Version, "m_STOP_DETAIL_INSTANCE_ID");

			}
			if (m_TRIP_INSTANCE_ID == Int32.MinValue)
			{
				throw new NullNotAllowedException(TypeName, Version, "m_TRIP_INSTANCE_ID");

			}
			if (m_STOP_NUMBER == Int16.MinValue)
			{
				throw new NullNotAllowedException(TypeName, Version, "m_STOP_NUMBER");

			}
			if (m_SCHED_ARRV_DATETIME == DateTime.MinValue)
			{
				throw new NullNotAllowedException(TypeName, Version, "m_SCHED_ARRV_DATETIME");

			}
			if (m_SCHED_DEPART_DATETIME == DateTime.MinValue)
			{
				throw new NullNotAllowedException(TypeName, Version, "m_SCHED_DEPART_DATETIME");

			}
			if (m_ENTITY_ID == Int32.MinValue)
			{
				throw new NullNotAllowedException(TypeName, Version, "m_ENTITY_ID");

			}
			if (m_ENTITY_CONTACT_SET_ID == Int32.MinValue)
			{
				throw new NullNotAllowedException(TypeName, Version, "m_ENTITY_CONTACT_SET_ID");

			}
			if (m_ENTITY_LOCATION_SET_ID == Int32.MinValue)
			{
				throw new NullNotAllowedException(TypeName, Version, "m_ENTITY_LOCATION_SET_ID");

			}
			if (m_CALL_IN == Int32.MinValue)
			{
				throw new NullNotAllowedException(TypeName, Version, "m_CALL_IN");

			}
			if (m_REVISION_DATETIME == DateTime.MinValue)
			{
				throw new NullNotAllowedException(TypeName, Version, "m_REVISION_DATETIME");

			}
			// The null check has to come before the Length check below; otherwise a null name
			// would raise NullReferenceException instead of NullNotAllowedException.
			if (m_ENTITY_NAME == null)
			{
				throw new NullNotAllowedException(TypeName, Version, "m_ENTITY_NAME");
			}
			// Example: a 31-character name throws StringLengthException with limit 30 and actual
			// 31, while exactly 30 characters passes.
			if (m_ENTITY_NAME.Length > 30)
			{
				throw new StringLengthException(TypeName, Version, "m_ENTITY_NAME", 30, m_ENTITY_NAME.Length);
			}
			// Optional strings: null passes, and the length is checked only when a value is
			// present, so 255 characters is accepted and 256 throws.
			if (m_COMMENTS != null)
			{
				if (m_COMMENTS.Length > 255)
				{
					throw new StringLengthException(TypeName, Version, "m_COMMENTS", 255, m_COMMENTS.Length);
				}
			}
			// The dock code follows the same optional pattern, with a limit of 10 characters.
			if (m_DOCK_CODE != null)
			{
				if (m_DOCK_CODE.Length > 10)
				{
					throw new StringLengthException(TypeName, Version, "m_DOCK_CODE", 10, m_DOCK_CODE.Length);
				}
			}
		}

		/// <summary>
		/// Prints raw field values, markers included. An unset id shows as -2147483648, an unset
		/// date shows DateTime.MinValue in the current culture's format, and a null string adds
		/// nothing after the "=".
		/// </summary>
		public override String ToString()
		{
			String str = base.ToString() + "\n";

			str += "m_STOP_DETAIL_INSTANCE_ID = " + m_STOP_DETAIL_INSTANCE_ID + "\n";
			str += "m_TRIP_INSTANCE_ID = " + m_TRIP_INSTANCE_ID + "\n";
			str += "m_STOP_NUMBER = " + m_STOP_NUMBER + "\n";
			str += "m_SCHED_ARRV_DATETIME = " + m_SCHED_ARRV_DATETIME + "\n";
			str += "m_SCHED_DEPART_DATETIME = " + m_SCHED_DEPART_DATETIME + "\n";
			str += "m_ACTUAL_ARRV_DATETIME = " + m_ACTUAL_ARRV_DATETIME + "\n";
			str += "m_ACTUAL_DEPART_DATETIME = " + m_ACTUAL_DEPART_DATETIME + "\n";
			str += "m_ENTITY_ID = " + m_ENTITY_ID + "\n";
			str += "m_ENTITY_CONTACT_SET_ID = " + m_ENTITY_CONTACT_SET_ID + "\n";
			str += "m_ENTITY_LOCATION_SET_ID = " + m_ENTITY_LOCATION_SET_ID + "\n";
			str += "m_CALL_IN = " + m_CALL_IN + "\n";
			str += "m_SCHED_CUBE_TOTAL = " + m_SCHED_CUBE_TOTAL + "\n";
			str += "m_SCHED_WEIGHT_TOTAL = " + m_SCHED_WEIGHT_TOTAL + "\n";
			str += "m_REVISION_DATETIME = " + m_REVISION_DATETIME + "\n";
			str += "m_ENTITY_NAME = " + m_ENTITY_NAME + "\n";
			str += "m_COMMENTS = " + m_COMMENTS + "\n";
			str += "m_DOCK_CODE = " + m_DOCK_CODE + "\n";
			str += "m_IMC_ARRIVE_STATUS = " + m_IMC_ARRIVE_STATUS + "\n";
			str += "m_IMC_DEPART_STATUS = " + m_IMC_DEPART_STATUS + "\n";

			return str;
		}
		#endregion

		#region ISerializable Members

		/// <summary>
		/// Every key read here must match a key written by GetObjectData with the same type; a
		/// missing key makes the Get call throw SerializationException.
		/// </summary>
		protected ArmStop(SerializationInfo info, StreamingContext context)
		{
			String version = info.GetString("version");

			m_STOP_DETAIL_INSTANCE_ID  = info.GetInt32("m_STOP_DETAIL_INSTANCE_ID");
			m_TRIP_INSTANCE_ID  = info.GetInt32("m_TRIP_INSTANCE_ID");
			m_STOP_NUMBER  = info.GetInt16("m_STOP_NUMBER");
			// Ticks round-trip the marker: DateTime.MinValue has 0 ticks, and new DateTime(0)
			// equals DateTime.MinValue again. The rebuilt value has DateTimeKind.Unspecified.
			m_SCHED_ARRV_DATETIME  = new DateTime( info.GetInt64("m_SCHED_ARRV_DATETIME"));
			m_SCHED_DEPART_DATETIME  = new DateTime( info.GetInt64("m_SCHED_DEPART_DATETIME"));
			m_ACTUAL_ARRV_DATETIME  = new DateTime( info.GetInt64("m_ACTUAL_ARRV_DATETIME"));
			m_ACTUAL_DEPART_DATETIME  = new DateTime( info.GetInt64("m_ACTUAL_DEPART_DATETIME"));
			m_ENTITY_ID  = info.GetInt32("m_ENTITY_ID");
			m_ENTITY_CONTACT_SET_ID  = info.GetInt32("m_ENTITY_CONTACT_SET_ID");
			m_ENTITY_LOCATION_SET_ID  = info.GetInt32("m_ENTITY_LOCATION_SET_ID");
			m_CALL_IN  = info.GetInt32("m_CALL_IN");
			m_SCHED_CUBE_TOTAL  = info.GetDouble("m_SCHED_CUBE_TOTAL");
			m_SCHED_WEIGHT_TOTAL  = info.GetDouble("m_SCHED_WEIGHT_TOTAL");
			// REVISION_DATETIME was stored as a DateTime rather than as ticks, so it is read back
			// with GetDateTime.
			m_REVISION_DATETIME  = info.GetDateTime("m_REVISION_DATETIME");
			m_ENTITY_NAME  = info.GetString("m_ENTITY_NAME");
			m_COMMENTS  = info.GetString("m_COMMENTS");
			m_DOCK_CODE  = info.GetString("m_DOCK_CODE");
			m_IMC_ARRIVE_STATUS  = info.GetInt32("m_IMC_ARRIVE_STATUS");
			m_IMC_DEPART_STATUS  = info.GetInt32("m_IMC_DEPART_STATUS");

		}

		/// <summary>
		/// Writes "version" first, then each field under its own field name. A new field needs a
		/// matching line here and in the protected constructor, with the same key and type.
		/// </summary>
		public void GetObjectData(SerializationInfo info, StreamingContext context)
		{
			info.AddValue("version", Version);


			info.AddValue("m_STOP_DETAIL_INSTANCE_ID", m_STOP_DETAIL_INSTANCE_ID);
			info.AddValue("m_TRIP_INSTANCE_ID", m_TRIP_INSTANCE_ID);
			info.AddValue("m_STOP_NUMBER", m_STOP_NUMBER);
			// The four schedule and actual times are stored as Int64 tick counts, which carry no
			// DateTimeKind, so the reader must use GetInt64 and rebuild them with new DateTime.
			info.AddValue("m_SCHED_ARRV_DATETIME", m_SCHED_ARRV_DATETIME.Ticks);
			info.AddValue("m_SCHED_DEPART_DATETIME", m_SCHED_DEPART_DATETIME.Ticks);
			info.AddValue("m_ACTUAL_ARRV_DATETIME", m_ACTUAL_ARRV_DATETIME.Ticks);
			info.AddValue("m_ACTUAL_DEPART_DATETIME", m_ACTUAL_DEPART_DATETIME.Ticks);
			info.AddValue("m_ENTITY_ID", m_ENTITY_ID);
			info.AddValue("m_ENTITY_CONTACT_SET_ID", m_ENTITY_CONTACT_SET_ID);
			info.AddValue("m_ENTITY_LOCATION_SET_ID", m_ENTITY_LOCATION_SET_ID);
			info.AddValue("m_CALL_IN", m_CALL_IN);
			info.AddValue("m_SCHED_CUBE_TOTAL", m_SCHED_CUBE_TOTAL);
			info.AddValue("m_SCHED_WEIGHT_TOTAL", m_SCHED_WEIGHT_TOTAL);
			// Unlike the four times above, this value is added as a DateTime, matching the
			// GetDateTime call in the protected constructor.
			info.AddValue("m_REVISION_DATETIME", m_REVISION_DATETIME);
			info.AddValue("m_ENTITY_NAME", m_ENTITY_NAME);
			info.AddValue("m_COMMENTS", m_COMMENTS);
			info.AddValue("m_DOCK_CODE", m_DOCK_CODE);
			info.AddValue("m_IMC_ARRIVE_STATUS", m_IMC_ARRIVE_STATUS);
			info.AddValue("m_IMC_DEPART_STATUS", m_IMC_DEPART_STATUS);

		}

		#endregion
	}
}
