namespace PELVAVIO.ARM.DomainObjects
{
	/// <summary>
	/// Values of a stop's CURRENT_STATUS that keep it from being worked.
	/// </summary>
	public enum ArmStopCurrentStatus
	{
		TerminatedStop = 1,
		StopByPassed = 2
	}

	/// <summary>
	/// Values of a stop's IMC_ARRIVE_STATUS and IMC_DEPART_STATUS; a new summary starts at 0,
	/// which is Pending.
	/// </summary>
	public enum ArmStopIMCActivityStatus
	{
		Pending = 0,
		StopByPassed = 2
	}

	/// <summary>
	/// Stored as REFERENCE_TYPE_ID of a stop reference.
	/// </summary>
	public enum ArmReferenceType
	{
		BOL = 100006,
		DeliveryNote = 100007
	}
}
