using System;

namespace DrateRio.Xamarin.OAuthClient.Platforms.Common.SamlToken
{
	/// <summary>
	/// The SAML assertion's XML with the user attributes, session index and end of validity read
	/// from it. Name holds the last name.
	/// </summary>
	public class ParsedSamlResponse
	{
		public string SamlAssertion { get; set; }

		public string AgateNumber { get; set; }

		public string FirstName { get; set; }

		public string Name { get; set; }

		public string SessionIndex { get; set; }

		public DateTime Validto { get; set; }
	}
}
