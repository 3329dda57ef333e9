namespace Taldara.Components.BarCode
{
	/// <summary>
	/// The barcode scanning of the platform, registered by the platform start.
	/// </summary>
	public interface IBarCodes
	{
	}
}
