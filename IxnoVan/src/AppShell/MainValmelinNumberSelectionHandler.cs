/*
 * Lets the user choose one of the current valmelin numbers from an action sheet and switches the
 * app to it. The list is loaded behind a wait dialog and shown only if it has entries. The picked
 * int is mapped back to its WorkingFocusSelection. A switch then initializes settings, resets the
 * number manager and stores the new animal husbandry code in the app context, all inside
 * RunSafeAsync with the wait dialog closed in a finally block.
 */
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using Taldara.Components.XamarinForms;
using IxnoVan.Domain.DataObjects;
using IxnoVan.Domain.Interfaces;
using IxnoVan.Localizations;
using IxnoVan.User_Settings;
using IxnoVan.ViewModels;

namespace IxnoVan.AppShell
{
    public class MainValmelinNumberSelectionHandler : IMainValmelinNumberSelectionHandler
    {
        private readonly IDialog _dialog;
        private readonly IAppContext _appContext;
        private readonly IDomainTaskHandler _domainTaskHandler;
        private readonly IValmelinNumberManager _valmelinNumberManager;
        private readonly IAllGeneraSettings _allGeneraSettings;
        private readonly IAnimalHusbandryAddressManager _animalHusbandryAddressManager;

        public MainValmelinNumberSelectionHandler(
            IDialog dialog,
            IAppContext appContext,
            IDomainTaskHandler domainTaskHandler,
            IValmelinNumberManager valmelinNumberManager,
            IAllGeneraSettings allGeneraSettings,
            IAnimalHusbandryAddressManager animalHusbandryAddressManager
        )
        {
            _dialog = dialog;
            _appContext = appContext;
            _domainTaskHandler = domainTaskHandler;
            _valmelinNumberManager = valmelinNumberManager;
            _allGeneraSettings = allGeneraSettings;
            _animalHusbandryAddressManager = animalHusbandryAddressManager;
        }

        public virtual Task SelectValmelinNumberAsync(IIxnoVanShellViewModel viewModel)
        {
            // The selection task is created here and handed to RunSafeAsync together with the
            // application name.
            return _domainTaskHandler.RunSafeAsync(ProcessValmelinNumberSelectionAsync(viewModel), Localized.applicationName);
        }

        protected virtual async Task ProcessValmelinNumberSelectionAsync(IIxnoVanShellViewModel viewModel)
        {
            // Hiding first closes any wait dialog already open before a fresh one with empty text
            // is shown.
            _dialog.HideWaitDialog();
            _dialog.ShowWaitDialog(string.Empty);
            var (selections, selectionList) = await GetSelectionParametersAsync();
            _dialog.HideWaitDialog();
            // With no current numbers, no sheet appears and the method ends with the wait dialog
            // already hidden.
            if (selectionList.Any())
            {
                // The sheet lists the dictionary keys; the int passed to the callback is matched
                // against each selection's Index.
                _dialog.ShowEnumActionSheet(
                    selectionList,
                    Localized.btnCancel,
                    selected => OnValmelinNumberSelectedAsync(selections, selected),
                    null);
            }
        }

        protected virtual async Task<(IList<WorkingFocusSelection> selections, Dictionary<string, int> selectionList)> GetSelectionParametersAsync()
        {
            // A null result from the manager becomes an empty list, which yields an empty
            // dictionary.
            var workingFocusValmelinNumbersSelections = (await _valmelinNumberManager.GetAllCurrentValmelinNumbersAsync())?.ToList() ??
                                                   new List<WorkingFocusSelection>();
            // For number "276" with description "Dairy" the key is "276 (Dairy)"; two selections
            // producing the same key make ToDictionary throw an ArgumentException.
            var selectionList = workingFocusValmelinNumbersSelections.ToDictionary(
                selection => selection.ValmelinNumberString + " (" + selection.WorkingFocusDescription + ")",
                selection => selection.Index);

            return (workingFocusValmelinNumbersSelections.ToList(), selectionList);
        }

        /// <summary>
        /// Declared async void because the action sheet takes a callback, so the work is passed to
        /// RunSafeAsync here.
        /// </summary>
        protected virtual async void OnValmelinNumberSelectedAsync(IEnumerable<WorkingFocusSelection> workingFocusSelections,
            int selectedIndex)
        {
            // A null list or an index with no match leaves selected null, so the check below
            // returns.
            var selected = workingFocusSelections?.FirstOrDefault(s => s.Index == selectedIndex);
            // Picking the number the app context already holds returns early, so settings are not
            // reloaded.
            if (selected?.ValmelinNumber == null || selected.ValmelinNumber == _appContext.SelectedValmelinNumber)
                return;

            _dialog.HideWaitDialog();
            _dialog.ShowWaitDialog(Localized.msgWait);
            try
            {
                await _domainTaskHandler.RunSafeAsync(SwitchValmelinNumberAsync(selected), Localized.applicationName);
            }
            finally
            {
                // The wait dialog is closed even when the awaited call throws.
                _dialog.HideWaitDialog();
            }
        }

        private async Task SwitchValmelinNumberAsync(WorkingFocusSelection selected)
        {
            // Settings are loaded for the new number before ResetValmelinNumberAsync switches the
            // active holding, so the later address lookup runs with the new settings already in
            // place.
            await _allGeneraSettings.InitializeSettingsAsync(selected.ValmelinNumber.Value);
            await _valmelinNumberManager.ResetValmelinNumberAsync(selected);
            var animalHusbandry = await _animalHusbandryAddressManager.GetAnimalHusbandryAddressAsync();
            // The code comes from the address looked up after the reset, so it belongs to the
            // newly selected number.
            _appContext.SetAnimalHusbandryCode(animalHusbandry.AnimalHusbandryCode);
        }

    }
}
