using System;
using System.Runtime.Serialization;
using PELVAVIO.Common.DomainObjects;

namespace PELVAVIO.ARM.DomainObjects
{
	/// <summary>
	/// Represents a row in the ARM_UNITLOAD_DETAIL_REFERENCE table.
	/// </summary>
	[Serializable] 
	public class ArmUnitloadDetailReference : DomainObject, ISerializable
	{
		/// <summary>
		/// All five fields are required by Validate. int.MinValue and DateTime.MinValue mark unset
		/// values, and REFERENCE_NUMBER uses null.
		/// </summary>
		private int m_UNITLOAD_DETAIL_REFERENCE_ID;
		private int m_REFERENCE_TYPE_ID;
		private int m_LOAD_ITEM_ID;
		private DateTime m_REVISION_DATETIME;
		private string m_REFERENCE_NUMBER;
		#region ArmUnitloadDetailReference
		/// <summary>
		/// Constructor
		/// </summary>
		public ArmUnitloadDetailReference()
		{
			// Every field starts out unset, so a new instance fails Validate until each field is
			// assigned.
			m_UNITLOAD_DETAIL_REFERENCE_ID = int.MinValue;
			m_REFERENCE_TYPE_ID = int.MinValue;
			m_LOAD_ITEM_ID = int.MinValue;
			m_REVISION_DATETIME = DateTime.MinValue;
			m_REFERENCE_NUMBER = null;
		}
		#endregion
		#region UNITLOAD_DETAIL_REFERENCE_ID
        public int UNITLOAD_DETAIL_REFERENCE_ID
		{
			get
			{
				return m_UNITLOAD_DETAIL_REFERENCE_ID;
			}
			set
			{
                m_UNITLOAD_DETAIL_REFERENCE_ID = value;
			}
		}
		#endregion
		#region REFERENCE_TYPE_ID
        public int REFERENCE_TYPE_ID
		{
			get
			{
				return m_REFERENCE_TYPE_ID;
			}
			set
			{
                m_REFERENCE_TYPE_ID = value;
			}
		}
		#endregion
		#region LOAD_ITEM_ID
        /// <summary>
        /// This is the LOAD_ITEM_ID of the owning ArmUnitloadDetail row. The detail holds these
        /// objects in its UNITLOAD_DETAIL_REFERENCES array.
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
		#region REVISION_DATETIME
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
		#region REFERENCE_NUMBER
        public string REFERENCE_NUMBER
		{
			get
			{
				return m_REFERENCE_NUMBER;
			}
			set
			{
                m_REFERENCE_NUMBER = value;
			}
		}
		#endregion
		#region TypeName
		/// <summary>
		/// Returns the name of this type ("ArmUnitloadDetailReference").
		/// </summary>
		public override string TypeName
		{
			get
			{
				return "ArmUnitloadDetailReference";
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
			if (m_UNITLOAD_DETAIL_REFERENCE_ID == int.MinValue)
			{
				throw new NullNotAllowedException(TypeName, Version, "m_UNITLOAD_DETAIL_REFERENCE_ID");
			}
			if (m_REFERENCE_TYPE_ID == int.MinValue)
			{
				throw new NullNotAllowedException(TypeName, Version, "m_REFERENCE_TYPE_ID");
			}
			if (m_LOAD_ITEM_ID == int.MinValue)
			{
				throw new NullNotAllowedException(TypeName, Version, "m_LOAD_ITEM_ID");
			}
			if (m_REVISION_DATETIME == DateTime.MinValue)
			{
				throw new NullNotAllowedException(TypeName, Version, "m_REVISION_DATETIME");
			}
			// The null check precedes the length check so that Length is never read on null.
			if (m_REFERENCE_NUMBER == null)
			{
				throw new NullNotAllowedException(TypeName, Version, "m_REFERENCE_NUMBER");
			}
			// The reference number is limited to 30 characters. An empty string passes.
			if (m_REFERENCE_NUMBER.Length > 30)
			{
				throw new StringLengthException(TypeName, Version, "m_REFERENCE_NUMBER", 30, m_REFERENCE_NUMBER.Length);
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
			string str = base.ToString() + "\n";
			str = str + "m_UNITLOAD_DETAIL_REFERENCE_ID = " + m_UNITLOAD_DETAIL_REFERENCE_ID + "\n";
			str = str + "m_REFERENCE_TYPE_ID = " + m_REFERENCE_TYPE_ID + "\n";
			str = str + "m_LOAD_ITEM_ID = " + m_LOAD_ITEM_ID + "\n";
			str = str + "m_REVISION_DATETIME = " + m_REVISION_DATETIME + "\n";
			str = str + "m_REFERENCE_NUMBER = " + m_REFERENCE_NUMBER + "\n";
			return str;
		}
		#endregion
		#region Deserialization Constructor

		/// <summary>
		/// The keys read here must match the keys written in GetObjectData exactly. A renamed or
		/// missing key throws SerializationException during deserialization.
		/// </summary>
		public ArmUnitloadDetailReference(SerializationInfo info, StreamingContext context)
		{
			// The version value is read only to confirm it exists. It is not compared, so data
			// written by any version is accepted as long as the keys match.
			info.GetString("version"); // Don't worry about version, just read past it.
			m_UNITLOAD_DETAIL_REFERENCE_ID = info.GetInt32("m_UNITLOAD_DETAIL_REFERENCE_ID");
			m_REFERENCE_TYPE_ID = info.GetInt32("m_REFERENCE_TYPE_ID");
			m_LOAD_ITEM_ID = info.GetInt32("m_LOAD_ITEM_ID");
			// The date is read back as a DateTime, matching how GetObjectData writes it. Changing
			// either side to ticks would break the round trip.
			m_REVISION_DATETIME = info.GetDateTime("m_REVISION_DATETIME");
			m_REFERENCE_NUMBER = info.GetString("m_REFERENCE_NUMBER");
		}
		#endregion
		#region GetObjectData
		public void GetObjectData(SerializationInfo info, StreamingContext context)
		{
			info.AddValue("version", Version);
			info.AddValue("m_UNITLOAD_DETAIL_REFERENCE_ID", m_UNITLOAD_DETAIL_REFERENCE_ID);
			info.AddValue("m_REFERENCE_TYPE_ID", m_REFERENCE_TYPE_ID);
			info.AddValue("m_LOAD_ITEM_ID", m_LOAD_ITEM_ID);
			info.AddValue("m_REVISION_DATETIME", m_REVISION_DATETIME);
			info.AddValue("m_REFERENCE_NUMBER", m_REFERENCE_NUMBER);
		}
		#endregion

	}
}
