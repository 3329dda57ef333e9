/*
 * Registers the app's pages, view models, managers, services, storage and messaging with Autofac.
 * Load calls seven virtual groups in turn, and each group only records registrations on the
 * builder, so a derived module can replace any group by overriding it. Pages and view models are
 * found by name: each page is keyed under a PageNames value as Page, and most have a view model
 * keyed under the same value as ViewModelBase. Other types are exposed through interfaces with one
 * of three lifetimes: one for the container, one per lifetime scope, or a new one per resolve.
 * RegisterMessages is the one group that builds an object during Load: it creates the message hub,
 * keeps it in MessageHub, pairs message types with handler types and then registers that very
 * instance.
 */
using System.Linq;

using Autofac;

using VALMELIN.Barcode;
using VALMELIN.Domain;
using VALMELIN.Domain.DataObjects;
using VALMELIN.Domain.Factory;
using VALMELIN.Domain.Managers;
using VALMELIN.Models;
using VALMELIN.Navigation;
using VALMELIN.Services;
using VALMELIN.Utilities;
using VALMELIN.ViewModels;
using VALMELIN.Validation;
using VALMELIN.Views;

using Taldara.Components;
using Taldara.Components.ComponentMessaging;
using Taldara.Components.Database;
using Taldara.Components.Encryption;
using Taldara.Components.Globalization;
using Taldara.Components.SystemLog;
using Taldara.Components.Utilities;
using Taldara.Components.XamarinForms;
using Taldara.Components.XamarinForms.ListPicker;
using Taldara.Components.XamarinForms.Navigation;
using Taldara.Components.XamarinForms.SystemLog;
using Taldara.Components.ExternalEntities;
using Taldara.Components.ExternalEntities.Acr;
using Taldara.Components.ExternalEntities.Barcode;

using Xamarin.Forms;

namespace VALMELIN
{
	/// <summary>
	/// When the same service is registered more than once, Autofac makes the last registration the
	/// default, so an override that calls the base method and then registers again replaces the
	/// earlier entry.
	/// </summary>
	public class VALMELINModule : Module
	{
		//
		// In older Autofac version, we could just having registration calls directly placed in the overridden
		// Load method. However, with current version (4.1.1, 2016-08-04), some registered delegate needs to
		// access this property and so, we need a property rather than local variable as well as the override-able way.
		//
		protected virtual DefaultMessageHub MessageHub { get; set; }

		/// <summary>
		/// With the base methods no service appears in two groups, so the order of these calls does
		/// not decide which registration wins; MessageHub stays null until RegisterMessages runs,
		/// so earlier groups must not read it during Load.
		/// </summary>
		protected override void Load(ContainerBuilder builder)
		{
			// Managers
			RegisterManagers(builder);

			// Pages and ViewModels
			RegisterViews(builder);
			RegisterViewModels(builder);
            RegisterServices(builder);

			// Database
			RegisterDatabaseComponents(builder);

			// Messages
			RegisterMessages(builder);

			// Xamarin.Forms Application
			RegisterXamarinFormsApp(builder);
		}


