using System.Globalization;

namespace Taldara.Components.Globalization
{
	/// <summary>
	/// A language of the app with the culture that formats its texts.
	/// </summary>
	public interface ILocale
	{
		CultureInfo Culture { get; }

		int LCID { get; }
	}
}
