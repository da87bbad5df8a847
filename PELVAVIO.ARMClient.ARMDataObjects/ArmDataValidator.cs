/*
 * Base class for validators. Validate clears the error list and calls the subclass's
 * PerformValidation. That method composes the protected PerformBasic... checks and AddError, and
 * the checks read the shared m_data. Initialize must therefore run first; before that, m_data is
 * null. Errors returns a new array holding what the last Validate run collected.
 */
using System;
using PELVAVIO.Common.DomainObjects;
using PELVAVIO.ARM.DomainObjects;

namespace PELVAVIO.ARMClient.ARMDataObjects
{
 	/// <summary>
	/// Summary description for ArmDataValidator.
	/// </summary>
	public abstract class ArmDataValidator : ArmDataManager
	{
		/// <summary>
		/// Cleared at the start of each Validate, so errors from earlier runs never carry over.
		/// </summary>
		private System.Collections.ArrayList m_list;

		protected abstract void PerformValidation();

		public ArmDataValidator()
		{
			m_list = new System.Collections.ArrayList();
		}

		/// <summary>
		/// Always reports success, so IsInitialized is true as soon as Initialize has run.
		/// </summary>
		public override bool OnInitialize(ArmData data)
		{
			return true;
		}

		public void Validate()
		{
			m_list.Clear();
			PerformValidation();
		}

		public ArmDataValidationError[] Errors
		{
			get 
			{
				return m_list.ToArray(typeof(ArmDataValidationError)) as ArmDataValidationError[]; 
			}
		}

		protected void AddError(ArmDataValidationError e)
		{
			m_list.Add(e);
		}

		/// <summary>
		/// For each field, a null or empty value gives a "not entered" error and an over-length
		/// value gives a length error, so each field adds at most one error. For example, a
		/// 31-character driver name fails the 30-character limit, and a 15-character trailer number
		/// passes.
		/// </summary>
		protected void PerformBasicDriverInformationValidation()
		{
			//Driver Name
			if(m_data.Trip.ROUTE_MGR1_NAMEIsNull() || m_data.Trip.ROUTE_MGR1_NAME.Length == 0)
			{
				this.AddError(new ArmDataValidationError("Driver Summary","Driver name has not been entered"));
			}
			else if(m_data.Trip.ROUTE_MGR1_NAME.Length > 30)
			{
				this.AddError(new ArmDataValidationError("Driver Summary","Driver name must not exceed 30 characters"));
			}

			//Trailer number
			if(m_data.Trip.CONVEYANCE_ID_NUMBERIsNull() || m_data.Trip.CONVEYANCE_ID_NUMBER.Length == 0)
			{
				this.AddError(new ArmDataValidationError("Driver Summary","Trailer number has not been entered"));
			}
			else if(m_data.Trip.CONVEYANCE_ID_NUMBER.Length > 15)
			{
				this.AddError(new ArmDataValidationError("Driver Summary","Trailer number must not exceed 15 characters"));
			}
		}

		/// <summary>
		/// The SCAC is only checked when at least one stop configuration has REQUIRE_214 equal to
		/// "Y" in any case. With no configurations, or none flagged, no SCAC error is possible. A
		/// 5-character SCAC fails the 4-character limit.
		/// </summary>
		protected void PerformBasic214Validation()
		{
			
			
			// If amy stops exist that require 214's then Trailer SCAC is required
			bool bRequires214 = false;
			foreach(ArmStopUpdateConfiguration stopConfig in m_data.StopUpdateConfigurationList)
			{
				if(!stopConfig.REQUIRE_214IsNull && stopConfig.REQUIRE_214.ToUpper() == "Y")
				{
					bRequires214 = true;
					break;
				}
			}

			if(bRequires214)
			{
				if(m_data.Trip.CONVEYANCE_SCACIsNull() || m_data.Trip.CONVEYANCE_SCAC.Length == 0)
				{
					AddError(new ArmDataValidationError("Driver Summary","Trailer SCAC has not been entered"));
				}
				else if(m_data.Trip.CONVEYANCE_SCAC.Length > 4)
				{
					AddError(new ArmDataValidationError("Driver Summary","Trailer SCAC number must not exceed 4 characters"));
				}
			}
		}

