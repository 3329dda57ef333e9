using System;
using System.IO;
using System.Linq;
using System.Threading.Tasks;
using Autofac;
using IxnoVan.AppShell;
using IxnoVan.Common.Enums;
using IxnoVan.Common.Interfaces;
using IxnoVan.Enums;
using IxnoVan.Navigation;
using IxnoVan.Navigation.Parameters;
using IxnoVan.Tests.IxnoVanApp.Fertility;
using IxnoVan.ViewModels;
using Taldara.Components.XamarinForms;
using VALMELIN.Domain.DataObjects;
using Xamarin.Forms;
using Xunit;

namespace IxnoVan.Tests.IxnoVanApp.Lists
{
    /// <summary>IxnoVan's animal list, animal pages, profile and info pages through their view models, signed in against stubs/Servers.</summary>
    [Collection("Xamarin.Forms")]
    public class ListsTests : IClassFixture<SignedInIxnoVan>
    {
        private const string Bella = "CH 120.0001.0001.7";
        private readonly SignedInIxnoVan _app;

        public ListsTests(SignedInIxnoVan app)
        {
            _app = app;
            _app.Alerts.Clear();
        }

        [Fact]
        public void HashListShowsTheHoldingsAnimalsAndFiltersThem() => _app.Run(async () =>
        {
            var list = _app.ViewModel<HashCattleListViewModel>("Page-AnimalList");
            await list.InitializeAsync();

            Assert.Empty(_app.Alerts);
            Assert.Equal(new[] { "Bella", "Fiona", "Lotti", "Max" }, list.CattleList.Select(x => x.Name).OrderBy(x => x));
            list.FilterListKeyword = "fio";
            list.FilterListCommand.Execute(null);
            Assert.Equal(SignedInIxnoVan.Cow, Assert.Single(list.CattleList).EarTagNumber);
        });

        [Fact]
        public void OverviewOpensDetailHistoryOffspringAndTheMothersOverview() => _app.Run(async () =>
        {
            var overview = _app.ViewModel<AnimalOverviewViewModel>("Page-AnimalOverview");
            await overview.InitializeAsync(new AnimalData { EarTagNumber = Bella, Name = "Bella", Gender = 1 });
            Assert.True(overview.AnimalDetailCommand.CanExecute(null));
            Assert.True(overview.OffspringCommand.CanExecute(null));

            var offspring = _app.ViewModel<OffspringViewModel>("Page-Offspring");
            await offspring.InitializeAsync(new OffspringNavParam(new AnimalData { EarTagNumber = Bella }, false));
            Assert.Equal(new[] { "Fiona", "Max" }, offspring.EntityListItemViewModelList.Select(x => x.Name).OrderBy(x => x));

            var history = _app.ViewModel<AnimalHistoryViewModel>("Page-AnimalHistory");
            await history.InitializeAsync(new AnimalDetailHistoryNavParam(SignedInIxnoVan.Cow, false));
            Assert.Equal("1001", Assert.Single(history.EntityListItemViewModelList).VALMELINNumberStay);

            var detail = _app.ViewModel<SCAnimalDetailViewModel>("Page-AnimalDetail");
            await detail.InitializeAsync(new Tuple<AnimalData, AnimalDetailData>(new AnimalData { EarTagNumber = SignedInIxnoVan.Cow }, null));
            Assert.Equal(Bella, detail.MotherId);
            await ((AsyncCommand)detail.MotherIdCommand).RunAsync(null);

            Assert.Empty(_app.Alerts);
            var modal = Shell.Current.Navigation.ModalStack.Last();
            Assert.Equal("Bella", ((AnimalOverviewModalViewModel)modal.BindingContext).Name);
            await Shell.Current.Navigation.PopModalAsync();
        });
            [Fact]
        public void UserProfileShowsTheHoldingAndItsOrganisationsAndSavesTheMobileNumber() => _app.Run(async () =>
        {
            var profile = _app.ViewModel<UserProfileViewModel>("Page-UserMobileNumber");
            await profile.InitializeAsync();
            Assert.Equal("1001", profile.UserProfileModel.ValmelinNumber);
            Assert.Contains(profile.MembershipInfoCollection, o => o.Model.Name == "Braunvieh Schweiz");

            profile.UserProfileModel.MobileNumber = "0791234567";
            await ((AsyncCommand)profile.SaveCommand).RunAsync(null);
            var again = _app.ViewModel<UserProfileViewModel>("Page-UserMobileNumber");
            await again.InitializeAsync();

            Assert.Empty(_app.Alerts);
            Assert.Equal("0791234567", again.UserProfileModel.MobileNumber);
        });

