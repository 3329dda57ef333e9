/*
 * Builds the app's Autofac registrations on top of VALMELINModule by overriding its Register
 * hooks. Pages and content views are keyed by "Page-..." strings, and view models are keyed by the
 * same strings. It also adds singleton platform and web services, mostly scoped domain managers, a
 * message hub with its subscriptions, and the Xamarin.Forms App. RegisterViews,
 * RegisterViewModels, RegisterServices and RegisterManagers call their base method before adding
 * their own registrations, so for any service both register, Autofac's last-registration-wins rule
 * makes the one added here the default. RegisterMessages and RegisterXamarinFormsApp do not call
 * their base. Lifetimes carry the sharing rules: SingleInstance means one object per container,
 * InstancePerLifetimeScope one per scope, and InstancePerDependency a new object on every resolve.
 */
using System.Diagnostics.CodeAnalysis;
using Autofac;
using Taldara.Components.ComponentMessaging;
using Taldara.Components.XamarinForms.Navigation;
using Taldara.Components.XamarinForms.ViewModel;
using RestSharp;
using IxnoVan.AppShell;
using IxnoVan.Common.Interfaces;
using IxnoVan.Domain;
using IxnoVan.Domain.DataObjects;
using IxnoVan.Domain.Event_Messages;
using IxnoVan.Domain.Interfaces;
using IxnoVan.Domain.Managers;
using IxnoVan.Externals.Application.AudioServices;
using IxnoVan.Externals.Application.ClipboardAccess;
using IxnoVan.Externals.Application.Storages;
using IxnoVan.Externals.Interfaces;
using IxnoVan.ItemViewModels;
using IxnoVan.Localizations;
using IxnoVan.LabelBaseService.Application;
using IxnoVan.LabelBaseService.Application.Services;
using IxnoVan.LabelBaseService.Interfaces;
using IxnoVan.Models;
using IxnoVan.Navigation;
using IxnoVan.Net.ToolKits.Application.HtmlParser;
using IxnoVan.Net.ToolKits.Application.LocalNotification;
using IxnoVan.Net.ToolKits.Interfaces;
using IxnoVan.Services;
using IxnoVan.User_Settings;
using IxnoVan.Utilities;
using IxnoVan.ViewModels;
using IxnoVan.ViewModels.Brokers;
using IxnoVan.Views;
using IxnoVan.Webservice.Application;
using IxnoVan.Webservice.Interfaces;
using VALMELIN;
using VALMELIN.AppSettings;
using VALMELIN.Base.Droid;
using VALMELIN.Domain;
using VALMELIN.Domain.Managers;
using VALMELIN.Navigation;
using VALMELIN.ViewModels;
using Xamarin.Essentials.Implementation;
using Xamarin.Essentials.Interfaces;
using Xamarin.Forms;
using ViewModelBase = Taldara.Components.XamarinForms.ViewModel.ViewModelBase;
using IYardSlaughterSelectEarTagNumberHandler = VALMELIN.ViewModels.IYardSlaughterSelectEarTagNumberHandler;
using IYardSlaughterSubmitNotificationHandlers = VALMELIN.ViewModels.IYardSlaughterSubmitNotificationHandlers;
using DeathBirthNotificationManager = IxnoVan.Domain.Managers.DeathBirthNotificationManager;
using DeformationManager = IxnoVan.Domain.Managers.DeformationManager;
using DeceasedNotificationManager = IxnoVan.Domain.Managers.DeceasedNotificationManager;
using OpenAuthClientOptionsSettingStrategy = IxnoVan.Domain.Managers.OpenAuthClientOptionsSettingStrategy;
using CattleBatchArrivalQueryManager = IxnoVan.Domain.Managers.CattleBatchArrivalQueryManager;
using CattleBatchArrivalSubmitRequestManager = IxnoVan.Domain.Managers.CattleBatchArrivalSubmitRequestManager;
using YardSlaughterSelectionListQueryManager = IxnoVan.Domain.Managers.YardSlaughterSelectionListQueryManager;
using YardSlaughterSubmitRequestManager = IxnoVan.Domain.Managers.YardSlaughterSubmitRequestManager;
using DeformationProvider = IxnoVan.Domain.Managers.DeformationProvider;
using IDeathBirthNotificationManager = IxnoVan.Domain.Interfaces.IDeathBirthNotificationManager;
using ICattleBatchArrivalQueryManager = IxnoVan.Domain.Interfaces.ICattleBatchArrivalQueryManager;
using ICattleBatchArrivalSubmitRequestManager = IxnoVan.Domain.Interfaces.ICattleBatchArrivalSubmitRequestManager;
using IYardSlaughterSelectionListQueryManager = IxnoVan.Domain.Interfaces.IYardSlaughterSelectionListQueryManager;
using IYardSlaughterSubmitRequestManager = IxnoVan.Domain.Interfaces.IYardSlaughterSubmitRequestManager;
using AnimalStatusViewModel = IxnoVan.ViewModels.AnimalStatusViewModel;
using EarTagLossNotificationViewModel = IxnoVan.ViewModels.EarTagLossNotificationViewModel;
using DeceasedNotificationViewModel = IxnoVan.ViewModels.DeceasedNotificationViewModel;
using OpenAuthLoginViewModel = IxnoVan.ViewModels.OpenAuthLoginViewModel;
using IOpenAuthLoginViewModel = IxnoVan.ViewModels.IOpenAuthLoginViewModel;
using ListPickerViewModel = IxnoVan.ViewModels.ListPickerViewModel;
using CattleBatchArrivalViewModel = IxnoVan.ViewModels.CattleBatchArrivalViewModel;
using ICattleBatchArrivalViewModel = IxnoVan.ViewModels.ICattleBatchArrivalViewModel;
using AnimalHistoryViewModel = IxnoVan.ViewModels.AnimalHistoryViewModel;
using ArrivalNotificationViewModel = IxnoVan.ViewModels.ArrivalNotificationViewModel;
using SubmitCattleBatchArrivalNotificationResultMessage = IxnoVan.Domain.Event_Messages.SubmitCattleBatchArrivalNotificationResultMessage;

