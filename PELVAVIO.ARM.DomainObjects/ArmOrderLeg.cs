/*
 * A serializable record of one order leg that holds integer ids, status and reason codes, two
 * aliases, a dock code, a revision timestamp and a comment. A missing value is marked with
 * Int32.MinValue for integers, DateTime.MinValue for the timestamp and null for strings. The
 * IsNull, SetToNull and AsObject helpers turn those markers into checks or real nulls for callers.
 * Validate enforces required fields and maximum string lengths. The serialization constructor and
 * GetObjectData read and write the same set of keys, so a field added to one must be added to the
 * other.
 */
using System;
using System.Text;
using System.Runtime.Serialization;
using PELVAVIO.Common.DomainObjects;

namespace PELVAVIO.ARM.DomainObjects
{
	/// <summary>
	/// The Serializable attribute together with ISerializable makes the runtime call GetObjectData
	/// when writing and the (SerializationInfo, StreamingContext) constructor when reading, instead
	/// of copying fields by reflection.
	/// </summary>
	[Serializable()]
	public class ArmOrderLeg: DomainObject, ISerializable
	{
		/// <summary>
		/// Each integer field treats Int32.MinValue as having no value, so that number can never be
		/// stored as a genuine value.
		/// </summary>
		private int m_ORDER_LEG_ID;
		private int m_ORIGIN_STOP_DETAIL_INSTANCE_ID;
		private int m_DEST_STOP_DETAIL_INSTANCE_ID;
		private int m_DELIVERY_ID;
		private string m_ORIGIN_ALIAS;
		private string m_DEST_ALIAS;
		private string m_DOCK_CODE;
		private int m_EDI_214_PU_ARRIVE_STATUS;
		private int m_EDI_214_PU_ARRIVE_REASON_CODE;
		private int m_EDI_214_PU_DEPART_STATUS;
		private int m_EDI_214_PU_DEPART_REASON_CODE;
		private int m_EDI_856_PU_DEPART_STATUS;
		/// <summary>
		/// DateTime.MinValue marks the revision time as unset, and Validate rejects it.
		/// </summary>
		private DateTime m_REVISION_DATETIME;
		private int m_PICKUP_ID;
		private int m_PU_ARRV_STATUS;
		private int m_PU_DEPART_STATUS;
		private string m_COMMENT;

		/// <summary>
		/// Every field starts at its missing-value marker. A new instance therefore reports each
		/// optional field as null and fails Validate until every required field is assigned.
		/// </summary>
		public ArmOrderLeg()
		{
			m_ORDER_LEG_ID = Int32.MinValue;
			m_ORIGIN_STOP_DETAIL_INSTANCE_ID = Int32.MinValue;
			m_DEST_STOP_DETAIL_INSTANCE_ID = Int32.MinValue;
			m_DELIVERY_ID = Int32.MinValue;
			m_ORIGIN_ALIAS = null;
			m_DEST_ALIAS = null;
			m_DOCK_CODE = null;
			m_EDI_214_PU_ARRIVE_STATUS = Int32.MinValue;
			m_EDI_214_PU_ARRIVE_REASON_CODE = Int32.MinValue;
			m_EDI_214_PU_DEPART_STATUS = Int32.MinValue;
			m_EDI_214_PU_DEPART_REASON_CODE = Int32.MinValue;
			m_EDI_856_PU_DEPART_STATUS = Int32.MinValue;
			m_REVISION_DATETIME = DateTime.MinValue;
			m_PICKUP_ID = Int32.MinValue;
			m_PU_ARRV_STATUS = Int32.MinValue;
			m_PU_DEPART_STATUS = Int32.MinValue;
			m_COMMENT = null;
		}

		/// <summary>
		/// No null helpers exist for this id; Validate throws if it still holds Int32.MinValue.
		/// </summary>
		public int ORDER_LEG_ID
		{
			get
			{
				return m_ORDER_LEG_ID;				
			}

			set
			{
				m_ORDER_LEG_ID = value;
			}
		}

		public int ORIGIN_STOP_DETAIL_INSTANCE_ID
		{
			get
			{
				return m_ORIGIN_STOP_DETAIL_INSTANCE_ID;				
			}

			set
			{
				m_ORIGIN_STOP_DETAIL_INSTANCE_ID = value;
			}
		}

		/// <summary>
		/// Returns true only while the marker is stored. Right after construction it is true; after
		/// assigning 0 it is false, because 0 counts as a real value.
		/// </summary>
		public bool ORIGIN_STOP_DETAIL_INSTANCE_IDIsNull()
		{
			return (m_ORIGIN_STOP_DETAIL_INSTANCE_ID == Int32.MinValue);
		}

