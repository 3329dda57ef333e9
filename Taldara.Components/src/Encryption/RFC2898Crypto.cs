namespace Taldara.Components.Encryption
{
	/// <summary>
	/// Handed to the text encryption util, which calls none of its members (see TextEncryptionUtil).
	/// </summary>
	public class RFC2898Crypto : IRFC2898Crypto
	{
	}
}
