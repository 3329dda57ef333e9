using System;
using System.IO;
using System.Linq;
using System.Threading.Tasks;
using Autofac;
using IxnoVan.Domain.Enums;
using IxnoVan.ItemViewModels;
using IxnoVan.Navigation;
using IxnoVan.Tests.IxnoVanApp.Fertility;
using IxnoVan.ViewModels;
using Taldara.Components.XamarinForms;
using VALMELIN.Domain.DataObjects;
using Xamarin.Forms;
using Xunit;

namespace IxnoVan.Tests.IxnoVanApp.Health
{
    /// <summary>Health and breeding jobs of IxnoVan through their view models, signed in against stubs/Servers.</summary>
    [Collection("Xamarin.Forms")]
    public class HealthTests : IClassFixture<SignedInIxnoVan>
    {
        private readonly SignedInIxnoVan _app;
        private readonly AnimalData _cow = new AnimalData { EarTagNumber = SignedInIxnoVan.Cow, Name = "Bella" };

        public HealthTests(SignedInIxnoVan app)
        {
            _app = app;
            _app.Alerts.Clear();
        }

        [Fact]
        public void LabReportIsListedAndOpensAsPdf() => _app.Run(async () =>
        {
            var list = _app.ViewModel<LabReportListViewModel>("Page-LabReport");
            await list.InitializeAsync();
            await Assert.Single(list.EntityListItemViewModelList).OpenPdfAsync();

            Assert.Empty(_app.Alerts);
            var pdf = Directory.GetFiles(_app.Start.AppContainer.Resolve<Xamarin.Essentials.Interfaces.IFileSystem>().CacheDirectory, "LabReport*").Single();
            Assert.StartsWith("%PDF", File.ReadAllText(pdf));
        });


        [Fact]
        public void DiagnosisIsRegisteredFromTheHealthDataAndListedThere() => _app.Run(async () =>
        {
            var health = _app.ViewModel<HealthDataListViewModel>("Page-HealthData");
            await health.InitializeAsync(_cow);
            Assert.True(health.IsNoHealthDataMessageShown);
            var registry = _app.ViewModel<TreatmentRegistryViewModel>("Page-TreatmentRegistry");
            await registry.InitializeAsync(_cow);
            await ((AsyncCommand)registry.SelectOrganSystemCommand).RunAsync(null);
            await Task.Delay(50);
            Assert.NotNull(registry.SelectedOrganSystemText);
            registry.Remarks = "lahm";
            _app.Alerts.Clear();
            await ((AsyncCommand)registry.SaveDiagnosisCommand).RunAsync(null);

            // Each health data list still open tells of it.
            Assert.All(_app.Alerts, alert => Assert.Equal($"{IxnoVan.Localizations.Localized.titleTreatmentRegistry}: {IxnoVan.Localizations.Localized.msgDiagnosisSuccessfullySent}", alert));
            await health.InitializeAsync(_cow);
            Assert.Equal(registry.SelectedOrganSystemText, Assert.Single(health.EntityListItemViewModelList).OrganSystem);
            Assert.True(registry.ProceedToMedicationCommand.CanExecute(null));
        });

        [Fact]
        public void TreatmentFromAFavouriteIsSavedAsDiagnosisWithItsMedicine() => _app.Run(async () =>
        {
            var cow = new AnimalData { EarTagNumber = "CH 120.0001.0001.7" };
            var favourites = _app.ViewModel<TreatmentFromFavoritesViewModel>("Page-TreatmentFromFavorites");
            await favourites.InitializeAsync(cow);
            var pick = ((AsyncCommand)favourites.SelectFavoriteTreatmentCommand).RunAsync(null);
            _app.Tap("Milchfieber");
            await pick;
            await ((AsyncCommand)favourites.SaveTreatmentFromFavoritesCommand).RunAsync(null);

            Assert.Empty(_app.Alerts);
            var health = _app.ViewModel<HealthDataListViewModel>("Page-HealthData");
            await health.InitializeAsync(cow);
            Assert.Contains("Calcium forte", Assert.Single(health.EntityListItemViewModelList).Medicines);
        });

        /// <summary>The view model of the page shown on top, as navigation opened it.</summary>
        private static T Shown<T>()
        {
            var navigation = (Shell.Current ?? Application.Current.MainPage).Navigation;
            return navigation.ModalStack.Concat(navigation.NavigationStack).Select(page => page?.BindingContext).OfType<T>().Last();
        }

