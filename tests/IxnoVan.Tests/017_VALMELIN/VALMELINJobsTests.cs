using System;
using System.Linq;
using Taldara.Components.XamarinForms.ListPicker;
using VALMELIN;
using VALMELIN.CustomControls;
using VALMELIN.Domain.Managers;
using VALMELIN.ItemViewModels;
using VALMELIN.Localizations;
using VALMELIN.Models;
using VALMELIN.Navigation;
using VALMELIN.Utilities;
using VALMELIN.ViewModels;
using VALMELIN.Views;
using Autofac;
using Xamarin.Forms;
using Xunit;

namespace IxnoVan.Tests.VALMELIN
{
    /// <summary>The jobs of VALMELIN, run through its view models as its pages bind them.</summary>
    [Collection("Xamarin.Forms")]
    public class VALMELINJobsTests : IClassFixture<VALMELINApp>
    {
        private readonly VALMELINApp _app;
        private string Success => $"{Localized.msgNotificationResultTitle}: {Localized.msgNotificationResultSuccessMessage}";

        public VALMELINJobsTests(VALMELINApp app)
        {
            _app = app;
            _app.Alerts.Clear();
        }

        /// <summary>Opens a notification page from the menu of notification types and gives its view model.</summary>
        private T OpenFromMenu<T>(string pageName)
        {
            _app.Run(_app.ViewModel<NotificationTypesPageViewModel>(PageNames.NotificationTypes).MenuCommand, pageName);
            return Assert.IsType<T>(_app.TopPage.BindingContext);
        }

        [Fact]
        public void SignInOpensTheMainPageWithItsTabsAndTheUserInfo()
        {
            Assert.Equal(4, _app.MainPage.Children.Count);
            Assert.Equal("1000001", _app.Login.AgateNumber);
            Assert.Equal("Anna Muster", _app.Login.Name);
        }

        /// <summary>
        /// Each button of the menu opens its page bound to its view model, which is initialized
        /// before it is bound (the pages read what the initialization wrote, e.g. today's date).
        /// </summary>
        [Theory]
        [InlineData("ArrivalNotification", typeof(ArrivalNotificationViewModel))]
        [InlineData("CattleBatchArrivalNotification", typeof(CattleBatchArrivalViewModel))]
        [InlineData("LeavingNotification", typeof(LeavingNotificationViewModel))]
        [InlineData("BirthNotification", typeof(BirthNotificationViewModel))]
        [InlineData("EarTagLossNotification", typeof(EarTagLossNotificationViewModel))]
        [InlineData("DeceasedNotification", typeof(DeceasedNotificationViewModel))]
        [InlineData("YardSlaughterNotification", typeof(YardSlaughterNotificationViewModel))]
        [InlineData("DeathBirthNotification", typeof(DeathBirthNotificationViewModel))]
        public void MenuOpensEachNotificationPageWithItsViewModel(string name, Type viewModelType)
        {
            _app.Run(_app.ViewModel<NotificationTypesPageViewModel>(PageNames.NotificationTypes).MenuCommand, "Page-" + name);

            Assert.IsType(viewModelType, _app.TopPage.BindingContext);
            Assert.All(VALMELINApp.Descendants(_app.TopPage).OfType<DatePicker>().Take(1), picker => Assert.Equal(DateTime.Today, picker.Date));
            Assert.Empty(_app.Alerts);
        }

        /// <summary>The father's ear tag scanner of the birth page marks a typed ear tag valid in the view model.</summary>
        [Fact]
        public void BirthNotificationTakesTheFathersEarTagFromItsScanner()
        {
            var viewModel = OpenFromMenu<BirthNotificationViewModel>(PageNames.BirthNotification);
            var scanner = VALMELINApp.Descendants(_app.TopPage).OfType<EarTagScanner>().Single(s => s.AutomationId == "FatherEarTagScanner");

            scanner.Identifier = "120.0009.0001.2";

            Assert.Equal("CH 120.0009.0001.2", viewModel.FatherEarTagNumber);
            Assert.True(viewModel.IsValidFatherEarTagNumber);
        }

        [Fact]
        public void EarTagLossOfAnEarIsSent()
        {
            var viewModel = OpenFromMenu<EarTagLossNotificationViewModel>(PageNames.EarTagLossNotification);
            viewModel.ItemList.OfType<EarTagLossItemViewModel>().Single(item => item.EarTagNumber == "CH 120.0001.0002.4").LeftEar = true;

            _app.Run(viewModel.ConfirmCommand);

            Assert.Contains($"{Localized.msgNotificationResultTitle}: CH 120.0001.0002.4: OK", _app.Alerts.Select(alert => alert.Trim()));
        }