		public void SetORIGIN_STOP_DETAIL_INSTANCE_IDToNull()
		{
			m_ORIGIN_STOP_DETAIL_INSTANCE_ID = Int32.MinValue;
		}

		/// <summary>
		/// Gives callers a boxed int or a real null, so they can tell absent from present without
		/// knowing the Int32.MinValue convention.
		/// </summary>
		public object GetORIGIN_STOP_DETAIL_INSTANCE_IDAsObject()
		{
			if (m_ORIGIN_STOP_DETAIL_INSTANCE_ID == Int32.MinValue)
			{
				return null;
			}
			return m_ORIGIN_STOP_DETAIL_INSTANCE_ID;
		}

		public int DEST_STOP_DETAIL_INSTANCE_ID
		{
			get
			{
				return m_DEST_STOP_DETAIL_INSTANCE_ID;				
			}

			set
			{
				m_DEST_STOP_DETAIL_INSTANCE_ID = value;
			}
		}

		public bool DEST_STOP_DETAIL_INSTANCE_IDIsNull()
		{
			return (m_DEST_STOP_DETAIL_INSTANCE_ID == Int32.MinValue);
		}

		public void SetDEST_STOP_DETAIL_INSTANCE_IDToNull()
		{
			m_DEST_STOP_DETAIL_INSTANCE_ID = Int32.MinValue;
		}

		public object GetDEST_STOP_DETAIL_INSTANCE_IDAsObject()
		{
			if (m_DEST_STOP_DETAIL_INSTANCE_ID == Int32.MinValue)
			{
				return null;
			}
			return m_DEST_STOP_DETAIL_INSTANCE_ID;
		}

		public int DELIVERY_ID
		{
			get
			{
				return m_DELIVERY_ID;				
			}

			set
			{
				m_DELIVERY_ID = value;
			}
		}

		public bool DELIVERY_IDIsNull()
		{
			return (m_DELIVERY_ID == Int32.MinValue);
		}

		public void SetDELIVERY_IDToNull()
		{
			m_DELIVERY_ID = Int32.MinValue;
		}

		public object GetDELIVERY_IDAsObject()
		{
			if (m_DELIVERY_ID == Int32.MinValue)
			{
				return null;
			}
			return m_DELIVERY_ID;
		}

		/// <summary>
		/// Both alias properties accept any value here; Validate later requires each to be non-null
		/// and at most 20 characters.
		/// </summary>
		public string ORIGIN_ALIAS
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

		public string DEST_ALIAS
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

		public string DOCK_CODE
		{
			get
			{
				return m_DOCK_CODE;				
			}

			set
			{
				m_DOCK_CODE = value;
			}
		}

		/// <summary>
		/// Only null counts as missing, so an empty string is reported as present.
		/// </summary>
		public bool DOCK_CODEIsNull()
		{
			return (m_DOCK_CODE == null);
		}

		public void SetDOCK_CODEToNull()
		{
			m_DOCK_CODE = null;
		}

		/// <summary>
		/// Because the field is already a reference that is either null or a string, this returns
		/// the field itself in both branches.
		/// </summary>
		public object GetDOCK_CODEAsObject()
		{
			if (m_DOCK_CODE == null)
			{
				return null;
			}
			return m_DOCK_CODE;
		}

		/// <summary>
		/// The four EDI 214 values have no null helpers, yet Validate requires each of them to be
		/// set away from Int32.MinValue.
		/// </summary>
		public int EDI_214_PU_ARRIVE_STATUS
		{
			get
			{
				return m_EDI_214_PU_ARRIVE_STATUS;				
			}

			set
			{
				m_EDI_214_PU_ARRIVE_STATUS = value;
			}
		}

		public int EDI_214_PU_ARRIVE_REASON_CODE
		{
			get
			{
				return m_EDI_214_PU_ARRIVE_REASON_CODE;				
			}

			set
			{
				m_EDI_214_PU_ARRIVE_REASON_CODE = value;
			}
		}

		public int EDI_214_PU_DEPART_STATUS
		{
			get
			{
				return m_EDI_214_PU_DEPART_STATUS;				
			}

			set
			{
				m_EDI_214_PU_DEPART_STATUS = value;
			}
		}

