namespace JalnoTra.DigitalDocumentCreation.ProductRegistration
{
	/// <summary>
	/// Tells whether this copy is registered: by the key given, or by the licence file beside the assembly
	/// </summary>
	internal sealed class RegistrationService
	{
		internal bool IsRegistered(string key)
		{
			return new RegistrationKey().Validate(key);
		}

		internal bool IsRegistered()
		{
			return new RegistrationKey().Validate();
		}
	}
}
