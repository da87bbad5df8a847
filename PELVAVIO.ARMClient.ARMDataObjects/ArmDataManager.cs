/*
 * Base class for the trip managers. Each manager is given the shared ArmData through Initialize
 * and reports whether it is ready through IsInitialized.
 */
namespace PELVAVIO.ARMClient.ARMDataObjects
{
    /// <summary>
    /// Summary description for ArmDataManager.
    /// </summary>
    public abstract class ArmDataManager
    {
		protected ArmData m_data;
		private bool m_init;

		public abstract bool OnInitialize(ArmData data);

		public ArmDataManager()
		{
			m_data = null;
			m_init = false;
		}

		/// <summary>
		/// m_data is set before OnInitialize runs, so the subclass hook can already read it. The
		/// flag is only ever set to true. A false return from the hook leaves IsInitialized as it
		/// was, including true from an earlier successful call.
		/// </summary>
		public void Initialize(ArmData data)
		{
			m_data = data;
			if(OnInitialize(data))
			{
				m_init = true;
			}
		}

		public bool IsInitialized()
		{
			return m_init;
		}
    }

	/// <summary>
	/// Carries the cost center code that ArmDataManagerFactory uses to choose validator classes.
	/// </summary>
	public class ArmDataManagerFactoryParms 
	{
		string m_costCenterCode;
		public ArmDataManagerFactoryParms(string CostCenterCode) 
		{
			m_costCenterCode = CostCenterCode;
		}

		public string CostCenterCode 
		{
			get { return m_costCenterCode; }
		}
	}
}
