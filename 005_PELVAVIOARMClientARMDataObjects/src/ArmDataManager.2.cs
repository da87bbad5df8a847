using System;
using PELVAVIO.ARM.DomainObjects;
using System.Xml.Serialization;
using System.Collections;
using PELVAVIO.Common.DomainObjects;
using PELVAVIO.Validation.Validators;
using PELVAVIO.RemotingServices.Utilities;

namespace PELVAVIO.ARMClient.ARMDataObjects
{
	/// <summary>
	/// Summary description for ArmStopManager.
	/// </summary>
	public class ArmStopManager:ArmDataManager
	{


		/// <summary>
		/// These values are stored as SIGNATURE_TYPE_ID, so they must match the ids the stored
		/// signatures use.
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
		/// <summary>
		/// Returns the first stop with this id, or null when none matches.
		/// </summary>
		public ArmStop GetStop(int StopDetailInstanceId)
		{	
			DomainObjectEnumerator iter = new StopFilterIter(m_data.Stops, new FilterStopsById(StopDetailInstanceId));
			if(iter.MoveNext())
			{
				return iter.Current as ArmStop;
			}
			return null;
		}		
		#endregion

		#region Signatures
		/// <summary>
		/// The signature is stored in m_data and also returned, so callers can keep editing the
		/// same instance. Nothing prevents a second signature of the same type for a stop.
		/// </summary>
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

