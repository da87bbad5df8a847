/*
 * Mutable pair of a category, such as "Driver Summary" or "Signatures", and a user-facing message,
 * collected by the validators.
 */
namespace PELVAVIO.ARMClient.ARMDataObjects
{
	public class ArmDataValidationError
	{
		private string m_category;
		private string m_msg;
		public ArmDataValidationError(string Category, string Message)
		{
			m_category = Category;
			m_msg = Message;
		}

		public string Category 
		{
			get {return m_category; }
			set { m_category = value; }
		}

		public string Message
		{
			get { return m_msg; }
			set { m_msg = value; }
		}

	}
}
