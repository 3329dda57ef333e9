namespace Taldara.Components.Encryption
{
	/// <summary>
	/// The SHA-256 hash that the text encryption util is handed.
	/// </summary>
	public interface ISHA256Crypto
	{
	}
}
