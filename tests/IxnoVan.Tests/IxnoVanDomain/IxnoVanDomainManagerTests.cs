/*
 * Joins the IxnoVan domain managers, sign-in, web service and animal tracing client in an Autofac
 * container, over a new SQLite file and the servers of ServersFixture, then drives those managers
 * as the app would. xUnit builds a new instance of the class for each test, so each test gets its
 * own container, database file and notification count. Tests that need a user call SignInAsync
 * first; it logs in, creates the tables and sets the current user and holding. Results are checked
 * on the tracing server, in the repositories and in messages published on the shared hub.
 */
using System;
using System.IO;
using System.Linq;
using System.Threading.Tasks;
using Autofac;
using DrateRio.Xamarin.OAuthClient.Platforms.Android;
using DrateRio.Xamarin.OAuthClient.Platforms.Common.OAuthClient;
using IdentityModel.OidcClient.Browser;
using IxnoVan.Common.Interfaces;
using IxnoVan.Domain.DataObjects;
using IxnoVan.Domain.Event_Messages;
using IxnoVan.Domain.Interfaces;
using IxnoVan.Domain.Managers;
using IxnoVan.LabelBaseService.Application;
using IxnoVan.LabelBaseService.Application.Services;
using IxnoVan.LabelBaseService.Interfaces;
using IxnoVan.Tests.LabelBaseServiceApplication;
using IxnoVan.Tests.Servers;
using IxnoVan.Webservice.Application;
using IxnoVan.Webservice.Interfaces;
using RestSharp;
using SQLite;
using Taldara.Components;
using Taldara.Components.ApplicationDeployment;
using Taldara.Components.ComponentMessaging;
using Taldara.Components.Database;
using Taldara.Components.Exceptions;
using Taldara.Components.Globalization;
using Taldara.Components.OAuthClient.Extra;
using Taldara.Components.OAuthClient.Extra.Abs;
using VALMELIN.AnimalTracing;
using VALMELIN.AppSettings;
using VALMELIN.Domain;
using VALMELIN.Domain.DataObjects;
using VALMELIN.Domain.Managers;
using Xunit;
using DeformationManager = IxnoVan.Domain.Managers.DeformationManager;
using DeformationProvider = IxnoVan.Domain.Managers.DeformationProvider;
using Genus = IxnoVan.Domain.Enums.Genus;

namespace IxnoVan.Tests.IxnoVanDomain
{
    /// <summary>
    /// IxnoVan domain managers joined as IxnoVanModule joins them, with the sign-in, the web service,
    /// the animal tracing client and a SQLite file, against the stand-ins of stubs/Servers.
    /// The sign-in client keeps its session for the whole process, so these run apart from the
    /// other test classes that sign in.
    /// </summary>
    [Collection(nameof(IxnoVanDomainManagerTests))]
    public class IxnoVanDomainManagerTests : IClassFixture<ServersFixture>, IDisposable
    {
        /// <summary>
        /// Built once per test instance, so every SingleInstance registration below lives only for
        /// one test and is released in Dispose.
        /// </summary>
        private readonly IContainer _container;
        /// <summary>
        /// Counts the VALMELINNotificationSent messages published on the hub during this test; the
        /// birth tests expect 1 after an accepted birth and 0 after a refused one.
        /// </summary>
        private int _sent;

