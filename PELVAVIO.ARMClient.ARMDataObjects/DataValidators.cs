namespace PELVAVIO.ARMClient.ARMDataObjects
{
	/// <summary>
	/// Runs every basic check of ArmDataValidator.
	/// </summary>
	public class DefaultDataValidator : ArmDataValidator
	{
		public DefaultDataValidator()
		{
		}

		protected override void PerformValidation()
		{
			PerformBasicDriverInformationValidation();
			PerformBasic214Validation();
			PerformBasicStopValidation();
			PerformBasicRequirementValidation();
			PerformBasicSignatureValidation();
		}
	}

	/// <summary>
	/// Validator of cost centre 1289; it checks what the default checks.
	/// </summary>
	public class IXVIVANDataValidator : DefaultDataValidator
	{
	}

	/// <summary>
	/// Validator of cost centres 072 and 072A; it checks what the default checks.
	/// </summary>
	public class IXMEFENDataValidator : DefaultDataValidator
	{
	}
}