namespace IxnoVan.Shared
{
    /// <summary>
    /// Autofac module that extends the shared VALMELIN module with this app's pages, view models,
    /// services, managers and message subscriptions. Each Register override calls its base first,
    /// so the base registrations exist before the ones added here.
    /// </summary>
    [ExcludeFromCodeCoverage]
    // ReSharper disable once UnusedMember.Global
    public class IxnoVanModule : VALMELINModule
    {
        /// <summary>
        /// Registers pages and content views under string keys. A named lookup matches only the
        /// exact key together with the requested service type (Page, ContentView or ViewModelBase),
        /// so one string can name a view here and its view model in RegisterViewModels without the
        /// two clashing.
        /// </summary>
        protected override void RegisterViews(ContainerBuilder builder)
        {
            // Runs first so that, for any page key or service the base also registers, the
            // registration added below is the one Autofac resolves by default.
            base.RegisterViews(builder);

            // All nine navigation, root-page and Shell services share this single SingleInstance
            // registration, so they resolve to one shell object. A navigation call through
            // INamedNavigation and a root change through IRootPageSetter therefore act on the same
            // Shell. Adding an interface to this chain keeps it on that instance. A separate
            // RegisterType of IxnoVanShell would create a second object.
            builder.RegisterType<IxnoVanShell>()
                .As<INamedNavigation>()
                .As<INavigationExt>()
                .As<ITermsNavigationStrategy>()
                .As<IFamilyTreeNavigation>()
                .As<IModalNavigation>()
                .As<IAppShell>()
                .As<IRootPageSetter>()
                .As<IListPickerNavigation>()
                .As<Shell>()
                .SingleInstance();

            // The three registrations starting here are keyed as ContentView, not Page, so a Page
            // lookup for "Page-AnimalList" or "Page-NotificationTypes" does not reach them. Being
            // per lifetime scope, each view keeps its instance, and whatever it holds, for as long
            // as the scope that created it.
            builder.RegisterType<HashCattleListView>().Named<ContentView>("Page-AnimalList").InstancePerLifetimeScope();
            builder.RegisterType<SCNotificationTypesView>().Named<ContentView>("Page-NotificationTypes").InstancePerLifetimeScope();
            // "Page-EarTagQuery" is used twice: here for a ContentView and below for
            // EarTagQueryPage as a Page. Autofac keys on both name and service type, so the two
            // stay distinct, and the caller gets the view or the page depending on the type it
            // asks for.
            builder.RegisterType<EarTagQueryView>().Named<ContentView>("Page-EarTagQuery").InstancePerLifetimeScope();
            // Registered as a Page singleton, so the first resolve builds it and every later
            // resolve by this key, in any scope, returns that same object. Its view model under
            // the same key is also SingleInstance.
            builder.RegisterType<ZoMembershipLogosView>().Named<Page>("Page-ZoMembershipLogos").SingleInstance();

            // Scoped like the ContentView of the same name, so within one lifetime scope repeated
            // navigation to this key reuses the page instead of building a new one.
            builder.RegisterType<EarTagQueryPage>().Named<Page>("Page-EarTagQuery").InstancePerLifetimeScope();
            // Pages registered InstancePerDependency are rebuilt on every resolve. Each navigation
            // to such a key therefore starts from a fresh page, and no bindings or input from the
            // previous visit carry over.
            builder.RegisterType<SCBirthNotificationView>().Named<Page>("Page-BirthNotification").InstancePerDependency();
            // The page is scoped, but its InformationViewModel under "Page-Info" is per
            // dependency. The page object is reused within a scope, while each resolve of the view
            // model key creates a new one.
            builder.RegisterType<InformationPage>().Named<Page>("Page-Info").InstancePerLifetimeScope();
            // From here on most pages are per dependency. The scoped exceptions, such as the toast
            // page, system log pages, offline lock and web viewer, keep one instance per scope.
            builder.RegisterType<DryOffRegistrationPage>().Named<Page>("Page-DryOffRegistration").InstancePerDependency();
            // The key is spelled "Page-PregnancyControllRegistration" both here and for
            // PregnancyControlRegistrationViewModel. A name lookup matches character for
            // character, so the page key and the view model key have to be changed together.
            builder.RegisterType<PregnancyControlRegistrationPage>().Named<Page>("Page-PregnancyControllRegistration").InstancePerDependency();
            builder.RegisterType<EstrusRegistrationPage>().Named<Page>("Page-EstrusRegistration").InstancePerDependency();
            builder.RegisterType<EstrusMasterDataPage>().Named<Page>("Page-EstrusMasterData").InstancePerDependency();
            builder.RegisterType<EstrusInfoCalendarPage>().Named<Page>("Page-EstrusInfoCalendar").InstancePerDependency();
            builder.RegisterType<EstrusHistoryPage>().Named<Page>("Page-EstrusHistory").InstancePerDependency();
            // AnimalOverviewPage and CattleDetailPage answer "Page-AnimalOverview" and
            // "Page-AnimalDetail". Their modal variants further down use separate keys ending in
            // "Modal".
            builder.RegisterType<AnimalOverviewPage>().Named<Page>("Page-AnimalOverview").InstancePerDependency();
            builder.RegisterType<CattleDetailPage>().Named<Page>("Page-AnimalDetail").InstancePerDependency();
            builder.RegisterType<OffspringListPage>().Named<Page>("Page-Offspring").InstancePerDependency();
            builder.RegisterType<InseminationListPage>().Named<Page>("Page-InseminationList").InstancePerDependency();
            builder.RegisterType<LabReportListPage>().Named<Page>("Page-LabReport").InstancePerDependency();
            // Keyed "Page-TransponderNumberCreation", the same string under which
            // TransponderCreationViewModel is registered.
            builder.RegisterType<TransponderCreationPage>().Named<Page>("Page-TransponderNumberCreation").InstancePerDependency();
            builder.RegisterType<HealthDataListPage>().Named<Page>("Page-HealthData").InstancePerDependency();
            builder.RegisterType<TreatmentRegistryPage>().Named<Page>("Page-TreatmentRegistry").InstancePerDependency();
            builder.RegisterType<MedicationListPage>().Named<Page>("Page-MedicationList").InstancePerDependency();
            builder.RegisterType<OtherMedicinePage>().Named<Page>("Page-OtherMedicine").InstancePerDependency();
            builder.RegisterType<SearchMedicineListPage>().Named<Page>("Page-SearchMedicineList").InstancePerDependency();
            builder.RegisterType<StockMedicationPage>().Named<Page>("Page-StockMedicine").InstancePerDependency();
            builder.RegisterType<DiagnositicInformationPage>().Named<Page>("Page-DiagnosticInformation").InstancePerDependency();
            builder.RegisterType<InternetDisconnectedDialogPage>().Named<Page>("Page-InternetDisconnectedDialog").InstancePerDependency();
            // Scoped, unlike the per-dependency disconnected dialog above it, so one toast page
            // instance is reused within a scope. Its "Page-InternetToastInfo" view model is scoped
            // as well.
            builder.RegisterType<InternetToastInfoPage>().Named<Page>("Page-InternetToastInfo").InstancePerLifetimeScope();
            builder.RegisterType<DiagnostiicLocalNotifListPage>().Named<Page>("Page-DiagnosticLocalNotifList").InstancePerDependency();
            builder.RegisterType<TermsPage>().Named<Page>("Page-Terms").InstancePerDependency();
            builder.RegisterType<MukuCertificatePage>().Named<Page>("Page-MuKuCertificates").InstancePerDependency();
            builder.RegisterType<SCLeavingNotificationPage>().Named<Page>("Page-LeavingNotification").InstancePerDependency();
            builder.RegisterType<ZoInseminationRegistryPage>().Named<Page>("Page-ZoInseminationRegistry").InstancePerDependency();
            builder.RegisterType<BullEarTagNumberListPage>().Named<Page>("Page-BullList").InstancePerDependency();
            // The page type and its key differ in name: SytanexInseminatorOrderingPage is reached
            // through "Page-AlderoInseminatorOrdering", and SytanexInseminatorOrderingViewModel is
            // keyed with the same string.
            builder.RegisterType<SytanexInseminatorOrderingPage>().Named<Page>("Page-AlderoInseminatorOrdering").InstancePerDependency();
            builder.RegisterType<ZoMatingRegistrationPage>().Named<Page>("Page-ZoMatingRegistration").InstancePerDependency();
            builder.RegisterType<ZoInseminationModificationPage>().Named<Page>("Page-InseminationModification").InstancePerDependency();
            builder.RegisterType<EstrusInfoCalendarForeignAnimalPage>().Named<Page>("Page-EstrusInfoCalendarForeignAnimal").InstancePerDependency();
            builder.RegisterType<ForeignAnimalMatingRegistrationPage>().Named<Page>("Page-ForeignAnimalMatingRegistration").InstancePerDependency();
            // Registered only as IRecordingInfoPage with no name, so it is reached by resolving
            // that interface, not through a "Page-..." key. There is one instance per scope.
            builder.RegisterType<RecordingInfoPage>().As<IRecordingInfoPage>().InstancePerLifetimeScope();
            builder.RegisterType<ZoMatingModificationPage>().Named<Page>("Page-ZoMatingModification").InstancePerDependency();
            builder.RegisterType<AudioRecordingTestPage>().Named<Page>("Page-AudioRecordingTest").InstancePerDependency();
            // Calling Named and As on one registration exposes the component both by key and by
            // interface. Because it is per dependency, each resolve through either path still
            // builds a separate page.
            builder.RegisterType<AnimalOverViewModalPage>().Named<Page>("Page-AnimalOverviewModal").As<IAnimalOverviewModalPage>().InstancePerDependency();
            builder.RegisterType<CattleDetailModalPage>().Named<Page>("Page-AnimalDetailModal").As<ICattleDetailModalPage>().InstancePerDependency();
            builder.RegisterType<TreatmentFromFavoritesPage>().Named<Page>("Page-TreatmentFromFavorites").As<ITreatmentFromFavoritesPage>().InstancePerDependency();
            // Keyed with the VALMELIN PageNames.OAuthUserInfo constant instead of a literal, the
            // same constant used for OpenAuthLoginViewModel. Being scoped, IOpenAuthLoginPage and
            // the named Page return one instance within a scope.
            builder.RegisterType<OpenAuthLoginPage>().Named<Page>(VALMELIN.Navigation.PageNames.OAuthUserInfo).As<IOpenAuthLoginPage>().InstancePerLifetimeScope();
            // UserProfilePage is reached through "Page-UserMobileNumber", the key
            // UserProfileViewModel also uses.
            builder.RegisterType<UserProfilePage>().Named<Page>("Page-UserMobileNumber").As<IUserProfilePage>().InstancePerDependency();
            builder.RegisterType<SearchBullArticlePage>().Named<Page>("Page-SearchBullArticle").As<ISearchBullArticle>().InstancePerDependency();
            builder.RegisterType<TreatmentFindingLocationsPage>().Named<Page>("Page-FindingLocationSelection").InstancePerDependency();
            builder.RegisterType<TreatmentExtendedFindingSelectionPage>().Named<Page>("Page-ExtendedFindingSelection").InstancePerDependency();
            builder.RegisterType<DeathBirthNotificationPage>().Named<Page>("Page-DeathBirthNotification").InstancePerDependency();
            builder.RegisterType<CombinedEstrusHistoryPage>().Named<Page>("Page-CombinedEstrusHistory").InstancePerDependency();
            // AnimalStatusView is registered as a Page under "Page-AnimalStatus". It pairs with
            // AnimalStatusViewModel, which the using aliases pin to IxnoVan.ViewModels.
            builder.RegisterType<AnimalStatusView>().Named<Page>("Page-AnimalStatus").InstancePerDependency();
            builder.RegisterType<OrderCattleEarTagsPage>().Named<Page>("Page-OrderCattleEarTags").InstancePerDependency();
            // The Views.ActionCalendar prefix selects ActionCalendarConfigPage from that
            // namespace. ActionCalendarConfigViewModel is keyed "Page-ActionCalendarConfig" as
            // well.
            builder.RegisterType<Views.ActionCalendar.ActionCalendarConfigPage>().Named<Page>("Page-ActionCalendarConfig").InstancePerDependency();
            builder.RegisterType<ScSystemLogPage>().Named<Page>("Page-SystemLogs").InstancePerLifetimeScope();
            // The log contents view comes from the Taldara SystemLog namespace and is registered
            // as a Page. DefaultLogContentsViewModel is keyed "Page-LogContents" with the same
            // per-scope lifetime.
            builder.RegisterType<Taldara.Components.XamarinForms.SystemLog.DefaultLogContentsView>().Named<Page>("Page-LogContents").InstancePerLifetimeScope();
            // Scoped, so within one scope every resolve of "Page-OfflineLock" returns the page
            // already built.
            builder.RegisterType<OfflineLockPage>().Named<Page>("Page-OfflineLock").InstancePerLifetimeScope();
            // The page is scoped, but HashCattleListConfigViewModel under
            // "Page-CattleListConfiguration" is per dependency. Within one scope the page object
            // is reused, while each resolve of the view model key yields a new one.
            builder.RegisterType<HashCattleListConfigPage>().Named<Page>("Page-CattleListConfiguration").InstancePerLifetimeScope();
            // SwineArrivalNotificationPage pairs with SwineArrivalNotificationViewModel, which is
            // also exposed as ISwineArrivalNotificationViewModel.
            builder.RegisterType<SwineArrivalNotificationPage>().Named<Page>("Page-SwineArrivalNotification").InstancePerDependency();
            // CattleLabelRegistrationPage is reached through
            // "Page-CattleLabelLeavingNotification", the key its view model
            // CattleLabelRegistrationViewModel also uses.
            builder.RegisterType<CattleLabelRegistrationPage>().Named<Page>("Page-CattleLabelLeavingNotification").InstancePerDependency();
            builder.RegisterType<SearchMultiSelectionPage>().Named<Page>("Page-SearchMultiSelection").InstancePerDependency();
            // The web viewer page is per scope, so repeated resolves in one scope return the same
            // page.
            builder.RegisterType<HtmlViewerPage>().Named<Page>("Page-WebViewer").InstancePerLifetimeScope();
            builder.RegisterType<EnableIpsSuisseFunctionDialogPage>().Named<Page>("Page-EnableIpsSuisseFunctionDialog").InstancePerDependency();
            // SeldaDexNewLabelEarTagOrderPage is keyed "Page-NewLabelEarTagOrderNotification",
            // matching SeldaDexNewLabelEarTagOrderViewModel.
            builder.RegisterType<SeldaDexNewLabelEarTagOrderPage>().Named<Page>("Page-NewLabelEarTagOrderNotification").InstancePerDependency();

            // Built by a lambda that ignores the component context and calls the constructors
            // directly, so Autofac injects nothing into FilterSelectionPage or its content. This
            // single-selection variant differs from the one below only in the Content view it is
            // given.
            builder.Register(c => new FilterSelectionPage
                    {Content = new FilterSingleSelectionView()}).Named<Page>("Page-FilterSelection")
                .InstancePerDependency();

            // The same FilterSelectionPage type with FilterMultiSelectionView as content, under
            // its own key. Each resolve runs the lambda again and so creates both a new page and a
            // new content view.
            builder.Register(c => new FilterSelectionPage {Content = new FilterMultiSelectionView()})
                .Named<Page>("Page-FilterMultiSelection").InstancePerDependency();

            // EartagLossNotificationPage pairs with EarTagLossNotificationViewModel. The using
            // alias selects the IxnoVan.ViewModels type of that name.
            builder.RegisterType<EartagLossNotificationPage>().Named<Page>("Page-EarTagLossNotification").InstancePerDependency();
            // The cattle batch arrival page and its multi-selection page are separate
            // per-dependency registrations with their own keys and view models.
            builder.RegisterType<CattleBatchArrivalPage>().Named<Page>("Page-CattleBatchArrivalNotification").InstancePerDependency();
            builder.RegisterType<CattleBatchArrivalMultiSelectionPage>().Named<Page>("Page-CattleBatchArrivalMultiSelection").InstancePerDependency();
            // Both this page and YardSlaughterViewModel are per lifetime scope, so within one
            // scope the yard slaughter screen and its view model keep their instances across
            // repeated navigation.
            builder.RegisterType<YardSlaughterPage>().Named<Page>("Page-YardSlaughterNotification").InstancePerLifetimeScope();
            builder.RegisterType<AccompanyingDocumentPage>().Named<Page>("Page-AccompanyingDocument").InstancePerDependency();
            // Keyed with PageNames.DeceasedNotification, the constant also used for
            // DeceasedNotificationViewModel.
            builder.RegisterType<DeceasedNotificationPage>().Named<Page>(VALMELIN.Navigation.PageNames.DeceasedNotification).InstancePerDependency();
            builder.RegisterType<InbreedingDegreePage>().Named<Page>("Page-InbreedingDegree").InstancePerDependency();
            // Qualified to the Views.CattleBatchArrival namespace.
            // CattleBatchArrivalResponseDialogViewModel is keyed with the same string.
            builder.RegisterType<Views.CattleBatchArrival.CattleBatchArrivalResponseDialogPage>()
                .Named<Page>("Page-CattleBatchArrivalResponseDialog").InstancePerDependency();
            // RaceSelectionListView is registered as a Page under "Page-RaceSelection". It pairs
            // with RaceSelectionViewModel, which is also a hub subscriber for SelectedRaceMessage.
            builder.RegisterType<RaceSelectionListView>().Named<Page>("Page-RaceSelection").InstancePerDependency();
            // AnimalHistoryPage pairs with AnimalHistoryViewModel, which the using alias takes
            // from IxnoVan.ViewModels.
            builder.RegisterType<AnimalHistoryPage>().Named<Page>("Page-AnimalHistory").InstancePerDependency();

            // Qualified to Views.LeavingNotification. The editor's view model is keyed
            // "Page-DepartureReasons" and subscribes to DepartureReasonsEditedMessage on the hub.
            builder.RegisterType<Views.LeavingNotification.DepartureReasonsEditorView>()
                .Named<Page>("Page-DepartureReasons")
                .InstancePerDependency();

            // ArrivalNotificationView is a Page under "Page-ArrivalNotification". The
            // ArrivalNotificationViewModel alias at the top fixes which namespace supplies its
            // view model.
            builder.RegisterType<ArrivalNotificationView>().Named<Page>("Page-ArrivalNotification").InstancePerDependency();
        }