		/// <summary>
		/// Per-dependency pages are rebuilt on every resolve, lifetime-scope pages are reused while
		/// their scope lives, and single-instance pages last as long as the container. A page with
		/// a Named call is exposed only under that key, not as its own type, so looking one up
		/// needs the matching name.
		/// </summary>
		protected virtual void RegisterViews(ContainerBuilder builder)
		{
			// Both services come from this one registration, so the INamedNavigation and the Main
			// page are the same object for the whole container.
			builder.RegisterType<VALMELINTabbedMainPage>()
					.As<INamedNavigation>()
					.Named<Page>(PageNames.Main)
					.SingleInstance();

			builder.RegisterType<SplashPage>()
					.Named<Page>(PageNames.Splash)
					.SingleInstance();

			builder.RegisterType<Tmp_HomeView>()
					.Named<Page>(PageNames.Home)
					.InstancePerLifetimeScope();
           
			// Because both services share one registration, the IOpenAuthLoginPage and the page
			// resolved by name are the same object inside one lifetime scope; a new scope yields a
			// new page.
			builder.RegisterType<OpenAuthLoginPage>()
					.Named<Page>(PageNames.OAuthUserInfo)
					.As<IOpenAuthLoginPage>()	// We ask for this in the OpenAuthUiHandler.
					.InstancePerLifetimeScope();
			
			builder.RegisterType<EarTagQueryView>()
					.Named<Page>(PageNames.EarTagQuery)
					.InstancePerLifetimeScope();
			
			builder.RegisterType<AnimalStatusView>()
					.Named<Page>(PageNames.AnimalStatus)
					.InstancePerDependency();
			
			builder.RegisterType<AnimalDetailView>()
					.Named<Page>(PageNames.AnimalDetail)
					.InstancePerDependency();

			builder.RegisterType<AnimalListView>()
					.Named<Page>(PageNames.AnimalList)
					.InstancePerLifetimeScope();
			
			builder.RegisterType<MenuNavigationPage>()
					.Named<Page>(PageNames.MenuNavigation)
					.InstancePerLifetimeScope();

			builder.RegisterType<Tmp_DevTestingPage>()
				.Named<Page>(PageNames.DevTesting)
				.InstancePerLifetimeScope();
			
			// This key gives a plain picker; the same view type is registered again below under
			// EarTagLossNotification through a delegate.
			builder.RegisterType<ListPickerView>()
				.Named<Page>(PageNames.ListPicker)
				.InstancePerDependency();

			builder.RegisterType<LeavingNotificationView>()
				.Named<Page>(PageNames.LeavingNotification)
				.InstancePerDependency();

			// With no As or Named call, Autofac exposes SplashPage as its own type, so it can be
			// resolved by class as well as by the Splash name; each of the two registrations keeps
			// its own single instance.
			builder.RegisterType<SplashPage>()
				.SingleInstance();

			builder.RegisterType<NotificationTypesPage>()
				.Named<Page>(PageNames.NotificationTypes)
				.InstancePerLifetimeScope();

			builder.RegisterType<ArrivalNotificationView>()
				.Named<Page>(PageNames.ArrivalNotification)
				.InstancePerDependency();

			// The lambda runs on every resolve, so each EarTagLossNotification page is a new
			// ListPickerView whose AutomationId is set to that page name, which is what tells it
			// apart from the plain ListPicker entry above.
			builder.Register(c => new ListPickerView() 
						{
							AutomationId = PageNames.EarTagLossNotification
						})
				.Named<Page>(PageNames.EarTagLossNotification)
				.InstancePerDependency();

			builder.RegisterType<AnimalHistoryPage>()
				.Named<Page>(PageNames.AnimalHistory)
				.InstancePerDependency();

			builder.RegisterType<AnimalHistoryDetailPage>()
				.Named<Page>(PageNames.AnimalHistoryDetail)
				.InstancePerLifetimeScope();

			builder.RegisterType<BirthNotificationView>()
				.Named<Page>(PageNames.BirthNotification)
				.InstancePerDependency();

			builder.RegisterType<VALMELINWebViewPage>()
				.Named<Page>(PageNames.WebViewer)
				.InstancePerLifetimeScope();

			builder.RegisterType<InformationPage>()
				.Named<Page>(PageNames.Info)
				.InstancePerLifetimeScope();
			
			// These two screens are keyed by string literals instead of PageNames constants; their
			// view models use the same literals, and a mismatch would only show when a named
			// resolve fails at run time.
			builder.RegisterType<DefaultCrashLogsView>()
				.Named<Page>("Page-SystemLogs")
				.InstancePerLifetimeScope();
			
			builder.RegisterType<DefaultLogContentsView>()
				.Named<Page>("Page-LogContents")
				.InstancePerLifetimeScope();

			builder.RegisterType<DeceasedNotificationPage>()
				.Named<Page>(PageNames.DeceasedNotification)
				.InstancePerDependency();

			builder.RegisterType<DeathBirthNotificationPage>()
				.Named<Page>(PageNames.DeathBirthNotification)
				.InstancePerDependency();

			builder.RegisterType<YardSlaughterNotificationPage>()
				.Named<Page>(PageNames.YardSlaughterNotification)
				.InstancePerLifetimeScope();
			
			builder.RegisterType<CattleBatchArrivalPage>()
				.Named<Page>(PageNames.CattleBatchArrivalNotification)
				.InstancePerLifetimeScope();
		}

