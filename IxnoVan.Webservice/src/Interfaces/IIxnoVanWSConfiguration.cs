/*
 * Extends IWebserviceConfiguration with the host base URI, the accept-language value and the OAuth
 * access token.
 */
using System;
using VALMELIN.AnimalTracing;

namespace IxnoVan.Webservice.Interfaces
{
    public interface IIxnoVanWSConfiguration : IWebserviceConfiguration
    {
        Uri HostBaseURI { get; }

        string AcceptLanguage { get; }

        string OAuthAccessToken { get; }
    }
}
