/*
 * Holds one row of the ARM_UNITLOAD_REFERENCE table as a serializable domain object, with each
 * column kept in a private field behind a plain get/set property. An unset column is held as its
 * type's MinValue: int.MinValue, double.MinValue, DateTime.MinValue, or null for strings. Validate
 * reads those markers to reject missing required columns and over-long strings. GetObjectData and
 * the deserialization constructor move the same fields under the same keys, so the two must be
 * changed together.
 */
using System;
using System.Runtime.Serialization;
using PELVAVIO.Common.DomainObjects;

namespace PELVAVIO.ARM.DomainObjects
{
	/// <summary>
	/// Represents a row in the ARM_UNITLOAD_REFERENCE table.
	/// </summary>
	[Serializable] 
	public class ArmUnitloadReference : DomainObject, ISerializable
	{
		/// <summary>
		/// The setters do no checking, so any value, the null markers included, can be stored until
		/// Validate is called.
		/// </summary>
		private int m_UNITLOAD_REFERENCE_ID;
		private string m_UNITLOAD_NUMBER;
		private int m_REFERENCE_TYPE_ID;
		private string m_REFERENCE_NUMBER;
		private int m_PIECES;
		/// <summary>
		/// A real weight equal to double.MinValue cannot be told apart from an unset one.
		/// </summary>
		private double m_WEIGHT;
		private DateTime m_REVISION_DATETIME;
		
        
		#region ArmUnitloadReference
		/// <summary>
		/// Constructor
		/// </summary>
		public ArmUnitloadReference()
		{
			// Every column starts as unset, so a new instance fails Validate until each required
			// column has been assigned.
			m_UNITLOAD_REFERENCE_ID = int.MinValue;
			m_UNITLOAD_NUMBER = null;
			m_REFERENCE_TYPE_ID = int.MinValue;
			m_REFERENCE_NUMBER = null;
			m_PIECES = int.MinValue;
			m_WEIGHT = double.MinValue;
			m_REVISION_DATETIME = DateTime.MinValue;
		}
		#endregion
		#region UNITLOAD_REFERENCE_ID
        public int UNITLOAD_REFERENCE_ID
		{
			get
			{
				return m_UNITLOAD_REFERENCE_ID;
			}
			set
			{
                m_UNITLOAD_REFERENCE_ID = value;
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
		#region PIECES
        public int PIECES
		{
			get
			{
				return m_PIECES;
			}
			set
			{
                m_PIECES = value;
			}
		}
		#endregion
		#region WEIGHT
        public  double WEIGHT
		{
			get
			{
				return m_WEIGHT;
			}
			set
			{
                m_WEIGHT = value;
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
		#region TypeName
		/// <summary>
		/// Returns the name of this type ("ArmUnitloadReference").
		/// </summary>
		public override string TypeName
		{
			get
			{
				return "ArmUnitloadReference";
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
			// Checks run in field order and throw at the first failure, so only the first problem
			// is reported.
			if (m_UNITLOAD_REFERENCE_ID == int.MinValue)
			{
				throw new NullNotAllowedException(TypeName, Version, "m_UNITLOAD_REFERENCE_ID");
			}
			if (m_UNITLOAD_NUMBER == null)
			{
				throw new NullNotAllowedException(TypeName, Version, "m_UNITLOAD_NUMBER");
			}
			// Safe to read Length here because the null test above has already thrown for null; a
			// 16-character unit load number throws StringLengthException carrying 15 and 16.
			if (m_UNITLOAD_NUMBER.Length > 15)
			{
				throw new StringLengthException(TypeName, Version, "m_UNITLOAD_NUMBER", 15, m_UNITLOAD_NUMBER.Length);
			}
			if (m_REFERENCE_TYPE_ID == int.MinValue)
			{
				throw new NullNotAllowedException(TypeName, Version, "m_REFERENCE_TYPE_ID");
			}
			if (m_REFERENCE_NUMBER == null)
			{
				throw new NullNotAllowedException(TypeName, Version, "m_REFERENCE_NUMBER");
			}
			if (m_REFERENCE_NUMBER.Length > 30)
			{
				throw new StringLengthException(TypeName, Version, "m_REFERENCE_NUMBER", 30, m_REFERENCE_NUMBER.Length);
			}
			if (m_PIECES == int.MinValue)
			{
				throw new NullNotAllowedException(TypeName, Version, "m_PIECES");
			}
			// The exact equality test matches only the sentinel set in the constructor, so any
			// other weight, including zero or a negative value, passes.
			if (m_WEIGHT == double.MinValue)
			{
				throw new NullNotAllowedException(TypeName, Version, "m_WEIGHT");
			}
			if (m_REVISION_DATETIME == DateTime.MinValue)
			{
				throw new NullNotAllowedException(TypeName, Version, "m_REVISION_DATETIME");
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
			// Unset columns print as their raw markers, for example m_PIECES = -2147483648 and an
			// empty string for a null reference number.
			string str = base.ToString() + "\n";
			str = str + "m_UNITLOAD_REFERENCE_ID = " + m_UNITLOAD_REFERENCE_ID + "\n";
			str = str + "m_UNITLOAD_NUMBER = " + m_UNITLOAD_NUMBER + "\n";
			str = str + "m_REFERENCE_TYPE_ID = " + m_REFERENCE_TYPE_ID + "\n";
			str = str + "m_REFERENCE_NUMBER = " + m_REFERENCE_NUMBER + "\n";
			str = str + "m_PIECES = " + m_PIECES + "\n";
			str = str + "m_WEIGHT = " + m_WEIGHT + "\n";
			str = str + "m_REVISION_DATETIME = " + m_REVISION_DATETIME + "\n";
			return str;
		}
		#endregion
        
		#region Deserialization Constructor

		/// <summary>
		/// Every key read here must have been written by GetObjectData; SerializationInfo throws if
		/// a requested name is missing.
		/// </summary>
		public ArmUnitloadReference(SerializationInfo info, StreamingContext context)
		{
			// The value is read but not stored, so data with any version string loads the same
			// way.
			info.GetString("version"); // Don't worry about version, just read past it.
			m_UNITLOAD_REFERENCE_ID = info.GetInt32("m_UNITLOAD_REFERENCE_ID");
			m_UNITLOAD_NUMBER = info.GetString("m_UNITLOAD_NUMBER");
			m_REFERENCE_TYPE_ID = info.GetInt32("m_REFERENCE_TYPE_ID");
			m_REFERENCE_NUMBER = info.GetString("m_REFERENCE_NUMBER");
			m_PIECES = info.GetInt32("m_PIECES");
			m_WEIGHT = info.GetDouble("m_WEIGHT");
			m_REVISION_DATETIME = info.GetDateTime("m_REVISION_DATETIME");
		}
		#endregion
		#region GetObjectData
		/// <summary>
		/// Sentinel values are written as they are, so an unset column comes back unset after
		/// deserialization, without being validated first.
		/// </summary>
		public void GetObjectData(SerializationInfo info, StreamingContext context)
		{
			info.AddValue("version", Version);
			info.AddValue("m_UNITLOAD_REFERENCE_ID", m_UNITLOAD_REFERENCE_ID);
			info.AddValue("m_UNITLOAD_NUMBER", m_UNITLOAD_NUMBER);
			info.AddValue("m_REFERENCE_TYPE_ID", m_REFERENCE_TYPE_ID);
			info.AddValue("m_REFERENCE_NUMBER", m_REFERENCE_NUMBER);
			info.AddValue("m_PIECES", m_PIECES);
			info.AddValue("m_WEIGHT", m_WEIGHT);
			info.AddValue("m_REVISION_DATETIME", m_REVISION_DATETIME);
		}
		#endregion

	}
}
