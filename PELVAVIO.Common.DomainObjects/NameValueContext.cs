/*
 * Pairs a name with one typed value held in a VariantData, whose DATA_TYPE_ID says which of its
 * five value fields is live. The typed constructors fill that field and set its code, while the
 * object-and-code constructor first checks that the runtime type matches the code. Value and
 * DataType read the code back, and Value also honors the field's null flag. GetObjectData and the
 * serialization constructor move a schema number, the name and the VariantData under fixed keys.
 */
using System;
using System.Text;
using System.Runtime.Serialization;

namespace PELVAVIO.Common.DomainObjects
{
	[Serializable]
	public class NameValueContext : ISerializable
	{
		/// <summary>
		/// Written under the key m_schema each time the object is serialized.
		/// </summary>
		const short m_schema = 1; // current schema version
		
		// data members		
		string m_name = null;

		VariantData m_value = null;
		
		
		/// <summary>
		/// Leaves the name null and the type DEFAULT, so Value reads null and DataType reads
		/// DEFAULT.
		/// </summary>
		public NameValueContext()
		{
			m_name = null;
			m_value = new VariantData();
			m_value.DATA_TYPE_ID = (int)DataTypeCode.DEFAULT;
		}

		public NameValueContext(string name, int value)
		{
			m_name = name;
			m_value = new VariantData();
			m_value.DATA_TYPE_ID = (int)DataTypeCode.INTEGER;
			m_value.INT_VALUE = value;
		}

		public NameValueContext(string name, double value)
		{
			m_name = name;
			m_value = new VariantData();
			m_value.DATA_TYPE_ID = (int)DataTypeCode.DOUBLE;
			m_value.DOUBLE_VALUE = value;
		}

		public NameValueContext(string name, decimal value)
		{
			m_name = name;
			m_value = new VariantData();
			m_value.DATA_TYPE_ID = (int)DataTypeCode.DECIMAL;
			m_value.DECIMAL_VALUE = value;
		}

		public NameValueContext(string name, string value)
		{
			m_name = name;
			m_value = new VariantData();
			m_value.DATA_TYPE_ID = (int)DataTypeCode.STRING;
			m_value.STRING_VALUE = value;
		}

		public NameValueContext(string name, DateTime value)
		{
			m_name = name;
			m_value = new VariantData();
			m_value.DATA_TYPE_ID = (int)DataTypeCode.DATETIME;
			m_value.DATE_VALUE = value;
		}

		/// <summary>
		/// Keeps the caller's VariantData object itself, so later changes to it show through Value.
		/// Only DEFAULT is rejected: a fresh VariantData has type id Int32.MinValue, passes this
		/// check, and then reads as DEFAULT with a null Value. A null argument throws
		/// NullReferenceException at the check.
		/// </summary>
		public NameValueContext(string name, VariantData value)
		{
			m_name = name;
			m_value = value;
			if (m_value.DATA_TYPE_ID == (int)DataTypeCode.DEFAULT)
				throw new ApplicationException("Invalid data type id.");
		}

