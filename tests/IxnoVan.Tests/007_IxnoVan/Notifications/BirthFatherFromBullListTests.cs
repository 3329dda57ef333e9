using System;
using System.Threading.Tasks;
using Autofac;
using IxnoVan.Domain.Interfaces;
using IxnoVan.Enums;
using IxnoVan.Tests.IxnoVanApp.Fertility;
using IxnoVan.Utilities;
using Taldara.Components.ComponentMessaging;
using VALMELIN.Domain;
using VALMELIN.Domain.DataObjects;
using VALMELIN.Localizations;
using Xunit;
using ScLocalized = IxnoVan.Localizations.Localized;

namespace IxnoVan.Tests.IxnoVanApp.Notifications
{
    [Collection("Xamarin.Forms")]
    public class BirthFatherFromBullListTests : IClassFixture<SignedInIxnoVan>
    {
        private const string Calf = "CH 120.0010.0101.4", Bull = "CH 120.0009.0001.2";
        private readonly SignedInIxnoVan _app;

        public BirthFatherFromBullListTests(SignedInIxnoVan app)
        {
            _app = app;
            _app.Alerts.Clear();
        }

        /// <summary>
        /// Once a breeding bull list is the father's entry method, the father field (a ButtonSelect)
        /// offers that list; the bull picked there is the father the birth is sent with.
        /// </summary>
        [Fact]
        public void BirthWithTheFatherPickedFromTheBreedingBullListIsSentWithThatFather()
        {
            ScreenRows.Tap(_app.Screen, "[tab] " + ScLocalized.titleNotifications);
            ScreenRows.Tap(_app.Screen, "[button] " + Localized.NotificationType40);
            foreach (var (field, item) in new[] { (Localized.lblEarTagNumberBarcode, "[item] " + Calf), (Localized.lblEarTagNumberMother, "[item] CH 120.0001.0001.7"),
                (Localized.lblRace, "[item] Braunvieh"), (Localized.lblRaceColor, "[item] Braunvieh braun"), (Localized.lblGender, "[item] Female"),
                (ScLocalized.titleSelectFatherEntryMethod, "[item] " + FatherEntryMethod.FromBreedingBullListBvch.GetFatherEntryMethodText()),
                (Localized.lblEarTagNumberFather, "[item] " + Bull) })
            {
                ScreenRows.Tap(_app.Screen, field, 1);
                ScreenRows.Tap(_app.Screen, item);
            }
            // The send ends with the app's notification-sent message, then the success dialog and the way back.
            var sent = new TaskCompletionSource<bool>();
            _app.Start.AppContainer.Resolve<IMessageHub>().Subscribe<VALMELINNotificationSent>(_ => Task.FromResult(sent.TrySetResult(true)));
            ScreenRows.Tap(_app.Screen, "[button] " + Localized.btnSendNotification);
            _app.Run(async () => { await sent.Task.WaitAsync(TimeSpan.FromSeconds(30)); await Task.Delay(500); });

            AnimalDetailData calf = null;
            _app.Run(async () => calf = await _app.Start.AppContainer.Resolve<ISCAnimalDetailManager>().GetAnimalDetailAsync(Calf));
            Assert.Empty(_app.Alerts);
            Assert.Equal(Bull, calf.FatherId);
        }
    }
}