        /// <summary>Saves an organ-system diagnosis for the cow from its health data and goes on to its medication list.</summary>
        private async Task<MedicationListViewModel> DiagnosisToMedicationListAsync(AnimalData cow)
        {
            var health = _app.ViewModel<HealthDataListViewModel>("Page-HealthData");
            await health.InitializeAsync(cow);
            var registry = _app.ViewModel<TreatmentRegistryViewModel>("Page-TreatmentRegistry");
            await registry.InitializeAsync(cow);
            await ((AsyncCommand)registry.SelectOrganSystemCommand).RunAsync(null);
            await Task.Delay(50);
            await ((AsyncCommand)registry.SaveDiagnosisCommand).RunAsync(null);
            await ((AsyncCommand)registry.ProceedToMedicationCommand).RunAsync(null);
            return Shown<MedicationListViewModel>();
        }

        [Fact]
        public void StockMedicineSearchedAndSavedIsInTheMedicationList() => _app.Run(async () =>
        {
            var cow = new AnimalData { EarTagNumber = "CH 120.0001.0003.1" };
            var medications = await DiagnosisToMedicationListAsync(cow);
            await ((AsyncCommand)medications.SelectStockMedicineCommand).RunAsync(null);
            var stock = Shown<StockMedicationViewModel>();
            await ((AsyncCommand)stock.SelectMedicineCommand).RunAsync(null);
            var search = Shown<SearchMedicineListViewModel>();
            await search.FilterSearchAsync("penic");
            await search.SelectMedicineAsync(Assert.Single(search.FilteredMedications));
            stock.MedicineQty = "2";
            _app.Alerts.Clear();
            await ((AsyncCommand)stock.SaveMedicineCommand).RunAsync(null);

            Assert.Empty(_app.Alerts);
            Assert.Contains(medications.EntityListItemViewModelList, medication => medication.MedicineName == "Penicillin 300");
        });

        [Fact]
        public void InseminationIsRegisteredListedAndModified() => _app.Run(async () =>
        {
            var cow = new AnimalData { EarTagNumber = "CH 120.0001.0001.7", Name = "Alma" };
            var registry = _app.ViewModel<ZoInseminationRegistryViewModel>("Page-ZoInseminationRegistry");
            await registry.InitializeAsync(new ZoInseminationRegistryNavParam(cow, BreedingStatusEnum.Cyclic));
            registry.BullType = BullType.FromSeedStock;
            await ((AsyncCommand)registry.SelectBullCommand).RunAsync(null);
            var bulls = Shown<BullEarTagNumberListViewModel>();
            await ((AsyncCommand)bulls.SelectIdentityCommand).RunAsync(Assert.Single(bulls.BullList));
            await ((AsyncCommand)registry.RegisterZoInseminationCommand).RunAsync(null);

            Assert.Empty(_app.Alerts);
            var list = _app.ViewModel<InseminationListViewModel>("Page-InseminationList");
            await list.InitializeAsync(new InseminationListNavParam(cow, false));
            var insemination = Assert.Single(list.EntityListItemViewModelList);
            Assert.Equal("Huray", insemination.BullName);

            await ((AsyncCommand<InseminationListItemViewModel>)list.ModifyInseminationCommand).RunAsync(insemination);
            var modification = Shown<ZoInseminationModificationViewModel>();
            modification.InseminationDate = DateTime.Today.AddDays(-1);
            await ((AsyncCommand)modification.UpdateZoInseminationCommand).RunAsync(null);

            Assert.Equal(new[] { $"{IxnoVan.Localizations.Localized.titleZoInseminationRegistry}: {IxnoVan.Localizations.Localized.msgZoInseminationUpdateSuccessful}" }, _app.Alerts);
            Assert.Equal(DateTime.Today.AddDays(-1), Assert.Single(list.EntityListItemViewModelList).Entity.InseminationDate.Date);
        });

        [Fact]
        public void InseminatorIsOrderedByVoiceMessageWithTheBullArticleSearched() => _app.Run(async () =>
        {
            await _app.Start.AppContainer.Resolve<IxnoVan.Domain.Interfaces.IMobileContactManager>().SaveMobileContactAsync("079 555 00 00");
            var calendar = _app.ViewModel<EstrusInfoCalendarViewModel>("Page-EstrusInfoCalendar");
            await calendar.InitializeAsync(new AnimalData { EarTagNumber = SignedInIxnoVan.Cow, Name = "Fiona" });
            await ((AsyncCommand)calendar.OrderAlderoInseminatorCommand).RunAsync(null);
            var ordering = Shown<SytanexInseminatorOrderingViewModel>();
            ordering.InseminatorServiceRegion = ordering.InseminatorServiceRegionValues.First(region => region.Region == "Emmental");
            var search = _app.ViewModel<SearchBullArticleViewModel>("Page-SearchBullArticle");
            await search.InitializeAsync(new SearchBullArticleNavParam(0));
            await search.SetSelectedBullArticleAsync("{\"bullEartagNumber\":\"CH 120.0009.0001.2\",\"bullName\":\"Vigor\",\"bullRaceCode\":\"BV\",\"articleName\":\"Vigor konv.\",\"articleId\":\"4711\"}");
            Assert.Equal("4711", ordering.BullArticleId);
            await ((AsyncCommand)ordering.RecordMessageCommand).RunAsync(null);
            await Task.Delay(300);
            await ((AsyncCommand)ordering.StopRecordPlayMessageCommand).RunAsync(null);
            _app.Alerts.Clear();
            await ((AsyncCommand)ordering.OrderAlderoInseminatorCommand).RunAsync(null);

            Assert.Equal(new[] { $"{IxnoVan.Localizations.Localized.titleSytanexInseminatorOrdering}: {IxnoVan.Localizations.Localized.msgInseminationOrderingSuccessful}" }, _app.Alerts);
        });

