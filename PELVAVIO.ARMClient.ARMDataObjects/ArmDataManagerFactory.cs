/*
 * Maps each ArmDataManagerType value to a newly created manager, so repeated calls never share
 * instances. For most types the class is fixed. Only the data validator and the scan-item
 * validator depend on parms.CostCenterCode: a code matched exactly selects a specific class, and
 * any other code falls back to the default class. The returned manager has no data yet, and the
 * caller must call Initialize on it before using it, as ArmDoc does.
 */
using System;

namespace PELVAVIO.ARMClient.ARMDataObjects
{
	/// <summary>
	/// Summary description for ArmDataManagerFactory.
	/// </summary>
	public class ArmDataManagerFactory
	{
		public static ArmDataManager CreateObject(ArmDataManagerType type, ArmDataManagerFactoryParms parms)
		{
			switch(type)
			{
				case ArmDataManagerType.RouteManager:
					return CreateRouteManager(parms);
				case ArmDataManagerType.StopManager:
					return CreateStopManager(parms);
				case ArmDataManagerType.OrderManager:
					return CreateOrderManager(parms);
				case ArmDataManagerType.StopReferenceManager:
					return CreateStopReferenceManager(parms);
				case ArmDataManagerType.UploadManager:
					return CreateUploadManager(parms);
				case ArmDataManagerType.DataValidator:
					return CreateDataValidator(parms);
				case ArmDataManagerType.UnitloadManager:
					return CreateUnitloadManager(parms);
				case ArmDataManagerType.ScanItemDataValidator:
					return CreateScanItemDataValidator(parms);
				default:
					// Any type not listed above, including an integer cast to the enum that
					// matches no member, ends here with an ApplicationException.
					throw new System.ApplicationException(String.Format("Invalid DataManager type (DataManagerType={0}",type));
			}
		}
		private static ArmDataManager CreateRouteManager(ArmDataManagerFactoryParms parms)
		{
			return new ArmRouteManager();
		}

		private static ArmDataManager CreateStopManager(ArmDataManagerFactoryParms parms)
		{
			return new ArmStopManager();
		}

		private static ArmDataManager CreateOrderManager(ArmDataManagerFactoryParms parms) 
		{
			return new ArmOrderManager();
		}

		private static ArmDataManager CreateStopReferenceManager(ArmDataManagerFactoryParms parms) 
		{
			return new ArmStopReferenceManager();
		}

		private static ArmDataManager CreateUploadManager(ArmDataManagerFactoryParms parms) 
		{
			return new ArmUploadManager();
		}

		/// <summary>
		/// Codes are compared with exact, case-sensitive string equality. "1289" selects
		/// IXVIVANDataValidator, while "072" and "072A" both select IXMEFENDataValidator. Any other
		/// value, including null or "072a", gets DefaultDataValidator. parms itself must not be
		/// null here, because CostCenterCode is read from it.
		/// </summary>
		private static ArmDataManager CreateDataValidator(ArmDataManagerFactoryParms parms)
		{
			if(parms.CostCenterCode == "1289")
			{
				return new IXVIVANDataValidator();
			}
			else if(parms.CostCenterCode == "072")
			{
					return new IXMEFENDataValidator();
			}
			else if(parms.CostCenterCode == "072A")
			{
				return new IXMEFENDataValidator();
			}
			else
			{
				return new DefaultDataValidator();
			}
		}

		private static ArmDataManager CreateUnitloadManager(ArmDataManagerFactoryParms parms) 
		{
			return new ArmUnitloadManager();
		}

		/// <summary>
		/// Uses the same code-to-class mapping as CreateDataValidator, but picks the scan-item
		/// validator classes.
		/// </summary>
		private static ArmDataManager CreateScanItemDataValidator(ArmDataManagerFactoryParms parms)
		{
			if(parms.CostCenterCode == "1289")
			{
				return new IXVIVANScanItemValidator();
			}
			else if(parms.CostCenterCode == "072")
			{
				return new IXMEFENScanItemValidator();
			}
			else if(parms.CostCenterCode == "072A")
			{
				return new IXMEFENScanItemValidator();
			}
			else
			{
				return new DefaultScanItemValidator();
			}


		}
	}
}
