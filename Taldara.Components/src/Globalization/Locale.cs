/*
 * Wraps a CultureInfo and passes its LCID straight through from it.
 */
using System.Globalization;

namespace Taldara.Components.Globalization
{
	public class Locale : ILocale
	{
		public Locale(CultureInfo culture)
		{
			Culture = culture;
		}

		public CultureInfo Culture { get; }

		public int LCID => Culture.LCID;
	}
}