		/// <summary>
		/// Keys match those of the pages in RegisterViews, so a page and its view model are found
		/// by one name. Their lifetimes are set separately, e.g. AnimalHistoryDetail has a
		/// lifetime-scope page and a per-dependency view model. The picker, model and handler types
		/// near the end are exposed by interface only.
		/// </summary>
		protected virtual void RegisterViewModels(ContainerBuilder builder)
		{
			// One instance per lifetime scope backs all three services, so the page's view model
			// and the IOAuthUserInfo handed to other components are the same object within that
			// scope.
			builder.RegisterType<OpenAuthLoginViewModel>()
					.Named<Taldara.Components.XamarinForms.ViewModel.ViewModelBase>(PageNames.OAuthUserInfo)
					.As<IOpenAuthLoginViewModel>()	// We ask for this in the Page.
					.As<IOAuthUserInfo>()	// We provide this to the core manager (need at least one (may not be this specific one), or will not be able to instantiate the core manager).
					.InstancePerLifetimeScope();
			
			// This requires a Xamarin.Forms.Page to be resolved a Page type as well.
			// See the Taldara.Components * ExternalEntities/Autofac/AutofacViewModelActivator.cs class.
			builder.RegisterType<EarTagQueryViewModel>()
					.Named<Taldara.Components.XamarinForms.ViewModel.ViewModelBase>(PageNames.EarTagQuery)
					.InstancePerLifetimeScope();
			
			builder.RegisterType<AnimalStatusViewModel>()
					.Named<Taldara.Components.XamarinForms.ViewModel.ViewModelBase>(PageNames.AnimalStatus)
					.InstancePerDependency();
			
			builder.RegisterType<MenuNavigationViewModel>()
					.Named<Taldara.Components.XamarinForms.ViewModel.ViewModelBase>(PageNames.MenuNavigation)
					.InstancePerLifetimeScope();
			
			builder.RegisterType<AnimalListViewModel>()
					.Named<Taldara.Components.XamarinForms.ViewModel.ViewModelBase>(PageNames.AnimalList)
					.InstancePerLifetimeScope();
			
			builder.RegisterType<AnimalDetailViewModel>()
					.Named<Taldara.Components.XamarinForms.ViewModel.ViewModelBase>(PageNames.AnimalDetail)
					.InstancePerDependency();

			builder.RegisterType<NotificationTypesPageViewModel>()
					.Named<Taldara.Components.XamarinForms.ViewModel.ViewModelBase>(PageNames.NotificationTypes)
					.InstancePerLifetimeScope();

			builder.RegisterType<ArrivalNotificationViewModel>()
					.Named<Taldara.Components.XamarinForms.ViewModel.ViewModelBase>(PageNames.ArrivalNotification)
					.InstancePerDependency();

			// Its page is the ListPickerView built by the delegate in RegisterViews, so this view
			// model is paired with a picker page rather than a view of its own.
			builder.RegisterType<EarTagLossNotificationViewModel>()
					.Named<Taldara.Components.XamarinForms.ViewModel.ViewModelBase>(PageNames.EarTagLossNotification)
					.InstancePerDependency();

			builder.RegisterType<AnimalHistoryViewModel>()
					.Named<Taldara.Components.XamarinForms.ViewModel.ViewModelBase>(PageNames.AnimalHistory)
					.InstancePerDependency();
			
			builder.RegisterType<AnimalHistoryDetailViewModel>()
					.Named<Taldara.Components.XamarinForms.ViewModel.ViewModelBase>(PageNames.AnimalHistoryDetail)
					.InstancePerDependency();

			builder.RegisterType<LeavingNotificationViewModel>()
					.Named<Taldara.Components.XamarinForms.ViewModel.ViewModelBase>(PageNames.LeavingNotification)
					.InstancePerDependency();

			builder.RegisterType<Tmp_DevTestingViewModel>()
					.Named<Taldara.Components.XamarinForms.ViewModel.ViewModelBase>(PageNames.DevTesting)
					.InstancePerDependency();
		  
			// Inside namespace VALMELIN the ViewModels prefix resolves to VALMELIN.ViewModels,
			// selecting that ListPickerViewModel explicitly.
			builder.RegisterType<ViewModels.ListPickerViewModel>()
				.Named<Taldara.Components.XamarinForms.ViewModel.ViewModelBase>(PageNames.ListPicker)
				.InstancePerDependency();

			builder.RegisterType<BirthNotificationViewModel>()
				.Named<Taldara.Components.XamarinForms.ViewModel.ViewModelBase>(PageNames.BirthNotification)
				.InstancePerDependency();
			
			builder.RegisterType<DefaultCrashLogsViewModel>()
				.Named<Taldara.Components.XamarinForms.ViewModel.ViewModelBase>("Page-SystemLogs")
				.InstancePerLifetimeScope();
			
			builder.RegisterType<DefaultLogContentsViewModel>()
				.Named<Taldara.Components.XamarinForms.ViewModel.ViewModelBase>("Page-LogContents")
				.InstancePerLifetimeScope();

			builder.RegisterType<DeceasedNotificationViewModel>()
					.Named<Taldara.Components.XamarinForms.ViewModel.ViewModelBase>(PageNames.DeceasedNotification)
					.InstancePerDependency();

			builder.RegisterType<DeathBirthNotificationViewModel>()
					.Named<Taldara.Components.XamarinForms.ViewModel.ViewModelBase>(PageNames.DeathBirthNotification)
					.InstancePerDependency();

			builder.RegisterType<OpenAuthValidationUiHelper>()
				.As<IOpenAuthValidationUiHelper>()	// This by default, is resolved from the core manager.
				.InstancePerLifetimeScope();

			builder.RegisterType<LeavingNotificationModel>()
				.As<ILeavingNotificationModel>()
				.InstancePerLifetimeScope();

			// This picker and the two below are per dependency, so every consumer receives its own
			// instance and none is shared through the container.
			builder.RegisterType<SelectionPickerFacade>()
				.As<ISelectionPickerFacade>()
				.InstancePerDependency();

			builder.RegisterType<MultiSelectionPicker>()
				.As<IMultiSelectionPicker>()
				.InstancePerDependency();

			builder.RegisterType<SingleSelectionPicker>()
				.As<ISingleSelectionPicker>()
				.InstancePerDependency();
			
			// The interface and the named ViewModelBase share one registration, so anything
			// resolving IYardSlaughterNotificationViewModel in the same scope gets the instance
			// that was resolved by the page name.
			builder.RegisterType<YardSlaughterNotificationViewModel>()
				.As<IYardSlaughterNotificationViewModel>()
				.Named<Taldara.Components.XamarinForms.ViewModel.ViewModelBase>(PageNames.YardSlaughterNotification)
					.InstancePerLifetimeScope();
			
			builder.RegisterType<YardSlaughterSelectEarTagNumberHandler>()
				.As<IYardSlaughterSelectEarTagNumberHandler>()	
				.InstancePerLifetimeScope();

			builder.RegisterType<YardSlaughterSubmitNotificationHandlers>()
				.As<IYardSlaughterSubmitNotificationHandlers>()
				.InstancePerLifetimeScope();
			
			// As with the yard slaughter view model, the interface and the page key give one
			// shared object per lifetime scope.
			builder.RegisterType<CattleBatchArrivalViewModel>()
				.As<ICattleBatchArrivalViewModel>()
				.Named<Taldara.Components.XamarinForms.ViewModel.ViewModelBase>(PageNames.CattleBatchArrivalNotification)
				.InstancePerLifetimeScope();
			
		}

