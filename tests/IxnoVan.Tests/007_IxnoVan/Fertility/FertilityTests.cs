using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Threading.Tasks;
using Autofac;
using IxnoVan.Domain.DataObjects;
using VALMELIN.Domain.DataObjects;
using IxnoVan.Domain.Enums;
using IxnoVan.Domain.Interfaces;
using IxnoVan.ItemViewModels;
using IxnoVan.Navigation;
using IxnoVan.Navigation.Parameters;
using IxnoVan.ViewModels;
using Taldara.Components.XamarinForms;
using Xunit;

namespace IxnoVan.Tests.IxnoVanApp.Fertility
{
    [Collection("Xamarin.Forms")]
    public class FertilityTests : IClassFixture<SignedInIxnoVan>
    {
        private readonly SignedInIxnoVan _app;

        public FertilityTests(SignedInIxnoVan app)
        {
            _app = app;
            _app.Alerts.Clear();
        }

        /// <summary>The animal's info calendar, as the animal overview opens it.</summary>
        private async Task<EstrusInfoCalendarViewModel> InfoCalendarAsync(string earTag)
        {
            var calendar = _app.ViewModel<EstrusInfoCalendarViewModel>("Page-EstrusInfoCalendar");
            await calendar.InitializeAsync(new AnimalData { EarTagNumber = earTag, Name = "Fiona" });
            return calendar;
        }

        private async Task<List<EstrusHistoryItemViewModel>> HistoryAsync(string earTag)
        {
            var history = _app.ViewModel<EstrusHistoryViewModel>("Page-EstrusHistory");
            await history.InitializeAsync(new AnimalData { EarTagNumber = earTag });
            return history.EntityListItemViewModelList.ToList();
        }

        [Fact]
        public void EstrusRegisteredFromTheInfoCalendarIsInTheHistory() => _app.Run(async () =>
        {
            var calendar = await InfoCalendarAsync(SignedInIxnoVan.Cow);
            var registration = _app.ViewModel<EstrusRegistrationViewModel>("Page-EstrusRegistration");
            await registration.InitializeAsync(Tuple.Create(calendar.EstrusData, calendar.CattleData));
            registration.EstrusDate = DateTime.Today.AddDays(-2);
            await ((AsyncCommand)registration.InHeatOnlyCommand).RunAsync(null);

            Assert.Empty(_app.Alerts);
            Assert.Contains(await HistoryAsync(SignedInIxnoVan.Cow), e => e.Event == "Brunst" && e.Entity.EventDate.Date == DateTime.Today.AddDays(-2));
            Assert.Equal(DateTime.Today.AddDays(-2), (await InfoCalendarAsync(SignedInIxnoVan.Cow)).EstrusData.LatestEstrusDate?.Date);
        });

        [Fact]
        public void PregnancyControlAndDryOffAreRegistered() => _app.Run(async () =>
        {
            var calendar = await InfoCalendarAsync("CH 120.0001.0001.7");
            var control = _app.ViewModel<PregnancyControlRegistrationViewModel>("Page-PregnancyControllRegistration");
            await control.InitializeAsync(Tuple.Create(calendar.EstrusData, calendar.CattleData));
            await control.ExecPregCmdAsync(null);
            var dryOff = _app.ViewModel<DryOffRegistrationViewModel>("Page-DryOffRegistration");
            await dryOff.InitializeAsync(Tuple.Create(calendar.EstrusData, calendar.CattleData));
            await ((AsyncCommand)dryOff.SaveCommand).RunAsync(null);

            Assert.Empty(_app.Alerts);
            var history = await HistoryAsync("CH 120.0001.0001.7");
            Assert.Contains(history, e => e.Event == "Trächtigkeitskontrolle" && e.IsPregnancyCheckTextVisible);
            Assert.Contains(history, e => e.Event == "Trockenstellen" && e.Entity.EventDate.Date == DateTime.Today);
        });

        [Fact]
        public void CombinedHistoryListsTheAnimalsEventsLatestFirst() => _app.Run(async () =>
        {
            var calendar = await InfoCalendarAsync("CH 120.0001.0003.1");
            var registration = _app.ViewModel<EstrusRegistrationViewModel>("Page-EstrusRegistration");
            await registration.InitializeAsync(Tuple.Create(calendar.EstrusData, calendar.CattleData));
            await ((AsyncCommand)registration.InHeatOnlyAndInseminationCommand).RunAsync(null);
            var history = _app.ViewModel<CombinedEstrusHistoryViewModel>("Page-CombinedEstrusHistory");
            await history.InitializeAsync(new EstrusHistoryNavParam("CH 120.0001.0003.1", false));

            Assert.Empty(_app.Alerts);
            Assert.Equal("Besamung", history.EstrusHistory.LatestEntry.Model.Event);
            Assert.Contains(history.EstrusHistory.CombinedList, e => e.Model.Event == "Besamung" && e.Model.Date.Date == DateTime.Today);
        });

