/*
 * Holds one order record as a serializable domain object whose fields stand for nullable columns.
 * int.MinValue, double.MinValue, DateTime.MinValue or null marks a field as unset. The default
 * constructor puts every field in that unset state, and the properties read and write fields with
 * no checks. Validate is the one place that rejects unset required fields and over-long strings.
 * For the optional strings, IsNull, SetToNull and AsObject helpers expose the null state.
 * GetObjectData and the serialization constructor write and read every field under the same string
 * keys, so the two must change together.
 */
using System;
using System.Xml.Serialization;
using System.Runtime.Serialization;
using PELVAVIO.Common.DomainObjects;
using PELVAVIO.ARM.DomainObjects;

namespace PELVAVIO.ARM.DomainObjects
{
	[Serializable()]
	public class ArmOrder: DomainObject, ISerializable
	{
		#region Private Member Declarations
		/// <summary>
		/// ORDER_ID, CUSTOMER_ID, ORDER_TYPE, ORDER_PACKAGES and ORDER_STATUS are required by
		/// Validate, and int.MinValue in any of them counts as unset.
		/// </summary>
		private int m_ORDER_ID;
		private int m_CUSTOMER_ID;
		private int m_ORDER_TYPE;
		/// <summary>
		/// Required by Validate and capped at 20 characters, the same as ULTIMATE_DEST_ALIAS.
		/// </summary>
		private string m_ULTIMATE_ORIGIN_ALIAS;
		private string m_ULTIMATE_DEST_ALIAS;
		/// <summary>
		/// Optional: null passes Validate, and only non-null values longer than 10 characters are
		/// rejected.
		/// </summary>
		private string m_ULTIMATE_DOCK_CODE;
		private DateTime m_REQUIREMENT_DATETIME;
		private string m_PULLAHEAD;
		/// <summary>
		/// Kept as a string rather than a number. Validate requires it and allows at most one
		/// character, as it does for PULLAHEAD and HAZARDOUS_MATERIAL.
		/// </summary>
		private string m_ORDER_CUBE;
		/// <summary>
		/// double.MinValue marks the weight as unset, so a weight equal to double.MinValue would be
		/// rejected by Validate as missing.
		/// </summary>
		private double m_ORDER_WEIGHT;
		private int m_ORDER_PACKAGES;
		private string m_REFERENCE_NUMBER;
		private string m_COMMODITY_TYPE;
		private string m_PRODUCT_TYPE;
		private string m_HAZARDOUS_MATERIAL;
		private string m_AETC;
		private int m_ORDER_STATUS;
		/// <summary>
		/// ULTIMATE_ORIGIN_ID, ULTIMATE_DEST_ID and STOP_DETAIL_INSTANCE_ID are not checked by
		/// Validate, so they may still hold int.MinValue in an order that validates.
		/// </summary>
		private int m_ULTIMATE_ORIGIN_ID;
		private string m_ORIGIN_NAME;
		private int m_ULTIMATE_DEST_ID;
		private string m_DEST_NAME;
		private DateTime m_REVISION_DATETIME;
		private int m_STOP_DETAIL_INSTANCE_ID;
		#endregion

		#region Default Constructor
		/// <summary>
		/// Starts every field unset, so a new ArmOrder fails Validate until its required fields are
		/// assigned. For a fresh instance, the first check, on m_ORDER_ID, throws
		/// NullNotAllowedException.
		/// </summary>
		public ArmOrder() 
		{
			m_ORDER_ID = int.MinValue;
			m_CUSTOMER_ID = int.MinValue;
			m_ORDER_TYPE = int.MinValue;
			m_ULTIMATE_ORIGIN_ALIAS = null;
			m_ULTIMATE_DEST_ALIAS = null;
			m_ULTIMATE_DOCK_CODE = null;
			m_REQUIREMENT_DATETIME = DateTime.MinValue;
			m_PULLAHEAD = null;
			m_ORDER_CUBE = null;
			m_ORDER_WEIGHT = double.MinValue;
			m_ORDER_PACKAGES = int.MinValue;
			m_REFERENCE_NUMBER = null;
			m_COMMODITY_TYPE = null;
			m_PRODUCT_TYPE = null;
			m_HAZARDOUS_MATERIAL = null;
			m_AETC = null;
			m_ORDER_STATUS = int.MinValue;
			m_ULTIMATE_ORIGIN_ID = int.MinValue;
			m_ORIGIN_NAME = null;
			m_ULTIMATE_DEST_ID = int.MinValue;
			m_DEST_NAME = null;
			m_REVISION_DATETIME = DateTime.MinValue;
			m_STOP_DETAIL_INSTANCE_ID = int.MinValue;
		}
		#endregion

