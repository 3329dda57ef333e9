namespace Taldara.Components.Encryption
{
	/// <summary>
	/// The RFC 2898 key derivation that the text encryption util is handed.
	/// </summary>
	public interface IRFC2898Crypto
	{
	}
}
