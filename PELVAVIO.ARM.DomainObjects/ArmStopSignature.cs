/*
 * Holds one captured signature for a stop detail: ids, signature type, the raw image bytes,
 * capture and revision timestamps, and a printed name. int.MinValue, DateTime.MinValue and null
 * mean "no value", and the constructor starts every field there. Validate rejects the object while
 * any required field still holds its marker. GetObjectData and the serialization constructor move
 * all seven fields under matching keys, and the image is read back with GetValue and a cast
 * because SerializationInfo has no byte-array getter.
 */
using System;
using System.Text;
using PELVAVIO.Common.DomainObjects;

namespace PELVAVIO.ARM.DomainObjects {
	[Serializable()]
	public class ArmStopSignature : DomainObject, System.Runtime.Serialization.ISerializable {		
		
		#region Constructors and Overloads 

		private int m_SIGNATURE_ID;
		private int m_STOP_DETAIL_INSTANCE_ID;
		private int m_SIGNATURE_TYPE_ID;
		/// <summary>
		/// The array is stored and returned by reference, so a caller who changes the array it
		/// passed in or got back also changes this object's image.
		/// </summary>
		private byte[] m_SIGNATURE_IMAGE;
		private DateTime m_CAPTURED_DATETIME;
		private DateTime m_REVISION_DATETIME;
		private string m_PRINTED_NAME;
		
		/// <summary>
		/// Among the required fields, only the image uses null as its marker; the printed name also
		/// starts as null but is optional.
		/// </summary>
		public ArmStopSignature() {
			m_SIGNATURE_ID = int.MinValue;
			m_STOP_DETAIL_INSTANCE_ID = int.MinValue;
			m_SIGNATURE_TYPE_ID = int.MinValue;
			m_SIGNATURE_IMAGE = null;
			m_CAPTURED_DATETIME = DateTime.MinValue;
			m_REVISION_DATETIME = DateTime.MinValue;
			m_PRINTED_NAME = null;
		}
		#endregion
		
		#region Accessor Methods

		public int SIGNATURE_ID {
			get {
				return m_SIGNATURE_ID;
			}
			set {
				m_SIGNATURE_ID = value;
			}
		}

		public int STOP_DETAIL_INSTANCE_ID {
			get {
				return m_STOP_DETAIL_INSTANCE_ID;
			}
			set {
				m_STOP_DETAIL_INSTANCE_ID = value;
			}
		}

		public int SIGNATURE_TYPE_ID {
			get {
				return m_SIGNATURE_TYPE_ID;
			}
			set {
				m_SIGNATURE_TYPE_ID = value;
			}
		}

		public byte[] SIGNATURE_IMAGE {
			get {
				return m_SIGNATURE_IMAGE;
			}
			set {
				m_SIGNATURE_IMAGE = value;
			}
		}

		public DateTime CAPTURED_DATETIME {
			get {
				return m_CAPTURED_DATETIME;
			}
			set {
				m_CAPTURED_DATETIME = value;
			}
		}

		public string PRINTED_NAME {
			get {
				return m_PRINTED_NAME;
			}
			set {
				m_PRINTED_NAME = value;
			}
		}

		public DateTime REVISION_DATETIME {
			get {
				return m_REVISION_DATETIME;
			}
			set {
				m_REVISION_DATETIME = value;
			}
		}

		#endregion
		
		#region DomainObject Methods and Overloads
		public override string TypeName {
			get {
				return "ArmStopSignature"; 
			} 
		}
		#endregion

		public override string Version {
			get {
				return "1.0.0.0";
			}
		}

