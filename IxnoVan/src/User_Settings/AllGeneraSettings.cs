using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using IxnoVan.Domain.DataObjects;
using IxnoVan.Domain.Interfaces;
using VALMELIN.AnimalTracing;
using VALMELIN.Domain.Enums;
using Xamarin.Forms;

namespace IxnoVan.User_Settings
{
    /// <summary>
    /// Flags whether the farm with a given VALMELIN number keeps cattle or pigs, based on the current
    /// working focus selections.
    /// </summary>
    public class AllGeneraSettings: IAllGeneraSettings
    {
        private readonly ICurrentWorkingFocusSelectionDataManager _currentWorkingFocusSelectionDataManager;

        public virtual bool HasHusbandryWithCattle { get; protected set; }

        public virtual bool HasHusbandryWithSwine { get; protected set; }

        public AllGeneraSettings(ICurrentWorkingFocusSelectionDataManager currentWorkingFocusSelectionDataManager)
        {
            _currentWorkingFocusSelectionDataManager = currentWorkingFocusSelectionDataManager;
        }

        /// <summary>
        /// Both flags are set on each call; with no selections or no matching VALMELIN number, both
        /// become false.
        /// </summary>
        public virtual async Task InitializeSettingsAsync(int valmelinNumber)
        {
            // A null result from the manager is treated as an empty list.
            var workingFocusSelections = (await _currentWorkingFocusSelectionDataManager.GetCurrentWorkingFocusSelectionsAsync())?.ToList() ?? new List<WorkingFocusSelection>();
            HasHusbandryWithCattle = workingFocusSelections.Any(w => w.ValmelinNumber == valmelinNumber &&
                                                               w.Genera.Contains(GenusType.Cattle));
            // The selections are fetched a second time, so the swine check uses the result of this
            // second call.
            workingFocusSelections = (await _currentWorkingFocusSelectionDataManager.GetCurrentWorkingFocusSelectionsAsync())?.ToList() ?? new List<WorkingFocusSelection>();

            HasHusbandryWithSwine = workingFocusSelections.Any(w => w.ValmelinNumber == valmelinNumber &&
                                                              w.Genera.Contains(GenusType.Pig));
        }
    }
}
