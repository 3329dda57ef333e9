using System.IO;
using System.Linq;
using Autofac;
using IxnoVan.Tests.IxnoVanApp.Fertility;
using Xamarin.Forms;
using Xunit;

namespace IxnoVan.Tests.IxnoVanApp.Health
{
    /// <summary>IxnoVan's health jobs on the screen, from the animal list or the menu, against stubs/Servers.</summary>
    [Collection("Xamarin.Forms")]
    public class HealthTests : IClassFixture<SignedInIxnoVan>
    {
        private readonly SignedInIxnoVan _app;

        public HealthTests(SignedInIxnoVan app)
        {
            _app = app;
            Home(_app);
        }

        /// <summary>
        /// Dialogs and action sheets show on the screen, as start/IxnoVan shows them, and the shell's back leads
        /// to the tab's first page, where each job starts (the pages left are disposed, as on the phone).
        /// </summary>
        internal static void Home(SignedInIxnoVan app)
        {
            Acr.UserDialogs.UserDialogs.Ask = app.Screen.AskAsync;
            for (int depth; (depth = Shell.Current.Navigation.NavigationStack.Count) > 1;)
            {
                app.On("back", 0);
                ScreenRows.WhenIdle(app.Screen, () => Shell.Current.Navigation.NavigationStack.Count < depth, () => "The back stays");
            }
        }

        /// <summary>The animal's health data list, from the animal list.</summary>
        private void HealthData(string animal)
        {
            _app.Tap("[tab] Animal list");
            _app.Tap(animal);
            _app.Tap("[button] Health data list");
        }

        /// <summary>A new diagnosis of the animal's organ system, from its health data list.</summary>
        private void NewDiagnosis(string animal, string organSystem)
        {
            HealthData(animal);
            _app.Tap("New diagnosis");
            _app.On("tap", _app.Row("[image]", "Organ system"));
            _app.Tap("[button] " + organSystem);
        }

        /// <summary>Ticks (or unticks) the udder's front left and rear right quarters on the open finding location list and confirms it.</summary>
        private void ToggleFrontLeftAndRearRight()
        {
            _app.On("tap", _app.Row("Front left") - 1);
            _app.On("tap", _app.Row("Rear right") - 1);
            _app.Tap("Ok finding location selection");
        }

        [Fact]
        public void DiagnosisWithSimpleFindingLocationsAndExtendedFindingIsSavedAndShownAgain()
        {
            NewDiagnosis("Fiona", "Udder");
            _app.Tap("Finding location");
            ToggleFrontLeftAndRearRight();
            _app.On("tap", _app.Row("[image]", "Simple finding"));
            _app.Tap("[button] Mastitis");
            _app.Tap("Extended finding");
            _app.On("tap", _app.Row("Flakes") + 1);
            _app.Tap("Ok extended finding selection");
            _app.Tap("[button] Save diagnosis");
            _app.Tap("[button] Ok");
            _app.Shown("Delete diagnosis");
            _app.On("back", 0);
            _app.Tap("Udder");

            _app.Shown("Delete diagnosis", "Udder", "Mastitis", "Finding location: Front left, Rear right", "Extended finding: 1 Milk appearance (Flakes)");
        }

        [Fact]
        public void DiagnosisWhoseFindingLocationsAreAllRemovedIsShownAgainWithoutThem()
        {
            NewDiagnosis("Bella", "Udder");
            _app.Tap("Finding location");
            ToggleFrontLeftAndRearRight();
            _app.Tap("[button] Save diagnosis");
            _app.Tap("[button] Ok");
            _app.Shown("Delete diagnosis");
            _app.On("back", 0);
            // Opened again from the list, the registered diagnosis is read back from the cache.
            _app.Tap("| Udder |");
            _app.Tap("Finding location: Front left, Rear right");
            ToggleFrontLeftAndRearRight();
            _app.Tap("[button] Save diagnosis");
            _app.Tap("[button] Ok");
            _app.On("back", 0);
            _app.Tap("| Udder |");

            Assert.DoesNotContain("Finding location:", _app.Shown("Delete diagnosis", "Udder", "Finding location"));
        }

        [Fact]
        public void StockMedicineSearchedAndOtherMedicineFromTheCompendiumAreInTheMedicationList()
        {
            NewDiagnosis("Lotti", "Udder");
            _app.On("type", _app.Row("[entry]", "Veterinary name"), "Dr. Huber");
            _app.Tap("[button] Save diagnosis");
            _app.Tap("[button] Ok");
            // Once saved, the diagnosis can be deleted, and the medication follows.
            _app.Row("[button] Delete diagnosis");
            _app.Tap("[button] Proceed to medication");
            // Each medicine searched by name in its empty name field, with its amount.
            foreach (var (select, search, medicine, amount) in new[] { ("stock", "penic", "Penicillin 300", "3"), ("other", "calcium", "Calcium forte", "250") })
            {
                _app.Tap($"Select {select} medicine");
                _app.On("tap", _app.Row("[field]", "Medicine name"));
                _app.On("type", _app.Row("[entry] Search by medicine name"), search);
                _app.Tap(medicine);
                _app.On("type", _app.Row("[entry]", "Amount of medicine"), amount);
                _app.Tap("[button] Save");
            }

            _app.Shown("[item] Penicillin 300", "[item] Calcium forte");
        }

        [Fact]
        public void TreatmentFromAFavouriteIsListedWithItsMedicineInTheHealthData()
        {
            HealthData("Bella");
            _app.Tap("Enter treatment favorites");
            _app.On("tap", _app.Row("[image]", "Favorite treatment name"));
            _app.Tap("Milchfieber");
            _app.Tap("[button] Save");

            _app.Shown("| Metabolism |", "| Calcium forte |");
        }

        [Fact]
        public void LabReportOpensAsPdf()
        {
            _app.On("menu", 0);
            _app.Tap("[menu] Lab report");
            _app.Tap("[item] Milchprobe Januar");

            var cache = _app.Start.AppContainer.Resolve<Xamarin.Essentials.Interfaces.IFileSystem>().CacheDirectory;
            ScreenRows.WhenIdle(_app.Screen, () => Directory.GetFiles(cache, "LabReport*").Any(), () => "No lab report in " + cache);
            Assert.StartsWith("%PDF", File.ReadAllText(Directory.GetFiles(cache, "LabReport*").Single()));
        }
    }
}