		/// <summary>
		/// Each loop stops at the first stop that lacks a time, so there is at most one arrival
		/// error and one departure error, however many stops are incomplete. With no stops, nothing
		/// is reported.
		/// </summary>
		protected void PerformBasicStopValidation()
		{
			foreach(ArmStop stop in m_data.Stops)
			{
				if(stop.ACTUAL_ARRV_DATETIMEIsNull())
				{
					this.AddError(new ArmDataValidationError("Arrival Info","Arrival information has not been completed"));
					break;
				}
			}
	
			foreach(ArmStop stop in m_data.Stops)
			{
				if(stop.ACTUAL_DEPART_DATETIMEIsNull())
				{
					this.AddError(new ArmDataValidationError("Departure Info","Departure information has not been completed"));
					break;
				}
			}
		}

		/// <summary>
		/// Each of the three checks reports at most once. A null part number is skipped, and 999999
		/// passes while 1000000 fails. In the variance check, a requirement with REQ_PART_QTY 10
		/// and ACTUAL_PART_QTY 8 is flagged unless its STATUS is 1.
		/// </summary>
		protected void PerformBasicRequirementValidation()
		{
			//make sure the length of the PART_NUMBER is 30 or less
			foreach(ArmRequirement req in m_data.Requirements)
			{
				if(req.PART_NUMBER != null && req.PART_NUMBER.Length > 30)
				{
					this.AddError(new ArmDataValidationError("Requirements","Part number must not exceed 30 characters"));
					break;
				}
			}

			//make sure that none of the ACTUAL_PART_QTYs exceeds 999999
			foreach(ArmRequirement req in m_data.Requirements)
			{
				if(!req.ACTUAL_PART_QTYIsNull() && req.ACTUAL_PART_QTY > 999999)
				{
					this.AddError(new ArmDataValidationError("Requirements","Part quantity must not exceed 999,999"));
					break;
				}
			}
 
			foreach(ArmRequirement req in m_data.Requirements)
			{
				if(req.REQ_PART_QTY != req.ACTUAL_PART_QTY && req.STATUS != 1) //Approved variance
				{
					this.AddError(new ArmDataValidationError("Variances","Variances exist that have not yet been approved"));
					break;
				}
			}
		}
		/// <summary>
		/// Linear search that is true if any signature matches both the stop instance id and the
		/// signature type.
		/// </summary>
		private bool SignatureCompleted(int stopDetailInstanceId, int signatureTypeId)
		{
			foreach(ArmStopSignature sig in m_data.Signatures)
			{
				if(sig.STOP_DETAIL_INSTANCE_ID == stopDetailInstanceId &&
					sig.SIGNATURE_TYPE_ID == signatureTypeId)
				{
					return true;
				}
			}
			return false;
		}

		/// <summary>
		/// Missing driver signatures are reported once per stop, so three unsigned stops give three
		/// identical messages. Supplier signatures are required at each stop that is the origin of
		/// an order leg, and an error is added for every such leg, so two legs from one unsigned
		/// stop give two errors. The printed-name and image checks stop at their first failure.
		/// </summary>
		protected void PerformBasicSignatureValidation()
		{
			foreach(ArmStop stop in m_data.Stops)
			{
				if(!SignatureCompleted(stop.STOP_DETAIL_INSTANCE_ID, (int)ArmStopManager.SIGNATURE_TYPE.DriverSignature))
				{
					AddError(new ArmDataValidationError("Signatures","Driver signature has not been completed"));
				}
			}
			
			
			foreach(ArmOrderLeg orderLeg in m_data.OrderLegs)
			{
				foreach(ArmStop stop in m_data.Stops)
				{

					if(orderLeg.ORIGIN_STOP_DETAIL_INSTANCE_ID == stop.STOP_DETAIL_INSTANCE_ID && !SignatureCompleted(stop.STOP_DETAIL_INSTANCE_ID, (int)ArmStopManager.SIGNATURE_TYPE.SupplierSignature))
					{
						AddError(new ArmDataValidationError("Signatures","Supplier signature has not been completed"));
					}
				}
			}

			foreach(ArmStopSignature sig in m_data.Signatures)
			{
				if(sig.PRINTED_NAME == null || sig.PRINTED_NAME.Length == 0)
				{
					AddError(new ArmDataValidationError("Signatures","Printed name must be captured for each signature"));
					break;
				}
			}

			foreach(ArmStopSignature sig in m_data.Signatures)
			{
				if(sig.SIGNATURE_IMAGE == null)
				{
					AddError(new ArmDataValidationError("Signatures","Signature must be captured for each party"));
					break;
				}
			}
		}
    }
}
