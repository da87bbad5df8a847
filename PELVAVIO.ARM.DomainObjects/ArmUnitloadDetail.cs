using System;
using System.Runtime.Serialization;
using PELVAVIO.Common.DomainObjects;

namespace PELVAVIO.ARM.DomainObjects
{
	/// <summary>
	/// Represents a row in the ARM_UNITLOAD_DETAIL table.
	/// </summary>
	[Serializable] 
	public class ArmUnitloadDetail : DomainObject, ISerializable
	{
		/// <summary>
		/// int.MinValue in an int field and DateTime.MinValue in a DateTime field stand for a
		/// database null. A real value equal to either sentinel cannot be stored, because it would
		/// read back as null.
		/// </summary>
		private int m_LOAD_ITEM_ID;
		private string m_UNITLOAD_NUMBER;
		private int m_STOP_DETAIL_REQ_ID;
		private string m_PART_NUMBER;
		private int m_PART_NUMBER_STATUS;
		private int m_QUANTITY;
		private int m_QUANTITY_STATUS;
		private DateTime m_REVISION_DATETIME;
		private int m_SERIAL_NUMBER;
		private string m_CONTAINER_DESC;
		private int m_PART_QUANTITY;
		private DateTime m_LABEL_PRINTED_DATE;
		private DateTime m_EXTRACT_DATETIME;
		private int m_ORDER_ID;
		/// <summary>
		/// These are the reference rows tied to this detail line. GetObjectData reads Length
		/// directly, so this array is expected to be non-null. Assign an empty array rather than
		/// null when there are none.
		/// </summary>
		private ArmUnitloadDetailReference [] m_UNITLOAD_DETAIL_REFERENCES;
		#region ArmUnitloadDetail
		/// <summary>
		/// Constructor
		/// </summary>
		public ArmUnitloadDetail()
		{
			// Every field starts out as "null": value fields get their MinValue sentinel and
			// strings get null. Validate then rejects any required field that was never assigned.
			m_LOAD_ITEM_ID = int.MinValue;
			m_UNITLOAD_NUMBER = null;
			m_STOP_DETAIL_REQ_ID = int.MinValue;
			m_PART_NUMBER = null;
			m_PART_NUMBER_STATUS = int.MinValue;
			m_QUANTITY = int.MinValue;
			m_QUANTITY_STATUS = int.MinValue;
			m_REVISION_DATETIME = DateTime.MinValue;
			m_SERIAL_NUMBER = int.MinValue;
			m_CONTAINER_DESC = null;
			m_PART_QUANTITY = int.MinValue;
			m_LABEL_PRINTED_DATE = DateTime.MinValue;
			m_EXTRACT_DATETIME = DateTime.MinValue;
			m_ORDER_ID = int.MinValue;
			// Starting with an empty array lets GetObjectData write a count of 0 and skip the loop
			// for a new instance.
			m_UNITLOAD_DETAIL_REFERENCES = new ArmUnitloadDetailReference[0];
		}
		#endregion
		#region LOAD_ITEM_ID
        /// <summary>
        /// This field is required: Validate throws if it still holds int.MinValue. Unlike the
        /// nullable fields, it has no IsNull or AsObject helpers.
        /// </summary>
        public int LOAD_ITEM_ID
		{
			get
			{
				return m_LOAD_ITEM_ID;
			}
			set
			{
                m_LOAD_ITEM_ID = value;
			}
		}
		#endregion
		#region UNITLOAD_NUMBER
        public string UNITLOAD_NUMBER
		{
			get
			{
				return m_UNITLOAD_NUMBER;
			}
			set
			{
                m_UNITLOAD_NUMBER = value;
			}
		}
		#endregion
		#region STOP_DETAIL_REQ_ID
        /// <summary>
        /// This field is nullable. int.MinValue marks null, and the three helpers below test, set
        /// and box that state.
        /// </summary>
        public int STOP_DETAIL_REQ_ID
		{
			get
			{
				return m_STOP_DETAIL_REQ_ID;
			}
			set
			{
                m_STOP_DETAIL_REQ_ID = value;
			}
		}
		/// <summary>
		/// Indicates whether the STOP_DETAIL_REQ_ID field is null or not.
		/// </summary>
		/// <returns>True if the value of the STOP_DETAIL_REQ_ID field is null, false otherwise.</returns>
		public bool STOP_DETAIL_REQ_IDIsNull() 
		{
			return m_STOP_DETAIL_REQ_ID == int.MinValue;
		}
		/// <summary>
		/// Sets the STOP_DETAIL_REQ_ID field to null.
		/// </summary>
		public void SetSTOP_DETAIL_REQ_IDToNull() 
		{
			m_STOP_DETAIL_REQ_ID = int.MinValue;
		}
		/// <summary>
		/// Gets the STOP_DETAIL_REQ_ID field as an object (possibly null).
		/// </summary>
		/// <returns>The STOP_DETAIL_REQ_ID field as an object (possibly null).</returns>
		public object GetSTOP_DETAIL_REQ_IDAsObject() 
		{
			// The sentinel becomes a real null here, so database writers can pass the result
			// straight through as a parameter value. Any other value is returned boxed.
			if (m_STOP_DETAIL_REQ_ID == int.MinValue)
			{
				return null;
			}
			else
			{
				return m_STOP_DETAIL_REQ_ID;
			}
		}
		#endregion
		#region PART_NUMBER
        /// <summary>
        /// This field is required, and Validate limits it to 30 characters.
        /// </summary>
        public string PART_NUMBER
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
		#endregion
		#region PART_NUMBER_STATUS
        public int PART_NUMBER_STATUS
		{
			get
			{
				return m_PART_NUMBER_STATUS;
			}
			set
			{
                m_PART_NUMBER_STATUS = value;
			}
		}
		#endregion
		#region QUANTITY
        /// <summary>
        /// QUANTITY and QUANTITY_STATUS are both required. Zero and negative values other than
        /// int.MinValue pass Validate.
        /// </summary>
        public int QUANTITY
		{
			get
			{
				return m_QUANTITY;
			}
			set
			{
                m_QUANTITY = value;
			}
		}
		#endregion
		#region QUANTITY_STATUS
        public int QUANTITY_STATUS
		{
			get
			{
				return m_QUANTITY_STATUS;
			}
			set
			{
                m_QUANTITY_STATUS = value;
			}
		}
		#endregion
		#region REVISION_DATETIME
        /// <summary>
        /// This field is required. DateTime.MinValue means unset, and Validate rejects it.
        /// </summary>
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
		#endregion
		#region SERIAL_NUMBER
        public int SERIAL_NUMBER
		{
			get
			{
				return m_SERIAL_NUMBER;
			}
			set
			{
                m_SERIAL_NUMBER = value;
			}
		}
		/// <summary>
		/// Indicates whether the SERIAL_NUMBER field is null or not.
		/// </summary>
		/// <returns>True if the value of the SERIAL_NUMBER field is null, false otherwise.</returns>
		public bool SERIAL_NUMBERIsNull() 
		{
			return m_SERIAL_NUMBER == int.MinValue;
		}
		/// <summary>
		/// Sets the SERIAL_NUMBER field to null.
		/// </summary>
		public void SetSERIAL_NUMBERToNull() 
		{
			m_SERIAL_NUMBER = int.MinValue;
		}
		/// <summary>
		/// Gets the SERIAL_NUMBER field as an object (possibly null).
		/// </summary>
		/// <returns>The SERIAL_NUMBER field as an object (possibly null).</returns>
		public object GetSERIAL_NUMBERAsObject() 
		{
			// The same sentinel-to-null mapping as STOP_DETAIL_REQ_ID. A serial number of
			// int.MinValue is indistinguishable from no serial.
			if (m_SERIAL_NUMBER == int.MinValue)
			{
				return null;
			}
			else
			{
				return m_SERIAL_NUMBER;
			}
		}
		#endregion
		#region CONTAINER_DESC
		/// <summary>
		/// This field is nullable, and Validate limits it to 20 characters only when it is set.
		/// Here a plain null string is the null marker, not a sentinel.
		/// </summary>
		public string CONTAINER_DESC
		{
			get
			{
				return m_CONTAINER_DESC;
			}
			set
			{
				m_CONTAINER_DESC = value;
			}
		}
		/// <summary>
		/// Indicates whether the CONTAINER_DESC field is null or not.
		/// </summary>
		/// <returns>True if the value of the CONTAINER_DESC field is null, false otherwise.</returns>
		public bool CONTAINER_DESCIsNull() 
		{
			return m_CONTAINER_DESC == null;
		}
		/// <summary>
		/// Sets the CONTAINER_DESC field to null.
		/// </summary>
		public void SetCONTAINER_DESCToNull() 
		{
			m_CONTAINER_DESC = null;
		}
		/// <summary>
		/// Gets the CONTAINER_DESC field as an object (possibly null).
		/// </summary>
		/// <returns>The CONTAINER_DESC field as an object (possibly null).</returns>
		public object GetCONTAINER_DESCAsObject() 
		{
			// Both branches return the field itself. The null check only keeps this method in the
			// same shape as the value-type helpers.
			if (m_CONTAINER_DESC == null)
			{
				return null;
			}
			else
			{
				return m_CONTAINER_DESC;
			}
		}
		#endregion
		#region PART_QUANTITY
        public int PART_QUANTITY
		{
			get
			{
				return m_PART_QUANTITY;
			}
			set
			{
                m_PART_QUANTITY = value;
			}
		}
		/// <summary>
		/// Indicates whether the PART_QUANTITY field is null or not.
		/// </summary>
		/// <returns>True if the value of the PART_QUANTITY field is null, false otherwise.</returns>
		public bool PART_QUANTITYIsNull() 
		{
			return m_PART_QUANTITY == int.MinValue;
		}
		/// <summary>
		/// Sets the PART_QUANTITY field to null.
		/// </summary>
		public void SetPART_QUANTITYToNull() 
		{
			m_PART_QUANTITY = int.MinValue;
		}
		/// <summary>
		/// Gets the PART_QUANTITY field as an object (possibly null).
		/// </summary>
		/// <returns>The PART_QUANTITY field as an object (possibly null).</returns>
		public object GetPART_QUANTITYAsObject() 
		{
			if (m_PART_QUANTITY == int.MinValue)
			{
				return null;
			}
			else
			{
				return m_PART_QUANTITY;
			}
		}
		#endregion
		#region LABEL_PRINTED_DATE
        public DateTime LABEL_PRINTED_DATE
		{
			get
			{
				return m_LABEL_PRINTED_DATE;
			}
			set
			{
                m_LABEL_PRINTED_DATE = value;
			}
		}
		/// <summary>
		/// Indicates whether the LABEL_PRINTED_DATE field is null or not.
		/// </summary>
		/// <returns>True if the value of the LABEL_PRINTED_DATE field is null, false otherwise.</returns>
		public bool LABEL_PRINTED_DATEIsNull() 
		{
			// A label printed date of DateTime.MinValue counts as "not printed".
			return m_LABEL_PRINTED_DATE == DateTime.MinValue;
		}
		/// <summary>
		/// Sets the LABEL_PRINTED_DATE field to null.
		/// </summary>
		public void SetLABEL_PRINTED_DATEToNull() 
		{
			m_LABEL_PRINTED_DATE = DateTime.MinValue;
		}
		/// <summary>
		/// Gets the LABEL_PRINTED_DATE field as an object (possibly null).
		/// </summary>
		/// <returns>The LABEL_PRINTED_DATE field as an object (possibly null).</returns>
		public object GetLABEL_PRINTED_DATEAsObject() 
		{
			if (m_LABEL_PRINTED_DATE == DateTime.MinValue)
			{
				return null;
			}
			else
			{
				return m_LABEL_PRINTED_DATE;
			}
		}
		#endregion
		#region EXTRACT_DATETIME
        public DateTime EXTRACT_DATETIME
		{
			get
			{
				return m_EXTRACT_DATETIME;
			}
			set
			{
                m_EXTRACT_DATETIME = value;
			}
		}
		/// <summary>
		/// Indicates whether the EXTRACT_DATETIME field is null or not.
		/// </summary>
		/// <returns>True if the value of the EXTRACT_DATETIME field is null, false otherwise.</returns>
		public bool EXTRACT_DATETIMEIsNull() 
		{
			return m_EXTRACT_DATETIME == DateTime.MinValue;
		}
		/// <summary>
		/// Sets the EXTRACT_DATETIME field to null.
		/// </summary>
		public void SetEXTRACT_DATETIMEToNull() 
		{
			m_EXTRACT_DATETIME = DateTime.MinValue;
		}
		/// <summary>
		/// Gets the EXTRACT_DATETIME field as an object (possibly null).
		/// </summary>
		/// <returns>The EXTRACT_DATETIME field as an object (possibly null).</returns>
		public object GetEXTRACT_DATETIMEAsObject() 
		{
			if (m_EXTRACT_DATETIME == DateTime.MinValue)
			{
				return null;
			}
			else
			{
				return m_EXTRACT_DATETIME;
			}
		}
		#endregion
		#region ORDER_ID
		/// <summary>
		/// ORDER_ID starts at int.MinValue but is not checked by Validate and has no null helpers,
		/// so an unset value passes validation.
		/// </summary>
		public int ORDER_ID
		{
			get
			{
				return m_ORDER_ID;
			}
			set
			{
				m_ORDER_ID = value;
			}
		}
		#endregion
		#region UNITLOAD_DETAIL_REFERENCES
		/// <summary>
		/// Get/Set an array containing ArmUnitloadDetailReference objects.
		/// </summary>
		public ArmUnitloadDetailReference [] UNITLOAD_DETAIL_REFERENCES
		{
			get
			{
				return m_UNITLOAD_DETAIL_REFERENCES;
			}
			set
			{
				m_UNITLOAD_DETAIL_REFERENCES = value;
			}
		}
		#endregion
		#region TypeName
		/// <summary>
		/// Returns the name of this type ("ArmUnitloadDetail").
		/// </summary>
		public override string TypeName
		{
			get
			{
				return "ArmUnitloadDetail";
			}
		}
		#endregion
		#region Version
		/// <summary>
		/// Returns the version of this type ("1.0.0.0")
		/// </summary>
		public override string Version
		{
			get
			{
				return "1.0.0.0";
			}
		}
		#endregion
		#region Validate
		/// <summary>
		/// Checks that this instance contains valid data.  That is, all non-nullable fields contain proper data 
		/// values.  The version field is not checked.  Throws an exception if there was a problem.
		/// </summary>
		public override void Validate()
		{
			// The checks run in field order and stop at the first failure, so only one missing or
			// oversized field is reported per call.
			if (m_LOAD_ITEM_ID == int.MinValue)
			{
				throw new NullNotAllowedException(TypeName, Version, "m_LOAD_ITEM_ID");
			}
			if (m_UNITLOAD_NUMBER == null)
			{
				throw new NullNotAllowedException(TypeName, Version, "m_UNITLOAD_NUMBER");
			}
			// The null check must come first, or reading Length on a null string would throw
			// NullReferenceException instead of the domain exception.
			if (m_UNITLOAD_NUMBER.Length > 15)
			{
				throw new StringLengthException(TypeName, Version, "m_UNITLOAD_NUMBER", 15, m_UNITLOAD_NUMBER.Length);
			}
			if (m_PART_NUMBER == null)
			{
				throw new NullNotAllowedException(TypeName, Version, "m_PART_NUMBER");
			}
			if (m_PART_NUMBER.Length > 30)
			{
				throw new StringLengthException(TypeName, Version, "m_PART_NUMBER", 30, m_PART_NUMBER.Length);
			}
			if (m_PART_NUMBER_STATUS == int.MinValue)
			{
				throw new NullNotAllowedException(TypeName, Version, "m_PART_NUMBER_STATUS");
			}
			if (m_QUANTITY == int.MinValue)
			{
				throw new NullNotAllowedException(TypeName, Version, "m_QUANTITY");
			}
			if (m_QUANTITY_STATUS == int.MinValue)
			{
				throw new NullNotAllowedException(TypeName, Version, "m_QUANTITY_STATUS");
			}
			if (m_REVISION_DATETIME == DateTime.MinValue)
			{
				throw new NullNotAllowedException(TypeName, Version, "m_REVISION_DATETIME");
			}
			// CONTAINER_DESC is optional, so only its length is checked, and only when it is
			// present.
			if (m_CONTAINER_DESC != null)
			{
				if (m_CONTAINER_DESC.Length > 20)
				{
					throw new StringLengthException(TypeName, Version, "m_CONTAINER_DESC", 20, m_CONTAINER_DESC.Length);
				}
			}
		}
		#endregion
		#region ToString
		/// <summary>
		/// Returns the value of each field in this instance, along with the type name.
		/// </summary>
		/// <returns>The value of each field in this instance, along with the type name.</returns>
		public override string ToString()
		{
			// Sentinel values are printed as they are, so an unset int appears as -2147483648 and
			// an unset date as DateTime.MinValue, not as null.
			string str = base.ToString() + "\n";
			str = str + "m_LOAD_ITEM_ID = " + m_LOAD_ITEM_ID + "\n";
			str = str + "m_UNITLOAD_NUMBER = " + m_UNITLOAD_NUMBER + "\n";
			str = str + "m_STOP_DETAIL_REQ_ID = " + m_STOP_DETAIL_REQ_ID + "\n";
			str = str + "m_PART_NUMBER = " + m_PART_NUMBER + "\n";
			str = str + "m_PART_NUMBER_STATUS = " + m_PART_NUMBER_STATUS + "\n";
			str = str + "m_QUANTITY = " + m_QUANTITY + "\n";
			str = str + "m_QUANTITY_STATUS = " + m_QUANTITY_STATUS + "\n";
			str = str + "m_REVISION_DATETIME = " + m_REVISION_DATETIME + "\n";
			str = str + "m_SERIAL_NUMBER = " + m_SERIAL_NUMBER + "\n";
			str = str + "m_CONTAINER_DESC = " + m_CONTAINER_DESC + "\n";
			str = str + "m_PART_QUANTITY = " + m_PART_QUANTITY + "\n";
			str = str + "m_LABEL_PRINTED_DATE = " + m_LABEL_PRINTED_DATE + "\n";
			str = str + "m_EXTRACT_DATETIME = " + m_EXTRACT_DATETIME + "\n";
			str = str + "m_ORDER_ID = " + m_ORDER_ID + "\n";
			return str;
		}
		#endregion
		#region ISerializable Members