        /// <summary>
        /// Registers view models under ViewModelBase keys that mirror the page keys, plus the
        /// handlers, models and factories they use. Several classes expose extra interfaces on one
        /// registration. When such a registration is per scope, every interface it lists returns
        /// the same object within that scope.
        /// </summary>
        protected override void RegisterViewModels(ContainerBuilder builder)
        {
            // Called first so that, for a key or interface the base also registers, the
            // registration added below becomes Autofac's default.
            base.RegisterViewModels(builder);

            // The only ViewModelBase registration in this method that is SingleInstance: one
            // object for the whole container, matching the singleton page of the same key.
            builder.RegisterType<ZoMembershipLogosViewModel>()
                .Named<ViewModelBase>("Page-ZoMembershipLogos")
                .SingleInstance();

            // Scoped like both views keyed "Page-EarTagQuery", so each resolve of this key within
            // one scope returns the same view model.
            builder.RegisterType<SCEarTagQueryViewModel>().Named<ViewModelBase>("Page-EarTagQuery").InstancePerLifetimeScope();
            // One registration serves both IHashCattleListViewModel and "Page-AnimalList". Because
            // it is per scope, code holding the interface and code resolving the key share one
            // instance within a scope.
            builder.RegisterType<HashCattleListViewModel>().As<IHashCattleListViewModel>().Named<ViewModelBase>("Page-AnimalList").InstancePerLifetimeScope();
            builder.RegisterType<SCNotificationTypesPageViewModel>().Named<ViewModelBase>("Page-NotificationTypes").InstancePerLifetimeScope();
            // SCAnimalDetailViewModel answers "Page-AnimalDetail", the key of CattleDetailPage,
            // and is built anew on each resolve.
            builder.RegisterType<SCAnimalDetailViewModel>().Named<ViewModelBase>("Page-AnimalDetail").InstancePerDependency();
            builder.RegisterType<ScBirthNotificationViewModel>().Named<ViewModelBase>("Page-BirthNotification").InstancePerDependency();
            builder.RegisterType<InformationViewModel>().Named<ViewModelBase>("Page-Info").InstancePerDependency();
            // Keyed "Page-ActionCalendarList" and per dependency, so each resolve creates a new
            // list view model.
            builder.RegisterType<ActionCalendarListViewModel>().Named<ViewModelBase>("Page-ActionCalendarList")
                .InstancePerDependency();
            builder.RegisterType<DryOffRegistrationViewModel>().Named<ViewModelBase>("Page-DryOffRegistration").InstancePerDependency();
            // The key keeps the spelling "PregnancyControllRegistration" used for the page, which
            // it must match exactly.
            builder.RegisterType<PregnancyControlRegistrationViewModel>().Named<ViewModelBase>("Page-PregnancyControllRegistration")
                .InstancePerDependency();
            builder.RegisterType<EstrusRegistrationViewModel>().Named<ViewModelBase>("Page-EstrusRegistration").InstancePerDependency();
            builder.RegisterType<EstrusMasterDataViewModel>().Named<ViewModelBase>("Page-EstrusMasterData").InstancePerDependency();
            builder.RegisterType<EstrusInfoCalendarViewModel>().Named<ViewModelBase>("Page-EstrusInfoCalendar").InstancePerDependency();
            builder.RegisterType<EstrusHistoryViewModel>().Named<ViewModelBase>("Page-EstrusHistory").InstancePerDependency();
            // ScLeavingNotificationViewModel answers the key of SCLeavingNotificationPage.
            // SCLeavingNotificationManager, registered in RegisterManagers, has three hub
            // subscriptions.
            builder.RegisterType<ScLeavingNotificationViewModel>().Named<ViewModelBase>("Page-LeavingNotification").InstancePerDependency();
            builder.RegisterType<AnimalStatusViewModel>().Named<ViewModelBase>("Page-AnimalStatus").InstancePerDependency();
            builder.RegisterType<AnimalOverviewViewModel>().Named<ViewModelBase>("Page-AnimalOverview").InstancePerDependency();
            builder.RegisterType<OffspringViewModel>().Named<ViewModelBase>("Page-Offspring").InstancePerDependency();
            builder.RegisterType<InseminationListViewModel>().Named<ViewModelBase>("Page-InseminationList").InstancePerDependency();
            builder.RegisterType<LabReportListViewModel>().Named<ViewModelBase>("Page-LabReport").InstancePerDependency();
            builder.RegisterType<TransponderCreationViewModel>().Named<ViewModelBase>("Page-TransponderNumberCreation").InstancePerDependency();
            builder.RegisterType<HealthDataListViewModel>().Named<ViewModelBase>("Page-HealthData").InstancePerDependency();
            builder.RegisterType<TreatmentRegistryViewModel>().Named<ViewModelBase>("Page-TreatmentRegistry").InstancePerDependency();
            builder.RegisterType<MedicationListViewModel>().Named<ViewModelBase>("Page-MedicationList").InstancePerDependency();
            builder.RegisterType<OtherMedicineViewModel>().Named<ViewModelBase>("Page-OtherMedicine").InstancePerDependency();
            builder.RegisterType<SearchMedicineListViewModel>().Named<ViewModelBase>("Page-SearchMedicineList").InstancePerDependency();
            builder.RegisterType<StockMedicationViewModel>().Named<ViewModelBase>("Page-StockMedicine").InstancePerDependency();
            builder.RegisterType<DiagnosticInformationViewModel>().Named<ViewModelBase>("Page-DiagnosticInformation").InstancePerDependency();
            // The dialog view model is created anew on each resolve, while
            // InternetDisconnectedDialogVisibility below is one object for the whole container.
            // Every dialog view model that depends on IInternetDisconnectedDialogVisibility
            // therefore receives that same object.
            builder.RegisterType<InternetDisconnectedDialogViewModel>().Named<ViewModelBase>("Page-InternetDisconnectedDialog").InstancePerDependency();

            builder.RegisterType<InternetDisconnectedDialogVisibility>().As<IInternetDisconnectedDialogVisibility>()
                .SingleInstance();

            builder.RegisterType<InternetToastInfoViewModel>().Named<ViewModelBase>("Page-InternetToastInfo")
                .InstancePerLifetimeScope();

            // One registration exposes the view model both as IDiagnosticLocalNotifListViewModel
            // and under its page key. Because it is per dependency, the two paths still yield
            // separate objects.
            builder.RegisterType<DiagnosticLocalNotifListViewModel>().As<IDiagnosticLocalNotifListViewModel>()
                .Named<ViewModelBase>("Page-DiagnosticLocalNotifList").InstancePerDependency();

            builder.RegisterType<TermsViewModel>().Named<ViewModelBase>("Page-Terms").InstancePerDependency();
            // TermsServicesFacade is per lifetime scope, so all consumers of ITermsServicesFacade
            // in one scope share one facade.
            builder.RegisterType<TermsServicesFacade>().As<ITermsServicesFacade>().InstancePerLifetimeScope();
            // This ApplicationSettings registration is separate from the seven singleton ones in
            // RegisterServices. ITermsSetting gets its own ApplicationSettings object per lifetime
            // scope, distinct from the objects resolved for ISettings and the other settings
            // interfaces.
            builder.RegisterType<ApplicationSettings>().As<ITermsSetting>().InstancePerLifetimeScope();
            // MukuCertificateViewModel answers "Page-MuKuCertificates", with the capital K
            // matching the page key.
            builder.RegisterType<MukuCertificateViewModel>().Named<ViewModelBase>("Page-MuKuCertificates").InstancePerDependency();
            builder.RegisterType<EarTagLossNotificationViewModel>().Named<ViewModelBase>("Page-EarTagLossNotification")
                .InstancePerDependency();
            // The first of two registrations of ZoInseminationRegistryViewModel. This one covers
            // the page key and IZoInseminationRegistryViewModel.
            builder.RegisterType<ZoInseminationRegistryViewModel>()
                .Named<ViewModelBase>("Page-ZoInseminationRegistry")
                .InstancePerDependency()
                .As<IZoInseminationRegistryViewModel>();
            // A second registration of the same class, for IInitialZoInseminationRegistry and
            // IZoInseminationRegistry. The registrations are separate, and both are per
            // dependency, so the page-keyed view model and objects resolved through these two
            // interfaces are never the same instance.
            builder.RegisterType<ZoInseminationRegistryViewModel>()
                .As<IInitialZoInseminationRegistry>()
                .As<IZoInseminationRegistry>()
                .InstancePerDependency();
            // One per-dependency component is exposed as the page key,
            // IBullEarTagNumberListViewModel and IBullSetViewModel. Every resolve through any of
            // the three creates a new object.
            builder.RegisterType<BullEarTagNumberListViewModel>()
                .Named<ViewModelBase>("Page-BullList")
                .As<IBullEarTagNumberListViewModel>()
                .As<IBullSetViewModel>()
                .InstancePerDependency();

            // BullSelectionViewModel has no page key and is reached only through
            // IBullSelectionViewModel. BullSelectionViewModelFactory is registered with the
            // handlers further down.
            builder.RegisterType<BullSelectionViewModel>()
                .As<IBullSelectionViewModel>()
                .InstancePerDependency();

            builder.RegisterType<DeceasedNotificationViewModel>().Named<ViewModelBase>(VALMELIN.Navigation.PageNames.DeceasedNotification)
                .InstancePerDependency();
            // One per-dependency registration carries four services: the page key plus
            // ISytanexInseminatorOrderingViewModel, IInitialInseminatorOrdering and
            // IInseminatorOrdering. Each resolve builds a fresh view model.
            builder.RegisterType<SytanexInseminatorOrderingViewModel>().Named<ViewModelBase>("Page-AlderoInseminatorOrdering")
                .As<ISytanexInseminatorOrderingViewModel>()
                .As<IInitialInseminatorOrdering>()
                .As<IInseminatorOrdering>()
                .InstancePerDependency();
            // The mating registration view model is also reachable by key and by three interfaces,
            // with a new instance on each resolve.
            builder.RegisterType<ZoMatingRegistrationViewModel>().Named<ViewModelBase>("Page-ZoMatingRegistration")
                .As<IZoMatingRegistrationViewModel>()
                .As<IInitialZoMatingRegistry>()
                .As<IZoMatingRegistry>()
                .InstancePerDependency();
            builder.RegisterType<ZoInseminationModificationViewModel>().Named<ViewModelBase>("Page-InseminationModification")
                .As<IZoInseminationModificationViewModel>()
                .InstancePerDependency();
            // Also exposed as IForeignAnimalDataPresentation. Because it is per dependency, that
            // interface and the page key give separate objects.
            builder.RegisterType<EstrusInfoCalendarForeignAnimalViewModel>().Named<ViewModelBase>("Page-EstrusInfoCalendarForeignAnimal")
                .As<IEstrusInfoCalendarForeignAnimalViewModel>()
                .As<IForeignAnimalDataPresentation>()
                .InstancePerDependency();
            builder.RegisterType<ForeignAnimalMatingRegistrationViewModel>().Named<ViewModelBase>("Page-ForeignAnimalMatingRegistration")
                .As<IForeignAnimalMatingRegistrationViewModel>()
                .InstancePerDependency();

            // ZoMatingModificationViewModel pairs with the per-scope ZoMatingModificationManager,
            // which the hub notifies on mating updates and deletions.
            builder.RegisterType<ZoMatingModificationViewModel>().Named<ViewModelBase>("Page-ZoMatingModification")
                .As<IZoMatingModificationViewModel>()
                .InstancePerDependency();

            // The modal overview and detail view models each carry an interface besides their key,
            // matching the modal pages that do the same in RegisterViews.
            builder.RegisterType<AnimalOverviewModalViewModel>().Named<ViewModelBase>("Page-AnimalOverviewModal")
                .As<IAnimalOverviewModalViewModel>()
                .InstancePerDependency();

            builder.RegisterType<CattleDetailModalViewModel>().Named<ViewModelBase>("Page-AnimalDetailModal")
                .As<ICattleDetailModalViewModel>()
                .InstancePerDependency();

            // TreatmentFromFavoritesViewModel pairs with TreatmentFromFavoritesManager, the hub
            // subscriber for TreatmentFromFavoritesSaved.
            builder.RegisterType<TreatmentFromFavoritesViewModel>().Named<ViewModelBase>("Page-TreatmentFromFavorites")
                .As<ITreatmentFromFavoritesViewModel>()
                .InstancePerDependency();

            // Per lifetime scope, so within a scope IOAuthUserInfo, IOpenAuthLoginViewModel and
            // the PageNames.OAuthUserInfo key all return one view model, matching the scoped
            // OpenAuthLoginPage. Anything set through one interface is visible through the others.
            builder.RegisterType<OpenAuthLoginViewModel>().Named<ViewModelBase>(VALMELIN.Navigation.PageNames.OAuthUserInfo)
                .As<IOAuthUserInfo>()
                .As<IOpenAuthLoginViewModel>()
                .InstancePerLifetimeScope();

            // Shares "Page-UserMobileNumber" with UserProfilePage. The models it works with are
            // registered right after it, each per dependency.
            builder.RegisterType<UserProfileViewModel>()
                .Named<ViewModelBase>("Page-UserMobileNumber")
                .As<IUserProfileViewModel>()
                .InstancePerDependency();

            // Each resolve of IUserProfileModel, IUserProfileOrganizationItemViewModel or
            // IUserProfileOrganizationModel creates a new object, so no two consumers share one.
            builder.RegisterType<UserProfileModel>().As<IUserProfileModel>().InstancePerDependency();
            builder.RegisterType<UserProfileOrganizationItemViewModel>()
                .As<IUserProfileOrganizationItemViewModel>().InstancePerDependency();
            builder.RegisterType<UserProfileOrganizationModel>().As<IUserProfileOrganizationModel>().InstancePerDependency();

            // Exposed as the page key, ISearchBullArticleViewModel and
            // ISearchedSelectedBullArticle, with a new instance on every resolve. A consumer of
            // ISearchedSelectedBullArticle therefore does not get the object resolved for the
            // page.
            builder.RegisterType<SearchBullArticleViewModel>()
                .Named<ViewModelBase>("Page-SearchBullArticle")
                .As<ISearchBullArticleViewModel>()
                .As<ISearchedSelectedBullArticle>()
                .InstancePerDependency();

            // TreatmentFindingLocationsViewModel is also a hub subscriber for
            // ConfirmedFindingLocationsMessage in RegisterMessages.
            builder.RegisterType<TreatmentFindingLocationsViewModel>()
                .Named<ViewModelBase>("Page-FindingLocationSelection")
                .InstancePerDependency();

            // TreatmentExtendedFindingSelectionViewModel subscribes to
            // ConfirmedExtendedFindingsMessage on the hub.
            builder.RegisterType<TreatmentExtendedFindingSelectionViewModel>()
                .Named<ViewModelBase>("Page-ExtendedFindingSelection")
                .InstancePerDependency();

            // ImprovedDeathBirthNotificationViewModel answers "Page-DeathBirthNotification", the
            // key of DeathBirthNotificationPage.
            builder.RegisterType<ImprovedDeathBirthNotificationViewModel>()
                .Named<ViewModelBase>("Page-DeathBirthNotification")
                .InstancePerDependency();

            // The handlers from here to SearchMedicineFilteringHandler are per dependency, except
            // InseminationListStatus, so each view model that takes one receives its own instance.
            builder.RegisterType<SinglePickerNavigationHandler>().As<ISinglePickerNavigationHandler>().InstancePerDependency();
            builder.RegisterType<SimpleSelectableItemViewModelFactory>().As<ISimpleSelectableItemViewModelFactory>().InstancePerDependency();
            builder.RegisterType<DeceasedNotifGetPickersHandler>().As<IDeceasedNotifGetPickersHandler>().InstancePerDependency();
            // IGetLabReportListHandler is served by GetLabReportListOpenAuthValidityHandler. The
            // implementation's name does not mirror the interface.
            builder.RegisterType<GetLabReportListOpenAuthValidityHandler>().As<IGetLabReportListHandler>().InstancePerDependency();
            builder.RegisterType<AccessValidityAwareHandler>().As<IAccessValidityAwareHandler>().InstancePerDependency();
            // Animal-detail handlers for the overview, ear tag query and offspring screens are
            // separate types under separate interfaces, each built anew per consumer.
            builder.RegisterType<AnimalOverviewGetAnimalDetailHandler>().As<IAnimalOverviewGetAnimalDetailHandler>().InstancePerDependency();
            builder.RegisterType<GetOrganizationNamesHandler>().As<IGetOrganizationNamesHandler>().InstancePerDependency();
            builder.RegisterType<GetBreedingBullsHandler>().As<IGetBreedingBullsHandler>().InstancePerDependency();
            builder.RegisterType<GetCattleStatusHandler>().As<IGetCattleStatusHandler>().InstancePerDependency();
            builder.RegisterType<EarTagQueryGetAnimalDetailHandler>().As<IEarTagQueryGetAnimalDetailHandler>().InstancePerDependency();
            builder.RegisterType<GetBreedingStatusHandler>().As<IGetBreedingStatusHandler>().InstancePerDependency();
            builder.RegisterType<GetEstrusHistoryItemViewModelHandler>().As<IGetEstrusHistoryItemViewModelHandler>().InstancePerDependency();
            builder.RegisterType<RegisterDryOffHandler>().As<IRegisterDryOffHandler>().InstancePerDependency();
            builder.RegisterType<GetAnimalDetailHandler>().As<IGetAnimalDetailHandler>().InstancePerDependency();
            builder.RegisterType<OffspringGetOffspringsHandler>().As<IOffspringGetOffspringsHandler>().InstancePerDependency();
            builder.RegisterType<OffspringGetAnimalDetailHandler>().As<IOffspringGetAnimalDetailHandler>().InstancePerDependency();
            builder.RegisterType<SearchedSelectedBullArticleParser>().As<ISearchedSelectedBullArticleParser>().InstancePerDependency();
            builder.RegisterType<BullSelectionViewModelFactory>().As<IBullSelectionViewModelFactory>().InstancePerDependency();
            builder.RegisterType<TrademarkProgramSelectionHandler>().As<ITrademarkProgramSelectionHandler>().InstancePerDependency();
            builder.RegisterType<BrokerSelectionHandler>().As<IBrokerSelectionHandler>().InstancePerDependency();
            builder.RegisterType<MukuCertificationOrderHandler>().As<IMukuCertificationOrderHandler>().InstancePerDependency();
            builder.RegisterType<InseminationListItemViewModelsHandler>().As<IInseminationListItemViewModelsHandler>().InstancePerDependency();
            // InseminationListStatus is per lifetime scope, unlike the handlers around it, so all
            // its consumers in one scope share one status object.
            builder.RegisterType<InseminationListStatus>().As<IInseminationListStatus>().InstancePerLifetimeScope();
            builder.RegisterType<InseminationModificationHandler>().As<IInseminationModificationHandler>().InstancePerDependency();
            builder.RegisterType<InseminationListFamilyTreeNavigation>().As<IInseminationListFamilyTreeNavigation>().InstancePerDependency();
            // The favorite treatment selection and save handlers are per dependency. The
            // TreatmentFromFavorites manager, selection list provider and notifier in
            // RegisterManagers are per scope.
            builder.RegisterType<FavoriteTreatmentSelectionHandler>().As<IFavoriteTreatmentSelectionHandler>().InstancePerDependency();
            builder.RegisterType<SaveTreatmentFromFavoritesHandler>().As<ISaveTreatmentFromFavoritesHandler>().InstancePerDependency();
            builder.RegisterType<ForeignAnimalMatingRegistrationHandler>().As<IForeignAnimalMatingRegistrationHandler>().InstancePerDependency();
            builder.RegisterType<ZoAnimalMatingRegistrationHandler>().As<IZoAnimalMatingRegistrationHandler>().InstancePerDependency();
            builder.RegisterType<ForeignAnimalMatingBullSelectionHandler>().As<IForeignAnimalMatingBullSelectionHandler>().InstancePerDependency();
            builder.RegisterType<ZoAnimalMatingBullSelectionHandler>().As<IZoAnimalMatingBullSelectionHandler>().InstancePerDependency();
            builder.RegisterType<ForeignAnimalMatingInitializationHandler>().As<IForeignAnimalMatingInitializationHandler>().InstancePerDependency();
            builder.RegisterType<ZoAnimalMatingInitializationHandler>().As<IZoAnimalMatingInitializationHandler>().InstancePerDependency();
            builder.RegisterType<ZoMatingModificationHandler>().As<IZoMatingModificationHandler>().InstancePerDependency();
            builder.RegisterType<ZoMatingModificationInitialization>().As<IZoMatingModificationInitialization>().InstancePerDependency();
            builder.RegisterType<ZoMatingModificationDeletionHandler>().As<IZoMatingModificationDeletionHandler>().InstancePerDependency();
            builder.RegisterType<DomainTaskHandler>().As<IDomainTaskHandler>().InstancePerDependency();
            builder.RegisterType<SearchMedicineSelectionHandler>().As<ISearchMedicineSelectionHandler>().InstancePerDependency();
            builder.RegisterType<SearchMedicineInitializationHandler>().As<ISearchMedicineInitializationHandler>().InstancePerDependency();
            builder.RegisterType<SearchMedicineFilteringHandler>().As<ISearchMedicineFilteringHandler>().InstancePerDependency();
            // From here to GenericMedicineSelectionHandler the registrations are per lifetime
            // scope. ISearchMedicineItemViewModelList is therefore one list per scope for every
            // handler that depends on it.
            builder.RegisterType<SearchMedicineItemViewModelList>().As<ISearchMedicineItemViewModelList>().InstancePerLifetimeScope();
            builder.RegisterType<EstrusMasterDataInitializationHandler>().As<IEstrusMasterDataInitializationHandler>().InstancePerLifetimeScope();
            builder.RegisterType<SaveEstrusMasterDataHandler>().As<ISaveEstrusMasterDataHandler>().InstancePerLifetimeScope();
            // The medication list initializer and the stock and generic medicine selection
            // handlers are shared within a scope.
            builder.RegisterType<MedicationListInitializationHandler>().As<IMedicationListInitializationHandler>().InstancePerLifetimeScope();
            builder.RegisterType<StockMedicineSelectionHandler>().As<IStockMedicineSelectionHandler>().InstancePerLifetimeScope();
            builder.RegisterType<GenericMedicineSelectionHandler>().As<IGenericMedicineSelectionHandler>().InstancePerLifetimeScope();

            // Exposed both as ICombinedEstrusHistoryViewModel and by key. Because it is per
            // dependency, each path yields its own object.
            builder.RegisterType<CombinedEstrusHistoryViewModel>().As<ICombinedEstrusHistoryViewModel>().Named<ViewModelBase>("Page-CombinedEstrusHistory")
                .InstancePerDependency();
            // The models and item view models in this group are per dependency, so every resolve
            // yields a new object.
            builder.RegisterType<CattleIdentityModel>().As<ICattleIdentityModel>().InstancePerDependency();
            builder.RegisterType<EstrusHistoryModel>().As<IEstrusHistoryModel>().InstancePerDependency();
            builder.RegisterType<CombinedEstrusHistoryItemViewModel>().As<ICombinedEstrusHistoryItemViewModel>().InstancePerDependency();
            builder.RegisterType<FamilyNavigationHandler>().As<IFamilyNavigationHandler>().InstancePerDependency();
            builder.RegisterType<EstrusHistoryDeletionHandler>().As<IEstrusHistoryDeletionHandler>().InstancePerDependency();
            builder.RegisterType<CombinedEstrusHistoryItemModel>().As<ICombinedEstrusHistoryItemModel>().InstancePerDependency();
            // The handler for combined estrus history is per lifetime scope and shared within a
            // scope, unlike the item models registered above it.
            builder.RegisterType<GetCombinedEstrusHistoryHandler>().As<IGetCombinedEstrusHistoryHandler>().InstancePerLifetimeScope();
            // ListPickerViewModel and ListPickerView share "Page-ListPicker", under ViewModelBase
            // and Page respectively. The using alias selects
            // IxnoVan.ViewModels.ListPickerViewModel.
            builder.RegisterType<ListPickerViewModel>().Named<ViewModelBase>("Page-ListPicker").InstancePerDependency();
            // This page is registered among the view models but lands in the same keyed Page
            // service as those in RegisterViews. Only the key and service type matter, not which
            // method adds it.
            builder.RegisterType<ListPickerView>().Named<Page>("Page-ListPicker").InstancePerDependency();
            // The shell view model is per dependency while IxnoVanShell is a singleton, so every
            // resolve of IIxnoVanShellViewModel or "Page-Main" produces a new view model.
            builder.RegisterType<IxnoVanShellViewModel>().As<IIxnoVanShellViewModel>().Named<ViewModelBase>("Page-Main").InstancePerDependency();
            builder.RegisterType<OrderCattleEarTagsViewModel>().Named<ViewModelBase>("Page-OrderCattleEarTags").InstancePerDependency();
            // The action calendar request, estrus master data and local notification handlers are
            // per lifetime scope, so consumers in one scope share each of them.
            builder.RegisterType<RequestActionCalendarsHandler>().As<IRequestActionCalendarsHandler>().InstancePerLifetimeScope();
            builder.RegisterType<ActionCalendarEstrusMasterDataHandler>().As<IActionCalendarEstrusMasterDataHandler>().InstancePerLifetimeScope();
            builder.RegisterType<ActionCalendarLocalNotificationHandler>().As<IActionCalendarLocalNotificationHandler>()
                .InstancePerLifetimeScope();
            // One class is registered as both IActionCalendarListItemViewModel and
            // IActionCalendarListItemViewModelFactory. Because it is per dependency, resolving the
            // factory and resolving an item give two different objects.
            builder.RegisterType<ActionCalendarListItemViewModel>().As<IActionCalendarListItemViewModel>()
                .As<IActionCalendarListItemViewModelFactory>()
                .InstancePerDependency();
            // ActionCalendarConfigViewModel pairs with the "Page-ActionCalendarConfig" page and is
            // also reachable as IActionCalendarConfigViewModel.
            builder.RegisterType<ActionCalendarConfigViewModel>().As<IActionCalendarConfigViewModel>().Named<ViewModelBase>("Page-ActionCalendarConfig")
                .InstancePerDependency();
            builder.RegisterType<ActionCalendarListItemViewModelsHandler>().As<IActionCalendarListItemViewModelsHandler>().InstancePerLifetimeScope();
            // The crash log and log contents view models are per lifetime scope, matching their
            // scoped pages in RegisterViews.
            builder.RegisterType<DefaultCrashLogsViewModel>().Named<ViewModelBase>("Page-SystemLogs").InstancePerLifetimeScope();
            builder.RegisterType<DefaultLogContentsViewModel>().Named<ViewModelBase>("Page-LogContents").InstancePerLifetimeScope();
            // Each resolve creates a new HashCattleListItemViewModel, while HashCattleListHandlers
            // next to it is per scope and shared.
            builder.RegisterType<HashCattleListItemViewModel>().As<IHashCattleListItemViewModel>().InstancePerDependency();
            builder.RegisterType<HashCattleListHandlers>().As<IHashCattleListHandlers>().InstancePerLifetimeScope();
            builder.RegisterType<AnimalTracingConfigurationHandler>().As<IAnimalTracingConfigurationHandler>().InstancePerLifetimeScope();
            builder.RegisterType<UserProfileSaveHandler>().As<IUserProfileSaveHandler>().InstancePerLifetimeScope();
            builder.RegisterType<AnimalHistoryItemDetailViewModel>().Named<ViewModelBase>("Page-AnimalHistoryDetail").InstancePerDependency();
            // "Page-CattleListConfiguration" resolves to a new HashCattleListConfigViewModel each
            // time, even though the page for that key is scoped.
            builder.RegisterType<HashCattleListConfigViewModel>().As<IHashCattleListConfigViewModel>().Named<ViewModelBase>("Page-CattleListConfiguration")
                .InstancePerDependency();
            // The swine arrival view model is per dependency. The swine handlers and facade after
            // it are per lifetime scope and shared within a scope.
            builder.RegisterType<SwineArrivalNotificationViewModel>().As<ISwineArrivalNotificationViewModel>().Named<ViewModelBase>("Page-SwineArrivalNotification")
                .InstancePerDependency();
            builder.RegisterType<LabelSectorSelectionHandler>().As<ILabelSectorSelectionHandler>().InstancePerLifetimeScope();
            builder.RegisterType<SwineArrivalNotificationHandlersFacade>().As<ISwineArrivalNotificationHandlersFacade>().InstancePerLifetimeScope();
            builder.RegisterType<SwineArrivalNotificationSubmitHandler>().As<ISwineArrivalNotificationSubmitHandler>().InstancePerLifetimeScope();
            builder.RegisterType<SwineArrivalLabelBaseRegistrationHandler>().As<ISwineArrivalLabelBaseRegistrationHandler>().InstancePerLifetimeScope();
            builder.RegisterType<SwineCategorySelectionHandler>().As<ISwineCategorySelectionHandler>().InstancePerLifetimeScope();
            builder.RegisterType<SwineLabelSectorSelectionItemsHandler>().As<ISwineLabelSectorSelectionItemsHandler>().InstancePerLifetimeScope();
            builder.RegisterType<InitialProductionSectorSwineListRequestHandler>().As<IInitialProductionSectorSwineListRequestHandler>()
                .InstancePerLifetimeScope();
            // Shares "Page-CattleLabelLeavingNotification" with CattleLabelRegistrationPage.
            builder.RegisterType<CattleLabelRegistrationViewModel>().As<ICattleLabelRegistrationViewModel>().Named<ViewModelBase>("Page-CattleLabelLeavingNotification")
                .InstancePerDependency();
            builder.RegisterType<SearchMultiSelectionViewModel>().As<ISearchMultiSelectionViewModel>().Named<ViewModelBase>("Page-SearchMultiSelection")
                .InstancePerDependency();
            // HashCattleListRequestState is per lifetime scope, so every consumer in one scope
            // reads and writes the same state object.
            builder.RegisterType<HashCattleListRequestState>().As<IHashCattleListRequestState>().InstancePerLifetimeScope();

            builder.RegisterType<EnableIpsSuisseFunctionDialogViewModel>()
                .Named<ViewModelBase>("Page-EnableIpsSuisseFunctionDialog")
                .InstancePerDependency();

            // SwineAnimalHusbandryHandler is shared within a scope. The cattle label registration
            // handlers after it are per dependency and built anew for each consumer.
            builder.RegisterType<SwineAnimalHusbandryHandler>().As<ISwineAnimalHusbandryHandler>().InstancePerLifetimeScope();
            builder.RegisterType<CattleLabelRegistrationLabelSectorSelectionHandler>().As<ICattleLabelRegistrationLabelSectorSelectionHandler>()
                .InstancePerDependency();
            builder.RegisterType<CattleLabelRegistrationCattleSelectionHandler>().As<ICattleLabelRegistrationCattleSelectionHandler>()
                .InstancePerDependency();
            builder.RegisterType<RegisterCattleLabelRequestHandler>().As<IRegisterCattleLabelRequestHandler>()
                .InstancePerDependency();
            builder.RegisterType<ProductionSectorListRequestHandler>().As<IProductionSectorListRequestHandler>()
                .InstancePerDependency();
            builder.RegisterType<SeldaDexNewLabelEarTagOrderViewModel>().As<ISeldaDexNewLabelEarTagOrderViewModel>()
                .Named<ViewModelBase>("Page-NewLabelEarTagOrderNotification")
                .InstancePerDependency();
            // FilterSelectionViewModel answers both IFilterSelectionViewModel and
            // "Page-FilterSelection". FilterMultiSelectionViewModel below has only its key.
            builder.RegisterType<FilterSelectionViewModel>().As<IFilterSelectionViewModel>()
                .Named<ViewModelBase>("Page-FilterSelection")
                .InstancePerDependency();
            builder.RegisterType<FilterMultiSelectionViewModel>()
                .Named<ViewModelBase>("Page-FilterMultiSelection")
                .InstancePerDependency();
            // The batch arrival and multi-selection view models are per dependency and each
            // reachable by interface and by key.
            builder.RegisterType<CattleBatchArrivalViewModel>().As<ICattleBatchArrivalViewModel>()
                .Named<ViewModelBase>("Page-CattleBatchArrivalNotification")
                .InstancePerDependency();

            builder.RegisterType<CattleBatchArrivalMultiSelectionViewModel>()
                .As<ICattleBatchArrivalMultiSelectionViewModel>()
                .Named<ViewModelBase>("Page-CattleBatchArrivalMultiSelection")
                .InstancePerDependency();

            // The OpenAuth handlers and MainValmelinNumberSelectionHandler are per lifetime scope,
            // like OpenAuthLoginViewModel, so within one scope they are the same objects for every
            // consumer.
            builder.RegisterType<OpenAuthViewModelHandlers>().As<IOpenAuthViewModelHandlers>().InstancePerLifetimeScope();
            builder.RegisterType<OpenAuthAutoValmelinNumberSelectionHandler>().As<IOpenAuthAutoValmelinNumberSelectionHandler>().InstancePerLifetimeScope();
            builder.RegisterType<OpenAuthConfirmationHandler>().As<IOpenAuthConfirmationHandler>().InstancePerLifetimeScope();
            builder.RegisterType<OpenAuthLogoutHandler>().As<IOpenAuthLogoutHandler>().InstancePerLifetimeScope();
            builder.RegisterType<OpenAuthSetEnvironmentHandler>().As<IOpenAuthSetEnvironmentHandler>().InstancePerLifetimeScope();
            builder.RegisterType<MainValmelinNumberSelectionHandler>().As<IMainValmelinNumberSelectionHandler>().InstancePerLifetimeScope();
            // Scoped to match YardSlaughterPage, so IYardSlaughterViewModel and the page key
            // return one instance within a scope.
            builder.RegisterType<YardSlaughterViewModel>().As<IYardSlaughterViewModel>().Named<ViewModelBase>("Page-YardSlaughterNotification")
                .InstancePerLifetimeScope();
            // The two yard slaughter handler interfaces are the VALMELIN ones chosen by the using
            // aliases, and both handlers are per dependency.
            builder.RegisterType<YardSlaughterSubmitNotificationHandlers>().As<IYardSlaughterSubmitNotificationHandlers>().InstancePerDependency();
            builder.RegisterType<YardSlaughterSelectEarTagNumberHandler>().As<IYardSlaughterSelectEarTagNumberHandler>().InstancePerDependency();
            builder.RegisterType<SelectLeavingReasonHandler>().As<ISelectLeavingReasonHandler>().InstancePerDependency();
            builder.RegisterType<SelectLeavingAnimalsHandler>().As<ISelectLeavingAnimalsHandler>().InstancePerDependency();
            builder.RegisterType<NotifyLeavingAnimalsHandlers>().As<INotifyLeavingAnimalsHandlers>().InstancePerDependency();
            builder.RegisterType<SelectAccompanyingDocumentMethodHandler>().As<ISelectAccompanyingDocumentMethodHandler>().InstancePerDependency();
            // AccompanyingDocumentViewModel and the four numbered view models each have their own
            // interface and key, and all are per dependency.
            builder.RegisterType<AccompanyingDocumentViewModel>().As<IAccompanyingDocumentViewModel>().Named<ViewModelBase>("Page-AccompanyingDocument")
                .InstancePerDependency();
            builder.RegisterType<AccompanyingDocument1ViewModel>().As<IAccompanyingDocument1ViewModel>().Named<ViewModelBase>("Page-AccompanyingDocumentView1")
                .InstancePerDependency();
            builder.RegisterType<AccompanyingDocument2ViewModel>().As<IAccompanyingDocument2ViewModel>().Named<ViewModelBase>("Page-AccompanyingDocumentView2")
                .InstancePerDependency();
            builder.RegisterType<AccompanyingDocument3ViewModel>().As<IAccompanyingDocument3ViewModel>().Named<ViewModelBase>("Page-AccompanyingDocumentView3")
                .InstancePerDependency();
            builder.RegisterType<AccompanyingDocument4ViewModel>().As<IAccompanyingDocument4ViewModel>().Named<ViewModelBase>("Page-AccompanyingDocumentView4")
                .InstancePerDependency();
            // The inbreeding degree view model and its three handlers are per dependency. The
            // managers they call are per scope in RegisterManagers.
            builder.RegisterType<InbreedingDegreeViewModel>().As<IInbreedingDegreeViewModel>().Named<ViewModelBase>("Page-InbreedingDegree")
                .InstancePerDependency();
            builder.RegisterType<InbreedDegreeBullSelectionMethodHandler>().As<IInbreedDegreeBullSelectionMethodHandler>().InstancePerDependency();
            builder.RegisterType<InbreedDegreeBullSelectionHandler>().As<IInbreedDegreeBullSelectionHandler>().InstancePerDependency();
            builder.RegisterType<InbreedingDegreeInfoRequestHandler>().As<IInbreedingDegreeInfoRequestHandler>().InstancePerDependency();
            // Keyed to match the response dialog page registered with its Views.CattleBatchArrival
            // namespace.
            builder.RegisterType<CattleBatchArrivalResponseDialogViewModel>().As<ICattleBatchArrivalResponseDialogViewModel>()
                .Named<ViewModelBase>("Page-CattleBatchArrivalResponseDialog")
                .InstancePerDependency();
            // Uses the AnimalHistoryViewModel from IxnoVan.ViewModels, fixed by the alias.
            // "Page-AnimalHistoryDetail" above resolves to AnimalHistoryItemDetailViewModel
            // instead.
            builder.RegisterType<AnimalHistoryViewModel>().Named<ViewModelBase>("Page-AnimalHistory")
                .InstancePerDependency();
            builder.RegisterType<CattlePregnancyListItemViewModel>().As<ICattlePregnancyListItemViewModel>().InstancePerDependency();
            builder.RegisterType<PregnancyListItemViewModelListFactory>().As<IPregnancyListItemViewModelListFactory>().InstancePerDependency();
            // Per lifetime scope, so within a scope every consumer of
            // IAccompanyDocumentParameterWizard, including any accompanying document view model
            // that takes it, sees the same wizard object.
            builder.RegisterType<AccompanyDocumentParameterWizard>().As<IAccompanyDocumentParameterWizard>().InstancePerLifetimeScope();

            // Registered AsSelf, so it is resolved by its concrete type. The selection services
            // after it are resolved by interface, each per dependency.
            builder.RegisterType<BirthNotificationSelectionModels>().AsSelf().InstancePerDependency();
            builder.RegisterType<BirthNotificationSubmission>().As<IBirthNotificationSubmission>().InstancePerDependency();
            builder.RegisterType<EarTagNumberSelection>().As<IEarTagNumberSelection>().InstancePerDependency();
            // IRaceSelection is served by CachedRaceSelection. UsedCachedRaceManager is registered
            // per scope in RegisterManagers.
            builder.RegisterType<CachedRaceSelection>().As<IRaceSelection>().InstancePerDependency();
            builder.RegisterType<GenderSelection>().As<IGenderSelection>().InstancePerDependency();
            builder.RegisterType<MotherSelection>().As<IMotherSelection>().InstancePerDependency();
            builder.RegisterType<BreedingOrganizationSelection>().As<IBreedingOrganizationSelection>().InstancePerDependency();
            builder.RegisterType<BirthProcessSelection>().As<IBirthProcessSelection>().InstancePerDependency();
            builder.RegisterType<MalformationSelection>().As<IMalformationSelection>().InstancePerDependency();
            // RaceSelectionViewModel is also the hub subscriber for SelectedRaceMessage.
            builder.RegisterType<RaceSelectionViewModel>().As<IRaceSelectionViewModel>().Named<ViewModelBase>("Page-RaceSelection")
                .InstancePerDependency();

            // ShowAppUpdatePopupView is registered by interface among the view models and is per
            // dependency.
            builder.RegisterType<ShowAppUpdatePopupView>().As<IShowAppUpdatePopupView>().InstancePerDependency();
            // HerdFertilityViewModel is keyed "Page-HerdFertility" and also reachable through
            // IHerdFertilityViewModel.
            builder.RegisterType<HerdFertilityViewModel>().As<IHerdFertilityViewModel>().Named<ViewModelBase>("Page-HerdFertility")
                .InstancePerDependency();

            // Keyed to match DepartureReasonsEditorView, and also a hub subscriber for
            // DepartureReasonsEditedMessage.
            builder.RegisterType<DepartureReasonsEditorViewModel>()
                .As<IDepartureReasonsEditorViewModel>().Named<ViewModelBase>("Page-DepartureReasons")
                .InstancePerDependency();

            // The last registration of this method, under "Page-ArrivalNotification", uses the
            // ArrivalNotificationViewModel alias from IxnoVan.ViewModels.
            builder.RegisterType<ArrivalNotificationViewModel>()
                .Named<ViewModelBase>("Page-ArrivalNotification")
                .InstancePerDependency();
        }

