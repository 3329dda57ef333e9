/*
 * Immutable IWebserviceConfiguration built by one of two constructors. The version 1 form derives
 * the service URL from a prefix on the agate number. The version 3 form picks the URL from an
 * explicit environment prefix and stores an access token. Both trim inputs and lower-case the
 * agate number. VALMELINWebserviceConfigGenerator maps its two overloads onto these constructors.
 */
using System;
using System.Collections.Generic;
using System.Linq;

namespace VALMELIN.AnimalTracing
{
    public class DefaultAnimalTracingConfiguration : IWebserviceConfiguration
    {
        /// <summary>
        /// Version 1 URLs keyed by an agate number prefix; the empty key holds the default URL.
        /// </summary>
        private static readonly Dictionary<string, string> OldVersionUrls =
            new Dictionary<string, string>
            {
                { "test", "https://ws-in.wbf.admin.ch/Livestock/AnimalTracing/1" },
                { "qs", "https://ws-en.wbf.admin.ch/Livestock/AnimalTracing/1" },
                { "{test}", "https://ws-in.wbf.admin.ch/Livestock/AnimalTracing/1" },
                { "{qs}", "https://ws-en.wbf.admin.ch/Livestock/AnimalTracing/1" },
                { "", "https://ws.wbf.admin.ch/Livestock/AnimalTracing/1" },
            };

        /// <summary>
        /// Exposes the version 3 table to subclasses; the constructor itself reads the static field
        /// directly.
        /// </summary>
        protected virtual Dictionary<string, string> PrefixesAndURLs => _prefixesAndURLs;

        /// <summary>
        /// Version 3 URLs keyed by environment name; the empty key is the fallback for unknown
        /// names.
        /// </summary>
        private static readonly Dictionary<string, string> _prefixesAndURLs = new Dictionary<string, string>
        {
            { "test", "https://wsg-in.isceco.admin.ch/Livestock/AnimalTracing/3" },
            { "qs", "https://wsg-en.isceco.admin.ch/Livestock/AnimalTracing/3" },
            { "{test}", "https://wsg-in.isceco.admin.ch/Livestock/AnimalTracing/3" },
            { "{qs}", "https://wsg-en.isceco.admin.ch/Livestock/AnimalTracing/3" },
            { "", "https://wsg.isceco.admin.ch/Livestock/AnimalTracing/3" },
        };

        /// <summary>
        /// Rejects a null, empty or whitespace key, number or password before trimming, so the
        /// later Trim calls cannot hit null.
        /// </summary>
        public DefaultAnimalTracingConfiguration(string manufacturerKey, int lcid, string agateNumber, string agatePassword, int? valmelinNumber = null)
        {
            if (string.IsNullOrWhiteSpace(manufacturerKey)) throw new ArgumentException("Manufacturer key must not be empty.", "manufacturerKey");
            if (string.IsNullOrWhiteSpace(agateNumber)) throw new ArgumentException("Agate number must not be empty.", "agateNumber");
            if (string.IsNullOrWhiteSpace(agatePassword)) throw new ArgumentException("Agate password must not be empty.", "agatePassword");
            manufacturerKey = manufacturerKey.Trim();
            var trimmedAndSmallCaseAgateNumber = agateNumber.Trim().ToLowerInvariant();
            var trimmedAgatePassword = agatePassword.Trim();

            _url = OldVersionUrls[""];
            _agateNumber = trimmedAndSmallCaseAgateNumber;
            // Keys are tried in enumeration order, and the first prefix the number starts with
            // wins and is cut off. For example, "Test123" becomes "test123", selects the test URL
            // and leaves "123". The empty key matches any number, keeping the default URL and the
            // whole number.
            foreach (var prefixKey in OldVersionUrls.Keys.Where(prefixKey => trimmedAndSmallCaseAgateNumber.StartsWith(prefixKey)))
            {
                _url = OldVersionUrls[prefixKey];
                _agateNumber = trimmedAndSmallCaseAgateNumber.Substring(prefixKey.Length);
                break;
            }
            _agatePassword = trimmedAgatePassword;
            _manufacturerKey = manufacturerKey;
            _lcid = lcid;
            _valmelinNumber = valmelinNumber;
            AnimalTracingVersion = AnimalTracingVersion.Version1;
        }