		#region Setters/Getters
		/// <summary>
		/// Setters store values as given, and length and required-field rules apply only when
		/// Validate runs. For example, setting ORDER_CUBE to "AB" is accepted here and rejected
		/// later.
		/// </summary>
		public int ORDER_ID 	
		{
			get { return m_ORDER_ID; }
			set { m_ORDER_ID = value; }
		}
		public int CUSTOMER_ID 	
		{
			get { return m_CUSTOMER_ID; }
			set { m_CUSTOMER_ID = value; }
		}
		public int ORDER_TYPE 	
		{
			get { return m_ORDER_TYPE; }
			set { m_ORDER_TYPE = value; }
		}
		public string ULTIMATE_ORIGIN_ALIAS 	
		{
			get { return m_ULTIMATE_ORIGIN_ALIAS; }
			set { m_ULTIMATE_ORIGIN_ALIAS = value; }
		}
		public string ULTIMATE_DEST_ALIAS 	
		{
			get { return m_ULTIMATE_DEST_ALIAS; }
			set { m_ULTIMATE_DEST_ALIAS = value; }
		}
		public string ULTIMATE_DOCK_CODE 	
		{
			get { return m_ULTIMATE_DOCK_CODE; }
			set { m_ULTIMATE_DOCK_CODE = value; }
		}
		/// <summary>
		/// Null tests and helpers exist only for the optional strings; required strings such as
		/// ULTIMATE_ORIGIN_ALIAS have none.
		/// </summary>
		public bool ULTIMATE_DOCK_CODEIsNull() 
		{
			if (m_ULTIMATE_DOCK_CODE == null)
				return true;
			return false;
		}
		public void SetULTIMATE_DOCK_CODEToNull() 
		{
			m_ULTIMATE_DOCK_CODE = null;
		}
		/// <summary>
		/// Returns the field typed as object, which is null when the field is unset.
		/// </summary>
		public object GetULTIMATE_DOCK_CODEAsObject() 
		{
			if (m_ULTIMATE_DOCK_CODE == null)
				return null;
			return m_ULTIMATE_DOCK_CODE;
		}
		public DateTime REQUIREMENT_DATETIME 	
		{
			get { return m_REQUIREMENT_DATETIME; }
			set { m_REQUIREMENT_DATETIME = value; }
		}
		public string PULLAHEAD 	
		{
			get { return m_PULLAHEAD; }
			set { m_PULLAHEAD = value; }
		}
		public string ORDER_CUBE 	
		{
			get { return m_ORDER_CUBE; }
			set { m_ORDER_CUBE = value; }
		}
		public double ORDER_WEIGHT 	
		{
			get { return m_ORDER_WEIGHT; }
			set { m_ORDER_WEIGHT = value; }
		}
		public int ORDER_PACKAGES 	
		{
			get { return m_ORDER_PACKAGES; }
			set { m_ORDER_PACKAGES = value; }
		}
		public string REFERENCE_NUMBER 	
		{
			get { return m_REFERENCE_NUMBER; }
			set { m_REFERENCE_NUMBER = value; }
		}
		public bool REFERENCE_NUMBERIsNull() 
		{
			if (m_REFERENCE_NUMBER == null)
				return true;
			return false;
		}
		public void SetREFERENCE_NUMBERToNull() 
		{
			m_REFERENCE_NUMBER = null;
		}
		public object GetREFERENCE_NUMBERAsObject() 
		{
			if (m_REFERENCE_NUMBER == null)
				return null;
			return m_REFERENCE_NUMBER;
		}
		public string COMMODITY_TYPE 	
		{
			get { return m_COMMODITY_TYPE; }
			set { m_COMMODITY_TYPE = value; }
		}
		public bool COMMODITY_TYPEIsNull() 
		{
			if (m_COMMODITY_TYPE == null)
				return true;
			return false;
		}
		public void SetCOMMODITY_TYPEToNull() 
		{
			m_COMMODITY_TYPE = null;
		}
		public object GetCOMMODITY_TYPEAsObject() 
		{
			if (m_COMMODITY_TYPE == null)
				return null;
			return m_COMMODITY_TYPE;
		}
		public string PRODUCT_TYPE 	
		{
			get { return m_PRODUCT_TYPE; }
			set { m_PRODUCT_TYPE = value; }
		}
		public bool PRODUCT_TYPEIsNull() 
		{
			if (m_PRODUCT_TYPE == null)
				return true;
			return false;
		}
		public void SetPRODUCT_TYPEToNull() 
		{
			m_PRODUCT_TYPE = null;
		}
		public object GetPRODUCT_TYPEAsObject() 
		{
			if (m_PRODUCT_TYPE == null)
				return null;
			return m_PRODUCT_TYPE;
		}
		public string HAZARDOUS_MATERIAL 	
		{
			get { return m_HAZARDOUS_MATERIAL; }
			set { m_HAZARDOUS_MATERIAL = value; }
		}
		public string AETC 	
		{
			get { return m_AETC; }
			set { m_AETC = value; }
		}
		public bool AETCIsNull() 
		{
			if (m_AETC == null)
				return true;
			return false;
		}
		public void SetAETCToNull() 
		{
			m_AETC = null;
		}
		public object GetAETCAsObject() 
		{
			if (m_AETC == null)
				return null;
			return m_AETC;
		}
		public int ORDER_STATUS 	
		{
			get { return m_ORDER_STATUS; }
			set { m_ORDER_STATUS = value; }
		}
		public int ULTIMATE_ORIGIN_ID
		{
			get { return m_ULTIMATE_ORIGIN_ID; }
			set { m_ULTIMATE_ORIGIN_ID = value; }
		}
		public string ORIGIN_NAME
		{
			get { return m_ORIGIN_NAME; }
			set { m_ORIGIN_NAME = value; }
		}
		public bool ORIGIN_NAMEIsNull() 
		{
			if (m_ORIGIN_NAME == null)
				return true;
			return false;
		}
		public void SetORIGIN_NAMEToNull() 
		{
			m_ORIGIN_NAME = null;
		}
		public object GetORIGIN_NAMEAsObject() 
		{
			if (m_ORIGIN_NAME == null)
				return null;
			return m_ORIGIN_NAME;
		}