        /// <summary>
        /// Registers platform, web and utility services, every one of them SingleInstance, so each
        /// is built once for the container and shared by every scope.
        /// </summary>
        protected override void RegisterServices(ContainerBuilder builder)
        {
            // Base first, so any interface registered again below resolves to the implementation
            // given here.
            base.RegisterServices(builder);

            // These are seven separate singleton registrations of ApplicationSettings, one per
            // interface. Resolving ISettings and ILocalNotifLastId yields two different
            // ApplicationSettings objects. The per-scope ITermsSetting registration in
            // RegisterViewModels adds yet another.
            builder.RegisterType<ApplicationSettings>().As<ISettings>().SingleInstance();
            builder.RegisterType<ApplicationSettings>().As<ILocalNotifLastId>().SingleInstance();
            builder.RegisterType<ApplicationSettings>().As<IDiagnosticInfoSetting>().SingleInstance();
            builder.RegisterType<ApplicationSettings>().As<IActionCalendarUpdateStatus>().SingleInstance();
            builder.RegisterType<ApplicationSettings>().As<IGuestRoleSetting>().SingleInstance();
            builder.RegisterType<ApplicationSettings>().As<IBirthBreedingOrganizationSetting>().SingleInstance();
            builder.RegisterType<ApplicationSettings>().As<IAnimalHusbandryCodeSetting>().SingleInstance();
            // PrimaryWorkingFocusSetting and AllGeneraSettings are separate singleton types, not
            // ApplicationSettings.
            builder.RegisterType<PrimaryWorkingFocusSetting>().As<IPrimaryWorkingFocusSetting>().SingleInstance();
            builder.RegisterType<AllGeneraSettings>().As<IAllGeneraSettings>().SingleInstance();

            // One LocalNotifIdGenerator serves the whole container.
            builder.RegisterType<LocalNotifIdGenerator>().As<ILocalNotifIdGenerator>().SingleInstance();
            // ITVDBarcode resolves to the VALMELINAcrBarcode implementation.
            builder.RegisterType<VALMELIN.Barcode.VALMELINAcrBarcode>().As<ITVDBarcode>().SingleInstance();

            // The web service client and its parser are singletons, so every scoped manager that
            // takes them receives the same two objects.
            builder.RegisterType<IxnoVanWS>().As<IIxnoVanWS>().SingleInstance();
            builder.RegisterType<IxnoVanWSParser>().As<IIxnoVanWSParser>().SingleInstance();
            // The exception thrower, JSON parser, membership images, diagnosis utility and logging
            // service are each one object for the container.
            builder.RegisterType<ExceptionThrowerUtil>().As<IExceptionThrowerUtil>().SingleInstance();
            builder.RegisterType<JsonParser>().As<IJsonParser>().SingleInstance();
            builder.RegisterType<MembershipImages>().As<IMembershipImages>().SingleInstance();
            builder.RegisterType<Localizations.DiagnosisUtility>().As<IDiagnosisUtility>().SingleInstance();
            builder.RegisterType<LoggingService>().As<ILoggingService>().SingleInstance();

            // The endpoint, access token and manufacturer key providers are container singletons,
            // so anything they hold is shared across all scopes.
            builder.RegisterType<ServiceEndpointProvider>().As<IServiceEndpointProvider>().SingleInstance();
            builder.RegisterType<AccessTokenProvider>().As<IAccessTokenProvider>().SingleInstance();
            builder.RegisterType<ManufacturerKeyProvider>().As<IManufacturerKeyProvider>().SingleInstance();
            builder.RegisterType<PageFactoryExt>().As<IPageFactoryExt>().SingleInstance();
            // Xamarin.Essentials implementation classes are registered behind their Essentials
            // interfaces as singletons. Consumers receive them through IVersionTracking,
            // IConnectivity, IMainThread and the like by constructor injection.
            builder.RegisterType<VersionTrackingImplementation>().As<IVersionTracking>().SingleInstance();
            builder.RegisterType<ConnectivityImplementation>().As<IConnectivity>().SingleInstance();

            builder.RegisterType<PopupNavigationService>().As<IPopupNavigationService>().SingleInstance();
            builder.RegisterType<InputOutputWrapper>().As<IInputOutputWrapper>().SingleInstance();
            builder.RegisterType<MainThreadImplementation>().As<IMainThread>().SingleInstance();;
            builder.RegisterType<EmailImplementation>().As<IEmail>().SingleInstance();
            builder.RegisterType<PhoneDialerImplementation>().As<IPhoneDialer>().SingleInstance();
            
            // MainThreadService, ViewModelFactory and ViewFactory are singletons. A singleton
            // takes its own dependencies from the root scope, not from the scope that first asks
            // for it.
            builder.RegisterType<MainThreadService>().As<IMainThreadService>().SingleInstance();
            builder.RegisterType<ViewModelFactory>().As<IViewModelFactory>().SingleInstance();
            builder.RegisterType<ViewFactory>().As<IViewFactory>().SingleInstance();
            builder.RegisterType<BrowserImplementation>().As<IBrowser>().SingleInstance();
            builder.RegisterType<DeviceInfoImplementation>().As<IDeviceInfo>().SingleInstance();
            builder.RegisterType<LauncherImplementation>().As<ILauncher>().SingleInstance();
            // The full Xamarin.Essentials.Interfaces.IFileSystem name picks that interface by
            // namespace.
            builder.RegisterType<FileSystemImplementation>().As<Xamarin.Essentials.Interfaces.IFileSystem>().SingleInstance();
            // The LabelBase settings, token service and profile service are singletons.
            // LabelBaseTokenManager and LabelBaseProfileManager in RegisterManagers are per scope.
            builder.RegisterType<LabelBaseServiceSettings>().As<ILabelBaseServiceSettings>().SingleInstance();
            builder.RegisterType<LabelBaseTokenService>().As<ILabelBaseTokenService>().SingleInstance();
            builder.RegisterType<LabelBaseProfileService>().As<ILabelBaseProfileService>().SingleInstance();
            // Registered for the closed generic IServiceMethods<RestRequest, RestResponse>. A
            // consumer must request exactly these RestSharp type arguments to receive
            // ServiceMethods.
            builder.RegisterType<ServiceMethods>().As<IServiceMethods<RestRequest, RestResponse>>().SingleInstance();
            // OfflineLockDialogSwitcher is one object for the container and also subscribes to
            // InternetConnectionChanged in RegisterMessages.
            builder.RegisterType<OfflineLockDialogSwitcher>().As<IOfflineLockDialogSwitcher>().SingleInstance();
            builder.RegisterType<RestWebserviceParserBase>().As<IRestWebserviceParserBase>().SingleInstance();
            builder.RegisterType<ValmelinAnimalTracingIntegrationHelper>().As<IValmelinAnimalTracingIntegrationHelper>().SingleInstance();
            // One singleton registration serves both IWebserviceConfigurator and
            // IStrategyGettingAccessToken. Both interfaces are the same object, so configuration
            // applied through one is seen through the other.
            builder.RegisterType<WebserviceConfigurator>().As<IWebserviceConfigurator>()
                .As<IStrategyGettingAccessToken>()
                .SingleInstance();

            // LabelBaseTokenVerificationHandler is a singleton, and LocalStorageTableDeletion
            // beside it is one as well.
            builder.RegisterType<LabelBaseTokenVerificationHandler>().As<ILabelBaseTokenVerificationHandler>().SingleInstance();
            builder.RegisterType<LocalStorageTableDeletion>().As<ILocalStorageTableDeletion>().SingleInstance();
            // The production sector, notification history, swine arrival and cow label services
            // are singletons shared by every scope.
            builder.RegisterType<ProductionSectorService>().As<IProductionSectorService>().SingleInstance();
            builder.RegisterType<NotificationHistoryService>().As<INotificationHistoryService>().SingleInstance();
            builder.RegisterType<SwineArrivalRegistrationService>().As<ISwineArrivalRegistrationService>().SingleInstance();
            builder.RegisterType<AddCowLabelDeregistrationService>().As<IAddCowLabelDeregistrationService>().SingleInstance();
            builder.RegisterType<AddCowLabelRegistrationService>().As<IAddCowLabelRegistrationService>().SingleInstance();
            // LocalNotificationService and its resource provider are singletons.
            // LocalNotificationProcess in RegisterManagers is per scope.
            builder.RegisterType<LocalNotificationService>().As<ILocalNotificationService>().SingleInstance();
            builder.RegisterType<LocalNotificationResourceProvider>().As<ILocalNotificationResourceProvider>().SingleInstance();
            builder.RegisterType<AppInfoImplementation>().As<IAppInfo>().SingleInstance();
            builder.RegisterType<LanguageCodeRetriever>().As<ILanguageCodeRetriever>().SingleInstance();
            builder.RegisterType<PhoneDialerImplementation>().As<IPhoneDialer>().SingleInstance();
            // The audio storage service and the inseminator ordering audio service are container
            // singletons.
            builder.RegisterType<AudioStorageService>().As<IAudioStorageService>().SingleInstance();
            builder.RegisterType<HtmlTermsMetaDataExtractor>().As<IHtmlTermsMetaDataExtractor>().SingleInstance();
            builder.RegisterType<InseminatorOrderingAudioService>().As<IInseminatorOrderingAudioService>().SingleInstance();
            builder.RegisterType<ClipboardCopier>().As<IClipboardCopier>().SingleInstance();
        }

