using Taldara.Components.Utilities;

namespace Taldara.Components.Encryption
{
	/// <summary>
	/// Decrypts a text with the given ciphers and the barn log as secret.
	/// </summary>
	public interface ITextEncryptionUtil
	{
		string DecryptText(string encryptedText, IAESCrypto aesCrypto, IRFC2898Crypto rfc2898Crypto, ISHA256Crypto sha256Crypto, IBarnLog barnLog);
	}
}
