namespace Taldara.Components.Encryption
{
	/// <summary>
	/// The AES cipher that the text encryption util is handed.
	/// </summary>
	public interface IAESCrypto
	{
	}
}