        /// <summary>
        /// Registers domain managers, providers, repositories and data objects. Managers are mostly
        /// per lifetime scope, so collaborators in one scope share them. Data types such as
        /// SeedInfo, ActionCalendar or LabelBaseToken are per dependency and created anew on each
        /// resolve.
        /// </summary>
        protected override void RegisterManagers(ContainerBuilder builder)
        {
            // Base first, so that if the base registers any of the VALMELIN interfaces bound again
            // below, the app's implementation given here becomes the default.
            base.RegisterManagers(builder);

            builder.RegisterType<SCMetadataManager>().As<ISCMetadataManager>().InstancePerLifetimeScope();
            // The dry-off, pregnancy control and estrus registration managers are per scope. The
            // hub sends each of them BreedingNotificationSent.
            builder.RegisterType<DryOffRegistrationManager>()
                .As<IDryOffRegistrationManager>()
                .InstancePerLifetimeScope();

            builder.RegisterType<PregnancyControlManager>()
                .As<IPregnancyControlManager>()
                .InstancePerLifetimeScope();

            builder.RegisterType<EstrusRegistrationManager>()
                .As<IEstrusRegistrationManager>()
                .InstancePerLifetimeScope();

            builder.RegisterType<EstrusMasterDataManager>()
                .As<IEstrusMasterDataManager>()
                .InstancePerLifetimeScope();

            // Getting and saving estrus master data are separate per-scope managers.
            // InitializeEstrusMasterDataManager is registered near the end of this method.
            builder.RegisterType<GetEstrusMasterDataManager>().As<IGetEstrusMasterDataManager>()
                .InstancePerLifetimeScope();

            builder.RegisterType<SaveEstrusMasterDataManager>().As<ISaveEstrusMasterDataManager>()
                .InstancePerLifetimeScope();

            // One per-scope SCUserInfoManager serves both ISCUserInfoManager and IUserInfoManager,
            // so within a scope the two interfaces return the same object. The hub subscribes this
            // type to five message types.
            builder.RegisterType<SCUserInfoManager>()
                .As<ISCUserInfoManager>()
                .As<IUserInfoManager>()
                .InstancePerLifetimeScope();
            builder.RegisterType<EstrusInfoCalendarManager>()
                .As<IEstrusInfoCalendarManager>()
                .InstancePerLifetimeScope();

            // ActionCalendarManager and its validation and provider collaborators are all per
            // scope. ActionCalendarManager is the hub subscriber for ActionCalendarsRequested.
            builder.RegisterType<ActionCalendarManager>()
                .As<IActionCalendarManager>()
                .InstancePerLifetimeScope();

            builder.RegisterType<GetActionCalendarsValidations>()
                .As<IGetActionCalendarsValidations>()
                .InstancePerLifetimeScope();

            builder.RegisterType<ActionCalendarProvider>()
                .As<IActionCalendarProvider>()
                .InstancePerLifetimeScope();

            builder.RegisterType<SetActionCalendarValidations>()
                .As<ISetActionCalendarValidations>()
                .InstancePerLifetimeScope();

            builder.RegisterType<EstrusHistoryManager>()
                .As<IEstrusHistoryManager>()
                .InstancePerLifetimeScope();

            // DeleteEstrusManager is the hub subscriber for DeleteEstrusChanged.
            builder.RegisterType<DeleteEstrusManager>()
                .As<IDeleteEstrusManager>()
                .InstancePerLifetimeScope();

            builder.RegisterType<PossibleFathersProvider>()
                .As<IPossibleFathersProvider>()
                .InstancePerLifetimeScope();

            // LocalNotificationProcess is per scope, one instance for every consumer in that
            // scope.
            builder.RegisterType<LocalNotificationProcess>().As<ILocalNotificationProcess>().InstancePerLifetimeScope();
            // The same scoped instance backs both birth notification manager interfaces, from the
            // app's Domain namespace and from VALMELIN.
            builder.RegisterType<SCBirthNotificationManager>()
                .As<Domain.Interfaces.IBirthNotificationManager>()
                .As<VALMELIN.Domain.Managers.IBirthNotificationManager>()
                .InstancePerLifetimeScope();

            // SCArrivalNotificationManager is registered here for VALMELIN's interface and again at the
            // end of this method for the Domain interface. These are separate registrations, so
            // the two interfaces get different instances even within one scope.
            builder.RegisterType<SCArrivalNotificationManager>()
                .As<VALMELIN.Domain.Managers.IArrivalNotificationManager>()
                .InstancePerLifetimeScope();
            // SCLeavingNotificationManager is reachable here only as
            // ISCLeavingNotificationManager. The hub names it for LeavingNotificationChanged,
            // VALMELINNotificationSent and FailedLeavingNotification.
            builder.RegisterType<SCLeavingNotificationManager>()
                .As<ISCLeavingNotificationManager>()
                .InstancePerLifetimeScope();

            // Per dependency, unlike the managers around it, so every consumer of
            // IAnimalOverviewManager gets its own instance.
            builder.RegisterType<AnimalOverviewManager>()
                .As<IAnimalOverviewManager>()
                .InstancePerDependency();

            builder.RegisterType<ScEartagQueryManager>()
                .As<ISCEartagQueryManager>()
                .InstancePerLifetimeScope();

            builder.RegisterType<AppTerminationUtility>()
                .As<IAppTerminationUtility>()
                .InstancePerLifetimeScope();

            // The offspring list manager and the two offspring providers are separate per-scope
            // objects.
            builder.RegisterType<OffSpringListManager>()
                .As<IOffSpringListManager>()
                .InstancePerLifetimeScope();

            builder.RegisterType<OffspringProvider>()
                .As<IOffspringProvider>()
                .InstancePerLifetimeScope();

            builder.RegisterType<BaseOffspringProvider>()
                .As<IBaseOffspringProvider>()
                .InstancePerLifetimeScope();

            builder.RegisterType<CattleRaceUtility>()
                .As<ICattleRaceUtility>()
                .InstancePerLifetimeScope();

            builder.RegisterType<ZoCattleDetailProvider>()
                .As<IZoCattleDetailProvider>()
                .InstancePerLifetimeScope();

            // ScAnimalDetailManager is one per-scope object behind both IAnimalDetailManager and
            // ISCAnimalDetailManager.
            builder.RegisterType<ScAnimalDetailManager>()
                .As<IAnimalDetailManager>()
                .As<ISCAnimalDetailManager>()
                .InstancePerLifetimeScope();

            builder.RegisterType<PerformanceDataService>()
                .As<IPerformanceDataService>()
                .InstancePerLifetimeScope();

            // IInseminationListManager and IInseminationProvider are the same object within a
            // scope. InseminationListProvider below is a different class, registered under
            // IInseminationListProvider.
            builder.RegisterType<InseminationListManager>()
                .As<IInseminationListManager>()
                .As<IInseminationProvider>()
                .InstancePerLifetimeScope();

            builder.RegisterType<InseminationListProvider>()
                .As<IInseminationListProvider>()
                .InstancePerLifetimeScope();

            // One per-scope object answers ILabReportListManager, ILabReportGetListService and
            // ILabReportGetPdfFileService.
            builder.RegisterType<LabReportListManager>().As<ILabReportListManager>()
                .As<ILabReportGetListService>()
                .As<ILabReportGetPdfFileService>()
                .InstancePerLifetimeScope();

            // TransponderCreationManager is the hub subscriber for TransponderNumberChanged.
            // TransponderNotifier beside it is a separate per-scope object.
            builder.RegisterType<TransponderCreationManager>()
                .As<ITransponderCreationManager>()
                .InstancePerLifetimeScope();

            builder.RegisterType<TransponderNotifier>()
                .As<ITransponderNotifier>()
                .InstancePerLifetimeScope();

            // The health data manager and provider are per scope, next to the cached health data
            // access and provider registered further down.
            builder.RegisterType<HealthDataListManager>()
                .As<IHealthDataListManager>()
                .InstancePerLifetimeScope();

            builder.RegisterType<HealthDataProvider>()
                .As<IHealthDataProvider>()
                .InstancePerLifetimeScope();

            // TreatmentRegistryManager handles three hub messages: DiagnosisDataSent,
            // DiagnosisDataDeleted and DiagnosisDataUpdated.
            builder.RegisterType<TreatmentRegistryManager>()
                .As<ITreatmentRegistryManager>()
                .InstancePerLifetimeScope();

            builder.RegisterType<TreatmentRegistryNotifier>().As<ITreatmentRegistryNotifier>().InstancePerLifetimeScope();

            builder.RegisterType<TreatmentRegistryProvider>()
                .As<ITreatmentRegistryProvider>()
                .InstancePerLifetimeScope();

            // The medication list, other medicine, search and stock managers are per scope.
            // OtherMedicineManager, SearchMedicineListManager and StockMedicationManager are also
            // hub subscribers.
            builder.RegisterType<MedicationProvider>()
                .As<IMedicationProvider>()
                .InstancePerLifetimeScope();

            builder.RegisterType<MedicationListManager>()
                .As<IMedicationListManager>()
                .InstancePerLifetimeScope();

            builder.RegisterType<OtherMedicineManager>()
                .As<IOtherMedicineManager>()
                .InstancePerLifetimeScope();

            builder.RegisterType<SearchMedicineListManager>()
                .As<ISearchMedicineListManager>()
                .InstancePerLifetimeScope();

            // Cached and uncached medication access are separate per-scope registrations, and
            // consumers choose one by interface.
            builder.RegisterType<CachedMedicationProvider>()
                .As<ICachedMedicationProvider>()
                .InstancePerLifetimeScope();

            builder.RegisterType<CachedMedicationAccess>()
                .As<ICachedMedicationAccess>()
                .InstancePerLifetimeScope();

            builder.RegisterType<StockMedicationManager>()
                .As<IStockMedicationManager>()
                .InstancePerLifetimeScope();

            builder.RegisterType<CompendiumProvider>()
                .As<ICompendiumProvider>()
                .InstancePerLifetimeScope();

            builder.RegisterType<MedicationAccess>()
                .As<IMedicationAccess>()
                .InstancePerLifetimeScope();

            builder.RegisterType<DiagnosticInformationManager>()
                .As<IDiagnosticInformationManager>()
                .InstancePerLifetimeScope();

            builder.RegisterType<CachedHealthDataAccess>()
                .As<ICachedHealthDataAccess>()
                .InstancePerLifetimeScope();

            builder.RegisterType<CachedHealthDataProvider>()
                .As<ICachedHealthDataProvider>()
                .InstancePerLifetimeScope();

            // DeformationProvider here is the Domain.Managers type fixed by the using alias.
            builder.RegisterType<DeformationProvider>()
                .As<IDeformationProvider>()
                .InstancePerLifetimeScope();

            builder.RegisterType<CachedSubjectDiagnosisDataProvider>()
                .As<ICachedSubjectDiagnosisDataProvider>()
                .InstancePerLifetimeScope();

            builder.RegisterType<CachedSubjectDiagnosisDataAccess>()
                .As<ICachedSubjectDiagnosisDataAccess>()
                .InstancePerLifetimeScope();
            
            builder.RegisterType<CachedToppedMedicinesAccess>()
                .As<ICachedToppedMedicinesAccess>()
                .InstancePerLifetimeScope();
            
            builder.RegisterType<CachedToppedMedicinesProvider>()
                .As<ICachedToppedMedicinesProvider>()
                .InstancePerLifetimeScope();

            builder.RegisterType<AnimalDetailProvider>()
                .As<IAnimalDetailProvider>()
                .InstancePerLifetimeScope();

            // QueriedAnimalDetail is per scope, so whatever it holds is shared by every resolve of
            // IQueriedAnimalDetail in that scope.
            builder.RegisterType<QueriedAnimalDetail>().As<IQueriedAnimalDetail>().InstancePerLifetimeScope();

            // Per dependency, so every consumer gets a new DiagnosticLocalNotifManager.
            builder.RegisterType<DiagnosticLocalNotifManager>()
                .As<IDiagnosticLocalNotifManager>()
                .InstancePerDependency();

            builder.RegisterType<WorkingFocusListProvider>()
                .As<IWorkingFocusListProvider>()
                .InstancePerLifetimeScope();

            builder.RegisterType<WorkingFocusOrder>()
                .As<IWorkingFocusOrder>()
                .InstancePerLifetimeScope();

            builder.RegisterType<MukuCertificateManager>()
                .As<IMukuCertificateManager>()
                .InstancePerLifetimeScope();

            // ValmelinNumberSelectionStatus is per scope. Its initializer is registered in
            // RegisterXamarinFormsApp.
            builder.RegisterType<ValmelinNumberSelectionStatus>()
                .As<IValmelinNumberSelectionStatus>()
                .InstancePerLifetimeScope();

            // The qualified Domain.Managers name selects the app's class, bound per scope to
            // VALMELIN's IEarTagLossNotificationManager.
            builder.RegisterType<Domain.Managers.EarTagLossNotificationManager>()
                .As<VALMELIN.Domain.IEarTagLossNotificationManager>()
                .InstancePerLifetimeScope();

            // DeathBirthNotificationManager is the Domain.Managers type chosen by the using alias,
            // registered per scope under IDeathBirthNotificationManager.
            builder.RegisterType<DeathBirthNotificationManager>()
                .As<IDeathBirthNotificationManager>()
                .InstancePerLifetimeScope();

            builder.RegisterType<OtherFeaturesManager>()
                .As<IOtherFeaturesManager>()
                .InstancePerLifetimeScope();

            // Binds the app's DeformationManager, chosen by alias, to VALMELIN's
            // IDeformationManager.
            builder.RegisterType<DeformationManager>()
                .As<VALMELIN.Domain.Managers.IDeformationManager>()
                .InstancePerLifetimeScope();

            // The two membership fetching strategies are registered only as keyed services, under
            // ZoMembershipsFetchingStrategyEnum.Repo and .Service. A consumer selects one by that
            // key, for example through ResolveKeyed or an IIndex lookup. An unkeyed request for
            // IZoMembershipsFetchingStrategy is not served by these registrations.
            builder.RegisterType<ZoMembershipsRepoFetchingStrategy>()
                .Keyed<IZoMembershipsFetchingStrategy>(ZoMembershipsFetchingStrategyEnum.Repo)
                .InstancePerLifetimeScope();

            builder.RegisterType<ZoMembershipsServiceFetchingStrategy>()
                .Keyed<IZoMembershipsFetchingStrategy>(ZoMembershipsFetchingStrategyEnum.Service)
                .InstancePerLifetimeScope();

            // Five interfaces share one per-scope registration. Selecting a bull through
            // IZoInseminationRegistryBullSelector and registering through IZoInseminationRegistrar
            // in the same scope act on one manager object, so anything stored through one
            // interface is visible through the others. Different scopes get different managers.
            builder.RegisterType<ZoInseminationRegistryManager>()
                .As<IZoInseminationRegistryManager>()
                .As<IZoInseminationRegistryBullSelector>()
                .As<IZoInseminationBreedingBullSelection>()
                .As<IZoInseminationRegistrar>()
                .As<IZoInseminationRegistryInitilizer>()
                .InstancePerLifetimeScope();
            
            builder.RegisterType<ZoInseminationRegistryValidator>()
                .As<IZoInseminationRegistryValidator>()
                .InstancePerLifetimeScope();

            // SeedInfo, like the other data types in this method, is per dependency.
            builder.RegisterType<SeedInfo>().As<ISeedInfo>().InstancePerDependency();


            // Binds the app's DeceasedNotificationManager, chosen by alias, to VALMELIN's
            // IDeceasedNotificationManager.
            builder.RegisterType<DeceasedNotificationManager>()
                .As<VALMELIN.Domain.Managers.IDeceasedNotificationManager>()
                .InstancePerLifetimeScope();

            // Six interfaces share one per-scope AlderoInseminatorOrderingManager, so the
            // initializer, the notifier and the bull article setters all act on the same object
            // within a scope. The hub also subscribes this type to InseminatorOrderingSuccessful
            // and BullArticleSelected.
            builder.RegisterType<AlderoInseminatorOrderingManager>()
                .As<IAlderoInseminatorOrderingManager>()
                .As<IAlderoInseminatorOrderingInitializer>()
                .As<IInseminatorOrderingNotifier>()
                .As<ILastBullArticlesSetter>()
                .As<ILastBullArticleSetter>()
                .As<IBullArticleSetter>()
                .InstancePerLifetimeScope();

            // Region resources are shared per scope, while each resolve of
            // IInseminatorServiceRegion creates a new region object.
            builder.RegisterType<InseminatorServiceRegionResources>().As<IInseminatorServiceRegionResources>()
                .InstancePerLifetimeScope();

            builder.RegisterType<InseminatorServiceRegion>().As<IInseminatorServiceRegion>().InstancePerDependency();

            builder.RegisterType<BreedingBull>().As<IBreedingBull>().InstancePerDependency();

            // IZoMatingRegistryManager, IZoMatingRegistryInitializer and IZoMatingRegistrar return
            // one object within a scope.
            builder.RegisterType<ZoMatingRegistryManager>().As<IZoMatingRegistryManager>().As<IZoMatingRegistryInitializer>()
                .As<IZoMatingRegistrar>()
                .InstancePerLifetimeScope();

            // The insemination modification manager, modifier and initializer interfaces also
            // resolve to one per-scope object.
            builder.RegisterType<ZoInseminationModificationManager>().As<IZoInseminationModificationManager>()
                .As<IZoInseminationModifier>()
                .As<IZoInseminationModificationInitializer>()
                .InstancePerLifetimeScope();

            // ZoInseminationById is per dependency, a new object on each resolve.
            builder.RegisterType<ZoInseminationById>().As<IZoInseminationById>().InstancePerDependency();

            builder.RegisterType<EstrusInfoCalendarForeignAnimalManager>().As<IEstrusInfoCalendarForeignAnimalManager>()
                .InstancePerLifetimeScope();

            // The qualified Domain.Interfaces.BreedingBullsProvider selects that class for
            // IBreedingBullsProvider, per dependency.
            builder.RegisterType<Domain.Interfaces.BreedingBullsProvider>().As<IBreedingBullsProvider>().InstancePerDependency();

            builder.RegisterType<ForeignAnimalMatingRegistrationManager>().As<IForeignAnimalMatingRegistrationManager>()
                .InstancePerLifetimeScope();

            // IZoMatingModificationManager, IZoMatingModificationInitilizer, IZoMatingModifier and
            // IZoMatingDeleter are one object within a scope. The hub sends this type
            // ZoMatingDeletedSuccessfully and ZoMatingUpdatedSuccessfully.
            builder.RegisterType<ZoMatingModificationManager>().As<IZoMatingModificationManager>().As<IZoMatingModificationInitilizer>()
                .As<IZoMatingModifier>()
                .As<IZoMatingDeleter>()
                .InstancePerLifetimeScope();

            builder.RegisterType<CattleStatusProvider>().As<ICattleStatusProvider>()
                .InstancePerLifetimeScope();

            // The favorites manager, its selection list provider and its notifier are three
            // separate per-scope objects.
            builder.RegisterType<TreatmentFromFavoritesManager>().As<ITreatmentFromFavoritesManager>()
                .InstancePerLifetimeScope();

            builder.RegisterType<TreatmentFromFavoritesSelectionListProvider>().As<ITreatmentFromFavoritesSelectionListProvider>()
                .InstancePerLifetimeScope();

            builder.RegisterType<TreatmentFromFavoritesNotifier>().As<ITreatmentFromFavoritesNotifier>()
                .InstancePerLifetimeScope();

            builder.RegisterType<StockMedicationSetProvider>().As<IStockMedicationSetProvider>().
                InstancePerLifetimeScope();

            builder.RegisterType<ConfigSettingRequestComposer>().As<IConfigSettingRequestComposer>()
                .InstancePerLifetimeScope();

            // Binds the app's OpenAuthClientOptionsSettingStrategy, chosen by alias, to VALMELIN's
            // interface.
            builder.RegisterType<OpenAuthClientOptionsSettingStrategy>()
                .As<VALMELIN.Domain.Managers.IOpenAuthClientOptionsSettingStrategy>()
                .InstancePerLifetimeScope();

            builder.RegisterType<ZoMembershipListInitializer>()
                .As<IZoMembershipListInitializer>()
                .InstancePerLifetimeScope();

            builder.RegisterType<LastBullArticleListItemMapper>()
                .As<ILastBullArticleListItemMapper>()
                .As<ILastBullArticleListItem>()
                .InstancePerDependency();

            builder.RegisterType<SearchBullArticleManager>()
                .As<ISearchBullArticleManager>()
                .InstancePerDependency();

            builder.RegisterType<ZoMembershipLogosManager>()
                .As<IZoMembershipLogosManager>()
                .InstancePerLifetimeScope();

            builder.RegisterType<CombinedEstrusHistoryManager>()
                .As<ICombinedEstrusHistoryManager>()
                .InstancePerLifetimeScope();

            // CombinedEstrusHistory and CombinedEvent are per dependency, while
            // CombinedEstrusHistoryManager above them is per scope.
            builder.RegisterType<CombinedEstrusHistory>().As<ICombinedEstrusHistory>().InstancePerDependency();
            builder.RegisterType<CombinedEvent>().As<ICombinedEvent>().InstancePerDependency();

            // The address and mobile contact managers are per scope. AnimalHusbandryAddress is a
            // data type, created anew per resolve.
            builder.RegisterType<AnimalHusbandryAddressManager>()
                .As<IAnimalHusbandryAddressManager>()
                .InstancePerLifetimeScope();

            builder.RegisterType<MobileContactManager>()
                .As<IMobileContactManager>()
                .InstancePerLifetimeScope();

            builder.RegisterType<AnimalHusbandryAddress>().As<IAnimalHusbandryAddress>().InstancePerDependency();

            builder.RegisterType<LoadUserProfileHandler>().As<ILoadUserProfileHandler>().InstancePerDependency();

            builder.RegisterType<LastBullArticleListItemMapper>()
                .As<ILastBullArticleListItemMapper>()
                .As<ILastBullArticleListItem>()
                .InstancePerDependency();

            builder.RegisterType<SearchBullArticleManager>()
                .As<ISearchBullArticleManager>()
                .InstancePerDependency();

            builder.RegisterType<UserProfileServicesFacade>().As<IUserProfileServicesFacade>()
                .InstancePerLifetimeScope();

            // ValmelinNumberManager is the hub subscriber for AnimalListValmelinNumberChanged.
            builder.RegisterType<ValmelinNumberManager>()
                .As<IValmelinNumberManager>()
                .InstancePerLifetimeScope();

            // The ear tag ordering manager and its resources are separate per-scope objects.
            builder.RegisterType<OrderCattleEarTagsManager>().As<IOrderCattleEarTagsManager>()
                .InstancePerLifetimeScope();

            builder.RegisterType<OrderCattleEarTagsResources>().As<IOrderCattleEarTagsResources>()
                .InstancePerLifetimeScope();

            // ActionCalendar and ActionCalendarConfig are data objects, new on each resolve. Their
            // repositories and the config manager are per scope.
            builder.RegisterType<ActionCalendar>().As<IActionCalendar>().InstancePerDependency();

            builder.RegisterType<ActionCalendarRepository>().As<IActionCalendarRepository>().InstancePerLifetimeScope();

            builder.RegisterType<ActionCalendarConfig>().As<IActionCalendarConfig>().InstancePerDependency();

            builder.RegisterType<ActionCalendarConfigManager>().As<IActionCalendarConfigManager>()
                .InstancePerLifetimeScope();

            builder.RegisterType<ActionCalendarConfigRepository>().As<IActionCalendarConfigRepository>()
                .InstancePerLifetimeScope();

            // One per-scope HashCattleListRequestManager serves IHashCattleListRequestManager and
            // ICurrentlySelectedCattleList. What the second interface exposes therefore comes from
            // the same object that the hub names for HashCattleListRequested and
            // AnimalListChanged.
            builder.RegisterType<HashCattleListRequestManager>().As<IHashCattleListRequestManager>()
                .As<ICurrentlySelectedCattleList>()
                .InstancePerLifetimeScope();

            builder.RegisterType<CattleEntityRepo>().As<ICattleEntityRepo>().InstancePerLifetimeScope();

            builder.RegisterType<HashCattleListQueryManager>().As<IHashCattleListQueryManager>().InstancePerLifetimeScope();

            // LabelBaseUserProfileFacade subscribes to LabelBaseMembershipActivatedMessage and
            // LabelBaseUserProfileIsConfiguredMessage on the hub.
            builder.RegisterType<LabelBaseUserProfileFacade>()
                .As<ILabelBaseUserProfileFacade>()
                .InstancePerLifetimeScope();

            builder.RegisterType<LabelBaseTokenManager>()
                .As<ILabelBaseTokenManager>()
                .InstancePerLifetimeScope();
            
            // LabelBaseToken and LabelBaseProfile are per dependency and created anew each time,
            // while their managers are per scope.
            builder.RegisterType<LabelBaseToken>().As<ILabelBaseToken>().InstancePerDependency();

            builder.RegisterType<LabelBaseProfileManager>()
                .As<ILabelBaseProfileManager>()
                .InstancePerLifetimeScope();

            builder.RegisterType<LabelBaseProfile>().As<ILabelBaseProfile>().InstancePerDependency();

            // The LabelBase request managers for local notifications, production sectors and
            // cattle label data are per scope.
            builder.RegisterType<LabelBaseLocalNotificationListRequestManager>()
                .As<ILabelBaseLocalNotificationListRequestManager>()
                .InstancePerLifetimeScope();

            builder.RegisterType<LabelBaseProductionSectorListRequestManager>()
                .As<ILabelBaseProductionSectorListRequestManager>()
                .InstancePerLifetimeScope();

            builder.RegisterType<CattleLabelBaseDataQueryManager>()
                .As<ICattleLabelBaseDataQueryManager>()
                .InstancePerLifetimeScope();

            builder.RegisterType<HashCattleListConfigManager>().As<IHashCattleListConfigManager>().InstancePerLifetimeScope();

            builder.RegisterType<HashCattleListConfig>().As<IHashCattleListConfig>().InstancePerDependency();
            
            // SwineArrivalNotificationSubmitManager subscribes to three hub messages:
            // SwineArrivalNotificationSubmittedMessage, SwineArrivalLabelBaseRegistrationMessage
            // and VALMELINNotificationSent.
            builder.RegisterType<SwineArrivalNotificationSubmitManager>()
                .As<ISwineArrivalNotificationSubmitManager>()
                .InstancePerLifetimeScope();

            // The swine and cattle production sector list request managers are the hub subscribers
            // for the matching initial label sector list messages.
            builder.RegisterType<LabelBaseProductionSectorSwineListRequestManager>()
                .As<ILabelBaseProductionSectorSwineListRequestManager>()
                .InstancePerLifetimeScope();
            
            builder.RegisterType<LabelBaseProductionSectorCattleListRequestManager>()
                .As<ILabelBaseProductionSectorCattleListRequestManager>()
                .InstancePerLifetimeScope();

            // RegisterCattleLabelManager is also a VALMELINNotificationSent subscriber on the hub.
            builder.RegisterType<RegisterCattleLabelManager>()
                .As<IRegisterCattleLabelManager>()
                .InstancePerLifetimeScope();

            builder.RegisterType<CattleLabelRegistrationCattleListQueryManager>()
                .As<ICattleLabelRegistrationCattleListQueryManager>()
                .InstancePerLifetimeScope();

            // The SeldaDex profile setting query, request and facade managers are three separate
            // per-scope objects.
            builder.RegisterType<SeldaDexProfileSettingQueryManager>()
                .As<ISeldaDexProfileSettingQueryManager>()
                .InstancePerLifetimeScope();

            builder.RegisterType<SeldaDexProfileSettingRequestManager>()
                .As<ISeldaDexProfileSettingRequestManager>()
                .InstancePerLifetimeScope();

            builder.RegisterType<SeldaDexProfileSettingFacadeManager>()
                .As<ISeldaDexProfileSettingFacadeManager>()
                .InstancePerLifetimeScope();

            // SeldaDexNewLabelEarTagOrderManager handles
            // SaveISeldaDexNewLabelEarTagOrderSuccessfulMessage and VALMELINNotificationSent on
            // the hub.
            builder.RegisterType<SeldaDexNewLabelEarTagOrderManager>().As<ISeldaDexNewLabelEarTagOrderManager>().InstancePerLifetimeScope();

            builder.RegisterType<MotherEarTagListRequest>().As<IMotherEarTagListRequest>().InstancePerLifetimeScope();

            builder.RegisterType<EartagNumberListRequest>().As<IEartagNumberListRequest>().InstancePerLifetimeScope();

            // The cattle batch arrival query and submit managers are the Domain.Managers types
            // chosen by the using aliases. The submit manager handles
            // SubmitCattleBatchArrivalNotificationResultMessage.
            builder.RegisterType<CattleBatchArrivalQueryManager>()
                .As<ICattleBatchArrivalQueryManager>()
                .InstancePerLifetimeScope();
            builder.RegisterType<CattleBatchArrivalSubmitRequestManager>()
                .As<ICattleBatchArrivalSubmitRequestManager>()
                .InstancePerLifetimeScope();

            // CattleBatchArrivalEntity is registered as ICattleBatchArrivalEntityFactory and is
            // per dependency, so each resolve of the factory interface builds a new entity object.
            builder.RegisterType<CattleBatchArrivalEntity>()
                .As<ICattleBatchArrivalEntityFactory>()
                .InstancePerDependency();

            // The yard slaughter query and submit managers come from Domain.Managers via aliases
            // and are per scope, like YardSlaughterViewModel.
            builder.RegisterType<YardSlaughterSelectionListQueryManager>()
                .As<IYardSlaughterSelectionListQueryManager>()
                .InstancePerLifetimeScope();

            builder.RegisterType<YardSlaughterSubmitRequestManager>()
                .As<IYardSlaughterSubmitRequestManager>()
                .InstancePerLifetimeScope();

            // The bull selection list and inbreeding degree managers are per scope and serve the
            // inbreeding degree handlers registered per dependency.
            builder.RegisterType<RequestBullSelectionListManager>().As<IRequestBullSelectionListManager>()
                .InstancePerLifetimeScope();

            builder.RegisterType<RequestInbreedingDegreeInfoManager>().As<IRequestInbreedingDegreeInfoManager>()
                .InstancePerLifetimeScope();

            builder.RegisterType<InitializeEstrusMasterDataManager>().As<IInitializeEstrusMasterDataManager>()
                .InstancePerLifetimeScope();

            // The working focus selection data and selections managers are per scope.
            builder.RegisterType<CurrentWorkingFocusSelectionDataManager>().As<ICurrentWorkingFocusSelectionDataManager>()
                .InstancePerLifetimeScope();

            builder.RegisterType<WorkingFocusSelectionsManager>().As<IWorkingFocusSelectionsManager>() 
                .InstancePerLifetimeScope();

            builder.RegisterType<RequestAnimalHistoryManager>().As<IRequestAnimalHistoryManager>()
                .InstancePerLifetimeScope();

            // Request and cache managers for accompanying document destination data are separate
            // per-scope objects.
            builder.RegisterType<AccompanyingDocumentDestinationDataRequestManager>()
                .As<IAccompanyingDocumentDestinationDataRequestManager>().InstancePerLifetimeScope();

            builder.RegisterType<AccompanyingDocumentDestinationDataCacheManager>()
                .As<IAccompanyingDocumentDestinationDataCacheManager>()
                .InstancePerLifetimeScope();

            builder.RegisterType<CattlePotentialPregnancyRequestManager>()
                .As<ICattlePotentialPregnancyRequestManager>().InstancePerLifetimeScope();

            builder.RegisterType<CattlePaperAccompanyingDocumentRequestManager>()
                .As<ICattlePaperAccompanyingDocumentRequestManager>().InstancePerLifetimeScope();

            // UsedCachedRaceManager is per scope, alongside the CachedRaceSelection registered for
            // IRaceSelection.
            builder.RegisterType<UsedCachedRaceManager>()
                .As<IUsedCachedRaceManager>()
                .InstancePerLifetimeScope();

            builder.RegisterType<HerdFertilityQueryManager>()
                .As<IHerdFertilityQueryManager>()
                .InstancePerLifetimeScope();

            // The extended race and race colour managers are separate per-scope registrations.
            builder.RegisterType<GetExtendedRaceManager>()
                .As<IGetExtendedRaceManager>().InstancePerLifetimeScope();

            builder.RegisterType<GetExtendedRaceColorManager>()
                .As<IGetExtendedRaceColorManager>().InstancePerLifetimeScope();

            builder.RegisterType<GetAnimalHusbandryMembershipsManager>()
                .As<IGetAnimalHusbandryMembershipsManager>().InstancePerLifetimeScope();

            // A second registration of SCArrivalNotificationManager for the Domain interface. It
            // yields a separate instance from the one bound to VALMELIN's IArrivalNotificationManager.
            builder.RegisterType<SCArrivalNotificationManager>()
                .As<Domain.Managers.IArrivalNotificationManager>()
                .InstancePerLifetimeScope();
        }