		public int EDI_214_PU_DEPART_REASON_CODE
		{
			get
			{
				return m_EDI_214_PU_DEPART_REASON_CODE;				
			}

			set
			{
				m_EDI_214_PU_DEPART_REASON_CODE = value;
			}
		}

		/// <summary>
		/// Unlike the EDI 214 values, this status is optional: Validate never checks it, so it
		/// alone among the EDI values gets null helpers.
		/// </summary>
		public int EDI_856_PU_DEPART_STATUS
		{
			get
			{
				return m_EDI_856_PU_DEPART_STATUS;				
			}

			set
			{
				m_EDI_856_PU_DEPART_STATUS = value;
			}
		}

		public bool EDI_856_PU_DEPART_STATUSIsNull()
		{
			return (m_EDI_856_PU_DEPART_STATUS == Int32.MinValue);
		}

		public void SetEDI_856_PU_DEPART_STATUSToNull()
		{
			m_EDI_856_PU_DEPART_STATUS = Int32.MinValue;
		}

		public object GetEDI_856_PU_DEPART_STATUSAsObject()
		{
			if (m_EDI_856_PU_DEPART_STATUS == Int32.MinValue)
			{
				return null;
			}
			return m_EDI_856_PU_DEPART_STATUS;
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

		/// <summary>
		/// The pickup id is optional; Validate does not check it.
		/// </summary>
		public int PICKUP_ID
		{
			get
			{
				return m_PICKUP_ID;				
			}

			set
			{
				m_PICKUP_ID = value;
			}
		}

		public bool PICKUP_IDIsNull()
		{
			return (m_PICKUP_ID == Int32.MinValue);
		}

		public void SetPICKUP_IDToNull()
		{
			m_PICKUP_ID = Int32.MinValue;
		}

		public object GetPICKUP_IDAsObject()
		{
			if (m_PICKUP_ID == Int32.MinValue)
			{
				return null;
			}
			return m_PICKUP_ID;
		}

		/// <summary>
		/// Both pickup arrival and departure statuses are required by Validate even though they
		/// expose no null helpers.
		/// </summary>
		public int PU_ARRV_STATUS
		{
			get
			{
				return m_PU_ARRV_STATUS;				
			}

			set
			{
				m_PU_ARRV_STATUS = value;
			}
		}

		public int PU_DEPART_STATUS
		{
			get
			{
				return m_PU_DEPART_STATUS;				
			}

			set
			{
				m_PU_DEPART_STATUS = value;
			}
		}

		public string COMMENT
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

		public void SetCOMMENTToNull()
		{
			m_COMMENT = null;
		}

		public object GetCOMMENTAsObject()
		{
			if (m_COMMENT == null)
			{
				return null;
			}
			return m_COMMENT;
		}
		/// <summary>
		/// TypeName and Version are passed to every exception Validate throws. Version is also
		/// written under the "version" key during serialization.
		/// </summary>
		public override String TypeName
		{
			get
			{
				return "ArmOrderLeg";
			}
		}

		public override String Version
		{
			get
			{
				return "1.0.0.0";
			}
		}

