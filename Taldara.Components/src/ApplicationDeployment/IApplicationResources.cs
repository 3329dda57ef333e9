using System.Text;
using Taldara.Components.Globalization;

namespace Taldara.Components.ApplicationDeployment
{
	/// <summary>
	/// The files that ship with the app, one copy per language.
	/// </summary>
	public interface IApplicationResources
	{
		/// <summary>
		/// The text of the file in the language of the locale.
		/// </summary>
		string ReadFileAsText(string filename, ILocale locale, Encoding encoding = null);

		/// <summary>
		/// The path of the file in the language of the locale.
		/// </summary>
		string GetFilepath(string filename, ILocale locale);
	}
}