        public IxnoVanDomainManagerTests(ServersFixture servers)
        {
            var builder = new ContainerBuilder();
            builder.RegisterType<ChromeCustomTabsBrowser>().As<IBrowser>();
            builder.RegisterModule<OAuthClientHelperModule>();
            // A Guid file name in the temp folder gives each test instance an empty database, so
            // no rows carry over between tests; all repositories share this one instance.
            builder.RegisterInstance(new SQLiteDatabase(new SQLiteConnectionString(Path.Combine(Path.GetTempPath(), Guid.NewGuid() + ".db")))).As<IDatabase>();
            // Open generic registration: any IRepository<T> resolves to SQLiteRepository<T> over
            // the database above, which is how the tests read CattleEntity and
            // AccessTokenDataObject rows.
            builder.RegisterGeneric(typeof(SQLiteRepository<>)).As(typeof(IRepository<>));
            // Without SingleInstance, each Resolve would create a new hub, and the subscriptions
            // in the constructor and tests would never see what the managers publish.
            builder.RegisterType<DefaultMessageHub>().As<IMessageHub>().SingleInstance();
            var tracing = new AnimalTracing();
            // The configuration is set before registration, so every resolver gets a client
            // already pointed at the tracing URL of the fixture.
            tracing.SetConfiguration(new StandInAnimalTracingConfiguration(servers.AnimalTracingUrl));
            builder.RegisterInstance(tracing).As<IAnimalTracing>();
            builder.RegisterInstance(new IxnoVanWS(new IxnoVanWSParser(new JsonParser()), new NoAnalytics())).As<IIxnoVanWS>();
            // Maps the key "prod" to the base URL of the servers fixture.
            builder.RegisterInstance(new ServiceEndpointProvider { ["prod"] = servers.BaseUrl }).As<IServiceEndpointProvider>();
            builder.RegisterType<StandInSettings>().As<ISettings>().SingleInstance();
            builder.RegisterType<ServerEnvironmentSetter>().As<IServerEnvironmentSetter>().SingleInstance();
            builder.RegisterType<LocaleRetriever>().As<ILocaleRetriever>().SingleInstance();
            builder.RegisterType<LocaleManager>().As<ILocaleManager>().SingleInstance();
            // One object answers all three interfaces, so the manufacturer key, app details and
            // device properties come from the same instance.
            builder.RegisterType<StandInPlatform>().As<IManufacturerKeyProvider>().As<IApplicationDetails>().As<IDeviceProperties>().SingleInstance();
            builder.RegisterType<LoggingService>().As<ILoggingService>().SingleInstance();
            builder.RegisterType<IxnoVan.Domain.Managers.AccessTokenProvider>().As<IxnoVan.Domain.Interfaces.IAccessTokenProvider>().SingleInstance();
            builder.RegisterType<CurrentLoginUserInfo>().As<ICurrentLoginUserInfo>().SingleInstance();
            builder.RegisterType<ConfigSettingRequestComposer>().As<IConfigSettingRequestComposer>().SingleInstance();
            builder.RegisterType<WorkingFocusOrder>().As<IWorkingFocusOrder>().SingleInstance();
            builder.RegisterType<ValmelinNumberSelectionStatus>().As<IValmelinNumberSelectionStatus>().SingleInstance();
            builder.RegisterType<LabelBaseServiceSettings>().As<ILabelBaseServiceSettings>().SingleInstance();
            builder.RegisterType<LabelBaseTokenService>().As<ILabelBaseTokenService>().SingleInstance();
            builder.RegisterType<LabelBaseProfileService>().As<ILabelBaseProfileService>().SingleInstance();
            builder.RegisterType<ServiceMethods>().As<IServiceMethods<RestRequest, RestResponse>>().SingleInstance();
            // Registered without SingleInstance, so each resolve of ILabelBaseProfile creates a
            // new object.
            builder.RegisterType<LabelBaseProfile>().As<ILabelBaseProfile>();
            builder.RegisterType<LabelBaseProfileManager>().As<ILabelBaseProfileManager>().SingleInstance();
            builder.RegisterType<SeldaDexProfileSettingQueryManager>().As<ISeldaDexProfileSettingQueryManager>().SingleInstance();
            builder.RegisterType<SeldaDexProfileSettingRequestManager>().As<ISeldaDexProfileSettingRequestManager>().SingleInstance();
            builder.RegisterType<SeldaDexProfileSettingFacadeManager>().As<ISeldaDexProfileSettingFacadeManager>().SingleInstance();
            builder.RegisterType<WebserviceConfigurator>().As<IWebserviceConfigurator>().SingleInstance();
            builder.RegisterType<SCMetadataManager>().As<ISCMetadataManager>().SingleInstance();
            builder.RegisterType<CattleEntityRepo>().As<ICattleEntityRepo>().SingleInstance();
            // The same instance answers both IHashCattleListRequestManager and
            // ICurrentlySelectedCattleList.
            builder.RegisterType<HashCattleListRequestManager>().As<IHashCattleListRequestManager>().As<ICurrentlySelectedCattleList>().SingleInstance();
            builder.RegisterType<HashCattleListQueryManager>().As<IHashCattleListQueryManager>().SingleInstance();
            builder.RegisterType<DeformationNotifier>().As<IDeformationNotifier>().SingleInstance();
            builder.RegisterType<DeformationProvider>().As<IDeformationProvider>().SingleInstance();
            builder.RegisterType<DeformationManager>().As<IDeformationManager>().SingleInstance();
            builder.RegisterType<PossibleFathersProvider>().As<IPossibleFathersProvider>().SingleInstance();
            builder.RegisterType<SCBirthNotificationManager>().As<IxnoVan.Domain.Interfaces.IBirthNotificationManager>().SingleInstance();
            _container = builder.Build();

            // SignInAsync's login needs these client options, so they are set right after Build,
            // before any test body runs.
            _container.Resolve<IOpenAuthClientOptionsSetting<OAuthClientOptions>>().SetOpenAuthClientOptions(
                servers.Authority, "ixnovan", "secret", servers.BaseUrl + "saml/token",
                "ch.aldero.ixnovan://logout", "ch.aldero.ixnovan://login", "https://animaltracing.test/");
            // Subscribed for the life of the container, so every notification published in any
            // test method is counted.
            _container.Resolve<IMessageHub>().Subscribe<VALMELINNotificationSent>(_ => { _sent++; return Task.CompletedTask; });
        }