		public int ULTIMATE_DEST_ID
		{
			get { return m_ULTIMATE_DEST_ID; }
			set { m_ULTIMATE_DEST_ID = value; }
		}
		public string DEST_NAME
		{
			get{ return m_DEST_NAME; }
			set{ m_DEST_NAME = value; }
		}
		public bool DEST_NAMEIsNull() 
		{
			if (m_DEST_NAME == null)
				return true;
			return false;
		}
		public void SetDEST_NAMEToNull() 
		{
			m_DEST_NAME = null;
		}
		public object GetDEST_NAMEAsObject() 
		{
			if (m_DEST_NAME == null)
				return null;
			return m_DEST_NAME;
		}
		public DateTime REVISION_DATETIME 	
		{
			get { return m_REVISION_DATETIME; }
			set { m_REVISION_DATETIME = value; }
		}
		public int STOP_DETAIL_INSTANCE_ID
		{
			get { return m_STOP_DETAIL_INSTANCE_ID; }
			set { m_STOP_DETAIL_INSTANCE_ID = value; }
		}
		#endregion

		// Public Methods
		public override string TypeName { get { return "ArmOrder"; } }
		public override string Version { get { return "1.0.0.0"; } }

		/// <summary>
		/// Checks fields in declaration order and throws on the first failure, so each call reports
		/// at most one problem. Required values are compared with their unset sentinel. Required
		/// strings are tested for null before their Length is read, since Length on null would
		/// throw NullReferenceException instead of the intended exception.
		/// </summary>
		public override void Validate() 
		{
			// Validate NOT NULL constraints and string sizes
			if (m_ORDER_ID == int.MinValue) throw new NullNotAllowedException(TypeName, Version, "m_ORDER_ID" );
			if (m_CUSTOMER_ID == int.MinValue) throw new NullNotAllowedException(TypeName, Version, "m_CUSTOMER_ID" );
			if (m_ORDER_TYPE == int.MinValue) throw new NullNotAllowedException(TypeName, Version, "m_ORDER_TYPE" );
			if (m_ULTIMATE_ORIGIN_ALIAS == null) throw new NullNotAllowedException(TypeName, Version, "m_ULTIMATE_ORIGIN_ALIAS" );
			// Length counts characters, so a 21-character alias throws StringLengthException
			// carrying the limit 20 and the actual length 21.
			if (m_ULTIMATE_ORIGIN_ALIAS.Length > 20) throw new StringLengthException(TypeName, Version, "m_ULTIMATE_ORIGIN_ALIAS", 20 ,m_ULTIMATE_ORIGIN_ALIAS.Length);
			if (m_ULTIMATE_DEST_ALIAS == null) throw new NullNotAllowedException(TypeName, Version, "m_ULTIMATE_DEST_ALIAS" );
			if (m_ULTIMATE_DEST_ALIAS.Length > 20) throw new StringLengthException(TypeName, Version, "m_ULTIMATE_DEST_ALIAS", 20 ,m_ULTIMATE_DEST_ALIAS.Length);
			if (m_ULTIMATE_DOCK_CODE != null && m_ULTIMATE_DOCK_CODE.Length > 10) throw new StringLengthException(TypeName, Version, "m_ULTIMATE_DOCK_CODE", 10 ,m_ULTIMATE_DOCK_CODE.Length);
			if (m_REQUIREMENT_DATETIME == DateTime.MinValue) throw new NullNotAllowedException(TypeName, Version, "m_REQUIREMENT_DATETIME" );
			if (m_PULLAHEAD == null) throw new NullNotAllowedException(TypeName, Version, "m_PULLAHEAD" );
			// An empty string passes, but "YN" throws with limit 1 and length 2.
			if (m_PULLAHEAD.Length > 1) throw new StringLengthException(TypeName, Version, "m_PULLAHEAD", 1 ,m_PULLAHEAD.Length);
			if (m_ORDER_CUBE == null) throw new NullNotAllowedException(TypeName, Version, "m_ORDER_CUBE" );
			if (m_ORDER_CUBE.Length > 1) throw new StringLengthException(TypeName, Version, "m_ORDER_CUBE", 1 ,m_ORDER_CUBE.Length);
			// Exact equality with the sentinel, so only the untouched default value counts as
			// missing.
			if (m_ORDER_WEIGHT == double.MinValue) throw new NullNotAllowedException(TypeName, Version, "m_ORDER_WEIGHT" );
			if (m_ORDER_PACKAGES == int.MinValue) throw new NullNotAllowedException(TypeName, Version, "m_ORDER_PACKAGES" );
			// The optional strings in this group and below are limited to 30 characters, and the
			// null guard lets an unset value pass.
			if (m_REFERENCE_NUMBER != null && m_REFERENCE_NUMBER.Length > 30) throw new StringLengthException(TypeName, Version, "m_REFERENCE_NUMBER", 30 ,m_REFERENCE_NUMBER.Length);
			if (m_COMMODITY_TYPE != null && m_COMMODITY_TYPE.Length > 30) throw new StringLengthException(TypeName, Version, "m_COMMODITY_TYPE", 30 ,m_COMMODITY_TYPE.Length);
			if (m_PRODUCT_TYPE != null && m_PRODUCT_TYPE.Length > 30) throw new StringLengthException(TypeName, Version, "m_PRODUCT_TYPE", 30 ,m_PRODUCT_TYPE.Length);
			if (m_HAZARDOUS_MATERIAL == null) throw new NullNotAllowedException(TypeName, Version, "m_HAZARDOUS_MATERIAL" );
			if (m_HAZARDOUS_MATERIAL.Length > 1) throw new StringLengthException(TypeName, Version, "m_HAZARDOUS_MATERIAL", 1 ,m_HAZARDOUS_MATERIAL.Length);
			if (m_AETC != null && m_AETC.Length > 30) throw new StringLengthException(TypeName, Version, "m_AETC", 30 ,m_AETC.Length);
			if (m_ORDER_STATUS == int.MinValue) throw new NullNotAllowedException(TypeName, Version, "m_ORDER_STATUS" );
			if (m_ORIGIN_NAME != null && m_ORIGIN_NAME.Length > 30) throw new StringLengthException(TypeName, Version, "m_ORIGIN_NAME", 30 ,m_ORIGIN_NAME.Length);
			if (m_DEST_NAME != null && m_DEST_NAME.Length > 30) throw new StringLengthException(TypeName, Version, "m_DEST_NAME", 30 ,m_DEST_NAME.Length);
			// REQUIREMENT_DATETIME and REVISION_DATETIME both treat DateTime.MinValue as unset,
			// which matches what the constructor assigns.
			if (m_REVISION_DATETIME == DateTime.MinValue) throw new NullNotAllowedException(TypeName, Version, "m_REVISION_DATETIME" );
		}