        /// <summary>An animal that left today is then offered for the batch arrival from its holding.</summary>
        [Fact]
        public void LeavingIsSentAndTheAnimalIsOfferedForABatchArrival()
        {
            var viewModel = OpenFromMenu<LeavingNotificationViewModel>(PageNames.LeavingNotification);
            var reason = LocalizationUtil.GetLeavingReasonList().First();
            viewModel.Model.SelectedLeavingReason = new LeavingReasonSelectionValue((int)reason.Item1, reason.Item2);
            viewModel.Model.LeavingAnimals.Add(new SimpleSelectableItemViewModel { MainText = "CH 120.0001.0001.7", IsSelected = true });

            _app.Run(viewModel.SendLeavingNotificationCommand);
            Assert.Equal(new[] { Success }, _app.Alerts);

            var batchArrival = _app.Start.AppContainer.Resolve<ICattleBatchArrivalQueryManager>();
            var offered = DeviceWait(batchArrival.GetCattleBatchArrivalAsync(ServersHolding, DateTime.Today));
            Assert.Contains(offered, animal => animal.EarTagNumber == "CH 120.0001.0001.7");
        }

        private static readonly string ServersHolding = IxnoVan.Tests.Servers.ServersFixture.Holding.ToString();

        private T DeviceWait<T>(System.Threading.Tasks.Task<T> task)
        {
            T result = default;
            _app.Run(async () => result = await task);
            return result;
        }

        /// <summary>The page is bound once its view model is initialized: the date picker allows up to today.</summary>
        [Fact]
        public void DeceasedNotificationFromTheMenuIsSent()
        {
            var viewModel = OpenFromMenu<DeceasedNotificationViewModel>(PageNames.DeceasedNotification);
            var datePicker = VALMELINApp.Descendants(_app.TopPage).OfType<DatePicker>().Single();
            Assert.Equal(DateTime.Today, datePicker.MaximumDate);

            viewModel.EarTagNumber = "CH 120.0001.0003.1";
            _app.Run(viewModel.SendNotificationCommand);

            Assert.Contains(Success, _app.Alerts);
        }

        [Fact]
        public void ArrivalFromAnotherHoldingIsSent()
        {
            var viewModel = OpenFromMenu<ArrivalNotificationViewModel>(PageNames.ArrivalNotification);
            viewModel.EarTagNumber = "CH 120.0009.0001.2";
            viewModel.Husbandry = "123456.5";
            viewModel.IsValidEarTagNumber = viewModel.IsValidHusbandry = true;

            _app.Run(viewModel.SendArrivalNotification);

            Assert.Equal(new[] { Success }, _app.Alerts);
        }

        [Fact]
        public void YardSlaughterIsSent()
        {
            var viewModel = OpenFromMenu<YardSlaughterNotificationViewModel>(PageNames.YardSlaughterNotification);
            viewModel.SelectedEarTagNumber = "CH 120.0001.0004.8";

            _app.Run(viewModel.SubmitNotificationCommand);

            Assert.Contains($"{Localized.titleYardSlaughterNotification}: {Localized.msgNotificationResultSuccessMessage}", _app.Alerts);
        }

        [Fact]
        public void EarTagQueryOpensTheHistoryItsStayAndTheStatus()
        {
            var query = _app.ViewModel<EarTagQueryViewModel>(PageNames.EarTagQuery);
            query.EarTagQueryNumber = "CH 120.0001.0002.4";

            _app.Run(query.OpenHistoryCommand);
            var history = Assert.IsType<AnimalHistoryViewModel>(_app.TopPage.BindingContext);
            Assert.Equal("CH 120.0001.0002.4", history.AnimalHistoryEarTagNumber);
            _app.Run(history.EntityListItemViewModelList.Single().TapCommand);
            Assert.IsType<AnimalHistoryDetailPage>(_app.TopPage);

            _app.Run(query.TapAnimalStatusButtonCommand);
            Assert.Equal("Fiona", Assert.IsType<AnimalStatusViewModel>(_app.TopPage.BindingContext).Name);
        }

        [Fact]
        public void AnimalListShowsTheHoldingsAnimalsAndOpensTheDetail()
        {
            var list = _app.ViewModel<AnimalListViewModel>(PageNames.AnimalList);
            _app.RunUntil(() => list.EntityListItemViewModelList?.Any(item => item.EarTagNumber == "CH 120.0001.0002.4") == true);

            _app.Run(() => list.ItemSelectedCommand.RunAsync(list.EntityListItemViewModelList.First(item => item.EarTagNumber == "CH 120.0001.0002.4")));

            Assert.IsType<AnimalDetailView>(_app.TopPage);
        }
    }
}
