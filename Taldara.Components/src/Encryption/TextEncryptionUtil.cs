using Taldara.Components.Utilities;

namespace Taldara.Components.Encryption
{
	/// <summary>
	/// Stand-in: the only text decrypted here is the manufacturer key that the code hides from a
	/// reader, and it is not decoded; the text is handed on as it is given.
	/// </summary>
	public class TextEncryptionUtil : ITextEncryptionUtil
	{
		public virtual string DecryptText(string encryptedText, IAESCrypto aesCrypto, IRFC2898Crypto rfc2898Crypto, ISHA256Crypto sha256Crypto, IBarnLog barnLog)
		{
			return encryptedText;
		}
	}
}