		/// <summary>
		/// Builds a multi-line dump that starts with the base class text, followed by one "name =
		/// value" line per field. Null strings print as nothing after "=", and unset numbers print
		/// their sentinel, for example m_ORDER_ID = -2147483648.
		/// </summary>
		public override string ToString() 
		{
			string s = base.ToString() + "\n";
			s += "m_ORDER_ID = " + m_ORDER_ID + "\n";
			s += "m_CUSTOMER_ID = " + m_CUSTOMER_ID + "\n";
			s += "m_ORDER_TYPE = " + m_ORDER_TYPE + "\n";
			s += "m_ULTIMATE_ORIGIN_ALIAS = " + m_ULTIMATE_ORIGIN_ALIAS + "\n";
			s += "m_ULTIMATE_DEST_ALIAS = " + m_ULTIMATE_DEST_ALIAS + "\n";
			s += "m_ULTIMATE_DOCK_CODE = " + m_ULTIMATE_DOCK_CODE + "\n";
			s += "m_REQUIREMENT_DATETIME = " + m_REQUIREMENT_DATETIME + "\n";
			s += "m_PULLAHEAD = " + m_PULLAHEAD + "\n";
			s += "m_ORDER_CUBE = " + m_ORDER_CUBE + "\n";
			s += "m_ORDER_WEIGHT = " + m_ORDER_WEIGHT + "\n";
			s += "m_ORDER_PACKAGES = " + m_ORDER_PACKAGES + "\n";
			s += "m_REFERENCE_NUMBER = " + m_REFERENCE_NUMBER + "\n";
			s += "m_COMMODITY_TYPE = " + m_COMMODITY_TYPE + "\n";
			s += "m_PRODUCT_TYPE = " + m_PRODUCT_TYPE + "\n";
			s += "m_HAZARDOUS_MATERIAL = " + m_HAZARDOUS_MATERIAL + "\n";
			s += "m_AETC = " + m_AETC + "\n";
			s += "m_ORDER_STATUS = " + m_ORDER_STATUS + "\n";
			s += "m_ORIGIN_NAME = " + m_ORIGIN_NAME + "\n";
			s += "m_DEST_NAME = " + m_DEST_NAME + "\n";
			s += "m_REVISION_DATETIME = " + m_REVISION_DATETIME + "\n";
			s += "m_STOP_DETAIL_INSTANCE_ID = " + m_STOP_DETAIL_INSTANCE_ID + "\n";
			// These two ID lines come after the rest rather than in declaration order, and have no
			// space before "=".
			s += "m_ULTIMATE_ORIGIN_ID= " + m_ULTIMATE_ORIGIN_ID + "\n";
			s += "m_ULTIMATE_DEST_ID= " + m_ULTIMATE_DEST_ID + "\n";

			return s;
		}

