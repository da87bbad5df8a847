/*
 * Carries one stop reference row: ids, reference numbers and type, date, piece count, weight,
 * location, conveyance codes, revision timestamp and order leg id. Absence is stored in the field
 * itself: int fields use int.MinValue, dates use DateTime.MinValue, weight uses double.MinValue
 * and strings use null, and the constructor starts every field there. The IsNull and SetNull
 * helpers compare against or restore those markers. Validate enforces the required fields and the
 * maximum string lengths. GetObjectData and the serialization constructor copy all fourteen fields
 * under identical keys.
 */
using System;
using System.Text;
using PELVAVIO.Common.DomainObjects;

namespace PELVAVIO.ARM.DomainObjects {
	[Serializable()]
	public sealed class ArmStopReference : DomainObject, System.Runtime.Serialization.ISerializable {
		private int m_STOP_REFERENCE_ID;
		private int m_STOP_DETAIL_INSTANCE_ID;
		/// <summary>
		/// Validate caps both reference numbers at 30 characters, and the setters do not, so an
		/// overlong value is only caught when Validate runs.
		/// </summary>
		private string m_MASTER_REFERENCE_NUMBER;
		private string m_REFERENCE_NUMBER;
		private int m_REFERENCE_TYPE_ID;
		private System.DateTime m_REFERENCE_DATE;
		private int m_PIECES;
		private double m_WEIGHT;
		private int m_LOCATION_ID;
		private int m_SUB_LOCATION_ID;
		/// <summary>
		/// Validate caps CONVEYANCE_SCAC at 4 characters and CONVEYANCE_ID_NUMBER at 15; the
		/// setters themselves accept any length.
		/// </summary>
		private string m_CONVEYANCE_SCAC;
		private string m_CONVEYANCE_ID_NUMBER;
		private System.DateTime m_REVISION_DATETIME;
		private int m_ORDER_LEG_ID;
		
		
		/// <summary>
		/// Every field begins at its "no value" marker, so a fresh instance fails Validate on
		/// STOP_REFERENCE_ID first.
		/// </summary>
		public ArmStopReference() {
			m_STOP_REFERENCE_ID = int.MinValue;
			m_STOP_DETAIL_INSTANCE_ID = int.MinValue;
			m_MASTER_REFERENCE_NUMBER = null;
			m_REFERENCE_NUMBER = null;
			m_REFERENCE_TYPE_ID = int.MinValue;
			m_REFERENCE_DATE = System.DateTime.MinValue;
			m_PIECES = int.MinValue;
			// double.MinValue marks an unknown weight, and a weight holding exactly that value is
			// read as null by WEIGHTIsNull.
			m_WEIGHT = double.MinValue;
			m_LOCATION_ID = int.MinValue;
			m_SUB_LOCATION_ID = int.MinValue;
			m_CONVEYANCE_SCAC = null;
			m_CONVEYANCE_ID_NUMBER = null;
			m_REVISION_DATETIME = System.DateTime.MinValue;
			m_ORDER_LEG_ID = int.MinValue;
		}

		#region Deserialization Constructor

