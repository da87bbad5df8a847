/*
 * Holds the per-stop settings that ARMController.SetupStopConfiguration derives from a stop's
 * update configuration and business unit. ARMController replaces it with a fresh instance when a
 * stop is loaded by file name or sent successfully. Each property reads and writes its field with
 * no checks, and a new instance has every flag false, both ids 0 and both labels null.
 */
namespace PELVAVIO.ARMClient.Controllers
{
	public class ARMConfiguration
	{
		private bool m_allowNewRequirements = false;
		private bool m_allowNewParts = false;
		private bool m_sendArrivalUpdate = false;
		private bool m_containerInfoRequired = false;
		private bool m_214Required = false;
		private int m_businessUnitId;
		/// <summary>
		/// Holds an ArmReferenceType value as an int; it stays 0 and both labels stay null when the
		/// stop requires neither a BOL nor a delivery note.
		/// </summary>
		private int m_referenceType;
		private string m_referenceLabel= null;
		private string m_referencesLabel = null;
		/// <summary>
		/// Set to true for every business unit except 82.
		/// </summary>
		private bool m_stripLeadingZeros = false;

		#region Constructors and Destructors

		public ARMConfiguration()
		{
		}
		#endregion Constructors and Destructors

		#region Public Properties

		public int BusinessUnitId
		{
			get
			{
				return m_businessUnitId;
			}
			set
			{
				m_businessUnitId = value;
			}
		}

		public bool AllowNewRequirements
		{
			get
			{
				return m_allowNewRequirements;
			}
			set
			{
				m_allowNewRequirements = value;
			}
		}

		public bool AllowNewParts
		{
			get
			{
				return m_allowNewParts;
			}
			set
			{
				m_allowNewParts = value;
			}
		}

		public bool SendArrivalUpdate
		{
			get
			{
				return m_sendArrivalUpdate;
			}
			set
			{
				m_sendArrivalUpdate = value;
			}
		}

		public bool ContainerInfoRequired
		{
			get
			{
				return m_containerInfoRequired;
			}
			set
			{
				m_containerInfoRequired = value;
			}
		}
		public bool Require214
		{
			get
			{
				return m_214Required;
			}
			set
			{
				m_214Required = value;
			}
		}
		public int ReferenceType
		{
			get
			{
				return m_referenceType;
			}
			set
			{
				m_referenceType = value;
			}
		}

		public string ReferenceLabel
		{
			get
			{
				return m_referenceLabel;
			}
			set
			{
				m_referenceLabel = value;
			}
		}
		public string ReferencesLabel
		{
			get
			{
				return m_referencesLabel;
			}
			set
			{
				m_referencesLabel = value;
			}
		}

		public bool StripLeadingZeros
		{
			get
			{
				return m_stripLeadingZeros;
			}
			set
			{
				m_stripLeadingZeros = value;
			}
		}
		#endregion Public Properties

	}
}
