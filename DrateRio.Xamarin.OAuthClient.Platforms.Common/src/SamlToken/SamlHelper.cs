/*
 * Decodes the Base64 SAML token as UTF-8 XML, takes the first Assertion element in the SAML 2.0
 * namespace and reads its values with LINQ to XML. Every failure, from bad Base64 to a missing
 * element, is rethrown as SamlParseException.
 */
using System;
using System.Linq;
using System.Text;
using System.Xml;
using System.Xml.Linq;

namespace DrateRio.Xamarin.OAuthClient.Platforms.Common.SamlToken
{
	/// <summary>
	/// Decodes the SAML 2.0 assertion and reads the attributes loginid, given_name and
	/// family_name, the session index of its AuthnStatement and NotOnOrAfter of its Conditions.
	/// </summary>
	public class SamlHelper : ISamlHelper
	{
		private static readonly XNamespace Saml = "urn:oasis:names:tc:SAML:2.0:assertion";

		public ParsedSamlResponse ParseSamlResponse(SamlResponse samlResponse)
		{
			try
			{
				var xml = Encoding.UTF8.GetString(Convert.FromBase64String(samlResponse.SamlToken));
				// First throws when the document has no Assertion, and the catch turns that into
				// SamlParseException.
				var assertion = XDocument.Parse(xml).Descendants(Saml + "Assertion").First();

				// A missing Attribute or AttributeValue gives null through the null-conditional
				// chain instead of throwing; only the first Attribute with that Name counts.
				string Attribute(string name) => assertion.Descendants(Saml + "Attribute")
					.FirstOrDefault(a => (string)a.Attribute("Name") == name)
					?.Element(Saml + "AttributeValue")?.Value;

				// Unlike the attributes, a missing AuthnStatement or Conditions element throws;
				// NotOnOrAfter is converted to local time.
				return new ParsedSamlResponse
				{
					SamlAssertion = assertion.ToString(SaveOptions.DisableFormatting),
					AgateNumber = Attribute("loginid"),
					FirstName = Attribute("given_name"),
					Name = Attribute("family_name"),
					SessionIndex = (string)assertion.Descendants(Saml + "AuthnStatement").First().Attribute("SessionIndex"),
					Validto = XmlConvert.ToDateTime(
						(string)assertion.Element(Saml + "Conditions").Attribute("NotOnOrAfter"),
						XmlDateTimeSerializationMode.Local)
				};
			}
			catch (Exception e)
			{
				throw new SamlParseException("The SAML response could not be parsed: " + e.Message, e);
			}
		}
	}
}