		/// <summary>
		/// The runtime type must match dt exactly: (5, INTEGER) stores 5, but (5L, INTEGER) or (5,
		/// DOUBLE) stores nothing. A dt outside the five codes also stores nothing, so all of these
		/// reach the throw below.
		/// </summary>
		public NameValueContext(string name, object val, DataTypeCode dt)
		{
			m_name = name;
			m_value = new VariantData();
			m_value.DATA_TYPE_ID = (int)DataTypeCode.DEFAULT;
			// A null value fits no type and is reported below.
			switch (val == null ? DataTypeCode.DEFAULT : dt)
			{
				case DataTypeCode.INTEGER:
					if (val.GetType() == typeof(int))
					{
						m_value = new VariantData();
						m_value.DATA_TYPE_ID = (int)DataTypeCode.INTEGER;
						m_value.INT_VALUE = (int)val;
					}
					break;
				case DataTypeCode.DOUBLE:
					if (val.GetType() == typeof(double))
					{
						m_value = new VariantData();
						m_value.DATA_TYPE_ID = (int)DataTypeCode.DOUBLE;
						m_value.DOUBLE_VALUE = (double)val;
					}
					break;
				case DataTypeCode.DECIMAL:
					if (val.GetType() == typeof(decimal))
					{
						m_value = new VariantData();
						m_value.DATA_TYPE_ID = (int)DataTypeCode.DECIMAL;
						m_value.DECIMAL_VALUE = (decimal)val;
					}
					break;
				case DataTypeCode.STRING:
					if (val.GetType() == typeof(string))
					{
						m_value = new VariantData();
						m_value.DATA_TYPE_ID = (int)DataTypeCode.STRING;
						m_value.STRING_VALUE = (string)val;
					}
					break;
				case DataTypeCode.DATETIME:
					if (val.GetType() == typeof(DateTime))
					{
						m_value = new VariantData();
						m_value.DATA_TYPE_ID = (int)DataTypeCode.DATETIME;
						m_value.DATE_VALUE = (DateTime)val;
					}
					break;
			}

			
			// The message embeds dt and the value, and a null value prints as empty text.
			if (m_value.DATA_TYPE_ID == (int)DataTypeCode.DEFAULT)
				throw new ApplicationException(string.Format("Type is not compatable with Value (type={0} value={1}).", dt.ToString(), val));

		}

		public NameValueContext(SerializationInfo info, StreamingContext context)
		{
			short ver = info.GetInt16("m_schema");
			m_name = info.GetString("m_name");
			m_value = info.GetValue("m_value", typeof(VariantData)) as VariantData;			
		}

		public void GetObjectData(SerializationInfo info, StreamingContext context)
		{
			info.AddValue("m_schema", m_schema);
			info.AddValue("m_name", m_name);
			info.AddValue("m_value", m_value);						
		}

		public string Name
		{
			get {return m_name;}
		}

		/// <summary>
		/// Returns the boxed field chosen by the type code, or null when that field's flag says
		/// null or the code is none of the five; for example, an INTEGER entry with INT_VALUEIsNull
		/// true gives null.
		/// </summary>
		public object Value
		{
			get
			{
				switch (m_value.DATA_TYPE_ID)
				{
					case (int)DataTypeCode.INTEGER:
						return (m_value.INT_VALUEIsNull ? null : (object)m_value.INT_VALUE);
					case (int)DataTypeCode.DOUBLE:
						return (m_value.DOUBLE_VALUEIsNull ? null : (object)m_value.DOUBLE_VALUE);
					case (int)DataTypeCode.DECIMAL:
						return (m_value.DECIMAL_VALUEIsNull ? null : (object)m_value.DECIMAL_VALUE);
					case (int)DataTypeCode.STRING:
						return (m_value.STRING_VALUEIsNull ? null : (object)m_value.STRING_VALUE);
					case (int)DataTypeCode.DATETIME:
						return (m_value.DATE_VALUEIsNull ? null : (object)m_value.DATE_VALUE);
					default: 
						return null;
				}
			}
		}

		/// <summary>
		/// Maps the stored int back to the enum, and any id outside the five codes falls to
		/// DEFAULT.
		/// </summary>
		public DataTypeCode DataType
		{
			get
			{
				switch (m_value.DATA_TYPE_ID)
				{
					case (int)DataTypeCode.INTEGER:
						return (DataTypeCode.INTEGER);
					case (int)DataTypeCode.DOUBLE:
						return (DataTypeCode.DOUBLE);
					case (int)DataTypeCode.DECIMAL:
						return (DataTypeCode.DECIMAL);
					case (int)DataTypeCode.STRING:
						return (DataTypeCode.STRING);
					case (int)DataTypeCode.DATETIME:
						return (DataTypeCode.DATETIME);
					default: 
						return DataTypeCode.DEFAULT;
				}
			}
		}		

		/// <summary>
		/// Returns the held object itself, so changes made through it alter this context.
		/// </summary>
		public VariantData GetVariantData()
		{
			return m_value;
		}

	}
}
