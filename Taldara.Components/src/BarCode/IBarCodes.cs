namespace Taldara.Components.BarCode
{
	/// <summary>
	/// The barcode scanning of the platform, registered by the platform start.
	/// </summary>
	public interface IBarCodes
	{
		/// <summary>
		/// Scans one barcode and returns its text, or null when the scan is cancelled.
		/// </summary>
		System.Threading.Tasks.Task<string> ScanAsync();
	}
}
