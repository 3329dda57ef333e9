namespace Taldara.Components.ExternalEntities.Barcode
{
	/// <summary>
	/// The reader of a device without a built-in barcode reader: it never reads anything.
	/// </summary>
	public class BcrReaderMockAndAlwaysUnavailable : IBcrReader
	{
	}
}
