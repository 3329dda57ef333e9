/*
 * An immutable IIxnoVanWSConfiguration built from constructor arguments. The constructor checks
 * three of them, copies every argument into readonly fields, and the virtual properties return
 * those fields unchanged. The manufacturer key and the agate number must not be null, empty or
 * whitespace, and the host base URI must not be null. Any failed check throws ArgumentException
 * before a field is set. AnimalTracingVersion is fixed to v1_6 rather than passed in.
 */
using IxnoVan.Webservice.Interfaces;
using System;
using VALMELIN.AnimalTracing;

namespace IxnoVan.Webservice.Values
{
    public class DefaultIxnoVanWsConfiguration : IIxnoVanWSConfiguration
    {
        readonly string _manufacturerKey;
        readonly string _agateNumber;
        readonly string _agatePassword;
        readonly int? _valmelinNumber;
        readonly string _accessToken;
        readonly string _acceptLanguage;
        readonly Uri _hostBaseUri;
        readonly AnimalTracingVersion _animalTracingVersion;
        readonly string _oAuthAccessToken;

        public DefaultIxnoVanWsConfiguration(
            string accessToken,
            string manufacturerKey,
            string agateNumber,
            string agatePassword,
            int? valmelinNumber,
            Uri hostBaseUri,
            string acceptLanguage,
            string oAuthAccessToken)
        {
            // IsNullOrWhiteSpace rejects null, empty text and all-space text alike, so a key of
            // only spaces fails here.
            if (string.IsNullOrWhiteSpace(manufacturerKey))
            {
                throw new ArgumentException("Manufacturer key must not be empty.", nameof(manufacturerKey));
            }

            if (string.IsNullOrWhiteSpace(agateNumber))
            {
                throw new ArgumentException("Agate number must not be empty.", nameof(agateNumber));
            }

            // A null URI throws ArgumentException rather than ArgumentNullException, so code that
            // catches only the latter will not catch it.
            if (hostBaseUri == null)
            {
                throw new ArgumentException("host base URI must not be empty.", nameof(hostBaseUri));
            }

            _agateNumber = agateNumber;
            // The agate password and the VALMELIN number are stored unchecked, so either may be null
            // here.
            _agatePassword = agatePassword;
            _manufacturerKey = manufacturerKey;
            // The access token, the language and the OAuth token are also stored without checks
            // and may be null.
            _accessToken = accessToken;
            _valmelinNumber = valmelinNumber;
            _hostBaseUri = hostBaseUri;
            _acceptLanguage = acceptLanguage;
            _animalTracingVersion = AnimalTracingVersion.v1_6;
            _oAuthAccessToken = oAuthAccessToken;
        }


        public virtual string AccessToken => _accessToken;

        public virtual AnimalTracingVersion AnimalTracingVersion => _animalTracingVersion;

        public virtual string AcceptLanguage => _acceptLanguage;
        public virtual string OAuthAccessToken => _oAuthAccessToken;

        public virtual string ManufacturerKey => _manufacturerKey;

        public virtual string AgateNumber => _agateNumber;
        public virtual string AgatePassword => _agatePassword;

        public virtual Uri HostBaseURI => _hostBaseUri;

        /// <summary>
        /// LCID always returns 0 and URL an empty string. URL is not virtual, so subclasses cannot
        /// override it, unlike every other member here.
        /// </summary>
        public virtual int LCID => 0;

        public string URL => string.Empty;

        public virtual int? VALMELINNumber => _valmelinNumber;
    }
}
