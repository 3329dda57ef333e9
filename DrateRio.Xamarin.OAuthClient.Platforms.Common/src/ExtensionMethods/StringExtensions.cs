namespace DrateRio.Xamarin.OAuthClient.Platforms.Common.ExtensionMethods
{
	public static class StringExtensions
	{
		/// <summary>
		/// Keeps only the last characters of a secret for the log, e.g. "...a1b2c".
		/// </summary>
		public static string StripDownToLastCharacters(this string value, int count = 5)
		{
			if (string.IsNullOrEmpty(value) || value.Length <= count)
				return value;

			return "..." + value.Substring(value.Length - count);
		}
	}
}