		/// <summary>
		/// Reads back what GetObjectData writes, under the same keys; dates written as ticks are
		/// rebuilt from them.
		/// </summary>
		protected ArmUnitloadDetail(SerializationInfo info, StreamingContext context)
		{
			string version = info.GetString("version");
			m_LOAD_ITEM_ID = info.GetInt32("m_LOAD_ITEM_ID");
			m_UNITLOAD_NUMBER = info.GetString("m_UNITLOAD_NUMBER");
			m_STOP_DETAIL_REQ_ID = info.GetInt32("m_STOP_DETAIL_REQ_ID");
			m_PART_NUMBER = info.GetString("m_PART_NUMBER");
			m_PART_NUMBER_STATUS = info.GetInt32("m_PART_NUMBER_STATUS");
			m_QUANTITY = info.GetInt32("m_QUANTITY");
			m_QUANTITY_STATUS = info.GetInt32("m_QUANTITY_STATUS");
			m_REVISION_DATETIME = info.GetDateTime("m_REVISION_DATETIME");
			m_SERIAL_NUMBER = info.GetInt32("m_SERIAL_NUMBER");
			m_CONTAINER_DESC = info.GetString("m_CONTAINER_DESC");
			m_PART_QUANTITY = info.GetInt32("m_PART_QUANTITY");
			m_LABEL_PRINTED_DATE = new DateTime(info.GetInt64("m_LABEL_PRINTED_DATE"));
			m_EXTRACT_DATETIME = info.GetDateTime("m_EXTRACT_DATETIME");
			m_ORDER_ID = info.GetInt32("m_ORDER_ID");
			m_UNITLOAD_DETAIL_REFERENCES = new ArmUnitloadDetailReference[info.GetInt32("UNITLOAD_DETAIL_REFERENCE_COUNT")];
			for (int i = 0; i < m_UNITLOAD_DETAIL_REFERENCES.Length; i++)
				m_UNITLOAD_DETAIL_REFERENCES[i] = (ArmUnitloadDetailReference)info.GetValue("UNITLOAD_DETAIL_REFERENCE_" + i, typeof(ArmUnitloadDetailReference));
		}