        /// <summary>
        /// Builds one MessageHub, records its message-to-handler subscriptions and registers that
        /// instance as IMessageHub. Each subscription pairs a message type with a handler type.
        /// This override does not call base.RegisterMessages, so the hub registered here carries
        /// only the subscriptions listed in this method.
        /// </summary>
        protected override void RegisterMessages(ContainerBuilder builder)
        {
            // The hub is constructed with new while the module registers its components, before
            // any container exists, so Autofac does not build it or inject into it.
            var messageHub = new MessageHub();
            // VALMELINCredentialsChanged goes to two handler types: the base UserInfoManager here
            // and SCUserInfoManager further down.
            messageHub.Register<VALMELINCredentialsChanged, UserInfoManager>();
            // VALMELINNotificationSent has many subscribers in this method. The order in which they
            // react follows this registration order only if the hub dispatches in list order.
            messageHub.Register<VALMELINNotificationSent, ArrivalNotificationManager>();
            messageHub.Register<VALMELINNotificationSent, LeavingNotificationManager>();
            // This is the VALMELIN EarTagLossNotificationManager, not the Domain type registered for
            // VALMELIN's interface above.
            messageHub.Register<VALMELINNotificationSent, VALMELIN.Domain.Managers.EarTagLossNotificationManager>();
            // BirthNotificationManager here is the unaliased type from the VALMELIN usings.
            messageHub.Register<VALMELINNotificationSent, BirthNotificationManager>();
            // Both the base BirthNotificationManager and SCBirthNotificationManager subscribe to
            // VALMELINNotificationSent.
            messageHub.Register<VALMELINNotificationSent, SCBirthNotificationManager>();
            // DeathBirthNotificationManager and DeceasedNotificationManager resolve to the
            // Domain.Managers types fixed by the using aliases.
            messageHub.Register<VALMELINNotificationSent, DeathBirthNotificationManager>();
            messageHub.Register<VALMELINNotificationSent, DeceasedNotificationManager>();
            messageHub.Register<VALMELINCredentialsChanged, SCUserInfoManager>();
            messageHub.Register<DeleteEstrusChanged, DeleteEstrusManager>();
            // EstrusMasterDataManager handles EstrusMasterDataChanged.
            messageHub.Register<EstrusMasterDataChanged, EstrusMasterDataManager>();
            // SCArrivalNotificationManager is subscribed to VALMELINNotificationSent here and to
            // ArrivalNotificationChanged next.
            messageHub.Register<VALMELINNotificationSent, SCArrivalNotificationManager>();
            messageHub.Register<ArrivalNotificationChanged, SCArrivalNotificationManager>();
            messageHub.Register<LeavingNotificationChanged, SCLeavingNotificationManager>();
            // BreedingNotificationSent has three handler types: the estrus registration, pregnancy
            // control and dry-off registration managers.
            messageHub.Register<BreedingNotificationSent, EstrusRegistrationManager>();
            messageHub.Register<BreedingNotificationSent, PregnancyControlManager>();
            messageHub.Register<BreedingNotificationSent, DryOffRegistrationManager>();
            messageHub.Register<VALMELINNotificationSent, SCLeavingNotificationManager>();
            // AppVersionInvalidMessage and BreedingOrganizationChanged both go to
            // SCUserInfoManager.
            messageHub.Register<AppVersionInvalidMessage, SCUserInfoManager>();
            messageHub.Register<TransponderNumberChanged, TransponderCreationManager>();
            messageHub.Register<BreedingOrganizationChanged, SCUserInfoManager>();
            // All three diagnosis data messages go to TreatmentRegistryManager.
            messageHub.Register<DiagnosisDataSent, TreatmentRegistryManager>();
            messageHub.Register<DiagnosisDataDeleted, TreatmentRegistryManager>();
            messageHub.Register<DiagnosisDataUpdated, TreatmentRegistryManager>();
            messageHub.Register<MedicineSelected, SearchMedicineListManager>();
            // OtherMedicineManager receives OtherMedicineSent here, and MedicineDeleted and
            // MedicineUpdated below. StockMedicineSent goes to StockMedicationManager.
            messageHub.Register<OtherMedicineSent, OtherMedicineManager>();
            messageHub.Register<StockMedicineSent, StockMedicationManager>();
            messageHub.Register<MedicineDeleted, OtherMedicineManager>();
            messageHub.Register<MedicineUpdated, OtherMedicineManager>();
            // IxnoVanShell is a container singleton, so connectivity messages reach the same
            // shell that is shown on screen.
            messageHub.Register<InternetConnectionChanged, IxnoVanShell>();
            // CloseInternetDiconnectedDialogMessage also goes to the singleton shell.
            messageHub.Register<CloseInternetDiconnectedDialogMessage, IxnoVanShell>();
            messageHub.Register<WorkingFocusOrderPrimaryValmelinNumberSet, SCUserInfoManager>();
            // ZoInseminationRegistryManager receives both the bull-selected and the
            // registration-successful messages.
            messageHub.Register<ZoInseminationRegistryBullSelectedSuccessfullyMessage, ZoInseminationRegistryManager>();
            messageHub.Register<ZoInseminationRegistrationSuccessful, ZoInseminationRegistryManager>();
            messageHub.Register<InseminatorOrderingSuccessful, AlderoInseminatorOrderingManager>();
            // ZoMatingRegistrySuccessfullyMessage has two handler types: ZoMatingRegistryManager
            // and ForeignAnimalMatingRegistrationManager.
            messageHub.Register<ZoMatingRegistrySuccessfullyMessage, ZoMatingRegistryManager>();
            messageHub.Register<ZoMatingRegistrySuccessfullyMessage, ForeignAnimalMatingRegistrationManager>();
            // ZoInseminationModificationManager receives both the updated and deleted insemination
            // messages.
            messageHub.Register<ZoInseminationUpdatedSuccessfully, ZoInseminationModificationManager>();
            messageHub.Register<ZoInseminationDeletedSuccessFully, ZoInseminationModificationManager>();
            messageHub.Register<ZoMatingDeletedSuccessfully, ZoMatingModificationManager>();
            messageHub.Register<ZoMatingUpdatedSuccessfully, ZoMatingModificationManager>();
            

            // A view model type is the subscriber here. In the container
            // EstrusInfoCalendarViewModel is registered per dependency under
            // "Page-EstrusInfoCalendar".
            messageHub.Register<UpdateActionCalendarZoMatingRegistrySuccessfullyMessage, EstrusInfoCalendarViewModel>();
            messageHub.Register<TreatmentFromFavoritesSaved, TreatmentFromFavoritesManager>();
            messageHub.Register<BullArticleSelected, AlderoInseminatorOrderingManager>();
            // SearchBullArticleManager receives both the primary and the secondary searched bull
            // article messages.
            messageHub.Register<SearchedSelectedBullArticleMessage, SearchBullArticleManager>();
            // TreatmentFindingLocationsViewModel and TreatmentExtendedFindingSelectionViewModel
            // are view model subscribers for the two confirmed findings messages.
            messageHub.Register<ConfirmedFindingLocationsMessage, TreatmentFindingLocationsViewModel>();
            messageHub.Register<SearchedSelectedSecondaryBullArticleMessage, SearchBullArticleManager>();
            messageHub.Register<ConfirmedExtendedFindingsMessage, TreatmentExtendedFindingSelectionViewModel>();
            messageHub.Register<AnimalListValmelinNumberChanged, ValmelinNumberManager>();
            // ServerEnvironmentSetMessage is SCUserInfoManager's fifth subscription in this
            // method.
            messageHub.Register<ServerEnvironmentSetMessage, SCUserInfoManager>();
            messageHub.Register<ActionCalendarsRequested, ActionCalendarManager>();
            messageHub.Register<ActionCalendarConfigUpdated, ActionCalendarConfigManager>();
            // HashCattleListRequestManager handles both HashCattleListRequested and
            // AnimalListChanged.
            messageHub.Register<HashCattleListRequested, HashCattleListRequestManager>();
            messageHub.Register<AnimalListChanged, HashCattleListRequestManager>();

            // The second InternetConnectionChanged subscriber, after IxnoVanShell.
            // OfflineLockDialogSwitcher is a container singleton.
            messageHub.Register<InternetConnectionChanged, OfflineLockDialogSwitcher>();
            messageHub.Register<HashCattleListConfigUpdatedMessage, HashCattleListConfigManager>();
            // The initial swine and cattle label sector list requests go to their respective
            // LabelBase production sector list request managers.
            messageHub.Register<InitialLabelSectorSwineListRequestMessage, LabelBaseProductionSectorSwineListRequestManager>();
            messageHub.Register<SwineArrivalNotificationSubmittedMessage, SwineArrivalNotificationSubmitManager>();
            messageHub.Register<SwineArrivalLabelBaseRegistrationMessage, SwineArrivalNotificationSubmitManager>();
            // Three more VALMELINNotificationSent subscribers sit in this group:
            // SwineArrivalNotificationSubmitManager, RegisterCattleLabelManager and
            // SeldaDexNewLabelEarTagOrderManager. That brings the message to twelve handler
            // registrations in this method.
            messageHub.Register<VALMELINNotificationSent, SwineArrivalNotificationSubmitManager>();
            messageHub.Register<InitialLabelSectorCattleListRequestMessage, LabelBaseProductionSectorCattleListRequestManager>();
            // SearchMultiSelectionViewModel, registered per dependency under
            // "Page-SearchMultiSelection", receives the cattle label multi-selection items
            // message.
            messageHub.Register<CattleLabelRegistrationSearchMultiSelectableItemsMessage, SearchMultiSelectionViewModel>();
            messageHub.Register<LabelBaseMembershipActivatedMessage, LabelBaseUserProfileFacade>();
            messageHub.Register<LabelBaseUserProfileIsConfiguredMessage, LabelBaseUserProfileFacade>();
            messageHub.Register<VALMELINNotificationSent, RegisterCattleLabelManager>();
            messageHub.Register<SaveISeldaDexNewLabelEarTagOrderSuccessfulMessage, SeldaDexNewLabelEarTagOrderManager>();
            messageHub.Register<VALMELINNotificationSent, SeldaDexNewLabelEarTagOrderManager>();
            // The cattle batch arrival result message, its type fixed by the using alias to
            // Domain.Event_Messages, goes to CattleBatchArrivalSubmitRequestManager.
            messageHub.Register<SubmitCattleBatchArrivalNotificationResultMessage, CattleBatchArrivalSubmitRequestManager>();
            messageHub.Register<SelectedRaceMessage, RaceSelectionViewModel>();
            messageHub.Register<DepartureReasonsEditedMessage, DepartureReasonsEditorViewModel>();
            // FailedLeavingNotification is SCLeavingNotificationManager's third subscription in
            // this method.
            messageHub.Register<FailedLeavingNotification, SCLeavingNotificationManager>();

            // RegisterInstance makes the hub filled above the one object behind IMessageHub in
            // every scope. Every subscription made in this method is in place before the instance
            // is handed to the builder.
            builder.RegisterInstance(messageHub).As<IMessageHub>();
        }

