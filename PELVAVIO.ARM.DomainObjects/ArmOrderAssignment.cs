/*
 * Holds one order-assignment record that pairs an order ID and an order-leg ID with one-character
 * pickup and delivery leg values and two timestamps. It uses the same unset convention as
 * ArmOrder: int.MinValue, DateTime.MinValue or null means no value, and the default constructor
 * sets all fields that way. IsNull methods report that state for every field. Validate rejects
 * unset required fields and legs longer than one character. The serialization constructor and
 * GetObjectData round-trip all seven fields under matching keys.
 */
using System;
using System.Xml.Serialization;
using System.Runtime.Serialization;
using PELVAVIO.Common.DomainObjects;
using PELVAVIO.ARM.DomainObjects;

namespace PELVAVIO.ARM.DomainObjects
{
	[Serializable()]
	public sealed class ArmOrderAssignment: DomainObject, ISerializable
	{
		#region Private Member Declarations
		private int m_ORDER_ASSIGNMENT_ID;
		private int m_ORDER_LEG_ID;
		private int m_ORDER_ID;
		private string m_PICKUP_LEG;
		private string m_DELIVERY_LEG;
		/// <summary>
		/// EXTRACT_DATETIME is the only field Validate does not check, so it may stay at
		/// DateTime.MinValue, and EXTRACT_DATETIMESetNull returns it to that state.
		/// </summary>
		private DateTime m_EXTRACT_DATETIME;
		private DateTime m_REVISION_DATETIME;
		#endregion

		#region Default Constructor
		/// <summary>
		/// Starts every field unset, so Validate on a fresh instance first throws
		/// NullNotAllowedException for m_ORDER_ASSIGNMENT_ID.
		/// </summary>
		public ArmOrderAssignment() 
		{
			m_ORDER_ASSIGNMENT_ID = int.MinValue;
			m_ORDER_LEG_ID = int.MinValue;
			m_ORDER_ID = int.MinValue;
			m_PICKUP_LEG = null;
			m_DELIVERY_LEG = null;
			m_EXTRACT_DATETIME = DateTime.MinValue;
			m_REVISION_DATETIME = DateTime.MinValue;
		}
		#endregion

		#region ISerializable Members
		/// <summary>
		/// Reads each field back by the key GetObjectData writes. A missing key throws
		/// SerializationException, so both methods must list the same fields.
		/// </summary>
		public ArmOrderAssignment(SerializationInfo info, StreamingContext context) : base()
		{
			string version = info.GetString("version");
			m_ORDER_ASSIGNMENT_ID = info.GetInt32("m_ORDER_ASSIGNMENT_ID");
			m_ORDER_LEG_ID = info.GetInt32("m_ORDER_LEG_ID");
			m_ORDER_ID = info.GetInt32("m_ORDER_ID");
			m_PICKUP_LEG = info.GetString("m_PICKUP_LEG");
			m_DELIVERY_LEG = info.GetString("m_DELIVERY_LEG");
			m_EXTRACT_DATETIME = info.GetDateTime("m_EXTRACT_DATETIME");
			m_REVISION_DATETIME = info.GetDateTime("m_REVISION_DATETIME");
		}
		#endregion

		#region Setters/Getters
		public int ORDER_ASSIGNMENT_ID 	
		{
			get { return m_ORDER_ASSIGNMENT_ID; }
			set { m_ORDER_ASSIGNMENT_ID = value; }
		}
		public int ORDER_LEG_ID 	
		{
			get { return m_ORDER_LEG_ID; }
			set { m_ORDER_LEG_ID = value; }
		}
		public int ORDER_ID 	
		{
			get { return m_ORDER_ID; }
			set { m_ORDER_ID = value; }
		}
		public string PICKUP_LEG 	
		{
			get { return m_PICKUP_LEG; }
			set { m_PICKUP_LEG = value; }
		}
		public string DELIVERY_LEG 	
		{
			get { return m_DELIVERY_LEG; }
			set { m_DELIVERY_LEG = value; }
		}
		public DateTime EXTRACT_DATETIME 	
		{
			get { return m_EXTRACT_DATETIME; }
			set { m_EXTRACT_DATETIME = value; }
		}
		public DateTime REVISION_DATETIME 	
		{
			get { return m_REVISION_DATETIME; }
			set { m_REVISION_DATETIME = value; }
		}
		#endregion

		public override string TypeName { get { return "ArmOrderAssignment"; } }
		public override string Version { get { return "1.0.0.0"; } }

