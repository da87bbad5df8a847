/*
 * Holds one value that may be an int, double, decimal, string or DateTime, each beside a flag
 * saying whether it is null, plus an id, a type id, a revision time and a Guid. Typed setters
 * clear the matching flag, and NameValueContext reads DATA_TYPE_ID to pick the live field.
 * GetObjectData writes every field under fixed keys, turning the decimal into invariant text and
 * dates into ticks, and Validate caps the string at 255 characters.
 */
using System;
using System.Globalization;
using System.Runtime.Serialization;

namespace PELVAVIO.Common.DomainObjects
{
	[Serializable]
	public class VariantData : DomainObject, ISerializable
	{
		// data members
		Guid m_oid;	
		int m_VARIANT_DATA_ID; 
		int m_DATA_TYPE_ID; 
		int m_INT_VALUE; 
		bool m_INT_VALUEIsNull; 
		double m_DOUBLE_VALUE;
		bool m_DOUBLE_VALUEIsNull;
		decimal m_DECIMAL_VALUE; 
		bool m_DECIMAL_VALUEIsNull;
		string m_STRING_VALUE; 
		bool m_STRING_VALUEIsNull;
		DateTime m_DATE_VALUE; 
		bool m_DATE_VALUEIsNull;
		DateTime m_REVISION_DATETIME; 

		
		/// <summary>
		/// Numeric and date fields start at their type's MinValue with their null flags true, and
		/// the type id starts at Int32.MinValue, which matches no DataTypeCode. Each instance gets
		/// a new Guid.
		/// </summary>
		public VariantData()
		{
			m_oid = Guid.NewGuid();
			m_VARIANT_DATA_ID = Int32.MinValue; 
			m_DATA_TYPE_ID = Int32.MinValue; 
			m_INT_VALUE = Int32.MinValue; 
			m_INT_VALUEIsNull = true; 
			m_DOUBLE_VALUE = Double.MinValue; 
			m_DOUBLE_VALUEIsNull = true; 
			m_DECIMAL_VALUE = Decimal.MinValue; 
			m_DECIMAL_VALUEIsNull = true; 
			m_STRING_VALUE = null; 
			m_STRING_VALUEIsNull = true; 
			m_DATE_VALUE = DateTime.MinValue; 
			m_DATE_VALUEIsNull = true; 
			m_REVISION_DATETIME = DateTime.MinValue; 
		}
		
	
		public Guid OID
		{
			get { return m_oid; }
			set { m_oid = value; }
		}
		
	
		public int VARIANT_DATA_ID
		{
			get { return m_VARIANT_DATA_ID; }
			set { m_VARIANT_DATA_ID = value; }
		}
		
	
		public int DATA_TYPE_ID
		{
			get { return m_DATA_TYPE_ID; }
			set { m_DATA_TYPE_ID = value; }
		}
		
	
		public int INT_VALUE
		{
			get { return m_INT_VALUE; }
			set 
			{
				m_INT_VALUE = value;
				m_INT_VALUEIsNull = false;
			}
		}
		
		/// <summary>
		/// The flag can be set apart from the value; setting it true keeps the stored number, which
		/// NameValueContext.Value then ignores.
		/// </summary>
		public bool INT_VALUEIsNull
		{
			get { return m_INT_VALUEIsNull; }
			set { m_INT_VALUEIsNull = value; }
		}
		
	
		public double DOUBLE_VALUE
		{
			get { return m_DOUBLE_VALUE; }
			set 
			{
				m_DOUBLE_VALUE = value;
				m_DOUBLE_VALUEIsNull = false;
			}
		}
		
		public bool DOUBLE_VALUEIsNull
		{
			get { return m_DOUBLE_VALUEIsNull; }
			set { m_DOUBLE_VALUEIsNull = value; }
		}
		
	
		public decimal DECIMAL_VALUE
		{
			get { return m_DECIMAL_VALUE; }
			set 
			{
				m_DECIMAL_VALUE = value;
				m_DECIMAL_VALUEIsNull = false;
			}
		}
		
		public bool DECIMAL_VALUEIsNull
		{
			get { return m_DECIMAL_VALUEIsNull; }
			set { m_DECIMAL_VALUEIsNull = value; }
		}
		
	
		public string STRING_VALUE
		{
			get { return m_STRING_VALUE; }
			set 
			{
				m_STRING_VALUE = value;
				// Unlike the other setters, the flag follows the value, so assigning null marks
				// the string null.
				if (value == null)
					m_STRING_VALUEIsNull = true;
				else
					m_STRING_VALUEIsNull = false;
			}
		}
		