		public void GetObjectData(SerializationInfo info, StreamingContext context)
		{
			// The version string is written first, under the key "version", matching what the
			// reference classes read and skip.
			info.AddValue("version", Version);
			info.AddValue("m_LOAD_ITEM_ID", m_LOAD_ITEM_ID);
			info.AddValue("m_UNITLOAD_NUMBER", m_UNITLOAD_NUMBER);
			info.AddValue("m_STOP_DETAIL_REQ_ID", m_STOP_DETAIL_REQ_ID);
			info.AddValue("m_PART_NUMBER", m_PART_NUMBER);
			info.AddValue("m_PART_NUMBER_STATUS", m_PART_NUMBER_STATUS);
			info.AddValue("m_QUANTITY", m_QUANTITY);
			info.AddValue("m_QUANTITY_STATUS", m_QUANTITY_STATUS);
			info.AddValue("m_REVISION_DATETIME", m_REVISION_DATETIME);
			info.AddValue("m_SERIAL_NUMBER", m_SERIAL_NUMBER);
			info.AddValue("m_CONTAINER_DESC", m_CONTAINER_DESC);
			info.AddValue("m_PART_QUANTITY", m_PART_QUANTITY);
			// Unlike the other dates, this one is stored as its Ticks count (a long). A reader
			// must fetch it as Int64 and rebuild it with new DateTime(ticks).
			info.AddValue("m_LABEL_PRINTED_DATE", m_LABEL_PRINTED_DATE.Ticks);
			info.AddValue("m_EXTRACT_DATETIME", m_EXTRACT_DATETIME);
			info.AddValue("m_ORDER_ID", m_ORDER_ID);
			//Unitload Detail References
			info.AddValue("UNITLOAD_DETAIL_REFERENCE_COUNT", m_UNITLOAD_DETAIL_REFERENCES.Length);
			// Each reference is stored under the key "UNITLOAD_DETAIL_REFERENCE_" plus its index,
			// after the count. For example, 2 references give a count of 2 and the keys ..._0 and
			// ..._1, and a reader loops from 0 to count-1.
			for(int i = 0; i < m_UNITLOAD_DETAIL_REFERENCES.Length; i++)
			{
				ArmUnitloadDetailReference udtlref = m_UNITLOAD_DETAIL_REFERENCES[i];
				info.AddValue("UNITLOAD_DETAIL_REFERENCE_" + i, udtlref);
			}
		}
		#endregion

	}
}
