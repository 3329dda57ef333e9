/*
 * Runs the Xamarin.Forms application and decides which page the user starts on. The constructor
 * checks its dependencies, loads style, constant and data template resources, sets the
 * localization culture and shows the splash page. When the app starts, OnStart calls Initialize,
 * which creates the database tables and then calls NavigateToRootPageAsync. That method sends the
 * user to the OAuth user info page if there is no current user or login discovery fails. Otherwise
 * it builds the web service configuration from the user's numbers and access token and shows the
 * main page.
 */
using Taldara.Components.XamarinForms.Navigation;
using System;
using Taldara.Components.Database;
using System.Threading.Tasks;
using VALMELIN.Domain;
using VALMELIN.Domain.Managers;
using VALMELIN.Domain.DataObjects;
using Taldara.Components.Utilities;
using Xamarin.Forms;
using Taldara.Components.XamarinForms.VisualDesign;
using Taldara.Components.Globalization;
using VALMELIN.AppSettings;
using VALMELIN.Domain.Factory;
using VALMELIN.Navigation;

namespace VALMELIN
{
    public partial class App : Application, IRootPageSetter
    {
        /// <summary>
        /// Used twice: once in the constructor for the splash page, then again in
        /// NavigateToRootPageAsync to replace that root.
        /// </summary>
        private readonly INamedNavigation _navigator;
        private readonly IDatabase _database;
        private readonly IOAuthLoginDiscoverer _oAuthLoginDiscoverer;
        private readonly ICurrentLoginUserInfo _currentLoginUserInfo;
        private readonly IConfigurationFactory _webserviceConfigurationFactory;
        private readonly ISettings _settings;
        private readonly IOpenAuthClientOptionsSettingStrategy _openAuthClientOptionsSettingStrategy;

        public App(
            ILocaleRetriever localeRetriever,
            INamedNavigation navigator,
            IDatabase database,
            IOAuthLoginDiscoverer oAuthLoginDiscoverer,
            IStyleManager styleManager,
            IDataTemplateManager dataTemplateManager,
            ICurrentLoginUserInfo currentLoginUserInfo,
            IConfigurationFactory webserviceConfigurationFactory,
            ISettings settings,
            IOpenAuthClientOptionsSettingStrategy openAuthClientOptionsSettingStrategy)
        {
            // These three services are used only inside the constructor and are not stored, so
            // they are checked here instead of in the field assignments below.
            if (localeRetriever == null) throw new ArgumentNullException(nameof(localeRetriever));
            if (styleManager == null) throw new ArgumentException(nameof(styleManager));
            if (dataTemplateManager == null) throw new ArgumentException(nameof(dataTemplateManager));

            _oAuthLoginDiscoverer = oAuthLoginDiscoverer ?? throw new ArgumentNullException(nameof(oAuthLoginDiscoverer));
            _openAuthClientOptionsSettingStrategy = openAuthClientOptionsSettingStrategy ?? throw new ArgumentNullException(nameof(openAuthClientOptionsSettingStrategy));
            // Stored without a null check, unlike the other services; NavigateToRootPageAsync
            // dereferences both of these.
            _currentLoginUserInfo = currentLoginUserInfo;
            _webserviceConfigurationFactory = webserviceConfigurationFactory;
            _settings = settings ?? throw new ArgumentNullException(nameof(settings));
            _navigator = navigator ?? throw new ArgumentNullException(nameof(navigator));
            _database = database ?? throw new ArgumentNullException(nameof(database));

            // Loads the XAML-declared members first, so the resources added next go into the
            // already initialized Resources dictionary.
            InitializeComponent();

            AddStylesToResources(styleManager);
            AddDataTemplates(dataTemplateManager);

            // Sets the culture for the generated localized strings, so every later lookup of
            // Localized text uses the device locale.
            VALMELIN.Localizations.Localized.Culture = localeRetriever.GetCurrentLocale().Culture;

            // The splash page is shown at once while OnStart performs the slower initialization,
            // which later replaces this root.
            _navigator.ResetRootAsync(PageNames.Splash);
        }


        private void AddStylesToResources(IStyleManager styleManager)
        {
            this.Resources.Add(styleManager.GetConstantResources());
            this.Resources.Add(styleManager.GetStyleResources());
        }

        private void AddDataTemplates(IDataTemplateManager dataTemplateManager)
        {
            this.Resources.Add(dataTemplateManager.GetDataTemplates());
        }

        /// <summary>
        /// Because this is async void, an exception from Initialize is not returned to any caller;
        /// nothing here handles it.
        /// </summary>
        protected override async void OnStart()
        {
            await Initialize();
        }

        protected override void OnSleep()
        {
        }

        protected override void OnResume()
        {
        }

        protected virtual async Task Initialize()
        {
            // The catch rethrows with a bare throw, so database or navigation failures still leave
            // this method with their original stack.
            try
            {
                await InitializeDatabaseAsync();

                await NavigateToRootPageAsync();
            }
            catch (Exception)
            {
                throw;
            }
        }

        public virtual async Task NavigateToRootPageAsync()
        {
            // Runs before discovery, so the OAuth client options match the server environment
            // selected in settings.
            _openAuthClientOptionsSettingStrategy.SetOpenAuthClientOptions(_settings.ServerEnvironment);

            IOAuthLoginDiscovery oAuthLoginDiscovery = await _oAuthLoginDiscoverer.DiscoverAccessTokenValidityAsync();
            UserInfo userInfo = (await _currentLoginUserInfo.InitializeAsync()).CurrentUser;

            // Both conditions must hold to reach the main page; for example, a stored user whose
            // token is no longer valid still goes to the OAuth page.
            if (userInfo == null
                || !oAuthLoginDiscovery.IsLoginDiscover)
            {
                await _navigator.ResetRootAsync(PageNames.OAuthUserInfo);
            }
            else
            {
                // The environment name is passed lower-cased; for example, a value whose name is
                // Test becomes "test".
                var environment = _settings.ServerEnvironment.ToString().ToLower();
                _webserviceConfigurationFactory.CreateConfiguration(userInfo.AgateNumber, string.Empty, oAuthLoginDiscovery.AccessToken, userInfo.VALMELINNumber, environment);

                await _navigator.ResetRootAsync(PageNames.Main);
            }
        }

        protected virtual async Task InitializeDatabaseAsync()
        {
            // Each table is created and awaited in turn, and all three exist before the root page
            // is chosen.
            await _database.CreateTableAsync<Metadata>();
            await _database.CreateTableAsync<UserInfo>();
            await _database.CreateTableAsync<AnimalData>();
        }
    }
}