		#region ISerializable Members

		/// <summary>
		/// Restores each field from the keys written by GetObjectData. A key missing from info
		/// makes the SerializationInfo getter throw SerializationException, so every key read here
		/// must also be written there.
		/// </summary>
		public ArmOrder(System.Runtime.Serialization.SerializationInfo info, System.Runtime.Serialization.StreamingContext context) : base()
		{
			string version = info.GetString("version");
			m_ORDER_ID = info.GetInt32("m_ORDER_ID");
			m_CUSTOMER_ID = info.GetInt32("m_CUSTOMER_ID");
			m_ORDER_TYPE = info.GetInt32("m_ORDER_TYPE");
			m_ULTIMATE_ORIGIN_ALIAS = info.GetString("m_ULTIMATE_ORIGIN_ALIAS");
			m_ULTIMATE_DEST_ALIAS = info.GetString("m_ULTIMATE_DEST_ALIAS");
			m_ULTIMATE_DOCK_CODE = info.GetString("m_ULTIMATE_DOCK_CODE");
			// Sentinels are stored and read back as ordinary values, so a deserialized order has
			// the same unset fields as the object that was serialized.
			m_REQUIREMENT_DATETIME = info.GetDateTime("m_REQUIREMENT_DATETIME");
			m_PULLAHEAD = info.GetString("m_PULLAHEAD");
			m_ORDER_CUBE = info.GetString("m_ORDER_CUBE");
			m_ORDER_WEIGHT = info.GetDouble("m_ORDER_WEIGHT");
			m_ORDER_PACKAGES = info.GetInt32("m_ORDER_PACKAGES");
			m_REFERENCE_NUMBER = info.GetString("m_REFERENCE_NUMBER");
			m_COMMODITY_TYPE = info.GetString("m_COMMODITY_TYPE");
			m_PRODUCT_TYPE = info.GetString("m_PRODUCT_TYPE");
			m_HAZARDOUS_MATERIAL = info.GetString("m_HAZARDOUS_MATERIAL");
			m_AETC = info.GetString("m_AETC");
			m_ORDER_STATUS = info.GetInt32("m_ORDER_STATUS");
			m_ULTIMATE_ORIGIN_ID = info.GetInt32("m_ULTIMATE_ORIGIN_ID");
			m_ORIGIN_NAME = info.GetString("m_ORIGIN_NAME");
			m_ULTIMATE_DEST_ID = info.GetInt32("m_ULTIMATE_DEST_ID");
			m_DEST_NAME = info.GetString("m_DEST_NAME");
			m_REVISION_DATETIME = info.GetDateTime("m_REVISION_DATETIME");
			m_STOP_DETAIL_INSTANCE_ID = info.GetInt32("m_STOP_DETAIL_INSTANCE_ID");
		}

