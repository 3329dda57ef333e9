/*
 * Builds the animal tracing web service configuration from credentials, a manufacturer key and the
 * current locale, then installs it on the IAnimalTracing client. Both CreateConfiguration
 * overloads take the same path: get the key from the farm hand, read the locale LCID, generate the
 * configuration, store it and push it to the client. The configuration sits in a static property,
 * so every instance shares it and each call overwrites it; GetConfiguration returns the latest
 * one, or null before any call. UpdateConfiguration simply calls the three-argument overload.
 */
using System;

namespace VALMELIN.Domain.Factory
{
    public class ConfigurationFactory : IConfigurationFactory
    {
        protected Taldara.Components.Utilities.IFarmHand _farmHand;
        protected IManufacturerBarn _manufacturerBarn;
        protected IManufacturerBarnLog _manufacturerBarnLog;
        protected AnimalTracing.IWebserviceConfigGenerator _webserviceConfigGenerator;
        protected Managers.ILocaleManager _localeManager;
        private readonly AnimalTracing.IAnimalTracing _animalTracing;
        /// <summary>
        /// Because this is static, a configuration created through one instance is what
        /// GetConfiguration returns on any other instance.
        /// </summary>
        private static AnimalTracing.IWebserviceConfiguration Config { get; set; }

        public ConfigurationFactory(
            AnimalTracing.IWebserviceConfigGenerator webserviceConfigGenerator,
            Taldara.Components.Utilities.IFarmHand farmHand,
            IManufacturerBarn manufacturerBarn,
            IManufacturerBarnLog manufacturerBarnLog,
            Managers.ILocaleManager localeManager,
            AnimalTracing.IAnimalTracing animalTracing)
        {
            // Every dependency is required; a null argument fails at construction instead of at
            // first use.
            _farmHand = farmHand ?? throw new ArgumentNullException(nameof(farmHand));
            _manufacturerBarn = manufacturerBarn ?? throw new ArgumentNullException(nameof(manufacturerBarn));
            _manufacturerBarnLog = manufacturerBarnLog ?? throw new ArgumentNullException(nameof(manufacturerBarnLog));
            _webserviceConfigGenerator = webserviceConfigGenerator ?? throw new ArgumentNullException(nameof(webserviceConfigGenerator));
            _localeManager = localeManager ?? throw new ArgumentNullException(nameof(localeManager));
            _animalTracing = animalTracing ?? throw new ArgumentNullException(nameof(animalTracing));
        }

        public virtual void CreateConfiguration(string agateNumber, string agatePassword, int? valmelinNumber)
        {
            // The manufacturer key sent to the service comes from this call, and the locale LCID fixes the
            // language of the requests.
            var barn = _farmHand.Manage(_manufacturerBarn, _manufacturerBarnLog);
            var lcid = _localeManager.GetAvailableLocale().LCID;

            // This overload leaves the access token and the environment prefix out of the
            // generator call.
            Config = _webserviceConfigGenerator.GenerateWebServiceConfiguration(
                manufacturerKey: barn,
                lcid: lcid,
                agateNumber: agateNumber,
                agatePassword: agatePassword,
                valmelinNumber: valmelinNumber);

            // The object stored in Config is the one handed to the client, so GetConfiguration and
            // the client stay in step until the next call.
            _animalTracing.SetConfiguration(Config);
        }

        public void UpdateConfiguration(string agateNumber, string agatePassword, int? valmelinNumber)
        {
            this.CreateConfiguration(agateNumber, agatePassword, valmelinNumber);
        }

        /// <summary>
        /// The token-based variant that UserInfoManager calls after a confirmed login; it returns
        /// this so calls can be chained.
        /// </summary>
        public virtual IConfigurationFactory CreateConfiguration(string agateNumber, string agatePassword, string accessToken, int? valmelinNumber, string prefixEnvironment)
        {
            var barn = _farmHand.Manage(_manufacturerBarn, _manufacturerBarnLog);
            var lcid = _localeManager.GetAvailableLocale().LCID;

            Config = _webserviceConfigGenerator.GenerateWebServiceConfiguration(
                manufacturerKey: barn,
                lcid: lcid,
                agateNumber: agateNumber,
                agatePassword: agatePassword,
                accessToken: accessToken,
                prefixEnvironment: prefixEnvironment,
                valmelinNumber: valmelinNumber);

            _animalTracing.SetConfiguration(Config);

            return this;
        }

        /// <summary>
        /// Returns whatever the most recent call on any instance stored.
        /// </summary>
        public AnimalTracing.IWebserviceConfiguration GetConfiguration()
        {
            return Config;
        }
    }

}