        [Fact]
        public void MasterDataSavedIsLoadedAgain() => _app.Run(async () =>
        {
            var masterData = _app.ViewModel<EstrusMasterDataViewModel>("Page-EstrusMasterData");
            await masterData.InitializeAsync();
            var estrus2Estrus = masterData.Estrus2Estrus + 1;
            masterData.Estrus2Estrus = estrus2Estrus;
            Assert.True(masterData.IsDirty);
            await ((AsyncCommand)masterData.SaveCommand).RunAsync(null);

            // The handler sends the master data after the alarm time without waiting for it.
            EstrusMasterDataViewModel reloaded = null;
            for (var i = 0; i < 20 && reloaded?.Estrus2Estrus != estrus2Estrus; i++)
            {
                await Task.Delay(100);
                reloaded = _app.ViewModel<EstrusMasterDataViewModel>("Page-EstrusMasterData");
                await reloaded.InitializeAsync();
            }
            Assert.Empty(_app.Alerts);
            Assert.Equal(estrus2Estrus, reloaded.Estrus2Estrus);
            Assert.False(reloaded.IsDirty);
        });

        [Fact]
        public void HerdFertilityChartIsCalculatedFromTheInseminations() => _app.Run(async () =>
        {
            var calendar = await InfoCalendarAsync("CH 120.0001.0003.1");
            var registration = _app.ViewModel<EstrusRegistrationViewModel>("Page-EstrusRegistration");
            await registration.InitializeAsync(Tuple.Create(calendar.EstrusData, calendar.CattleData));
            await ((AsyncCommand)registration.InHeatOnlyAndInseminationCommand).RunAsync(null);
            var fertility = _app.ViewModel<HerdFertilityViewModel>("Page-HerdFertility");
            await fertility.InitializeAsync();
            await ((AsyncCommand)fertility.CalculateCommand).RunAsync(null);

            Assert.Empty(_app.Alerts);
            Assert.IsType<HerdFertilityChartViewConfig>(fertility.ChartConfig);
            Assert.False(string.IsNullOrEmpty(fertility.InfoText));
        });

        [Fact]
        public void ActionCalendarIsReloadedAfterAnInseminationAndItsAlarmsAreScheduled() => _app.Run(async () =>
        {
            var list = _app.ViewModel<ActionCalendarListViewModel>("Page-ActionCalendarList");
            await list.InitializeAsync();
            var calendar = await InfoCalendarAsync(SignedInIxnoVan.Cow);
            var registration = _app.ViewModel<EstrusRegistrationViewModel>("Page-EstrusRegistration");
            await registration.InitializeAsync(Tuple.Create(calendar.EstrusData, calendar.CattleData));
            await ((AsyncCommand)registration.InHeatOnlyAndInseminationCommand).RunAsync(null);

            Assert.Empty(_app.Alerts);
            Assert.Contains(list.EntityListItemViewModelList, item => item.EarTagNumber == SignedInIxnoVan.Cow);
            Assert.NotEmpty(await Plugin.LocalNotification.NotificationCenter.Current.GetPendingNotificationList());
        });

        [Fact]
        public void InbreedingDegreeOfAMatingWithTheFatherIsRed() => _app.Run(async () =>
        {
            var inbreeding = _app.ViewModel<InbreedingDegreeViewModel>("Page-InbreedingDegree");
            await inbreeding.InitializeAsync(new InbreedingDegreeNavParam(SignedInIxnoVan.Cow, "Fiona"));
            inbreeding.BullEarTagNumber.TrySetIdentity("CH 120.0009.0001.2", "Vigor");
            Assert.True(inbreeding.RequestInbreedingInfoCommand.CanExecute(null));
            await ((AsyncCommand)inbreeding.RequestInbreedingInfoCommand).RunAsync(null);

            Assert.Empty(_app.Alerts);
            Assert.True(inbreeding.InbreedingInfo.IsInfoAvailable);
            Assert.Equal("Red", inbreeding.InbreedingInfo.InbreedingDegreeColorString);
            Assert.Equal("Green", inbreeding.InbreedingInfo.HereditaryDefectColorString);
        });

        [Fact]
        public void MukuCertificateIsOrderedWithTheProgramAndBrokerPicked() => _app.Run(async () =>
        {
            var muku = _app.ViewModel<MukuCertificateViewModel>("Page-MuKuCertificates");
            await muku.InitializeAsync(new MukuCertificationNavParam(SignedInIxnoVan.Cow, "Fiona", new DateTime(2019, 5, 2)));
            Assert.False(muku.OrderCommand.CanExecute(null));
            var pick = ((AsyncCommand)muku.SelectTrademarkProgramCommand).RunAsync(null);
            _app.Tap(IxnoVan.Localizations.Localized.TrademarkProgramText1);
            await pick;
            pick = ((AsyncCommand)muku.SelectBrokerCommand).RunAsync(null);
            _app.Tap(IxnoVan.Localizations.Localized.BorkerText1);
            await pick;
            await ((AsyncCommand)muku.OrderCommand).RunAsync(null);

            Assert.Equal(new[] { $"{IxnoVan.Localizations.Localized.titleMukuCertificatePage}: {IxnoVan.Localizations.Localized.msgSentMutterKuhAnyTrademarkProgram}" }, _app.Alerts);
        });