        /// <summary>
        /// Every service here is single instance except two: the system log, one per lifetime
        /// scope, and the webservice config generator, new on every resolve.
        /// </summary>
        protected virtual void RegisterServices(ContainerBuilder builder)
        {
            builder.RegisterType<AESCrypto>()
                .As<IAESCrypto>()
                .SingleInstance();

            builder.RegisterType<RFC2898Crypto>()
                .As<IRFC2898Crypto>()
                .SingleInstance();

            builder.RegisterType<SHA256Crypto>()
                .As<ISHA256Crypto>()
                .SingleInstance();

            builder.RegisterType<LocaleRetriever>()
                .As<ILocaleRetriever>()
                .SingleInstance();

            builder.RegisterType<FarmHand>()
                .As<IFarmHand>()
                .SingleInstance();

            builder.RegisterType<VALMELINBarnLog>()
                .As<IManufacturerBarnLog>()
                .SingleInstance();

            builder.RegisterType<AnimalTracing.AnimalTracing>()
                .As<AnimalTracing.IAnimalTracing>()
                .SingleInstance();

            builder.RegisterType<AutofacPageFactory>()
                .As<IPageFactory>()
                .SingleInstance();

            builder.RegisterType<DetailFormatter>()
                .As<IDetailFormatter>()
                .SingleInstance();

            builder.RegisterType<AppSettings.Settings>()
                .As<AppSettings.ISettings>()
			.SingleInstance();

			builder.RegisterType<AcrDialog>()
				.As<IDialog>()
			.SingleInstance();

			builder.RegisterType<VALMELINValidation>()
				.As<ITVDValidation>()
			.SingleInstance();

			// This must be a singleton - because when we build iOS application we register it as such.
			// If we create multiple instances of this the barcode reader will not respond to events after
			// the first instance is destroyed.
			builder.RegisterType<VALMELINAcrBarcode>()
				.As<ITVDBarcode>()
				.SingleInstance();

            builder.RegisterType<CollectionSorter>()
                .As<ICollectionSorter>()
                .SingleInstance();

            builder.RegisterType<ConfigurationFactory>()
                .As<IConfigurationFactory>()
                .SingleInstance();

            builder.RegisterType<BcrReaderMockAndAlwaysUnavailable>()
                .As<IBcrReader>()
                .SingleInstance();
			
			// Each lifetime scope gets its own log object, while the single-instance services
			// above are shared by every scope.
			builder.RegisterType<DefaultSystemLog>()
				.As<ISystemLog>()
				.InstancePerLifetimeScope();

			builder.RegisterType<AnimalTracing.VALMELINWebserviceConfigGenerator>()
				.As<AnimalTracing.IWebserviceConfigGenerator>()
				.InstancePerDependency();

			builder.RegisterType<TextEncryptionUtil>()
				.As<ITextEncryptionUtil>()
				.SingleInstance();
        }