        /// <summary>What the sign-in and AppContext do: the signed-in user, its holding as the primary one.</summary>
        private async Task SignInAsync()
        {
            // LoginAsync is reached through a cast to ILogOnAuthentication; on failure,
            // Assert.False reports the service's error message as the test failure.
            var login = await ((ILogOnAuthentication)_container.Resolve<IAuthenticationService>()).LoginAsync();
            Assert.False(login.HasError, login.ErrorMessage);
            var database = _container.Resolve<IDatabase>();
            // The tables must exist before SetCurrentUserAsync stores the user and before the
            // managers store tokens and cattle in the new file.
            await database.CreateTableAsync<Metadata>();
            await database.CreateTableAsync<UserInfo>();
            await database.CreateTableAsync<AccessTokenDataObject>();
            await database.CreateTableAsync<CattleEntity>();
            await database.CreateTableAsync<IpsSuisseProfile>();
            // The user is stored with the test user's number and the fixture's holding.
            await _container.Resolve<ICurrentLoginUserInfo>().SetCurrentUserAsync(new UserInfo { AgateNumber = ServersFixture.TestUser, VALMELINNumber = ServersFixture.Holding });
            // The holding is set as the primary farmer focus for Rindvieh and, on the next line,
            // as the currently selected number.
            _container.Resolve<IWorkingFocusOrder>().SetPrimary(new WorkingFocusOrderPrimaryValmelinNumberParamSetting(ServersFixture.Holding, WorkingFocusType.Farmer, Genus.Rindvieh));
            _container.Resolve<IValmelinNumberSelectionStatus>().CurrentValmelinNumber = ServersFixture.Holding;
        }

        [Fact]
        public async Task AnimalListIsCachedInTheDatabaseAndReadBackUntilItsHashChanges()
        {
            await SignInAsync();
            // Stays null until a HashCattleListRequested message arrives; Assert.True then fails
            // on null, so a missing message fails the test.
            bool? hashUpdated = null;
            _container.Resolve<IMessageHub>().Subscribe<HashCattleListRequested>(message => { hashUpdated = message.IsCattleListHashUpdated; return Task.CompletedTask; });

            // First request: nothing is stored yet, so the hash counts as updated.
            await _container.Resolve<IHashCattleListRequestManager>().RequestCattleListAsync(false);
            var cattle = (await _container.Resolve<IHashCattleListQueryManager>().GetCattleListAsync()).ToList();

            Assert.True(hashUpdated);
            Assert.Contains(cattle, animal => animal.EarTagNumber == "CH 120.0001.0002.4");
            // Equal counts show that every animal returned by the query manager is a row in the
            // CattleEntity table.
            Assert.Equal(cattle.Count, (await _container.Resolve<IRepository<CattleEntity>>().GetAsync(_ => true)).Count());
            // This ear tag must not appear in the list for this holding.
            Assert.DoesNotContain(cattle, animal => animal.EarTagNumber == "CH 120.0002.0001.3");
            // Exactly one token row after sign-in and the request, so the stored token is not
            // duplicated.
            Assert.Single(await _container.Resolve<IRepository<AccessTokenDataObject>>().GetAsync(_ => true));

            // The second request gets the same hash, so the message reports no update and the
            // cached list is kept.
            await _container.Resolve<IHashCattleListRequestManager>().RequestCattleListAsync(false);
            Assert.False(hashUpdated);
        }

        [Fact]
        public async Task BirthIsRegisteredWithItsBreedingAttributesAndNotified()
        {
            await SignInAsync();
            var manager = _container.Resolve<IxnoVan.Domain.Interfaces.IBirthNotificationManager>();

            // The birth goes with a breeding attribute request that sets organization 39 for the
            // new ear tag; the call returns the message text shown to the user.
            var message = await ((SCBirthNotificationManager)manager).SubmitBirthNotificationAsync(new BirthNotificationData
            {
                EarTagNumber = "CH 120.0010.0102.1", BirthDate = DateTime.Today, Race = 4, RaceColor = 1, Gender = 1, Name = "Flora",
                EarTagNumberMother = "CH 120.0001.0002.4", EarTagNumberFather = "CH 120.0009.0001.2"
            }, new CattleBreedingAttributesWriteRequest
            {
                EarTagNumber = "CH 120.0010.0102.1", BreedingOrganization = 39, IsBreedingOrganizationSet = true, ValmelinNumber = ServersFixture.Holding
            });

            // Reads today's livestock from the tracing server, to check that the calf is now
            // registered there with its name.
            var livestock = await _container.Resolve<IAnimalTracing>().GetCattleLivestockAsync(
                WorkingFocusType.Husbandry.ToWorkingFocusArrayWithVALMELINNumber(ServersFixture.Holding), DateTime.Today, DateTime.Today);
            Assert.Contains(livestock.GetCattleLivestockV2Result.Resultdetails, animal => animal.EarTagNumber == "CH 120.0010.0102.1" && animal.Name == "Flora");
            Assert.Contains(IxnoVan.Localizations.Localized.titleZoInformation, message);
            // Exactly one notification for one accepted birth.
            Assert.Equal(1, _sent);
        }

