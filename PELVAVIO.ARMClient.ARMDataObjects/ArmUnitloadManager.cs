/*
 * Builds, links, finds and deletes unit loads in m_data and keeps each requirement's
 * ACTUAL_PART_QTY in step with them. OnInitialize links loaded unit loads to their stop references
 * and order ids. BuildUnitload turns a Load of scans into an ArmUnitload with details and
 * references, and raises each scanned requirement's actual quantity. DeleteUnitload lowers those
 * quantities again before it removes the unit load. The lookups by stop, by origin and
 * destination, or by number either copy matches into arrays or return the first match.
 */
using System;
using PELVAVIO.ARM.DomainObjects;
using System.Collections;
using PELVAVIO.Common.DomainObjects;
using PELVAVIO.Validation.Validators;

namespace PELVAVIO.ARMClient.ARMDataObjects
{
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
		public override bool OnInitialize(ArmData data)
		{			
			// Works on the passed data rather than m_data. Each unit load's stop reference is
			// replaced by the loaded one with the same origin stop and reference number, so both
			// share one object; with no match the original is kept. STOP_REFERENCE must already be
			// set, because its REFERENCE_NUMBER is read.
			foreach(ArmUnitload unitload in data.Unitloads)
			{											
				StopReferenceFilterIter iter = new StopReferenceFilterIter(data.StopReferences, 
					new FilterStopReferencesByStopAndNumber(unitload.ORIGIN_STOP_DETAIL_INSTANCE_ID, unitload.STOP_REFERENCE.REFERENCE_NUMBER));
				if(iter.MoveNext())
				{
					unitload.STOP_REFERENCE = iter.Current as ArmStopReference;
				}							
				// Each detail takes its ORDER_ID from the requirement with its STOP_DETAIL_REQ_ID;
				// a detail with no matching requirement keeps the ORDER_ID it has.
				foreach(ArmUnitloadDetail detail in unitload.UNITLOAD_DETAILS)
				{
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
			Check.Validate(load != null, "Load has not been initialized.");
			Check.Validate(load.StopReference != null, "Stop Reference has not been initialized.");
			Check.Validate(load.Items.Length > 0, "Load has no detail items.");
			// Unit load numbers must be unique: a duplicate throws before any requirement quantity
			// or m_data is touched.
			DomainObjectFilterEnumerator iter = new UnitloadFilterIter(
				m_data.Unitloads,new FilterUnitloadsByUnitloadNumber(load.UnitloadNumber));
			
			if(iter.MoveNext())
			{
				throw new ApplicationException(String.Format("Unable to generate unitload.  Unitload {0} already exists.", load.UnitloadNumber));
			}

			ArmStopReference stopRef = load.StopReference;
			ArrayList details = new ArrayList();
			// Each scan item becomes one detail, with QUANTITY_STATUS and PART_NUMBER_STATUS
			// starting at 0; each member of the scan becomes a detail reference.
			foreach(ScanItem item in load.Items)
			{			
				ArmUnitloadDetail detail = new ArmUnitloadDetail();
				detail.UNITLOAD_NUMBER = load.UnitloadNumber;
				detail.QUANTITY = item.Quantity;
				detail.QUANTITY_STATUS = 0;
				detail.PART_NUMBER = item.Requirement.PART_NUMBER;
				detail.PART_NUMBER_STATUS = 0;
				detail.STOP_DETAIL_REQ_ID = item.Requirement.STOP_DETAIL_REQ_ID;
				detail.ORDER_ID = item.Requirement.ORDER_ID;
				// Raises the requirement's actual quantity by the scanned amount, and
				// DeleteUnitload later subtracts the same QUANTITY. Example: a requirement at 10
				// with a scan of 4 goes to 14, and deleting the unit load brings it back to 10.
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

			// AddUnitload passes the new object to m_data.AddUnitload first; the containment type,
			// stop reference, details and references are then set on that same object.
			ArmUnitload unitload = AddUnitload(load.UnitloadNumber, load.StopDetailInstanceId, load.OriginId, load.DestinationId);
			unitload.CONTAINMENT_TYPE_ID = (int)load.ContainmentTypeId;
			unitload.STOP_REFERENCE = stopRef;
			unitload.UNITLOAD_DETAILS = details.ToArray(typeof(ArmUnitloadDetail)) as ArmUnitloadDetail[];
			ArrayList unitloadRefs = new ArrayList();
			// Each LoadReference becomes an ArmUnitloadReference with the same type and number; an
			// empty reference list gives an empty array.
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

		public virtual void DeleteUnitload(string UnitloadNumber)
		{
			// An unknown unit load number leaves everything unchanged.
			UnitloadFilterIter iter = new UnitloadFilterIter(m_data.Unitloads,new FilterUnitloadsByUnitloadNumber(UnitloadNumber));

			if(iter.MoveNext())
			{
				ArmUnitload unitload = iter.Current as ArmUnitload;
				foreach(ArmUnitloadDetail detail in unitload.UNITLOAD_DETAILS)
				{
					// A detail with a positive STOP_DETAIL_REQ_ID is matched by that id; any other
					// detail falls back to matching by order and part number.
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
				// The unit load is removed by UNITLOAD_NUMBER only after every detail's quantity
				// has been subtracted.
				m_data.DeleteUnitload(unitload.UNITLOAD_NUMBER);			
			}
		}										

		public ArmUnitload[] GetUnitloadsForStop(int StopDetailInstanceId)
		{			
			ArrayList list = new ArrayList();
			// The stop filter's matches are copied into a new array, which is empty if none match.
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
		public ArmUnitload GetUnitload(string UnitloadNumber)
		{
			// Returns the first unit load with this number, or null.
			UnitloadFilterIter iter = new UnitloadFilterIter(m_data.Unitloads,new FilterUnitloadsByUnitloadNumber(UnitloadNumber));
			if(iter.MoveNext())
			{
				return iter.Current as ArmUnitload;
			}	
			return null;
		}
		protected ArmUnitload AddUnitload(string UnitloadNumber, int StopDetailInstanceId, int OriginId, int DestId)
		{
			// ORIGIN_STOP_DETAIL_INSTANCE_ID is the stop the load was built at; OnInitialize uses
			// it together with the stop reference number to relink references.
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
}
