/*
 * Carries seven scalar fields plus an array of ArmUnitload children, with int, double and DateTime
 * MinValue standing for null as in ArmETA. The default constructor sets those sentinels and an
 * empty child array. Validate requires the master id, the segment instance id and the revision
 * time. GetObjectData writes the version and the seven scalar fields, and the public serialization
 * constructor reads them back by the same keys.
 */
namespace PELVAVIO.ARM.DomainObjects
{
	using System;
	using System.Runtime.Serialization;
	
	using PELVAVIO.Common.DomainObjects;
	
	[Serializable]
	public sealed class ArmMasterUnitload : DomainObject, ISerializable
	{
		/// <summary>
		/// Starts UNITLOADS as a zero-length array rather than null, so code holding a fresh
		/// instance can read its Length or iterate it without a null check.
		/// </summary>
		public ArmMasterUnitload() : base()
		{
			m_MASTER_UNITLOAD_ID = int.MinValue;
			m_SEGMENT_INSTANCE_ID = int.MinValue;
			m_CONTAINER_ATTRIBUTES_ID = int.MinValue;
			m_CONTAINMENT_TYPE_ID = int.MinValue;
			m_TOTAL_WEIGHT = double.MinValue;
			m_TOTAL_PIECES = int.MinValue;
            m_REVISION_DATETIME = DateTime.MinValue;
			m_UNITLOADS = new ArmUnitload[0];
		}
		/// <summary>
		/// Reads the same seven scalar keys that GetObjectData writes; UNITLOADS is not part of the
		/// stored data.
		/// </summary>
		public ArmMasterUnitload(SerializationInfo info,StreamingContext context)
		{
			string version = info.GetString("version");
			m_MASTER_UNITLOAD_ID = info.GetInt32("m_MASTER_UNITLOAD_ID");
			m_SEGMENT_INSTANCE_ID = info.GetInt32("m_SEGMENT_INSTANCE_ID");
			m_CONTAINER_ATTRIBUTES_ID = info.GetInt32("m_CONTAINER_ATTRIBUTES_ID");
			m_CONTAINMENT_TYPE_ID = info.GetInt32("m_CONTAINMENT_TYPE_ID");
			m_TOTAL_WEIGHT = info.GetDouble("m_TOTAL_WEIGHT");
			m_TOTAL_PIECES = info.GetInt32("m_TOTAL_PIECES");
            // REVISION_DATETIME is stored as a DateTime rather than ticks, so GetDateTime matches
            // the AddValue call in GetObjectData.
            m_REVISION_DATETIME = info.GetDateTime("m_REVISION_DATETIME");
		}
		public int MASTER_UNITLOAD_ID
		{
			get
			{
					return m_MASTER_UNITLOAD_ID;
			}
			set
			{
					m_MASTER_UNITLOAD_ID = value;
			}
		}
		public int SEGMENT_INSTANCE_ID
		{
			get
			{
					return m_SEGMENT_INSTANCE_ID;
			}
			set
			{
					m_SEGMENT_INSTANCE_ID = value;
			}
		}
		public int CONTAINER_ATTRIBUTES_ID
		{
			get
			{
					return m_CONTAINER_ATTRIBUTES_ID;
			}
			set
			{
					m_CONTAINER_ATTRIBUTES_ID = value;
			}
		}
		public int CONTAINMENT_TYPE_ID
		{
			get
			{
					return m_CONTAINMENT_TYPE_ID;
			}
			set
			{
					m_CONTAINMENT_TYPE_ID = value;
			}
		}
		/// <summary>
		/// The null sentinel here is double.MinValue, so a weight of 0 is a real value and
		/// TOTAL_WEIGHTIsNull returns false for it.
		/// </summary>
		public double TOTAL_WEIGHT
		{
			get
			{
					return m_TOTAL_WEIGHT;
			}
			set
			{
					m_TOTAL_WEIGHT = value;
			}
		}
		public int TOTAL_PIECES
		{
			get
			{
				return m_TOTAL_PIECES;
			}
			set
			{
				m_TOTAL_PIECES = value;
			}
		}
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
		/// <summary>
		/// The setter stores the array reference as given, including null, and the getter returns
		/// that same reference. Changing its elements therefore changes this object's contents.
		/// </summary>
		public ArmUnitload[] UNITLOADS
		{
			get
			{
				return m_UNITLOADS;
			}
			set
			{
				m_UNITLOADS = value;
			}
		}
		public override string TypeName
		{
			get
			{
				return "ArmMasterUnitload";
			}
		}
        public override string Version
        {
            get
            {
                return "1.0.0.0";
            }
        }
		/// <summary>
		/// Writes the version and then the seven scalar fields, sentinels included, so an unset
		/// field comes back as the same sentinel.
		/// </summary>
		public void GetObjectData(SerializationInfo info,StreamingContext context)
		{
			info.AddValue("version",Version);
			info.AddValue("m_MASTER_UNITLOAD_ID",m_MASTER_UNITLOAD_ID);
			info.AddValue("m_SEGMENT_INSTANCE_ID",m_SEGMENT_INSTANCE_ID);
			info.AddValue("m_CONTAINER_ATTRIBUTES_ID",m_CONTAINER_ATTRIBUTES_ID);
			info.AddValue("m_CONTAINMENT_TYPE_ID",m_CONTAINMENT_TYPE_ID);
			info.AddValue("m_TOTAL_WEIGHT",m_TOTAL_WEIGHT);
			info.AddValue("m_TOTAL_PIECES",m_TOTAL_PIECES);
            info.AddValue("m_REVISION_DATETIME", m_REVISION_DATETIME);
		}
		public bool MASTER_UNITLOAD_IDIsNull()
		{
			return m_MASTER_UNITLOAD_ID == int.MinValue;
		}
		public bool SEGMENT_INSTANCE_IDIsNull()
		{
			return m_SEGMENT_INSTANCE_ID == int.MinValue;
		}
		public bool CONTAINER_ATTRIBUTES_IDIsNull()
		{
			return m_CONTAINER_ATTRIBUTES_ID == int.MinValue;
		}
		public void CONTAINER_ATTRIBUTES_IDSetNull()
		{
			m_CONTAINER_ATTRIBUTES_ID = int.MinValue;
		}
		public bool CONTAINMENT_TYPE_IDIsNull()
		{
			return m_CONTAINMENT_TYPE_ID == int.MinValue;
		}
		public void CONTAINMENT_TYPE_IDSetNull()
		{
			m_CONTAINMENT_TYPE_ID = int.MinValue;
		}
		public bool TOTAL_WEIGHTIsNull()
		{
			return m_TOTAL_WEIGHT == double.MinValue;
		}
		public void TOTAL_WEIGHTSetNull()
		{
			m_TOTAL_WEIGHT = double.MinValue;
		}
		public bool TOTAL_PIECESIsNull()
		{
			return m_TOTAL_PIECES == int.MinValue;
		}
		public void TOTAL_PIECESSetNull()
		{
			m_TOTAL_PIECES = int.MinValue;
		}
        public bool REVISION_DATETIMEIsNull()
		{
            return m_REVISION_DATETIME == DateTime.MinValue;
		}
		public override string ToString()
		{
			string s = base.ToString() + "\n";
			s = s + "m_MASTER_UNITLOAD_ID = " + m_MASTER_UNITLOAD_ID + "\n";
			s = s + "m_SEGMENT_INSTANCE_ID = " + m_SEGMENT_INSTANCE_ID + "\n";
			s = s + "m_CONTAINER_ATTRIBUTES_ID = " + m_CONTAINER_ATTRIBUTES_ID + "\n";
			s = s + "m_CONTAINMENT_TYPE_ID = " + m_CONTAINMENT_TYPE_ID + "\n";
			s = s + "m_TOTAL_WEIGHT = " + m_TOTAL_WEIGHT + "\n";
			s = s + "m_TOTAL_PIECES = " + m_TOTAL_PIECES + "\n";
            s = s + "m_REVISION_DATETIME = " + m_REVISION_DATETIME + "\n";
			return s;
		}

		/// <summary>
		/// Only these three fields are required; weight, pieces, container and containment ids may
		/// stay null. No string or range checks apply. The first missing field in this order throws
		/// NullNotAllowedException with its m_ name.
		/// </summary>
		public override void Validate()
		{
            if (m_MASTER_UNITLOAD_ID == int.MinValue)
            {
                throw new NullNotAllowedException(TypeName, Version, "m_MASTER_UNITLOAD_ID");
            }
            if (m_SEGMENT_INSTANCE_ID == int.MinValue)
            {
                throw new NullNotAllowedException(TypeName, Version, "m_SEGMENT_INSTANCE_ID");
            }
            if (m_REVISION_DATETIME == DateTime.MinValue)
            {
                throw new NullNotAllowedException(TypeName, Version, "m_REVISION_DATETIME");
            }

		}
		private int m_MASTER_UNITLOAD_ID;
		private int m_SEGMENT_INSTANCE_ID;
		private int m_CONTAINER_ATTRIBUTES_ID;
		private int m_CONTAINMENT_TYPE_ID;
		private double m_TOTAL_WEIGHT;
		private int m_TOTAL_PIECES;
        private DateTime m_REVISION_DATETIME;
		private ArmUnitload[] m_UNITLOADS;
	}
}