        [Fact]
        public async Task RefusedBirthThrowsTheServiceDescriptionAndNotifiesNothing()
        {
            await SignInAsync();
            var manager = (SCBirthNotificationManager)_container.Resolve<IxnoVan.Domain.Interfaces.IBirthNotificationManager>();

            // The birth has no father and no breeding attribute request; the server refuses this
            // ear tag, and the DomainException must carry its description.
            var exception = await Assert.ThrowsAsync<DomainException>(() => manager.SubmitBirthNotificationAsync(new BirthNotificationData
            {
                EarTagNumber = "CH 120.0099.0001.5", BirthDate = DateTime.Today, Race = 4, RaceColor = 1, Gender = 1,
                EarTagNumberMother = "CH 120.0001.0002.4"
            }, null));

            Assert.Contains("CH 120.0099.0001.5", exception.Message);
            // A refused birth publishes no notification.
            Assert.Equal(0, _sent);
        }

        /// <summary>The insemination bull type saved as null is read back as from seed stock, as when none is stored.</summary>
        [Fact]
        public async Task InseminationBullTypeSavedAsNullIsReadBackAsFromSeedStock()
        {
            // No sign-in is needed here; only the Metadata table is used.
            await _container.Resolve<IDatabase>().CreateTableAsync<Metadata>();
            var metadata = _container.Resolve<ISCMetadataManager>();

            // Saving null must behave like saving nothing: the read below returns FromSeedStock.
            await metadata.SaveInseminationBullTypeAsync(null);

            Assert.Equal(IxnoVan.Domain.Enums.BullType.FromSeedStock, await metadata.GetZoInseminationBullTypeAsync());
        }

        /// <summary>
        /// Disposing the container also disposes the instances it created.
        /// </summary>
        public void Dispose() => _container.Dispose();

        /// <summary>
        /// DisableParallelization keeps this collection from running alongside other collections;
        /// the class only carries the attribute.
        /// </summary>
        [CollectionDefinition(nameof(IxnoVanDomainManagerTests), DisableParallelization = true)]
        public class SignInSession
        {
        }

        /// <summary>The animal tracing configuration of the app, with its endpoint set to the stand-in.</summary>
        private class StandInAnimalTracingConfiguration : DefaultAnimalTracingConfiguration
        {
            private readonly string _url;

            /// <summary>
            /// The base configuration gets the key, 2055, the test user, the password and the
            /// holding; only the endpoint is replaced.
            /// </summary>
            public StandInAnimalTracingConfiguration(string url)
                : base("key", 2055, ServersFixture.TestUser, ServersFixture.TestPassword, ServersFixture.Holding) => _url = url;

            /// <summary>
            /// Every tracing request goes to the URL passed in, not to the base class's address.
            /// </summary>
            public override string URL => _url;
        }

        private class StandInSettings : ISettings
        {
            public int AnimalListSortType { get; set; }

            /// <summary>
            /// Defaults to Prod, and SingleInstance keeps any value set during a test for the whole
            /// container.
            /// </summary>
            public ServerEnvironment ServerEnvironment { get; set; } = ServerEnvironment.Prod;
        }

        /// <summary>What the phone gives: its manufacturer key, app and device details.</summary>
        private class StandInPlatform : IManufacturerKeyProvider, IApplicationDetails, IDeviceProperties
        {
            public string Key { get; set; } = "key";

            /// <summary>
            /// Returns itself, so the key provided is the Key property above.
            /// </summary>
            public Task<IManufacturerKeyProvider> ProvideAsync() => Task.FromResult<IManufacturerKeyProvider>(this);

            public string GetApplicationName() => "IxnoVan";

            public string GetVersionNumber() => "1.0";

            public string GetBuildNumber() => "1";

            public string OperatingSystem => "Linux";

            public string OperatingSystemVersion => "1";

            public string Manufacturer => "Test";

            public string Model => "Test";
        }
    }
}