		/// <summary>
		/// Checks run in a fixed order and the first failure throws, so each call reports at most
		/// one problem, naming the private field. The stop detail ids, delivery id, EDI 856 status
		/// and pickup id are not checked. Example: an ORIGIN_ALIAS of 21 characters throws
		/// StringLengthException with limit 20 and actual length 21.
		/// </summary>
		public override void Validate() 
		{
			if (m_ORDER_LEG_ID == Int32.MinValue)
			{
				throw(new NullNotAllowedException(TypeName, Version, "m_ORDER_LEG_ID"));
			}
			if (m_ORIGIN_ALIAS == null)
			{
				throw(new NullNotAllowedException(TypeName, Version, "m_ORIGIN_ALIAS"));
			}
			// Length is read only after the null check above has passed, because reading it on a
			// null string would throw NullReferenceException.
			if (m_ORIGIN_ALIAS.Length > 20)
			{
				throw(new StringLengthException(TypeName, Version, "m_ORIGIN_ALIAS", 20, m_ORIGIN_ALIAS.Length));
			}
			if (m_DEST_ALIAS == null)
			{
				throw(new NullNotAllowedException(TypeName, Version, "m_DEST_ALIAS"));
			}
			if (m_DEST_ALIAS.Length > 20)
			{
				throw(new StringLengthException(TypeName, Version, "m_DEST_ALIAS", 20, m_DEST_ALIAS.Length));
			}
			// The && short-circuits, so a null dock code passes while a non-null one is capped at
			// 10 characters.
			if (m_DOCK_CODE != null && m_DOCK_CODE.Length > 10)
			{
				throw(new StringLengthException(TypeName, Version, "m_DOCK_CODE", 10, m_DOCK_CODE.Length));
			}
			if (m_EDI_214_PU_ARRIVE_STATUS == Int32.MinValue)
			{
				throw(new NullNotAllowedException(TypeName, Version, "m_EDI_214_PU_ARRIVE_STATUS"));
			}
			if (m_EDI_214_PU_ARRIVE_REASON_CODE == Int32.MinValue)
			{
				throw(new NullNotAllowedException(TypeName, Version, "m_EDI_214_PU_ARRIVE_REASON_CODE"));
			}
			if (m_EDI_214_PU_DEPART_STATUS == Int32.MinValue)
			{
				throw(new NullNotAllowedException(TypeName, Version, "m_EDI_214_PU_DEPART_STATUS"));
			}
			if (m_EDI_214_PU_DEPART_REASON_CODE == Int32.MinValue)
			{
				throw(new NullNotAllowedException(TypeName, Version, "m_EDI_214_PU_DEPART_REASON_CODE"));
			}
			if (m_REVISION_DATETIME == DateTime.MinValue)
			{
				throw(new NullNotAllowedException(TypeName, Version, "m_REVISION_DATETIME"));
			}
			if (m_PU_ARRV_STATUS == Int32.MinValue)
			{
				throw(new NullNotAllowedException(TypeName, Version, "m_PU_ARRV_STATUS"));
			}
			if (m_PU_DEPART_STATUS == Int32.MinValue)
			{
				throw(new NullNotAllowedException(TypeName, Version, "m_PU_DEPART_STATUS"));
			}
			// The comment is optional but limited to 255 characters when present.
			if (m_COMMENT != null && m_COMMENT.Length > 255)
			{
				throw(new StringLengthException(TypeName, Version, "m_COMMENT", 255, m_COMMENT.Length));
			}
		}

		/// <summary>
		/// Missing values print raw: an unset integer shows as -2147483648 and a null string as an
		/// empty text after the equals sign.
		/// </summary>
		public override String ToString()
		{
			String s;
			// The base class text comes first, followed by one line for each field.
			s = base.ToString() + "\n";
			s = s + "m_ORDER_LEG_ID = " + m_ORDER_LEG_ID + "\n";
			s = s + "m_ORIGIN_STOP_DETAIL_INSTANCE_ID = " + m_ORIGIN_STOP_DETAIL_INSTANCE_ID + "\n";
			s = s + "m_DEST_STOP_DETAIL_INSTANCE_ID = " + m_DEST_STOP_DETAIL_INSTANCE_ID + "\n";
			s = s + "m_DELIVERY_ID = " + m_DELIVERY_ID + "\n";
			s = s + "m_ORIGIN_ALIAS = " + m_ORIGIN_ALIAS + "\n";
			s = s + "m_DEST_ALIAS = " + m_DEST_ALIAS + "\n";
			s = s + "m_DOCK_CODE = " + m_DOCK_CODE + "\n";
			s = s + "m_EDI_214_PU_ARRIVE_STATUS = " + m_EDI_214_PU_ARRIVE_STATUS + "\n";
			s = s + "m_EDI_214_PU_ARRIVE_REASON_CODE = " + m_EDI_214_PU_ARRIVE_REASON_CODE + "\n";
			s = s + "m_EDI_214_PU_DEPART_STATUS = " + m_EDI_214_PU_DEPART_STATUS + "\n";
			s = s + "m_EDI_214_PU_DEPART_REASON_CODE = " + m_EDI_214_PU_DEPART_REASON_CODE + "\n";
			s = s + "m_EDI_856_PU_DEPART_STATUS = " + m_EDI_856_PU_DEPART_STATUS + "\n";
			s = s + "m_REVISION_DATETIME = " + m_REVISION_DATETIME + "\n";
			s = s + "m_PICKUP_ID = " + m_PICKUP_ID + "\n";
			s = s + "m_PU_ARRV_STATUS = " + m_PU_ARRV_STATUS + "\n";
			s = s + "m_PU_DEPART_STATUS = " + m_PU_DEPART_STATUS + "\n";
			s = s + "m_COMMENT = " + m_COMMENT + "\n";
			return(s);
		}

		#region Serialization

