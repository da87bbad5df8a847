/*
 * Looks up per-stop records in m_data, the data held by the ArmDataManager base: stops,
 * signatures, stop references, ETAs and stop update configurations. Single-record lookups return
 * the first match or null. List lookups copy the matches into a typed array that is empty when
 * nothing matches. AddSignature is the one method here that adds to m_data.
 */
using System;
using System.Collections;
using PELVAVIO.ARM.DomainObjects;
using PELVAVIO.Common.DomainObjects;

namespace PELVAVIO.ARMClient.ARMDataObjects
{
	/// <summary>
	/// Summary description for ArmStopManager.
	/// </summary>
	public class ArmStopManager:ArmDataManager
	{


		/// <summary>
		/// These numeric values are what AddSignature stores as SIGNATURE_TYPE_ID and what
		/// GetSignature compares against.
		/// </summary>
		public enum SIGNATURE_TYPE
		{
			DriverSignature = 100000,
			SupplierSignature = 100001,
		}

		public ArmStopManager()
		{
		}
		public override bool OnInitialize(ArmData data)
		{
			return true;
		}

		#region Stops
		public ArmStop GetStop(int StopDetailInstanceId)
		{	
			// Only the first stop the filter yields is returned.
			DomainObjectEnumerator iter = new StopFilterIter(m_data.Stops, new FilterStopsById(StopDetailInstanceId));
			if(iter.MoveNext())
			{
				return iter.Current as ArmStop;
			}
			return null;
		}		
		#endregion

		#region Signatures
		public ArmStopSignature AddSignature(int StopDetailInstanceId, 
											 SIGNATURE_TYPE SignatureTypeId, 
											 DateTime CapturedDatetime, 
											 string PrintedName, 
											 byte[] image)
		{
			ArmStopSignature signature = new ArmStopSignature();
			signature.CAPTURED_DATETIME = CapturedDatetime;
			signature.SIGNATURE_IMAGE = image;
			signature.STOP_DETAIL_INSTANCE_ID = StopDetailInstanceId;
			signature.PRINTED_NAME = PrintedName;
			signature.SIGNATURE_TYPE_ID = (int)SignatureTypeId;
			// The signature is handed to m_data.AddSignature, and that same object is returned to
			// the caller.
			m_data.AddSignature(signature);
			return signature;
		}

		public ArmStopSignature[] GetSignatures(int StopDetailInstanceId)
		{						
			DomainObjectFilterEnumerator iter = new SignatureFilterIter(m_data.Signatures, new FilterSignaturesByStop(StopDetailInstanceId));
			ArrayList signatures = new ArrayList();
			while (iter.MoveNext())
			{
				signatures.Add(iter.Current);
			}
			return signatures.ToArray(typeof(ArmStopSignature)) as ArmStopSignature[];
		}

		public ArmStopSignature GetSignature(int StopDetailInstanceId, SIGNATURE_TYPE SignatureTypeId)
		{			
			ArmStopSignature signature = null;
			// A linear scan that must match both the stop id and the type; when a stop has several
			// signatures of one type, the earliest in m_data.Signatures wins.
			foreach(ArmStopSignature sig in m_data.Signatures)
			{
				if(sig.STOP_DETAIL_INSTANCE_ID == StopDetailInstanceId && sig.SIGNATURE_TYPE_ID == (int)SignatureTypeId)
				{
					signature = sig;
					break;
				}
			}
			return signature;
		}

		#endregion

		#region Stop References
		public ArmStopReference[] GetStopReferences(int StopDetailInstanceId)
		{						
			DomainObjectFilterEnumerator iter = new StopReferenceFilterIter(m_data.StopReferences, new FilterStopReferencesByStop(StopDetailInstanceId));
			ArrayList refs = new ArrayList();
			while (iter.MoveNext())
			{
				refs.Add(iter.Current);
			}
			return refs.ToArray(typeof(ArmStopReference)) as ArmStopReference[];
		}
		#endregion

		#region ETAs
		public ArmETA[] GetETAList(int StopDetailInstanceId)
		{		
			// The stop must exist, because its STOP_NUMBER bounds the filter. The filter keeps
			// ETAs for higher stop numbers whose CURRENT_STOP_DETAIL_INSTANCE_ID is zero or less,
			// or equals this stop's id. Example: for stop number 3, an ETA for stop 4 passes and
			// one for stop 2 does not.
			ArmStop stop = GetStop(StopDetailInstanceId);
			DomainObjectFilterEnumerator iter = new ETAFilterIter(m_data.ETAList, new FilterETAListForStop(StopDetailInstanceId, stop.STOP_NUMBER));
			ArrayList etas = new ArrayList();
			while(iter.MoveNext())
			{
				etas.Add(iter.Current);
			}
			return etas.ToArray(typeof(ArmETA)) as ArmETA[];
		}			
		#endregion

		#region Stop Update Configurations
		public ArmStopUpdateConfiguration GetStopUpdateConfiguration(int StopDetailInstanceId)
		{
			// Returns the first configuration for the stop, or null when there is none.
			foreach(ArmStopUpdateConfiguration config in m_data.StopUpdateConfigurationList)
			{
				if(config.STOP_DETAIL_INSTANCE_ID == StopDetailInstanceId)
				{
					return config;
				}
			}
			return null;
		}
		#endregion
	}
}