		/// <summary>
		/// Writes "version" and all seven fields, and the keys must match those read by the
		/// serialization constructor.
		/// </summary>
		public void GetObjectData(SerializationInfo info, StreamingContext context) 
		{
			info.AddValue("version", Version);
			info.AddValue("m_ORDER_ASSIGNMENT_ID", m_ORDER_ASSIGNMENT_ID);
			info.AddValue("m_ORDER_LEG_ID", m_ORDER_LEG_ID);
			info.AddValue("m_ORDER_ID", m_ORDER_ID);
			info.AddValue("m_PICKUP_LEG", m_PICKUP_LEG);
			info.AddValue("m_DELIVERY_LEG", m_DELIVERY_LEG);
			info.AddValue("m_EXTRACT_DATETIME", m_EXTRACT_DATETIME);
			info.AddValue("m_REVISION_DATETIME", m_REVISION_DATETIME);
		}

		/// <summary>
		/// Each IsNull test compares the field with the sentinel the constructor assigns. It
		/// returns true for a fresh instance and false once a real value is set; for example,
		/// setting ORDER_ID to 5 makes ORDER_IDIsNull return false.
		/// </summary>
		public bool ORDER_ASSIGNMENT_IDIsNull() 
		{
			if (m_ORDER_ASSIGNMENT_ID != int.MinValue)
				return false;
			return true;
		}
		public bool ORDER_LEG_IDIsNull() 
		{
			if (m_ORDER_LEG_ID != int.MinValue)
				return false;
			return true;
		}
		public bool ORDER_IDIsNull() 
		{
			if (m_ORDER_ID != int.MinValue)
				return false;
			return true;
		}
		public bool PICKUP_LEGIsNull() 
		{
			if (m_PICKUP_LEG != null)
				return false;
			return true;
		}
		public bool DELIVERY_LEGIsNull() 
		{
			if (m_DELIVERY_LEG != null)
				return false;
			return true;
		}
		public bool EXTRACT_DATETIMEIsNull() 
		{
			if (m_EXTRACT_DATETIME != DateTime.MinValue)
				return false;
			return true;
		}
		/// <summary>
		/// Only EXTRACT_DATETIME has a reset method; other fields are reset by assigning their
		/// sentinel through the property.
		/// </summary>
		public void EXTRACT_DATETIMESetNull() 
		{
			m_EXTRACT_DATETIME = DateTime.MinValue;
		}
		public bool REVISION_DATETIMEIsNull() 
		{
			if (m_REVISION_DATETIME != DateTime.MinValue)
				return false;
			return true;
		}

		/// <summary>
		/// Dumps the base text, then one "name = value" line per field in declaration order. Unset
		/// dates print as the text of DateTime.MinValue.
		/// </summary>
		public override string ToString() 
		{
			string s = base.ToString() + "\n";
			s += "m_ORDER_ASSIGNMENT_ID = " + m_ORDER_ASSIGNMENT_ID + "\n";
			s += "m_ORDER_LEG_ID = " + m_ORDER_LEG_ID + "\n";
			s += "m_ORDER_ID = " + m_ORDER_ID + "\n";
			s += "m_PICKUP_LEG = " + m_PICKUP_LEG + "\n";
			s += "m_DELIVERY_LEG = " + m_DELIVERY_LEG + "\n";
			s += "m_EXTRACT_DATETIME = " + m_EXTRACT_DATETIME + "\n";
			s += "m_REVISION_DATETIME = " + m_REVISION_DATETIME + "\n";

			return s;
		}

		/// <summary>
		/// Throws on the first failing check. Null is tested before length, so a missing leg
		/// reports NullNotAllowedException. An empty leg passes, while "AB" throws
		/// StringLengthException with limit 1 and length 2.
		/// </summary>
		public override void Validate() 
		{
			// Validate NOT NULL constraints and string sizes
			if (m_ORDER_ASSIGNMENT_ID == int.MinValue) throw new NullNotAllowedException(TypeName, Version, "m_ORDER_ASSIGNMENT_ID" );
			if (m_ORDER_LEG_ID == int.MinValue) throw new NullNotAllowedException(TypeName, Version, "m_ORDER_LEG_ID" );
			if (m_ORDER_ID == int.MinValue) throw new NullNotAllowedException(TypeName, Version, "m_ORDER_ID" );
			if (m_PICKUP_LEG == null) throw new NullNotAllowedException(TypeName, Version, "m_PICKUP_LEG" );
			if (m_PICKUP_LEG != null && m_PICKUP_LEG.Length > 1) throw new StringLengthException(TypeName, Version, "m_PICKUP_LEG", 1 ,m_PICKUP_LEG.Length);
			if (m_DELIVERY_LEG == null) throw new NullNotAllowedException(TypeName, Version, "m_DELIVERY_LEG" );
			if (m_DELIVERY_LEG != null && m_DELIVERY_LEG.Length > 1) throw new StringLengthException(TypeName, Version, "m_DELIVERY_LEG", 1 ,m_DELIVERY_LEG.Length);
			if (m_REVISION_DATETIME == DateTime.MinValue) throw new NullNotAllowedException(TypeName, Version, "m_REVISION_DATETIME" );
		}

	}
}
