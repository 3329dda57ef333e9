using System.Linq;
using IxnoVan.Navigation;
using VALMELIN.ItemViewModels;
using IxnoVan.ViewModels;
using Rg.Plugins.Popup.Extensions;
using Rg.Plugins.Popup.Pages;
using Rg.Plugins.Popup.Services;
using Xamarin.Forms;
using Taldara.Components.XamarinForms;
using IxnoVan.Tests.IxnoVanApp.Fertility;
using Xunit;
using ValmelinLocalized = VALMELIN.Localizations.Localized;

namespace IxnoVan.Tests.IxnoVanApp.Notifications
{
    /// <summary>The notifications of the menu, each through its page's view model as the user fills it in.</summary>
    [Collection("Xamarin.Forms")]
    public class NotificationsTests : IClassFixture<SignedInIxnoVan>
    {
        private readonly SignedInIxnoVan _app;

        public NotificationsTests(SignedInIxnoVan app)
        {
            _app = app;
            _app.Alerts.Clear();
        }

        [Fact]
        public void DeceasedIsNotified()
        {
            var viewModel = _app.ViewModel<DeceasedNotificationViewModel>(global::VALMELIN.Navigation.PageNames.DeceasedNotification);
            _app.Run(viewModel.InitializeAsync);
            _app.Run(() => ((AsyncCommand<object>)viewModel.SelectEarTagCommand).RunAsync(null), "CH 120.0001.0001.7");
            _app.Run(() => ((AsyncCommand<object>)viewModel.SendNotificationCommand).RunAsync(null));

            Assert.Equal(new[] { $"{ValmelinLocalized.msgNotificationResultTitle}: {ValmelinLocalized.msgNotificationResultSuccessMessage}" }, _app.Alerts);
        }

        [Fact]
        public void EarTagsAreOrdered()
        {
            var viewModel = _app.ViewModel<OrderCattleEarTagsViewModel>("Page-OrderCattleEarTags");
            _app.Run(viewModel.InitializeAsync);
            _app.Run(() => ((AsyncCommand)viewModel.SelectEarTagTypeCommand).RunAsync(null), "[item]");
            viewModel.EarTagTypeAmount = 5;
            _app.Run(() => ((AsyncCommand)viewModel.SaveCommand).RunAsync(null));

            Assert.Equal(new[] { $"{IxnoVan.Localizations.Localized.titleOrderCattleEarTags}: {IxnoVan.Localizations.Localized.msgSaveOrderNewCattleEarTagsSuccess}" }, _app.Alerts);
        }

        [Fact]
        public void TransponderIsCreated()
        {
            // As the animal detail opens it: a popup for the animal and its current number.
            Page page = null;
            _app.Run(async () => page = await Autofac.ResolutionExtensions.Resolve<IPageFactoryExt>(_app.Start.AppContainer).GetAsync("Page-TransponderNumberCreation", "CH 120.0001.0002.4", ""));
            _app.Run(() => Application.Current.MainPage.Navigation.PushPopupAsync((PopupPage)page, false));
            var viewModel = (TransponderCreationViewModel)page.BindingContext;
            viewModel.TransponderCode = "123456";
            _app.Run(() => ((AsyncCommand)viewModel.SaveCommand).RunAsync(null));

            Assert.Empty(_app.Alerts);
            Assert.DoesNotContain(page, PopupNavigation.Instance.PopupStack);
        }

        [Fact]
        public void EarTagLossIsNotified()
        {
            var viewModel = _app.ViewModel<EarTagLossNotificationViewModel>("Page-EarTagLossNotification");
            _app.Run(viewModel.InitializeAsync);
            var cow = viewModel.ItemList.OfType<EarTagLossItemViewModel>().Single(item => item.EarTagNumber == "CH 120.0001.0002.4");
            cow.LeftEar = true;
            cow.IsSelected = true;
            _app.Run(() => viewModel.ConfirmCommand.RunAsync(null));

            Assert.Equal($"{ValmelinLocalized.msgNotificationResultTitle}: CH 120.0001.0002.4: OK", Assert.Single(_app.Alerts).TrimEnd());
        }