        [Fact]
        public void MenuOpensHtmlInformationDiagnosticsSystemLogAndLocalNotifications() => _app.Run(async () =>
        {
            var menu = (IxnoVanShellViewModel)Shell.Current.BindingContext;
            await ((AsyncCommand)menu.ShowHtmlCommand).RunAsync("appresource:Terms.html");
            var html = Shell.Current.Navigation.NavigationStack.Last();
            Assert.True(File.Exists(((UrlWebViewSource)html.FindByName<WebView>("_webView").Source).Url));

            foreach (var (name, type) in new[] { ("Page-Info", typeof(InformationViewModel)), ("Page-DiagnosticInformation", typeof(DiagnosticInformationViewModel)),
                ("Page-SystemLogs", typeof(DefaultCrashLogsViewModel)), ("Page-DiagnosticLocalNotifList", typeof(DiagnosticLocalNotifListViewModel)) })
            {
                await ((AsyncCommand)menu.MenuCommand).RunAsync(name);
                Assert.IsType(type, Shell.Current.Navigation.NavigationStack.Last().BindingContext);
            }
            _app.Start.AppContainer.Resolve<ILoggingService>().CustomInfo(DateTime.Now, DateTime.Now, "Session", "signed in", CustomInfoProcessType.SessionProcess);
            var diagnostics = _app.ViewModel<DiagnosticInformationViewModel>("Page-DiagnosticInformation");
            await diagnostics.InitializeAsync();
            Assert.Contains(diagnostics.InfoList, d => d.FullLogText.Contains("signed in"));
            Assert.Empty(_app.Alerts);
            await Shell.Current.Navigation.PopToRootAsync();
        });

        [Fact]
        public void OfflineLockShowsWhileOfflineAndTheInternetLostDialogCloses() => _app.Run(async () =>
        {
            var offline = _app.Start.AppContainer.Resolve<IOfflineLockDialogSwitcher>();
            await offline.SwitchOfflineLockDialogAsync(false);
            Assert.IsType<OfflineLockPage>(Shell.Current.Navigation.ModalStack.Last());
            await offline.SwitchOfflineLockDialogAsync(true);
            Assert.Empty(Shell.Current.Navigation.ModalStack);

            var lost = _app.ViewModel<InternetDisconnectedDialogViewModel>("Page-InternetDisconnectedDialog");
            await lost.InitializeAsync(new InternetDisconnectedInfo { Title = "Offline", Message = "No internet" });
            var visibility = _app.Start.AppContainer.Resolve<IInternetDisconnectedDialogVisibility>();
            Assert.True(visibility.IsVisible);
            await ((AsyncCommand)lost.ConfirmCommand).RunAsync(null);
            Assert.False(visibility.IsVisible);
        });
    }

    /// <summary>Signing out, apart: it ends the session that the other tests share.</summary>
    [Collection("Xamarin.Forms")]
    public class SignOutTests : IClassFixture<SignedInIxnoVan>
    {
        private readonly SignedInIxnoVan _app;

        public SignOutTests(SignedInIxnoVan app) => _app = app;

        [Fact]
        public void SignOutEndsTheSessionAndAsksForTheSignIn() => _app.Run(async () =>
        {
            var login = (OpenAuthLoginViewModel)_app.Start.AppContainer.Resolve<IOpenAuthLoginViewModel>();
            await ((AsyncCommand)login.LogoutCommand).RunAsync(null);

            Assert.Empty(_app.Alerts);
            Assert.False(login.IsLogin);
            Assert.Equal(AppStartStatus.NeedToLogin, _app.Start.AppContainer.Resolve<IAppContext>().AppStartStatus);
        });
    }
}