        /// <summary>
        /// Registers the start-up collaborators and the Xamarin.Forms App. Unlike the first four
        /// Register overrides, it does not call its base method.
        /// </summary>
        protected override void RegisterXamarinFormsApp(ContainerBuilder builder)
        {
            // The analytics, app context, start handler and status initializers are per lifetime
            // scope.
            builder.RegisterType<SetAnalyticsBreedingOrganizationPropertiesHandler>()
                .As<ISetAnalyticsBreedingOrganizationPropertiesHandler>().InstancePerLifetimeScope();

            builder.RegisterType<AppContext>().As<IAppContext>().InstancePerLifetimeScope();
            builder.RegisterType<AppStartHandler>().As<IAppStartHandler>().InstancePerLifetimeScope();
            // The initializer for ValmelinNumberSelectionStatus, which RegisterManagers registers
            // per scope.
            builder.RegisterType<ValmelinNumberSelectionStatusInitializer>().As<IValmelinNumberSelectionStatusInitializer>().InstancePerLifetimeScope();
            builder.RegisterType<AppStatusInitializer>().As<IAppStatusInitializer>().InstancePerLifetimeScope();

            // App is a singleton registered as Xamarin.Forms.Application, so every resolve of
            // Application returns one App. As a singleton it takes its constructor dependencies
            // from the root scope, so any per-scope service it receives is the root scope's
            // instance.
            builder.RegisterType<App>().As<Xamarin.Forms.Application>().SingleInstance();
        }
    }
}