		/// <summary>
		/// Every manager here is per lifetime scope except LocaleManager, which is single instance,
		/// and ConfirmedUserInfo and CattleBatchArrivalEntity, which are new on every resolve. A
		/// new scope therefore yields a fresh set of managers, while objects resolved in one scope
		/// share them.
		/// </summary>
		protected virtual void RegisterManagers(ContainerBuilder builder)
		{
			builder.RegisterType<LocaleManager>().As<ILocaleManager>()
					.SingleInstance();

			// The animal status acquisition mechanism requires that it be initialized on newly created scope.
			builder.RegisterType<UserInfoManager>()
					.As<IUserInfoManager>()
					.InstancePerLifetimeScope();

			builder.RegisterType<AnimalStatusManager>().As<IAnimalStatusManager>()
					.InstancePerLifetimeScope();

			builder.RegisterType<AnimalListManager>().As<IAnimalListManager>()
					.InstancePerLifetimeScope();

			builder.RegisterType<AnimalDetailManager>().As<IAnimalDetailManager>()
					.InstancePerLifetimeScope();

			builder.RegisterType<ArrivalNotificationManager>().As<IArrivalNotificationManager>()
					.InstancePerLifetimeScope();

			builder.RegisterType<EarTagLossNotificationManager>().As<IEarTagLossNotificationManager>()
				.InstancePerLifetimeScope();

			builder.RegisterType<AnimalHistoryManager>().As<IAnimalHistoryManager>()
				.InstancePerLifetimeScope();

			builder.RegisterType<LeavingNotificationManager>().As<ILeavingNotificationManager>()
				.InstancePerLifetimeScope();

			builder.RegisterType<BirthNotificationManager>().As<IBirthNotificationManager>()
				.InstancePerLifetimeScope();

			builder.RegisterType<MetadataManager>().As<IMetadataManager>()
				.InstancePerLifetimeScope();

			builder.RegisterType<DeceasedNotificationManager>().As<IDeceasedNotificationManager>()
				.InstancePerLifetimeScope();

			builder.RegisterType<DeathBirthNotificationManager>().As<IDeathBirthNotificationManager>()
				.InstancePerLifetimeScope();

			builder.RegisterType<DeformationManager>()
				.As<IDeformationManager>()
				.InstancePerLifetimeScope();

			builder.RegisterType<DeformationNotifier>()
				.As<IDeformationNotifier>()
				.InstancePerLifetimeScope();

			builder.RegisterType<DeformationProvider>()
				.As<IDeformationProvider>()
				.InstancePerLifetimeScope();

			builder.RegisterType<WorkFocusListProvider>()
				.As<IWorkFocusListProvider>()
				.InstancePerLifetimeScope();

			builder.RegisterType<UserInfoLogin>()
				.As<IUserInfoLogin>()
				.InstancePerLifetimeScope();

			builder.RegisterType<UserInfoLogout>()
				.As<IUserInfoLogout>()
				.InstancePerLifetimeScope();

			builder.RegisterType<UserInfoLoginValidation>()
				.As<IUserInfoLoginValidation>()
				.InstancePerLifetimeScope();

			builder.RegisterType<UserInfoInitializer>()
				.As<IUserInfoInitializer>()
				.InstancePerLifetimeScope();

			builder.RegisterType<ConfirmedUserInfo>()
				.As<IConfirmedUserInfo>()
				.InstancePerDependency();

			// Both interfaces come from one registration, so within a scope IOAuthLoginDiscoverer
			// and IOAuthLoginDiscovery are the same object.
			builder.RegisterType<OAuthLoginDiscoverer>()
				.As<IOAuthLoginDiscoverer>()
				.As<IOAuthLoginDiscovery>()
				.InstancePerLifetimeScope();

			builder.RegisterType<CurrentLoginUserInfo>()
				.As<ICurrentLoginUserInfo>()
				.InstancePerLifetimeScope();

			builder.RegisterType<ServerEnvironmentSetter>()
				.As<IServerEnvironmentSetter>()
				.InstancePerLifetimeScope();

			builder.RegisterType<OpenAuthClientOptionsSettingStrategy>()
				.As<IOpenAuthClientOptionsSettingStrategy>()
				.InstancePerLifetimeScope();

			builder.RegisterType<RegisteredGeneraManager>()
				.As<IRegisteredGeneraManager>()
				.InstancePerLifetimeScope();

			builder.RegisterType<YardSlaughterSubmitRequestManager>()
				.As<IYardSlaughterSubmitRequestManager>()
				.InstancePerLifetimeScope();

			builder.RegisterType<YardSlaughterSelectionListQueryManager>()
				.As<IYardSlaughterSelectionListQueryManager>()
				.InstancePerLifetimeScope();
			
			// The class is exposed only as ICattleBatchArrivalEntityFactory, not as its own type,
			// and each resolve builds a new one.
			builder.RegisterType<CattleBatchArrivalEntity>()
				.As<ICattleBatchArrivalEntityFactory>()
				.InstancePerDependency();
			
			builder.RegisterType<CattleBatchArrivalQueryManager>()
				.As<ICattleBatchArrivalQueryManager>()
				.InstancePerLifetimeScope();
			
			builder.RegisterType<CattleBatchArrivalSubmitRequestManager>()
				.As<ICattleBatchArrivalSubmitRequestManager>()
				.InstancePerLifetimeScope();
			
		}