		/// <summary>
		/// The formatter calls this during deserialization. It reads every key that GetObjectData
		/// writes, and any missing key throws, so the two lists must change together.
		/// </summary>
		public ArmStopReference(System.Runtime.Serialization.SerializationInfo info, System.Runtime.Serialization.StreamingContext context) {
			/* The only reason for this is to make sure we have a version number.  If
			we happen to actually care what version number it is, then we can use it. */
			info.GetString("version");

			// Fields are read by name, not by position, so the order of these reads does not have
			// to match the order in GetObjectData.
			m_STOP_REFERENCE_ID = info.GetInt32("m_STOP_REFERENCE_ID");
			m_STOP_DETAIL_INSTANCE_ID = info.GetInt32("m_STOP_DETAIL_INSTANCE_ID");
			m_MASTER_REFERENCE_NUMBER = info.GetString("m_MASTER_REFERENCE_NUMBER");
			m_REFERENCE_NUMBER = info.GetString("m_REFERENCE_NUMBER");
			m_REFERENCE_TYPE_ID = info.GetInt32("m_REFERENCE_TYPE_ID");
			m_REFERENCE_DATE = info.GetDateTime("m_REFERENCE_DATE");
			m_PIECES = info.GetInt32("m_PIECES");
			// The double.MinValue marker round-trips unchanged, so a weight that was unset stays
			// unset after deserialization.
			m_WEIGHT = info.GetDouble("m_WEIGHT");
			m_LOCATION_ID = info.GetInt32("m_LOCATION_ID");
			m_SUB_LOCATION_ID = info.GetInt32("m_SUB_LOCATION_ID");
			m_CONVEYANCE_SCAC = info.GetString("m_CONVEYANCE_SCAC");
			m_CONVEYANCE_ID_NUMBER = info.GetString("m_CONVEYANCE_ID_NUMBER");
			m_REVISION_DATETIME = info.GetDateTime("m_REVISION_DATETIME");
			m_ORDER_LEG_ID = info.GetInt32("m_ORDER_LEG_ID");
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

		public int STOP_DETAIL_INSTANCE_ID {
			get {
				return m_STOP_DETAIL_INSTANCE_ID;
			}
			set {
				m_STOP_DETAIL_INSTANCE_ID = value;
			}
		}

		public string MASTER_REFERENCE_NUMBER {
			get {
				return m_MASTER_REFERENCE_NUMBER;
			}
			set {
				m_MASTER_REFERENCE_NUMBER = value;
			}
		}

		public string REFERENCE_NUMBER {
			get {
				return m_REFERENCE_NUMBER;
			}
			set {
				m_REFERENCE_NUMBER = value;
			}
		}

		public int REFERENCE_TYPE_ID {
			get {
				return m_REFERENCE_TYPE_ID;
			}
			set {
				m_REFERENCE_TYPE_ID = value;
			}
		}

		public System.DateTime REFERENCE_DATE {
			get {
				return m_REFERENCE_DATE;
			}
			set {
				m_REFERENCE_DATE = value;
			}
		}

		public int PIECES {
			get {
				return m_PIECES;
			}
			set {
				m_PIECES = value;
			}
		}

		public double WEIGHT {
			get {
				return m_WEIGHT;
			}
			set {
				m_WEIGHT = value;
			}
		}

		public int LOCATION_ID {
			get {
				return m_LOCATION_ID;
			}
			set {
				m_LOCATION_ID = value;
			}
		}

		public int SUB_LOCATION_ID {
			get {
				return m_SUB_LOCATION_ID;
			}
			set {
				m_SUB_LOCATION_ID = value;
			}
		}

		public string CONVEYANCE_SCAC {
			get {
				return m_CONVEYANCE_SCAC;
			}
			set {
				m_CONVEYANCE_SCAC = value;
			}
		}

		public string CONVEYANCE_ID_NUMBER {
			get {
				return m_CONVEYANCE_ID_NUMBER;
			}
			set {
				m_CONVEYANCE_ID_NUMBER = value;
			}
		}

		public System.DateTime REVISION_DATETIME {
			get {
				return m_REVISION_DATETIME;
			}
			set {
				m_REVISION_DATETIME = value;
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

		#endregion

		#region DomainObject Method Overrides

		public override string TypeName { 
			get {
				return "ArmStopReference"; 
			}
		}

		public override string Version { 
			get {
				return "1.0.0.0"; 
			}
		}

		#endregion

		#region Custom Methods
		/// <summary>
		/// Writes the version first and then each field, markers such as int.MinValue included,
		/// under the exact key names the deserialization constructor reads back.
		/// </summary>
		public void GetObjectData(System.Runtime.Serialization.SerializationInfo info, System.Runtime.Serialization.StreamingContext context) {
			info.AddValue("version", this.Version);

			info.AddValue("m_STOP_REFERENCE_ID", m_STOP_REFERENCE_ID);
			info.AddValue("m_STOP_DETAIL_INSTANCE_ID", m_STOP_DETAIL_INSTANCE_ID);
			info.AddValue("m_MASTER_REFERENCE_NUMBER", m_MASTER_REFERENCE_NUMBER);
			info.AddValue("m_REFERENCE_NUMBER", m_REFERENCE_NUMBER);
			info.AddValue("m_REFERENCE_TYPE_ID", m_REFERENCE_TYPE_ID);
			info.AddValue("m_REFERENCE_DATE", m_REFERENCE_DATE);
			info.AddValue("m_PIECES", m_PIECES);
			info.AddValue("m_WEIGHT", m_WEIGHT);
			info.AddValue("m_LOCATION_ID", m_LOCATION_ID);
			info.AddValue("m_SUB_LOCATION_ID", m_SUB_LOCATION_ID);
			info.AddValue("m_CONVEYANCE_SCAC", m_CONVEYANCE_SCAC);
			info.AddValue("m_CONVEYANCE_ID_NUMBER", m_CONVEYANCE_ID_NUMBER);
			info.AddValue("m_REVISION_DATETIME", m_REVISION_DATETIME);
			info.AddValue("m_ORDER_LEG_ID", m_ORDER_LEG_ID);
		}

		/// <summary>
		/// Each IsNull method compares its field with the marker the constructor assigns, so
		/// assigning that same marker through a property cannot be told apart from never setting
		/// the field.
		/// </summary>
		public bool STOP_REFERENCE_IDIsNull() {
			if(m_STOP_REFERENCE_ID == int.MinValue) {
				return true;
			}
			return false;
		}

		public bool STOP_DETAIL_INSTANCE_IDIsNull() {
			if(m_STOP_DETAIL_INSTANCE_ID == int.MinValue) {
				return true;
			}
			return false;
		}

		public bool MASTER_REFERENCE_NUMBERIsNull() {
			if(m_MASTER_REFERENCE_NUMBER == null) {
				return true;
			}
			return false;
		}

		/// <summary>
		/// Clearing a string restores null, which Validate accepts for all four string fields
		/// because their checks only limit length.
		/// </summary>
		public void MASTER_REFERENCE_NUMBERSetNull() {
			m_MASTER_REFERENCE_NUMBER = null;
		}

		public bool REFERENCE_NUMBERIsNull() {
			if(m_REFERENCE_NUMBER == null) {
				return true;
			}
			return false;
		}

		public void REFERENCE_NUMBERSetNull() {
			m_REFERENCE_NUMBER = null;
		}

		public bool REFERENCE_TYPE_IDIsNull() {
			if(m_REFERENCE_TYPE_ID == int.MinValue) {
				return true;
			}
			return false;
		}

		public bool REFERENCE_DATEIsNull() {
			if(m_REFERENCE_DATE == System.DateTime.MinValue) {
				return true;
			}
			return false;
		}

		/// <summary>
		/// Resetting to DateTime.MinValue makes REFERENCE_DATEIsNull return true, and Validate does
		/// not check this date.
		/// </summary>
		public void REFERENCE_DATESetNull() {
			m_REFERENCE_DATE = System.DateTime.MinValue;
		}

		public bool PIECESIsNull() {
			if(m_PIECES == int.MinValue) {
				return true;
			}
			return false;
		}

		public void PIECESSetNull() {
			m_PIECES = int.MinValue;
		}

		/// <summary>
		/// The test is exact equality, so only the precise double.MinValue value counts as null and
		/// any computed weight is treated as set.
		/// </summary>
		public bool WEIGHTIsNull() {
			if(m_WEIGHT == double.MinValue) {
				return true;
			}
			return false;
		}

		/// <summary>
		/// Restores double.MinValue, the same marker the constructor uses, so WEIGHTIsNull returns
		/// true afterwards.
		/// </summary>
		public void WEIGHTSetNull() {
			m_WEIGHT = double.MinValue;
		}

		public bool LOCATION_IDIsNull() {
			if(m_LOCATION_ID == int.MinValue) {
				return true;
			}
			return false;
		}

		public void LOCATION_IDSetNull() {
			m_LOCATION_ID = int.MinValue;
		}

		public bool SUB_LOCATION_IDIsNull() {
			if(m_SUB_LOCATION_ID == int.MinValue) {
				return true;
			}
			return false;
		}

		public void SUB_LOCATION_IDSetNull() {
			m_SUB_LOCATION_ID = int.MinValue;
		}

		public bool CONVEYANCE_SCACIsNull() {
			if(m_CONVEYANCE_SCAC == null) {
				return true;
			}
			return false;
		}

		public void CONVEYANCE_SCACSetNull() {
			m_CONVEYANCE_SCAC = null;
		}

		public bool CONVEYANCE_ID_NUMBERIsNull() {
			if(m_CONVEYANCE_ID_NUMBER == null) {
				return true;
			}
			return false;
		}

		public void CONVEYANCE_ID_NUMBERSetNull() {
			m_CONVEYANCE_ID_NUMBER = null;
		}

		public bool REVISION_DATETIMEIsNull() {
			if(m_REVISION_DATETIME == System.DateTime.MinValue) {
				return true;
			}
			return false;
		}

		/// <summary>
		/// ORDER_LEG_ID may stay at its marker and still pass Validate, unlike the three required
		/// ids.
		/// </summary>
		public bool ORDER_LEG_IDIsNull() {
			if(m_ORDER_LEG_ID == int.MinValue) {
				return true;
			}
			return false;
		}

		public void ORDER_LEG_IDSetNull() {
			m_ORDER_LEG_ID = int.MinValue;
		}

		#endregion
		
		#region Standard Methods
		/// <summary>
		/// Markers print as raw values: an unset id shows as -2147483648, an unset date shows as
		/// DateTime.MinValue formatted for the current culture, and a null string prints as
		/// nothing.
		/// </summary>
		public override string ToString() {
			string strReturn = base.ToString() + "\n";

			strReturn += "m_STOP_REFERENCE_ID = " + m_STOP_REFERENCE_ID + "\n";
			strReturn += "m_STOP_DETAIL_INSTANCE_ID = " + m_STOP_DETAIL_INSTANCE_ID + "\n";
			strReturn += "m_MASTER_REFERENCE_NUMBER = " + m_MASTER_REFERENCE_NUMBER + "\n";
			strReturn += "m_REFERENCE_NUMBER = " + m_REFERENCE_NUMBER + "\n";
			strReturn += "m_REFERENCE_TYPE_ID = " + m_REFERENCE_TYPE_ID + "\n";
			strReturn += "m_REFERENCE_DATE = " + m_REFERENCE_DATE + "\n";
			strReturn += "m_PIECES = " + m_PIECES + "\n";
			strReturn += "m_WEIGHT = " + m_WEIGHT + "\n";
			strReturn += "m_LOCATION_ID = " + m_LOCATION_ID + "\n";
			strReturn += "m_SUB_LOCATION_ID = " + m_SUB_LOCATION_ID + "\n";
			strReturn += "m_CONVEYANCE_SCAC = " + m_CONVEYANCE_SCAC + "\n";
			strReturn += "m_CONVEYANCE_ID_NUMBER = " + m_CONVEYANCE_ID_NUMBER + "\n";
			strReturn += "m_REVISION_DATETIME = " + m_REVISION_DATETIME + "\n";
			strReturn += "m_ORDER_LEG_ID = " + m_ORDER_LEG_ID + "\n";
			return strReturn;
		}

		/// <summary>
		/// The checks run top to bottom and the first failure throws, so each call reports only one
		/// problem. The required fields are the stop reference id, stop detail instance id,
		/// reference type id and revision timestamp; the strings are optional but capped in length.
		/// </summary>
		public override void Validate() {
			if(m_STOP_REFERENCE_ID == int.MinValue) {
				throw new NullNotAllowedException(TypeName, Version, "m_STOP_REFERENCE_ID");
			}

			if(m_STOP_DETAIL_INSTANCE_ID == int.MinValue) {
				throw new NullNotAllowedException(TypeName, Version, "m_STOP_DETAIL_INSTANCE_ID");
			}

			// Length counts UTF-16 chars: a 30-character reference passes, and a 31-character one
			// throws with limit 30 and actual length 31.
			if(m_MASTER_REFERENCE_NUMBER != null && m_MASTER_REFERENCE_NUMBER.Length > 30) {
				throw new StringLengthException(TypeName, Version, "m_MASTER_REFERENCE_NUMBER", 30, m_MASTER_REFERENCE_NUMBER.Length);
			}

			if(m_REFERENCE_NUMBER != null && m_REFERENCE_NUMBER.Length > 30) {
				throw new StringLengthException(TypeName, Version, "m_REFERENCE_NUMBER", 30, m_REFERENCE_NUMBER.Length);
			}

			if(m_REFERENCE_TYPE_ID == int.MinValue) {
				throw new NullNotAllowedException(TypeName, Version, "m_REFERENCE_TYPE_ID");
			}

			// A four-character SCAC such as ABCD passes, while five characters throw with limit 4
			// and actual length 5.
			if(m_CONVEYANCE_SCAC != null && m_CONVEYANCE_SCAC.Length > 4) {
				throw new StringLengthException(TypeName, Version, "m_CONVEYANCE_SCAC", 4, m_CONVEYANCE_SCAC.Length);
			}

			if(m_CONVEYANCE_ID_NUMBER != null && m_CONVEYANCE_ID_NUMBER.Length > 15) {
				throw new StringLengthException(TypeName, Version, "m_CONVEYANCE_ID_NUMBER", 15, m_CONVEYANCE_ID_NUMBER.Length);
			}

			// The revision timestamp is required, even though pieces, weight, reference date,
			// location and order leg id may stay at their markers.
			if(m_REVISION_DATETIME == System.DateTime.MinValue) {
				throw new NullNotAllowedException(TypeName, Version, "m_REVISION_DATETIME");
			}
		}
		#endregion
	}
}