		public bool STRING_VALUEIsNull
		{
			get { return m_STRING_VALUEIsNull; }
			set { m_STRING_VALUEIsNull = value; }
		}
		
	
		public DateTime DATE_VALUE
		{
			get { return m_DATE_VALUE; }
			set 
			{
				m_DATE_VALUE = value;
				m_DATE_VALUEIsNull = false;
			}
		}
		
		public bool DATE_VALUEIsNull
		{
			get { return m_DATE_VALUEIsNull; }
			set { m_DATE_VALUEIsNull = value; }
		}
		
	
		public DateTime REVISION_DATETIME
		{
			get { return m_REVISION_DATETIME; }
			set { m_REVISION_DATETIME = value; }
		}
		


		public override string TypeName
		{
			get {return "VariantData"; }
		}

		public override string Version
		{
			get {return "1.0.0.0"; }
		}

		public void GetObjectData(SerializationInfo info, StreamingContext context)
		{
			info.AddValue("version", Version);	
			info.AddValue("m_oid", m_oid);		
			info.AddValue("m_VARIANT_DATA_ID", m_VARIANT_DATA_ID);
			info.AddValue("m_DATA_TYPE_ID", m_DATA_TYPE_ID);
			info.AddValue("m_INT_VALUE", m_INT_VALUE);
			info.AddValue("m_INT_VALUEIsNull", m_INT_VALUEIsNull);
			info.AddValue("m_DOUBLE_VALUE", m_DOUBLE_VALUE);
			info.AddValue("m_DOUBLE_VALUEIsNull", m_DOUBLE_VALUEIsNull);
			
						// Written as invariant text with at most 16 fractional digits and trailing
						// zeros dropped: 1234.50m gives "1234.5", and 0.12345678901234567m is
						// rounded to 16 places.
						info.AddValue("m_DECIMAL_VALUE",
						m_DECIMAL_VALUE.ToString("0.################", NumberFormatInfo.InvariantInfo));
			
			
			info.AddValue("m_DECIMAL_VALUEIsNull", m_DECIMAL_VALUEIsNull);
			info.AddValue("m_STRING_VALUE", m_STRING_VALUE);
			info.AddValue("m_STRING_VALUEIsNull", m_STRING_VALUEIsNull);
			// Only ticks are written, so DateTimeKind is not recorded, and DateTime.MinValue
			// writes 0.
			info.AddValue("m_DATE_VALUE", m_DATE_VALUE.Ticks);
			info.AddValue("m_DATE_VALUEIsNull", m_DATE_VALUEIsNull);
			info.AddValue("m_REVISION_DATETIME", m_REVISION_DATETIME.Ticks);
		}

		/// <summary>
		/// Null flags are not printed, so an unset int shows its placeholder, m_INT_VALUE =
		/// -2147483648.
		/// </summary>
		public override string ToString()
		{
			string str = base.ToString() + "\n";	
			
			str += "version = " + Version + "\n";	

			str += "m_oid = " + m_oid + "\n";
			str += "m_VARIANT_DATA_ID = " + m_VARIANT_DATA_ID + "\n";
			str += "m_DATA_TYPE_ID = " + m_DATA_TYPE_ID + "\n";
			str += "m_INT_VALUE = " + m_INT_VALUE + "\n";
			str += "m_DOUBLE_VALUE = " + m_DOUBLE_VALUE + "\n";
			str += "m_DECIMAL_VALUE = " + m_DECIMAL_VALUE + "\n";
			str += "m_STRING_VALUE = " + m_STRING_VALUE + "\n";
			str += "m_DATE_VALUE = " + m_DATE_VALUE + "\n";
			str += "m_REVISION_DATETIME = " + m_REVISION_DATETIME + "\n";


			return str;
		}

		/// <summary>
		/// Only the string length is checked: null passes, and 300 characters throws
		/// StringLengthException with max 255 and actual 300.
		/// </summary>
		public override void Validate()
		{			
			if (m_STRING_VALUE != null && m_STRING_VALUE.Length > 255)
				throw new StringLengthException(TypeName, Version, "m_STRING_VALUE", 255, m_STRING_VALUE.Length);
		}	
	}
}