		/// <summary>
		/// Returns the first signature of the given type for the stop, or null when there is none.
		/// Later signatures of the same type are ignored.
		/// </summary>
		public ArmStopSignature GetSignature(int StopDetailInstanceId, SIGNATURE_TYPE SignatureTypeId)
		{			
			ArmStopSignature signature = null;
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
			// The stop is looked up first because the ETA filter needs both the stop id and its
			// stop number.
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
		/// <summary>
		/// Returns the first configuration for the stop, or null when none matches.
		/// </summary>
		public ArmStopUpdateConfiguration GetStopUpdateConfiguration(int StopDetailInstanceId)
		{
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

	/// <summary>
	/// Stop Reference Manager.
	/// </summary>
	public class ArmStopReferenceManager: ArmDataManager
	{
		public ArmStopReferenceManager()
		{
		}
		public override bool OnInitialize(ArmData data)
		{
			return true;
		}
		#region References

		/// <summary>
		/// Returns the first stop reference for the order leg, or null when none matches.
		/// </summary>
		public ArmStopReference GetStopReferenceForOrderLeg(int OrderLegId)
		{								
			StopReferenceFilterIter iter = new StopReferenceFilterIter(m_data.StopReferences, new FilterStopReferencesByOrderLeg(OrderLegId));
			if(iter.MoveNext())
			{
				return iter.Current as ArmStopReference;
			}
			return null;
		}

		/// <summary>
		/// Pieces is passed as int.MinValue because a delivery note records no piece count.
		/// </summary>
		public ArmStopReference AddDeliveryNote(int StopDetailInstanceId, int OrderLegId, string ReferenceNumber, double Weight)
		{			
			return AddStopReference(100007, ReferenceNumber, StopDetailInstanceId, OrderLegId, int.MinValue, Weight);
		}

		/// <summary>
		/// REFERENCE_DATE is taken from the local clock when the reference is added, not from any
		/// value the caller passes in.
		/// </summary>
		public ArmStopReference AddStopReference(int ReferenceTypeId, string ReferenceNumber, int StopDetailInstanceId, int OrderLegId,int Pieces, double Weight)
		{			
			ArmStopReference reference = new ArmStopReference();
			reference.STOP_DETAIL_INSTANCE_ID = StopDetailInstanceId;
			reference.REFERENCE_NUMBER = ReferenceNumber;
			reference.REFERENCE_TYPE_ID = ReferenceTypeId;
			reference.PIECES = Pieces;
			reference.WEIGHT = Weight;
			reference.REFERENCE_DATE = System.DateTime.Now;
			reference.ORDER_LEG_ID = OrderLegId;
			m_data.AddStopReference(reference);
			return reference;
		}
		#endregion

	}

	/// <summary>
	/// Summary description for ArmUnitloadManager.
	/// </summary>
	public class ArmUnitloadManager:ArmDataManager
	{
		#region Constructor
		public ArmUnitloadManager()
		{
		}	
		#endregion
		/// <summary>
		/// This runs over data passed in, not m_data. It swaps each unitload's STOP_REFERENCE for
		/// the matching instance in data.StopReferences, so both point at one shared object. When
		/// no stop reference matches the origin stop and number, the deserialized one is kept.
		/// </summary>
		public override bool OnInitialize(ArmData data)
		{			
			foreach(ArmUnitload unitload in data.Unitloads)
			{											
				StopReferenceFilterIter iter = new StopReferenceFilterIter(data.StopReferences, 
					new FilterStopReferencesByStopAndNumber(unitload.ORIGIN_STOP_DETAIL_INSTANCE_ID, unitload.STOP_REFERENCE.REFERENCE_NUMBER));
				if(iter.MoveNext())
				{
					unitload.STOP_REFERENCE = iter.Current as ArmStopReference;
				}							
				foreach(ArmUnitloadDetail detail in unitload.UNITLOAD_DETAILS)
				{
					// ORDER_ID on each detail is refilled from its requirement. When no
					// requirement matches, the detail keeps whatever ORDER_ID it already had.
					RequirementFilterIter irIter = new RequirementFilterIter(data.Requirements, new FilterRequirementsById(true, detail.STOP_DETAIL_REQ_ID));
					if(irIter.MoveNext())
					{
						ArmRequirement req = irIter.Current as ArmRequirement;
						detail.ORDER_ID = req.ORDER_ID;
					}										
				}
			}
			return true;
		}							

		#region Unitloads
		public virtual ArmUnitload BuildUnitload(Load load)
		{					
			// These checks run before the duplicate-number check and before any requirement
			// quantity is touched. A load that fails them leaves the data unchanged.
			Check.Validate(load != null, "Load has not been initialized.");
			Check.Validate(load.StopReference != null, "Stop Reference has not been initialized.");
			Check.Validate(load.Items.Length > 0, "Load has no detail items.");
			DomainObjectFilterEnumerator iter = new UnitloadFilterIter(
				m_data.Unitloads,new FilterUnitloadsByUnitloadNumber(load.UnitloadNumber));
			
			// Unitload numbers must be unique within the trip data. A repeat throws before any
			// requirement quantity is changed.
			if(iter.MoveNext())
			{
				throw new ApplicationException(String.Format("Unable to generate unitload.  Unitload {0} already exists.", load.UnitloadNumber));
			}

			ArmStopReference stopRef = load.StopReference;
			ArrayList details = new ArrayList();
			foreach(ScanItem item in load.Items)
			{			
				ArmUnitloadDetail detail = new ArmUnitloadDetail();
				detail.UNITLOAD_NUMBER = load.UnitloadNumber;
				detail.QUANTITY = item.Quantity;
				// New details start with both status fields at 0.
				detail.QUANTITY_STATUS = 0;
				detail.PART_NUMBER = item.Requirement.PART_NUMBER;
				detail.PART_NUMBER_STATUS = 0;
				detail.STOP_DETAIL_REQ_ID = item.Requirement.STOP_DETAIL_REQ_ID;
				detail.ORDER_ID = item.Requirement.ORDER_ID;
				// The requirement's ACTUAL_PART_QTY is raised here by the scanned quantity, and
				// DeleteUnitload lowers it by the same detail QUANTITY. Changing one side without
				// the other lets the counts drift. For example, scanning 4 onto a requirement at 6
				// gives 10, and deleting that unitload brings it back to 6.
				item.Requirement.ACTUAL_PART_QTY += item.Quantity;

				details.Add(detail);
				ArrayList detailRefs = new ArrayList();
				foreach(ScanItemMember member in item.Members)
				{
					ArmUnitloadDetailReference reference = new ArmUnitloadDetailReference();										
					reference.REFERENCE_NUMBER = member.ReferenceNumber;
					reference.REFERENCE_TYPE_ID = member.ReferenceTypeId;
					detailRefs.Add(reference);
				}
				detail.UNITLOAD_DETAIL_REFERENCES = detailRefs.ToArray(typeof(ArmUnitloadDetailReference)) as ArmUnitloadDetailReference[];
			}

			// The unitload is added to m_data before its containment type, stop reference and
			// details are set. Anything reading m_data in between sees an empty unitload.
			ArmUnitload unitload = AddUnitload(load.UnitloadNumber, load.StopDetailInstanceId, load.OriginId, load.DestinationId);
			unitload.CONTAINMENT_TYPE_ID = (int)load.ContainmentTypeId;
			unitload.STOP_REFERENCE = stopRef;
			unitload.UNITLOAD_DETAILS = details.ToArray(typeof(ArmUnitloadDetail)) as ArmUnitloadDetail[];
			ArrayList unitloadRefs = new ArrayList();
			foreach(LoadReference reference in load.References)
			{			
				ArmUnitloadReference unitloadRef = new ArmUnitloadReference();
				unitloadRef.REFERENCE_TYPE_ID = (int)reference.ReferenceTypeId;
				unitloadRef.REFERENCE_NUMBER = reference.ReferenceNumber;
				unitloadRefs.Add(unitloadRef);
			}			
			unitload.UNITLOAD_REFERENCES = unitloadRefs.ToArray(typeof(ArmUnitloadReference)) as ArmUnitloadReference[];
			return unitload;
		}

		/// <summary>
		/// Quantities are returned to requirements before the unitload is deleted.
		/// </summary>
		public virtual void DeleteUnitload(string UnitloadNumber)
		{
			UnitloadFilterIter iter = new UnitloadFilterIter(m_data.Unitloads,new FilterUnitloadsByUnitloadNumber(UnitloadNumber));

			if(iter.MoveNext())
			{
				ArmUnitload unitload = iter.Current as ArmUnitload;
				foreach(ArmUnitloadDetail detail in unitload.UNITLOAD_DETAILS)
				{
					// A positive STOP_DETAIL_REQ_ID ties the detail to one requirement, so only
					// the first match is reduced.
					if(detail.STOP_DETAIL_REQ_ID > 0)
					{
						RequirementFilterIter irIter = new RequirementFilterIter(m_data.Requirements, new FilterRequirementsById(true, detail.STOP_DETAIL_REQ_ID));
						if(irIter.MoveNext())
						{
							ArmRequirement req = irIter.Current as ArmRequirement;
							req.ACTUAL_PART_QTY -= detail.QUANTITY;
						}
					}
					else
					{
						// Without a requirement id, only the first requirement for the same order and
						// part number is reduced, as BuildUnitload raised one requirement.
						RequirementFilterIter irIter = new RequirementFilterIter(m_data.Requirements, new FilterRequirementsByOrderAndPartNumber(true, detail.ORDER_ID, detail.PART_NUMBER));
						if(irIter.MoveNext())
						{
							ArmRequirement req = irIter.Current as ArmRequirement;
							req.ACTUAL_PART_QTY -= detail.QUANTITY;
						}
					}
				}		
				// The unitload is removed only after its quantities have been taken back out of
				// the requirements. An unknown unitload number changes nothing and raises no
				// error.
				m_data.DeleteUnitload(unitload.UNITLOAD_NUMBER);			
			}
		}										

		public ArmUnitload[] GetUnitloadsForStop(int StopDetailInstanceId)
		{			
			ArrayList list = new ArrayList();
			UnitloadFilterIter iter = new UnitloadFilterIter(m_data.Unitloads,new FilterUnitloadsByStop(StopDetailInstanceId));
			while(iter.MoveNext())
			{
				list.Add(iter.Current);
			}
			return list.ToArray(typeof(ArmUnitload)) as ArmUnitload[];
		}

		public ArmUnitload[] GetUnitloadsForOD(int OriginId, int DestId)
		{
			ArrayList list = new ArrayList();
			UnitloadFilterIter iter = new UnitloadFilterIter(m_data.Unitloads,new FilterUnitloadsByOD(OriginId, DestId));
			while(iter.MoveNext())
			{
				list.Add(iter.Current);
			}
			return list.ToArray(typeof(ArmUnitload)) as ArmUnitload[];
		}
		/// <summary>
		/// Returns null when no unitload has this number.
		/// </summary>
		public ArmUnitload GetUnitload(string UnitloadNumber)
		{
			UnitloadFilterIter iter = new UnitloadFilterIter(m_data.Unitloads,new FilterUnitloadsByUnitloadNumber(UnitloadNumber));
			if(iter.MoveNext())
			{
				return iter.Current as ArmUnitload;
			}	
			return null;
		}
		/// <summary>
		/// The origin stop instance id is stored as ORIGIN_STOP_DETAIL_INSTANCE_ID, which
		/// GetUnitloadsForStop and OnInitialize match on.
		/// </summary>
		protected ArmUnitload AddUnitload(string UnitloadNumber, int StopDetailInstanceId, int OriginId, int DestId)
		{
			ArmUnitload unit = new ArmUnitload();
			unit.UNITLOAD_NUMBER = UnitloadNumber;
			unit.ORIGIN_STOP_DETAIL_INSTANCE_ID = StopDetailInstanceId;
			unit.ULTIMATE_ORIGIN_ID = OriginId;
			unit.ULTIMATE_DEST_ID = DestId;
			m_data.AddUnitload(unit);
			return unit;
		}
		#endregion
	}

	/// <summary>
	/// Summary description for ArmUploadManager.
	/// </summary>
	public class ArmUploadManager:ArmDataManager
	{
		#region Constructor
		public ArmUploadManager()
		{
		}
		#endregion
		#region Upload
		public override bool OnInitialize(ArmData data)
		{
			return true;
		}
		/// <summary>
		/// Builds the upload for the whole trip. Stops, signatures, stop references and unitloads
		/// are passed on as the same collections held in m_data, and only requirements are
		/// filtered.
		/// </summary>
		public ArmTripDoc CreateUploadDocForTrip(int TripInstanceId)
		{
			// All other methods use m_data without this check.
			if(m_data == null)
			{
				throw new DataValidationException("ArmDoc has not been initialized.");
			}			
			ArmTripDoc doc = new ArmTripDoc();
			doc.Trip = m_data.Trip;
			doc.Stops = m_data.Stops;			
			ArrayList reqs = new ArrayList();
			foreach(ArmRequirement req in m_data.Requirements)
			{
				// Requirements with both required and actual quantity at zero are left out of the
				// trip upload. Any requirement with a nonzero value on either side is kept.
				if(req.REQ_PART_QTY != 0 || req.ACTUAL_PART_QTY != 0)
				{
                    reqs.Add(req);
                }
            }
            doc.Requirements = reqs.ToArray(typeof(ArmRequirement)) as ArmRequirement[];
            doc.Signatures = m_data.Signatures;
            doc.StopReferences = m_data.StopReferences;
            doc.Unitloads = m_data.Unitloads;
			
			

			return doc;
		}
		/// <summary>
		/// Builds the upload for a single stop. Each collection is narrowed to that stop, and the
		/// trip header is shared with m_data.
		/// </summary>
		public ArmTripDoc CreateUploadDocForStop(int StopDetailInstanceId)
		{			
			DomainObjectFilterEnumerator iter = new StopFilterIter(m_data.Stops, new FilterStopsById(StopDetailInstanceId));
			ArrayList stops = new ArrayList();
			if(iter.MoveNext())
			{
				stops.Add(iter.Current);
			}
			iter = new OrderFilterIter(m_data.Orders, new FilterOrdersByStop(StopDetailInstanceId));
			
			ArrayList rv = new ArrayList();
			while(iter.MoveNext())
			{
				
				ArmOrder order = iter.Current as ArmOrder;
				// The requirements come from every order on this stop, with the requirement
				// filter's first argument set to false. As in the trip upload, requirements with
				// both required and actual quantity at zero are dropped here.
				DomainObjectFilterEnumerator reqIter = new RequirementFilterIter(m_data.Requirements, new FilterRequirementsByOrder(false, order.ORDER_ID));
				while(reqIter.MoveNext())
				{
					rv.Add(reqIter.Current);
				}			
			}


			iter = new SignatureFilterIter(m_data.Signatures, new FilterSignaturesByStop(StopDetailInstanceId));
			ArrayList signatures = new ArrayList();
			while (iter.MoveNext())
			{
				signatures.Add(iter.Current);
			}

			iter = new StopReferenceFilterIter(m_data.StopReferences, new FilterStopReferencesByStop(StopDetailInstanceId));
			ArrayList refs = new ArrayList();
			while (iter.MoveNext())
			{
				refs.Add(iter.Current);
			}

			iter = new UnitloadFilterIter(m_data.Unitloads, new FilterUnitloadsByStop(StopDetailInstanceId));
			ArrayList uls = new ArrayList();
			while (iter.MoveNext())
			{
				uls.Add(iter.Current);
			}

			ArmTripDoc doc = new ArmTripDoc();
			doc.Trip = m_data.Trip;
            doc.Stops = stops.ToArray(typeof(ArmStop)) as ArmStop[];
            doc.Requirements = rv.ToArray(typeof(ArmRequirement)) as ArmRequirement[];
            doc.Signatures = signatures.ToArray(typeof(ArmStopSignature)) as ArmStopSignature[];
            doc.StopReferences = refs.ToArray(typeof(ArmStopReference)) as ArmStopReference[];
            ArrayList etas = new ArrayList();
            // This takes the stop number from the first stop in the document, so the stop id must
            // match a stop in m_data.
            ArmETA[] temp = FilterETAs(new FilterETAListForStop(StopDetailInstanceId, doc.Stops[0].STOP_NUMBER));
            foreach (ArmETA eta in temp)
            {
                // Only ETAs with a positive current stop instance id go into the stop upload.
                if (eta.CURRENT_STOP_DETAIL_INSTANCE_ID > 0)
                {
                    etas.Add(eta);
                }
            }
            doc.ETAList = etas.ToArray(typeof(ArmETA)) as ArmETA[];
			doc.Unitloads = uls.ToArray(typeof(ArmUnitload)) as ArmUnitload[];
			return doc;
		}
		#endregion
		#region Filters
		public ArmStop[] FilterStops(StopFilter filter)
		{
			ArrayList retvals = new ArrayList();
			DomainObjectFilterEnumerator stopIter = new StopFilterIter(m_data.Stops, filter);
			while(stopIter.MoveNext())
			{			
				retvals.Add(stopIter.Current);
			}
			return retvals.ToArray(typeof(ArmStop)) as ArmStop[];
		}
		public ArmOrder[] FilterOrders(OrderFilter filter)
		{
			ArrayList retvals = new ArrayList();
			DomainObjectFilterEnumerator orderIter = new OrderFilterIter(m_data.Orders, filter);
			while(orderIter.MoveNext())
			{			
				retvals.Add(orderIter.Current);			
			}
			return retvals.ToArray(typeof(ArmOrder)) as ArmOrder[];
		}

		public ArmOrderLeg[] FilterOrderLegs(OrderLegFilter filter)
		{
			ArrayList retvals = new ArrayList();
			DomainObjectFilterEnumerator orderIter = new OrderLegFilterIter(m_data.OrderLegs, filter);
			while(orderIter.MoveNext())
			{			
				retvals.Add(orderIter.Current);			
			}
			return retvals.ToArray(typeof(ArmOrderLeg)) as ArmOrderLeg[];
		}

		public ArmRequirement[] FilterRequirements(RequirementFilter filter)
		{
			ArrayList retvals = new ArrayList();
			DomainObjectFilterEnumerator reqIter = new RequirementFilterIter(m_data.Requirements, filter);
			while(reqIter.MoveNext())
			{			
				retvals.Add(reqIter.Current);			
			}
			return retvals.ToArray(typeof(ArmRequirement)) as ArmRequirement[];
		}

		public ArmStopSignature[] FilterSignatures(SignatureFilter filter)
		{
			ArrayList retvals = new ArrayList();
			DomainObjectFilterEnumerator iter = new SignatureFilterIter(m_data.Signatures, filter);
			while(iter.MoveNext())
			{			
				retvals.Add(iter.Current);			
			}
			return retvals.ToArray(typeof(ArmStopSignature)) as ArmStopSignature[];
		}

		public ArmStopReference[] FilterStopReferences(StopReferenceFilter filter)
		{
			ArrayList retvals = new ArrayList();
			DomainObjectFilterEnumerator iter = new StopReferenceFilterIter(m_data.StopReferences, filter);
			while(iter.MoveNext())
			{			
				retvals.Add(iter.Current);			
			}
			return retvals.ToArray(typeof(ArmStopReference)) as ArmStopReference[];
		}

		public ArmETA[] FilterETAs(ETAFilter filter)
		{
			ArrayList retvals = new ArrayList();
			DomainObjectFilterEnumerator iter = new ETAFilterIter(m_data.ETAList, filter);
			while(iter.MoveNext())
			{			
				retvals.Add(iter.Current);			
			}
			return retvals.ToArray(typeof(ArmETA)) as ArmETA[];
		}

		public ArmUnitload[] FilterUnitloads(UnitloadFilter filter)
		{
			ArrayList retvals = new ArrayList();
			DomainObjectFilterEnumerator iter = new UnitloadFilterIter(m_data.Unitloads, filter);
			while(iter.MoveNext())
			{			
				retvals.Add(iter.Current);			
			}
			return retvals.ToArray(typeof(ArmUnitload)) as ArmUnitload[];
		}
		#endregion
	}
}