		/// <summary>
		/// Writes a "version" entry plus one entry per field, using the m_ field names as keys.
		/// Only the fields declared in this class are added.
		/// </summary>
		public void GetObjectData(System.Runtime.Serialization.SerializationInfo info, System.Runtime.Serialization.StreamingContext context)
		{
			info.AddValue("version", Version);
			info.AddValue("m_ORDER_ID", m_ORDER_ID);
			info.AddValue("m_CUSTOMER_ID", m_CUSTOMER_ID);
			info.AddValue("m_ORDER_TYPE", m_ORDER_TYPE);
			info.AddValue("m_ULTIMATE_ORIGIN_ALIAS", m_ULTIMATE_ORIGIN_ALIAS);
			info.AddValue("m_ULTIMATE_DEST_ALIAS", m_ULTIMATE_DEST_ALIAS);
			info.AddValue("m_ULTIMATE_DOCK_CODE", m_ULTIMATE_DOCK_CODE);
			info.AddValue("m_REQUIREMENT_DATETIME", m_REQUIREMENT_DATETIME);
			info.AddValue("m_PULLAHEAD", m_PULLAHEAD);
			info.AddValue("m_ORDER_CUBE", m_ORDER_CUBE);
			info.AddValue("m_ORDER_WEIGHT", m_ORDER_WEIGHT);
			info.AddValue("m_ORDER_PACKAGES", m_ORDER_PACKAGES);
			info.AddValue("m_REFERENCE_NUMBER", m_REFERENCE_NUMBER);
			info.AddValue("m_COMMODITY_TYPE", m_COMMODITY_TYPE);
			info.AddValue("m_PRODUCT_TYPE", m_PRODUCT_TYPE);
			info.AddValue("m_HAZARDOUS_MATERIAL", m_HAZARDOUS_MATERIAL);
			info.AddValue("m_AETC", m_AETC);
			info.AddValue("m_ORDER_STATUS", m_ORDER_STATUS);
			info.AddValue("m_ULTIMATE_ORIGIN_ID", m_ULTIMATE_ORIGIN_ID);
			info.AddValue("m_ORIGIN_NAME", m_ORIGIN_NAME);
			info.AddValue("m_ULTIMATE_DEST_ID", m_ULTIMATE_DEST_ID);
			info.AddValue("m_DEST_NAME", m_DEST_NAME);
			info.AddValue("m_REVISION_DATETIME", m_REVISION_DATETIME);
			info.AddValue("m_STOP_DETAIL_INSTANCE_ID", m_STOP_DETAIL_INSTANCE_ID);
		}

		#endregion
	}
}