        [Fact]
        public void MatingIsRegisteredFromTheInfoCalendarAndModifiedFromTheList() => _app.Run(async () =>
        {
            var cow = new AnimalData { EarTagNumber = "CH 120.0001.0002.4", Name = "Fiona" };
            var calendar = _app.ViewModel<EstrusInfoCalendarViewModel>("Page-EstrusInfoCalendar");
            await calendar.InitializeAsync(cow);
            await ((AsyncCommand)calendar.RegisterZoMatingCommand).RunAsync(null);
            var mating = Shown<ZoMatingRegistrationViewModel>();
            var selectBull = ((AsyncCommand)mating.SelectBullCommand).RunAsync(null);
            _app.Tap("Vigor");
            await selectBull;
            await ((AsyncCommand)mating.RegisterZoMatingCommand).RunAsync(null);

            var list = _app.ViewModel<InseminationListViewModel>("Page-InseminationList");
            await list.InitializeAsync(new InseminationListNavParam(cow, false));
            var registered = Assert.Single(list.EntityListItemViewModelList);
            Assert.Equal("Vigor", registered.BullName);
            await ((AsyncCommand<InseminationListItemViewModel>)list.ModifyInseminationCommand).RunAsync(registered);
            var modification = Shown<ZoMatingModificationViewModel>();
            modification.InseminationDate = DateTime.Today.AddDays(-2);
            await ((AsyncCommand)modification.RegisterZoMatingCommand).RunAsync(null);

            Assert.Empty(_app.Alerts);
            Assert.Equal(DateTime.Today.AddDays(-2), Assert.Single(list.EntityListItemViewModelList).Entity.InseminationDate.Date);
        });

        [Fact]
        public void OtherMedicineFromTheCompendiumIsInTheMedicationList() => _app.Run(async () =>
        {
            var cow = new AnimalData { EarTagNumber = "CH 120.0001.0004.8" };
            var medications = await DiagnosisToMedicationListAsync(cow);
            await ((AsyncCommand)medications.SelectOtherMedicineCommand).RunAsync(null);
            var other = Shown<OtherMedicineViewModel>();
            await ((AsyncCommand)other.SearchMedicineCommand).RunAsync(null);
            var search = Shown<SearchMedicineListViewModel>();
            await search.FilterSearchAsync("calcium");
            await search.SelectMedicineAsync(Assert.Single(search.FilteredMedications));
            other.MedQty = "250";
            other.IntervalOfAdministration = "24";
            other.MedicineSource = "Tierarzt";
            _app.Alerts.Clear();
            Assert.True(other.SaveMedicineCommand.CanExecute(null));
            await ((AsyncCommand)other.SaveMedicineCommand).RunAsync(null);

            Assert.Empty(_app.Alerts);
            Assert.Contains(medications.EntityListItemViewModelList, medication => medication.MedicineName == "Calcium forte");
        });

        [Fact]
        public void MatingOfAForeignAnimalIsRegistered() => _app.Run(async () =>
        {
            var cow = new AnimalData { EarTagNumber = "CH 120.0002.0001.3", Name = "Rosi" };
            var calendar = _app.ViewModel<EstrusInfoCalendarForeignAnimalViewModel>("Page-EstrusInfoCalendarForeignAnimal");
            await calendar.InitializeAsync(new EstrusCalendarNavParam(cow, true));
            await ((AsyncCommand)calendar.RegisterZoMatingCommand).RunAsync(null);
            var mating = Shown<ForeignAnimalMatingRegistrationViewModel>();
            var selectBull = ((AsyncCommand)mating.SelectBullCommand).RunAsync(null);
            _app.Tap("Vigor");
            await selectBull;
            await ((AsyncCommand)mating.RegisterZoMatingCommand).RunAsync(null);

            Assert.Equal(new[] { $"{IxnoVan.Localizations.Localized.titleForeignAnimalMatingRegistration}: {IxnoVan.Localizations.Localized.msgForeignAnimalMatingRegistrationSuccessful}" }, _app.Alerts);
            var list = _app.ViewModel<InseminationListViewModel>("Page-InseminationList");
            await list.InitializeAsync(new InseminationListNavParam(cow, true));
            Assert.Equal("Vigor", Assert.Single(list.EntityListItemViewModelList).BullName);
        });
    }
}