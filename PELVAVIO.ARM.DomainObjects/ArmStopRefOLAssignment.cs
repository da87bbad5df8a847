/*
 * Holds one pairing of a stop reference id with an order leg id, plus an optional extract
 * timestamp, using int.MinValue and DateTime.MinValue to mean "no value". The parameterless
 * constructor starts every field at its marker. Validate rejects the object while either id still
 * holds its marker. The serialization constructor and GetObjectData move the three fields under
 * matching string keys, so renaming a key on one side breaks the other.
 */
using System;
using System.Text;
using PELVAVIO.Common.DomainObjects;

namespace PELVAVIO.ARM.DomainObjects {
	[Serializable()]
	public class ArmStopRefOLAssignment : DomainObject, System.Runtime.Serialization.ISerializable {
		
		#region Constructors and Overloads

		private int m_STOP_REFERENCE_ID;
		private int m_ORDER_LEG_ID;
		private DateTime m_EXTRACT_DATETIME;
		#endregion
		
		#region Constructors and overloads 
		
		public ArmStopRefOLAssignment() {
			// Both ids start at int.MinValue, so Validate fails until a caller assigns real
			// values.
			m_STOP_REFERENCE_ID = int.MinValue;
			m_ORDER_LEG_ID = int.MinValue;
			m_EXTRACT_DATETIME = DateTime.MinValue;
		}
		#endregion
		
		#region Accessor Methods

		public int STOP_REFERENCE_ID {
			get {
				return m_STOP_REFERENCE_ID;
			}
			set {
				m_STOP_REFERENCE_ID = value;
			}
		}

		public int ORDER_LEG_ID {
			get {
				return m_ORDER_LEG_ID;
			}
			set {
				m_ORDER_LEG_ID = value;
			}
		}

		public DateTime EXTRACT_DATETIME {
			get {
				return m_EXTRACT_DATETIME;
			}
			set {
				m_EXTRACT_DATETIME = value;
			}
		}

		public bool EXTRACT_DATETIMEIsNull() {
			// A timestamp set to DateTime.MinValue through the property also reads as null here,
			// because only the marker value is compared.
			return (m_EXTRACT_DATETIME == System.DateTime.MinValue);
		}

		public void SetEXTRACT_DATETIMEToNull() {
			m_EXTRACT_DATETIME = System.DateTime.MinValue;
		}

		/// <summary>
		/// Returns either a boxed DateTime or null, for callers that need a null object rather than
		/// the marker value.
		/// </summary>
		public object GetEXTRACT_DATETIMEAsObject() {
			if(m_EXTRACT_DATETIME == System.DateTime.MinValue) {
				return null;
			} else {
				return m_EXTRACT_DATETIME;
			}
		}

		#endregion
		
		#region DomainObject Methods and Overloads
		public override string TypeName {
			get {
				return "ArmStopRefOLAssignment"; 
			} 
		}
		#endregion

		public override string Version {
			get {
				return "1.0.0.0";
			}
		}

		#region Standard Methods
		public override void Validate() {
			// The checks run in order and the first failure throws, so an object missing both ids
			// reports only the stop reference id.
			if(m_STOP_REFERENCE_ID== int.MinValue) {
				throw new NullNotAllowedException(TypeName, Version, "m_STOP_REFERENCE_ID");
			}if(m_ORDER_LEG_ID== int.MinValue) {
				throw new NullNotAllowedException(TypeName, Version, "m_ORDER_LEG_ID");
			}			
		}
		
		public override string ToString() {
			string strReturn = base.ToString() + "\n";

			strReturn += "m_STOP_REFERENCE_ID = " + m_STOP_REFERENCE_ID + "\n";
			strReturn += "m_ORDER_LEG_ID = " + m_ORDER_LEG_ID + "\n";
			strReturn += "m_EXTRACT_DATETIME = " + m_EXTRACT_DATETIME + "\n";
			return strReturn;
		}

		#endregion
		#region Serialization Methods and Overloads

		public ArmStopRefOLAssignment(System.Runtime.Serialization.SerializationInfo info, System.Runtime.Serialization.StreamingContext context) {
			// GetString throws when the key is absent, so a stream without a version entry fails
			// before any field is read.
			info.GetString("version");  //The only reason for this is to make sure we have a version number.  If we happen to actually care what version number it is, then we can use it.
		
			m_STOP_REFERENCE_ID = info.GetInt32("m_STOP_REFERENCE_ID");
			m_ORDER_LEG_ID = info.GetInt32("m_ORDER_LEG_ID");
			m_EXTRACT_DATETIME = info.GetDateTime("m_EXTRACT_DATETIME");
		}

		public void GetObjectData(System.Runtime.Serialization.SerializationInfo info, System.Runtime.Serialization.StreamingContext context) {
			info.AddValue("version", this.Version);

			info.AddValue("m_STOP_REFERENCE_ID", m_STOP_REFERENCE_ID);
			info.AddValue("m_ORDER_LEG_ID", m_ORDER_LEG_ID);
			info.AddValue("m_EXTRACT_DATETIME", m_EXTRACT_DATETIME);
		}
		#endregion
	}
}