		#region Standard Methods
		/// <summary>
		/// The checks run in order and the first marker found throws, so a fresh instance reports
		/// SIGNATURE_ID; the captured datetime and printed name are not checked.
		/// </summary>
		public override void Validate() {
			if(m_SIGNATURE_ID== int.MinValue) {
				throw new NullNotAllowedException(TypeName, Version, "m_SIGNATURE_ID");
			}if(m_STOP_DETAIL_INSTANCE_ID== int.MinValue) {
				throw new NullNotAllowedException(TypeName, Version, "m_STOP_DETAIL_INSTANCE_ID");
			}if(m_SIGNATURE_TYPE_ID== int.MinValue) {
				throw new NullNotAllowedException(TypeName, Version, "m_SIGNATURE_TYPE_ID");
			}if(m_SIGNATURE_IMAGE==null) {
				// An empty array is not null, so a zero-length image passes, and only a null
				// reference throws here.
				throw new NullNotAllowedException(TypeName, Version, "m_SIGNATURE_IMAGE");
			}if(m_REVISION_DATETIME== System.DateTime.MinValue) {
				throw new NullNotAllowedException(TypeName, Version, "m_REVISION_DATETIME");
			}
		}
		public override string ToString() {
			string strReturn = base.ToString() + "\n";

			strReturn += "m_SIGNATURE_ID = " + m_SIGNATURE_ID + "\n";
			strReturn += "m_STOP_DETAIL_INSTANCE_ID = " + m_STOP_DETAIL_INSTANCE_ID + "\n";
			strReturn += "m_SIGNATURE_TYPE_ID = " + m_SIGNATURE_TYPE_ID + "\n";
			// Concatenating a byte array appends its type name, System.Byte[], and not the bytes,
			// so the image content does not appear in this text.
			strReturn += "m_SIGNATURE_IMAGE = " + m_SIGNATURE_IMAGE + "\n";
			strReturn += "m_CAPTURED_DATETIME = " + m_CAPTURED_DATETIME + "\n";
			strReturn += "m_PRINTED_NAME = " + m_PRINTED_NAME + "\n";
			strReturn += "m_REVISION_DATETIME = " + m_REVISION_DATETIME + "\n";
			return strReturn;
		}
		#endregion
		#region Serialization Methods and Overloads

		public ArmStopSignature(System.Runtime.Serialization.SerializationInfo info, System.Runtime.Serialization.StreamingContext context) {
			info.GetString("version");  //The only reason for this is to make sure we have a version number.  If we happen to actually care what version number it is, then we can use it.
		
			m_SIGNATURE_ID = info.GetInt32("m_SIGNATURE_ID");
			m_STOP_DETAIL_INSTANCE_ID = info.GetInt32("m_STOP_DETAIL_INSTANCE_ID");
			m_SIGNATURE_TYPE_ID = info.GetInt32("m_SIGNATURE_TYPE_ID");
			// GetValue with typeof(byte[]) returns object, which is why the cast is needed.
			m_SIGNATURE_IMAGE = (byte[])(info.GetValue("m_SIGNATURE_IMAGE", typeof(byte[])));
			m_CAPTURED_DATETIME = info.GetDateTime("m_CAPTURED_DATETIME");
			m_PRINTED_NAME = info.GetString("m_PRINTED_NAME");
			m_REVISION_DATETIME = info.GetDateTime("m_REVISION_DATETIME");
		}

		public void GetObjectData(System.Runtime.Serialization.SerializationInfo info, System.Runtime.Serialization.StreamingContext context) {
			info.AddValue("version", this.Version);

			info.AddValue("m_SIGNATURE_ID", m_SIGNATURE_ID);
			info.AddValue("m_STOP_DETAIL_INSTANCE_ID", m_STOP_DETAIL_INSTANCE_ID);
			info.AddValue("m_SIGNATURE_TYPE_ID", m_SIGNATURE_TYPE_ID);
			// The whole array is written into the serialization stream, so the image size directly
			// sets the size of the serialized object.
			info.AddValue("m_SIGNATURE_IMAGE", m_SIGNATURE_IMAGE);
			info.AddValue("m_CAPTURED_DATETIME", m_CAPTURED_DATETIME);
			info.AddValue("m_PRINTED_NAME", m_PRINTED_NAME);
			info.AddValue("m_REVISION_DATETIME", m_REVISION_DATETIME);
		}
		#endregion
	}
}