		/// <summary>
		/// One IDatabase per lifetime scope, so every component in a scope that asks for it gets
		/// the same object.
		/// </summary>
		protected virtual void RegisterDatabaseComponents(ContainerBuilder builder)
		{
			builder.RegisterType<SQLiteDatabase>()
					.As<IDatabase>()
					.InstancePerLifetimeScope();

			// An open generic registration: a request for IRepository<X> with any X builds
			// SQLiteRepository<X>. No lifetime is given, so Autofac's default applies and each
			// resolve creates a new repository.
			builder.RegisterGeneric(typeof (SQLiteRepository<>))
					.As(typeof(IRepository<>));
		}

		/// <summary>
		/// Each call creates a new hub, so an override that calls the base method and then adds
		/// handlers must go through the MessageHub property rather than an earlier reference.
		/// </summary>
		protected virtual void RegisterMessages(ContainerBuilder builder)
		{
			MessageHub = new DefaultMessageHub();
			// UserInfoManager is the handler type for credential changes; the same class is
			// registered as IUserInfoManager per lifetime scope in RegisterManagers.
			MessageHub.Register<VALMELINCredentialsChanged, UserInfoManager>();

			// Every notification manager listens for VALMELINNotificationSent, so one sent notification
			// reaches all of them. A new notification manager has to be added here to take part.
			MessageHub.Register<VALMELINNotificationSent, ArrivalNotificationManager>();
			MessageHub.Register<VALMELINNotificationSent, LeavingNotificationManager>();
			MessageHub.Register<VALMELINNotificationSent, EarTagLossNotificationManager>();
			MessageHub.Register<VALMELINNotificationSent, BirthNotificationManager>();
			MessageHub.Register<VALMELINNotificationSent, DeathBirthNotificationManager>();
			MessageHub.Register<VALMELINNotificationSent, DeceasedNotificationManager>();
			// The cattle batch arrival submit manager only gets its own result message, not
			// VALMELINNotificationSent.
			MessageHub.Register<SubmitCattleBatchArrivalNotificationResultMessage, CattleBatchArrivalSubmitRequestManager>();

			// A registered instance is shared: every consumer of IMessageHub, in every scope,
			// receives this exact object, the same one the property still holds.
			builder.RegisterInstance(MessageHub)
					.As<IMessageHub>();
		}

		/// <summary>
		/// Resolving Application or IRootPageSetter returns the same App object, created once for
		/// the container.
		/// </summary>
		protected virtual void RegisterXamarinFormsApp(ContainerBuilder builder)
		{
			builder.RegisterType<App>()
					.As<Application>()
					.As<IRootPageSetter>()
					.SingleInstance();
		}
	}
}
