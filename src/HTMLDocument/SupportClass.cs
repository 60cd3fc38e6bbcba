namespace JalnoTra.DigitalDocumentCreation.HTMLDocument
{
	internal sealed class SupportClass
	{
		/// <summary>
		/// Every line of generated HTML ends with this, so all files share one line break.
		/// </summary>
		internal static readonly string inLine = CommonConstants.nl;

		/// <summary>
		/// The bytes as digits of the radix, e.g. "00FF00" for green in hexadecimal
		/// </summary>
		internal static string Base10toToBase(byte[] digits, int radix)
		{
			return Common.Utils.Convert(digits, radix);
		}
	}
}