		/// <summary>
		/// Every key written by GetObjectData is read back by the same name and type. A key absent
		/// from the stream makes the matching SerializationInfo getter throw, so renaming a key
		/// here without renaming it in GetObjectData breaks deserialization.
		/// </summary>
		public ArmOrderLeg(SerializationInfo info, StreamingContext context)
		{
			String version = info.GetString("version");
			m_ORDER_LEG_ID = info.GetInt32("m_ORDER_LEG_ID");
			m_ORIGIN_STOP_DETAIL_INSTANCE_ID = info.GetInt32("m_ORIGIN_STOP_DETAIL_INSTANCE_ID");
			m_DEST_STOP_DETAIL_INSTANCE_ID = info.GetInt32("m_DEST_STOP_DETAIL_INSTANCE_ID");
			m_DELIVERY_ID = info.GetInt32("m_DELIVERY_ID");
			m_ORIGIN_ALIAS = info.GetString("m_ORIGIN_ALIAS");
			m_DEST_ALIAS = info.GetString("m_DEST_ALIAS");
			m_DOCK_CODE = info.GetString("m_DOCK_CODE");
			m_EDI_214_PU_ARRIVE_STATUS = info.GetInt32("m_EDI_214_PU_ARRIVE_STATUS");
			m_EDI_214_PU_ARRIVE_REASON_CODE = info.GetInt32("m_EDI_214_PU_ARRIVE_REASON_CODE");
			m_EDI_214_PU_DEPART_STATUS = info.GetInt32("m_EDI_214_PU_DEPART_STATUS");
			m_EDI_214_PU_DEPART_REASON_CODE = info.GetInt32("m_EDI_214_PU_DEPART_REASON_CODE");
			m_EDI_856_PU_DEPART_STATUS = info.GetInt32("m_EDI_856_PU_DEPART_STATUS");
			// The timestamp is read with GetDateTime to match the DateTime value stored by
			// AddValue.
			m_REVISION_DATETIME = info.GetDateTime("m_REVISION_DATETIME");
			m_PICKUP_ID = info.GetInt32("m_PICKUP_ID");
			m_PU_ARRV_STATUS = info.GetInt32("m_PU_ARRV_STATUS");
			m_PU_DEPART_STATUS = info.GetInt32("m_PU_DEPART_STATUS");
			m_COMMENT = info.GetString("m_COMMENT");
		}

		/// <summary>
		/// Fields are written with their missing-value markers unchanged, so an unset value comes
		/// back as unset after a round trip through the constructor above.
		/// </summary>
		public void GetObjectData(SerializationInfo info, StreamingContext context)
		{
			// The type's Version string is stored under the "version" key ahead of the field
			// values.
			info.AddValue("version" , Version);
			info.AddValue("m_ORDER_LEG_ID" , m_ORDER_LEG_ID);
			info.AddValue("m_ORIGIN_STOP_DETAIL_INSTANCE_ID" , m_ORIGIN_STOP_DETAIL_INSTANCE_ID);
			info.AddValue("m_DEST_STOP_DETAIL_INSTANCE_ID" , m_DEST_STOP_DETAIL_INSTANCE_ID);
			info.AddValue("m_DELIVERY_ID" , m_DELIVERY_ID);
			info.AddValue("m_ORIGIN_ALIAS" , m_ORIGIN_ALIAS);
			info.AddValue("m_DEST_ALIAS" , m_DEST_ALIAS);
			info.AddValue("m_DOCK_CODE" , m_DOCK_CODE);
			info.AddValue("m_EDI_214_PU_ARRIVE_STATUS" , m_EDI_214_PU_ARRIVE_STATUS);
			info.AddValue("m_EDI_214_PU_ARRIVE_REASON_CODE" , m_EDI_214_PU_ARRIVE_REASON_CODE);
			info.AddValue("m_EDI_214_PU_DEPART_STATUS" , m_EDI_214_PU_DEPART_STATUS);
			info.AddValue("m_EDI_214_PU_DEPART_REASON_CODE" , m_EDI_214_PU_DEPART_REASON_CODE);
			info.AddValue("m_EDI_856_PU_DEPART_STATUS" , m_EDI_856_PU_DEPART_STATUS);
			info.AddValue("m_REVISION_DATETIME" , m_REVISION_DATETIME);
			info.AddValue("m_PICKUP_ID" , m_PICKUP_ID);
			info.AddValue("m_PU_ARRV_STATUS" , m_PU_ARRV_STATUS);
			info.AddValue("m_PU_DEPART_STATUS" , m_PU_DEPART_STATUS);
			info.AddValue("m_COMMENT" , m_COMMENT);
		}
		
		#endregion
	}
}
