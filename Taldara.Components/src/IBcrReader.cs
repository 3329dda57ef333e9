namespace Taldara.Components
{
	/// <summary>
	/// A barcode reader built into the device.
	/// </summary>
	public interface IBcrReader
	{
	}
}