        /// <summary>
        /// Only key and token are checked, and only for null or empty, so whitespace passes. A null
        /// agateNumber, agatePassword or prefixEnvironment throws NullReferenceException at Trim or
        /// ToLower.
        /// </summary>
        public DefaultAnimalTracingConfiguration(string prefixEnvironment, string manufacturerKey, int lcid, string agateNumber, string agatePassword, string accessToken, int? valmelinNumber)
        {
            if (string.IsNullOrEmpty(manufacturerKey))
                throw new ArgumentException("Manufacturer key must not be empty.", nameof(manufacturerKey));
            if (string.IsNullOrEmpty(accessToken))
                throw new ArgumentException("Access token must not be empty.", nameof(accessToken));

            _manufacturerKey = manufacturerKey;
            _lcid = lcid;
            _accessToken = accessToken;
            _valmelinNumber = valmelinNumber;
            _agateNumber = agateNumber.Trim().ToLower();
            // The password keeps its case, as in the version 1 constructor.
            _agatePassword = agatePassword.Trim();
            // Requires an exact key match after lower-casing and trimming, so " QS " selects the
            // qs URL. An unknown name such as "prod" yields a default pair whose Value is null and
            // falls back to the empty key.
            _url = _prefixesAndURLs
                       .FirstOrDefault(pu => pu.Key.Equals(prefixEnvironment.ToLower().Trim())).Value
                         ?? _prefixesAndURLs[""];
            AnimalTracingVersion = AnimalTracingVersion.Version3;
        }

        private readonly string _agateNumber;
        public virtual string AgateNumber => _agateNumber;

        private readonly string _agatePassword;
        public virtual string AgatePassword => _agatePassword;

        /// <summary>
        /// Both constructors assign this field, so the initializer 0 never survives, and a null
        /// argument stays null.
        /// </summary>
        private readonly int? _valmelinNumber = 0;
        public virtual int? VALMELINNumber => _valmelinNumber;


        private readonly string _manufacturerKey;
        public virtual string ManufacturerKey => _manufacturerKey;

        private readonly int _lcid;
        public virtual int LCID => _lcid;

        private readonly string _url;
        public virtual string URL => _url;

        private readonly string _accessToken;
        public virtual string AccessToken => _accessToken;

        /// <summary>
        /// Set to Version1 or Version3 by the constructors; GetResponseAsync uses it to choose
        /// credentials or a bearer header.
        /// </summary>
        public virtual AnimalTracingVersion AnimalTracingVersion { get; }
    }

    /// <summary>
    /// The overload without a token builds a version 1 configuration, and the overload with a token
    /// builds a version 3 one.
    /// </summary>
    public class VALMELINWebserviceConfigGenerator : IWebserviceConfigGenerator
    {
        /// <inheritdoc />
        public IWebserviceConfiguration GenerateWebServiceConfiguration(string manufacturerKey, int lcid, string agateNumber, string agatePassword,
            int? valmelinNumber)
        {
            // Without an access token this uses the account login only. A null valmelinNumber is passed
            // on unchanged, so the configuration has to cope with a missing account number.
            return new DefaultAnimalTracingConfiguration(manufacturerKey, lcid, agateNumber, agatePassword, valmelinNumber);
        }

        /// <inheritdoc />
        public IWebserviceConfiguration GenerateWebServiceConfiguration(string manufacturerKey, int lcid, string agateNumber, string agatePassword,
            string accessToken, string prefixEnvironment, int? valmelinNumber = null)
        {
            // Moves prefixEnvironment to the front to fit the constructor's parameter order; the
            // agate prefix is not stripped here.
            return new DefaultAnimalTracingConfiguration(prefixEnvironment, manufacturerKey, lcid, agateNumber, agatePassword, accessToken, valmelinNumber);
        }
    }
}