        [Fact]
        public void AccompanyingDocumentWizardCreatesThePdf() => _app.Run(async () =>
        {
            var wizard = _app.ViewModel<AccompanyingDocumentViewModel>("Page-AccompanyingDocument");
            await wizard.InitializeAsync(new AccompanyingDocumentNavParam(new[] { new AccompanyingDocumentCattleListItemViewModel { EarTagNumber = SignedInIxnoVan.Cow, Name = "Fiona" } }, DateTime.Today));
            var step1 = (AccompanyingDocument1ViewModel)wizard.AccompanyingDocument1ViewModel;
            var pick = ((AsyncCommand)step1.SelectIntendedUseCommand).RunAsync(null);
            _app.Tap(IxnoVan.Localizations.Localized.lblAccDocIntendedUseSelectionSale);
            await pick;
            pick = ((AsyncCommand)step1.SelectPossibleFatherCommand).RunAsync(null);
            _app.Tap(IxnoVan.Localizations.Localized.lblAccDocPossibleFatherSelectionFalse);
            await pick;
            await ((AsyncCommand<int>)wizard.NavigateForwardCommand).RunAsync(0);
            ((AccompanyingDocument2ViewModel)wizard.AccompanyingDocument2ViewModel).Name = "Hof Berg";
            await ((AsyncCommand<int>)wizard.NavigateForwardCommand).RunAsync(1);
            await ((AsyncCommand<int>)wizard.NavigateForwardCommand).RunAsync(2);
            Assert.Equal(3, wizard.CurrentStep);
            var step4 = (AccompanyingDocument4ViewModel)wizard.AccompanyingDocument4ViewModel;
            step4.IsEpidemicFree.IsPositive = step4.AreAllHealthy.IsPositive = step4.AreAllNotMedicated.IsPositive = true;
            await ((AsyncCommand)step4.CreateCommand).RunAsync(null);

            var cache = _app.Start.AppContainer.Resolve<Xamarin.Essentials.Interfaces.IFileSystem>().CacheDirectory;
            Assert.Empty(_app.Alerts);
            Assert.NotEmpty(Directory.GetFiles(cache, "*.pdf"));
        });

        [Fact]
        public void ActionCalendarConfigFiltersTheListByEventType() => _app.Run(async () =>
        {
            var list = _app.ViewModel<ActionCalendarListViewModel>("Page-ActionCalendarList");
            var calendar = await InfoCalendarAsync("CH 120.0001.0001.7");
            var registration = _app.ViewModel<EstrusRegistrationViewModel>("Page-EstrusRegistration");
            await registration.InitializeAsync(Tuple.Create(calendar.EstrusData, calendar.CattleData));
            await ((AsyncCommand)registration.InHeatOnlyAndInseminationCommand).RunAsync(null);
            Assert.Contains(list.EntityListItemViewModelList, item => item.EarTagNumber == "CH 120.0001.0001.7");

            // The config page as the list's config icon opens it (by name): its boxes are ticked on the screen
            // (dry off only, or none, which shows every event type) and the shell's back saves the choice, after
            // which the list is filtered again. Returns the boxes as the page showed them when it opened.
            string[] labels = { IxnoVan.Localizations.Localized.lblStartEstrusControl, IxnoVan.Localizations.Localized.lblNextEstrus,
                IxnoVan.Localizations.Localized.lblPregnancyCheck, IxnoVan.Localizations.Localized.lblDryOff, IxnoVan.Localizations.Localized.lblCalvingDate };
            async Task<bool[]> ConfigureAsync(bool dryOffOnly)
            {
                await _app.Start.AppContainer.Resolve<INavigationExt>().NavigateTo("Page-ActionCalendarConfig");
                var rows = _app.Screen.Render().Split('\n');
                var boxes = labels.Select(label => rows[Array.FindIndex(rows, row => row.EndsWith(". " + label)) - 1]).ToArray();
                for (var i = 0; i < labels.Length; i++)
                    if (boxes[i].EndsWith("x") != (dryOffOnly && i == 3))
                        _app.Screen.Execute("tap " + boxes[i].Split('.')[0]);
                _app.Screen.Execute("back");
                for (var i = 0; i < 50 && list.EntityListItemViewModelList.Any(item => item.EarTagNumber == "CH 120.0001.0001.7") == dryOffOnly; i++)
                    await Task.Delay(100);
                return boxes.Select(box => box.EndsWith("x")).ToArray();
            }

            await ConfigureAsync(dryOffOnly: true);
            Assert.All(list.EntityListItemViewModelList, item => Assert.Equal(BreedingNotificationEventType.DryOff, ((ActionCalendarListItemViewModel)item).Entity.NextUpcomingEventTypeId));
            Assert.DoesNotContain(list.EntityListItemViewModelList, item => item.EarTagNumber == "CH 120.0001.0001.7");
            // The page shows the stored choice when it opens again.
            Assert.Equal(new[] { false, false, false, true, false }, await ConfigureAsync(dryOffOnly: false));
            Assert.Contains(list.EntityListItemViewModelList, item => item.EarTagNumber == "CH 120.0001.0001.7");
            Assert.Empty(_app.Alerts);
        });
    }
}
