/*
 * Carries one barcode string to event handlers in a read-only field.
 */
namespace Taldara.Components
{
	public class BcrReadEventArgs
	{
		public readonly string Barcode;
		public BcrReadEventArgs( string barcode ) { Barcode = barcode; }
	}
}
