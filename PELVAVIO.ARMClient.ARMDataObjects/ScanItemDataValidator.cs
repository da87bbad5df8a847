using PELVAVIO.ARM.DomainObjects;

namespace PELVAVIO.ARMClient.ARMDataObjects
{
	/// <summary>
	/// Checks a scan before it joins a load; a refusal throws ScanValidationException with a
	/// message for the driver.
	/// </summary>
	public abstract class ScanItemDataValidator : ArmDataManager
	{
		public ScanItemDataValidator()
		{
		}

		public override bool OnInitialize(ArmData data)
		{
			return true;
		}

		public void Validate(Load load, ScanItem item)
		{
			PerformValidation(load, item);
		}

		protected abstract void PerformValidation(Load load, ScanItem item);

		/// <summary>
		/// The requirement must belong to an order of the scan's stop.
		/// </summary>
		protected void PerformBasicRequirementValidation(ScanItem item)
		{
			foreach(ArmOrder order in m_data.Orders)
			{
				if(order.STOP_DETAIL_INSTANCE_ID == item.StopDetailInstanceId && order.ORDER_ID == item.Requirement.ORDER_ID)
				{
					return;
				}
			}
			throw new ScanValidationException(string.Format("Part {0} is not a requirement of this stop.", item.Requirement.PART_NUMBER));
		}

		protected void PerformBasicQuantityValidation(ScanItem item)
		{
			if(item.Quantity <= 0)
			{
				throw new ScanValidationException(string.Format("The quantity of part {0} must be greater than zero.", item.Requirement.PART_NUMBER));
			}
		}

		/// <summary>
		/// Every item of a load goes to the destination of the order leg of the load's stop
		/// reference.
		/// </summary>
		protected void PerformBasicDestinationValidation(Load load, ScanItem item)
		{
			foreach(ArmOrderLeg leg in m_data.OrderLegs)
			{
				if(load.StopReference != null && leg.ORDER_LEG_ID == load.StopReference.ORDER_LEG_ID && leg.DEST_ALIAS != item.Requirement.DEST_ALIAS)
				{
					throw new ScanValidationException(string.Format("Part {0} goes to {1}, not to {2}, the destination of this unit load.", item.Requirement.PART_NUMBER, item.Requirement.DEST_ALIAS, leg.DEST_ALIAS));
				}
			}
		}
	}

	/// <summary>
	/// Runs every basic check of ScanItemDataValidator.
	/// </summary>
	public class DefaultScanItemValidator : ScanItemDataValidator
	{
		protected override void PerformValidation(Load load, ScanItem item)
		{
			PerformBasicRequirementValidation(item);
			PerformBasicQuantityValidation(item);
			PerformBasicDestinationValidation(load, item);
		}
	}

	/// <summary>
	/// Scan validator of cost centre 1289; it checks what the default checks.
	/// </summary>
	public class IXVIVANScanItemValidator : DefaultScanItemValidator
	{
	}

	/// <summary>
	/// Scan validator of cost centres 072 and 072A; it checks what the default checks.
	/// </summary>
	public class IXMEFENScanItemValidator : DefaultScanItemValidator
	{
	}
}
