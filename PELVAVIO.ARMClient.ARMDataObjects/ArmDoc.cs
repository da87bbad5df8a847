/*
 * Front object for one trip. Initialize wraps the ArmTripDoc in a single ArmData, creates a
 * unitload number generator and eight managers through the factories using the trip's cost center
 * code, and initializes every manager with that same ArmData. Edits made through one manager are
 * therefore seen by all the others and by CreateTripDoc. Manager properties look up their manager
 * by a fixed key and throw if Initialize has not run or the manager did not report success.
 * CreateTripDoc and Serialize rebuild an ArmTripDoc from the current state.
 */
using System;
using System.Collections;
using PELVAVIO.ARM.DomainObjects;
using PELVAVIO.Common.DomainObjects;
using PELVAVIO.RemotingServices.Utilities;
using System.Xml;

namespace PELVAVIO.ARMClient.ARMDataObjects
{
	/// <summary>
	/// Summary description for ArmDoc.
	/// </summary>
	public class ArmDoc
	{
		/// <summary>
		/// Keyed by the eight fixed names added in Initialize; the properties below must use
		/// exactly the same strings.
		/// </summary>
		private Hashtable m_managers;
		private ArmData m_data;
		private UnitloadNumberGenerator m_ulgen;

		public ArmDoc()
		{
			m_data = null;
			m_managers = null;
			m_ulgen = null;
		}

		/// <summary>
		/// Throws the same DataValidationException as CreateTripDoc when called before Initialize.
		/// </summary>
		public void Serialize(XmlDocument dom)
		{
			XmlSerializationHelper.Serialize(CreateTripDoc(),dom);
		}

		/// <summary>
		/// Calling this again replaces the data, the generator and all managers with new objects.
		/// doc.Trip must be non-null, because its COST_CENTER_CODE is read first.
		/// </summary>
		public void Initialize(ArmTripDoc doc) 
		{
			m_managers = new Hashtable();

			ArmDataManagerFactoryParms parms1 = new ArmDataManagerFactoryParms(doc.Trip.COST_CENTER_CODE);
			UnitloadNumberGeneratorFactoryParms parms2 = new UnitloadNumberGeneratorFactoryParms(doc.Trip.COST_CENTER_CODE);

			m_data = new ArmData(doc);
			m_ulgen = UnitloadNumberGeneratorFactory.CreateObject(parms2);
			m_managers.Add("RouteManager", ArmDataManagerFactory.CreateObject(ArmDataManagerType.RouteManager,parms1));
			m_managers.Add("StopManager", ArmDataManagerFactory.CreateObject(ArmDataManagerType.StopManager,parms1));
			m_managers.Add("OrderManager", ArmDataManagerFactory.CreateObject(ArmDataManagerType.OrderManager,parms1));
			m_managers.Add("StopReferenceManager", ArmDataManagerFactory.CreateObject(ArmDataManagerType.StopReferenceManager,parms1));
			m_managers.Add("UploadManager", ArmDataManagerFactory.CreateObject(ArmDataManagerType.UploadManager,parms1));
			m_managers.Add("DataValidator", ArmDataManagerFactory.CreateObject(ArmDataManagerType.DataValidator,parms1));
			m_managers.Add("UnitloadManager", ArmDataManagerFactory.CreateObject(ArmDataManagerType.UnitloadManager, parms1));
			m_managers.Add("ScanItemDataValidator", ArmDataManagerFactory.CreateObject(ArmDataManagerType.ScanItemDataValidator,parms1));

			// Hashtable enumeration order is unspecified, so no manager's OnInitialize may rely on
			// another manager having been initialized first.
			foreach(ArmDataManager mgr in m_managers.Values)
			{
				mgr.Initialize(m_data);
			}
	
		}

		private ArmDataManager GetManager(string key)
		{
            if (m_managers == null)
            {
                throw new System.ApplicationException(String.Format("Data manager is not initialized (key={0})", key));
            }

			
            ArmDataManager mgr = m_managers[key] as ArmDataManager;

			// Also throws when the manager's OnInitialize returned false, even though the manager
			// object exists.
			if(!mgr.IsInitialized())
			{
				throw new System.ApplicationException(String.Format("Data manager is not initialized (key={0})",key));
			}
	
			return mgr;

		}

		/// <summary>
		/// The arrays are new copies of ArmData's lists, but Trip and every element are the same
		/// objects that the managers edit.
		/// </summary>
		public ArmTripDoc CreateTripDoc() 
		{
			if(m_data == null)
			{
				throw new DataValidationException("ArmDoc has not been initialized.");
			}

			ArmTripDoc doc = new ArmTripDoc();
			doc.BusinessUnitId = m_data.BusinessUnitId;
			doc.Trip = m_data.Trip;
			doc.Stops = m_data.Stops;
			doc.Orders = m_data.Orders;
			doc.OrderLegs = m_data.OrderLegs;
			doc.Requirements = m_data.Requirements;
			doc.Signatures = m_data.Signatures;
			doc.StopReferences = m_data.StopReferences;
			doc.ETAList = m_data.ETAList;
			doc.Unitloads = m_data.Unitloads;
			doc.StopUpdateConfigurationList = m_data.StopUpdateConfigurationList;
			return doc;
		}

		public ArmRouteManager RouteManager 
		{
			get { return GetManager("RouteManager") as ArmRouteManager; }
		}

		public ArmStopManager StopManager 
		{
			get { return GetManager("StopManager") as ArmStopManager; }
		}

		public ArmOrderManager OrderManager 
		{
			get { return GetManager("OrderManager") as ArmOrderManager; }
		}

		public ArmStopReferenceManager StopReferenceManager
		{
			get { return GetManager("StopReferenceManager") as ArmStopReferenceManager; }
		}

		public ArmDataValidator Validator 
		{
			get { return GetManager("DataValidator") as ArmDataValidator; }
		}

		public ArmUploadManager UploadManager
		{
			get { return GetManager("UploadManager") as ArmUploadManager; }
		}

		public ArmUnitloadManager UnitloadManager
		{
			get { return GetManager("UnitloadManager") as ArmUnitloadManager; }
		}

		public ScanItemDataValidator ScanItemDataValidator
		{
			get { return GetManager("ScanItemDataValidator") as ScanItemDataValidator; }
		}

		/// <summary>
		/// Read directly rather than through GetManager, so it returns null instead of throwing
		/// before Initialize.
		/// </summary>
		public UnitloadNumberGenerator UnitloadNumberGenerator
		{
			get { return m_ulgen; }
		}

	}
}