        [Fact]
        public void YardSlaughterIsNotified()
        {
            var viewModel = _app.ViewModel<YardSlaughterViewModel>("Page-YardSlaughterNotification");
            _app.Run(() => ((AsyncCommand<object>)viewModel.SelectEarTagNumberCommand).RunAsync(null), "CH 120.0001.0004.8");
            _app.Run(() => ((AsyncCommand<object>)viewModel.SubmitNotificationCommand).RunAsync(null));

            Assert.Equal(new[] { $"{ValmelinLocalized.titleYardSlaughterNotification}: {ValmelinLocalized.msgNotificationResultSuccessMessage}" }, _app.Alerts);
        }

        [Fact]
        public void ArrivalIsNotified()
        {
            var viewModel = _app.ViewModel<ArrivalNotificationViewModel>("Page-ArrivalNotification");
            _app.Run(viewModel.InitializeAsync);
            viewModel.EarTagNumber = "CH 120.0002.0002.0";
            viewModel.Husbandry = "1002";
            _app.Run(() => ((AsyncCommand)viewModel.SelectBreedOrganisationCommand).RunAsync(null), "Braunvieh Schweiz");
            _app.Run(() => ((AsyncCommand<object>)viewModel.SendArrivalNotification).RunAsync(null));

            Assert.Equal(new[] { $"{ValmelinLocalized.msgNotificationResultTitle}: {ValmelinLocalized.msgNotificationResultSuccessMessage}" }, _app.Alerts);
        }

        [Fact]
        public void LeavingIsNotified()
        {
            var viewModel = _app.ViewModel<ScLeavingNotificationViewModel>("Page-LeavingNotification");
            _app.Run(() => ((AsyncCommand)viewModel.SelectAnimalCommand).RunAsync(null), "Lotti");
            _app.Tap("[button] OK");
            _app.Run(() => ((AsyncCommand)viewModel.SelectLeavingReasonCommand).RunAsync(null), "zu anderem betrieb");
            _app.Run(() => ((AsyncCommand)viewModel.SelectAccompanyingDocumentMethodCommand).RunAsync(null), "Without accompanying document");
            _app.Run(() => ((AsyncCommand)viewModel.SendLeavingNotificationCommand).RunAsync(null));

            Assert.Equal(new[] { $"{ValmelinLocalized.msgNotificationResultTitle}: {ValmelinLocalized.msgNotificationResultSuccessMessage}" }, _app.Alerts);
        }

        [Fact]
        public void SwineArrivalIsNotified()
        {
            var viewModel = _app.ViewModel<SwineArrivalNotificationViewModel>("Page-SwineArrivalNotification");
            _app.Run(viewModel.InitializeAsync);
            _app.Run(() => ((AsyncCommand)viewModel.SelectSwineCategoryCommand).RunAsync(null), "[item]");
            viewModel.Quantity = 12;
            viewModel.OriginHusbandry = "1002";
            _app.Run(() => ((AsyncCommand)viewModel.SubmitSwineArrivalNotificationCommand).RunAsync(null));

            // The holding's label membership registers the arrival with the label service too.
            Assert.Equal(new[]
            {
                $"{IxnoVan.Localizations.Localized.titleSwineArrivalNotification}: {IxnoVan.Localizations.Localized.msgSubmiitedArrivalNotification}",
                $"{IxnoVan.Localizations.Localized.titleSwineArrivalNotification}: {IxnoVan.Localizations.Localized.msgSwineArrivalLabelBaseRegistrySucceeded}"
            }, _app.Alerts);
        }

        [Fact]
        public void LabelEarTagsAreOrdered()
        {
            var viewModel = _app.ViewModel<SeldaDexNewLabelEarTagOrderViewModel>("Page-NewLabelEarTagOrderNotification");
            _app.Run(viewModel.InitializeAsync);
            _app.Run(() => ((AsyncCommand)viewModel.SelectLabelEarTagTypeCommand).RunAsync(null), "[item]");
            viewModel.LabelEarTagTypeAmount = 4;
            _app.Run(() => ((AsyncCommand)viewModel.SaveNewLabelEarTagOrderCommand).RunAsync(null));

            Assert.Equal(new[] { $"{IxnoVan.Localizations.Localized.titleSeldaDexNewLabelEarTagOrder}: {IxnoVan.Localizations.Localized.msgNewLabelEartagOrdersSuccess}" }, _app.Alerts);
        }
    }
}
