/*
 * Works out which farm registration an externally signed-in user should work under and writes it
 * into the login view model. SelectValmelinNumberAsync fetches the user's working-focus selections
 * behind a wait dialog and classifies them by count. It then fills the view model from the single
 * entry, asks the user to choose in a single-choice picker, or shows an alert when there are none.
 * Before any choice, the view model's number and focus type are cleared, so the confirmation
 * handler receives null values when nothing is picked. Every failure is caught and shown as an
 * alert, and only the missing-guest-role case sets HasGuestRole to false.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using Taldara.Components.Exceptions;
using Taldara.Components.XamarinForms;
using Taldara.Components.XamarinForms.ListPicker;
using IxnoVan.Domain;
using IxnoVan.Domain.DataObjects;
using IxnoVan.Domain.Enums;
using IxnoVan.Domain.Interfaces;
using IxnoVan.Domain.Managers;
using IxnoVan.Localizations;
using IxnoVan.User_Settings;
using ValmelinLocalized = VALMELIN.Localizations.Localized;

namespace IxnoVan.ViewModels
{
    /// <summary>
    /// Resolves which farm registration (VALMELIN number and working focus) the externally signed-in
    /// user works under, filling the view model before confirmation.
    /// </summary>
    public class OpenAuthAutoValmelinNumberSelectionHandler : IOpenAuthAutoValmelinNumberSelectionHandler
    {
        private readonly IDialog _dialog;
        private readonly IAppContext _appContext;
        private readonly ISinglePickerNavigationHandler _singlePickerNavigationHandler;
        /// <summary>
        /// Supplies the working-focus selections and is configured for the current environment
        /// before each query.
        /// </summary>
        private readonly ISCUserInfoManager _manager;

        public OpenAuthAutoValmelinNumberSelectionHandler(IDialog dialog,
                                                     IAppContext appContext,
                                                     ISinglePickerNavigationHandler singlePickerNavigationHandler,
                                                     ISCUserInfoManager manager)
        {
            _dialog = dialog;
            _appContext = appContext;
            _singlePickerNavigationHandler = singlePickerNavigationHandler;
            _manager = manager;
        }

        public virtual async Task SelectValmelinNumberAsync(IOpenAuthLoginViewModel viewModel)
        {
            try
            {
                // Closes any wait dialog left open before showing a new one.
                _dialog.HideWaitDialog();
                _dialog.ShowWaitDialog(Localized.msgWait);

                var (valmelinSelectionType, workingFocuses) = await GetSelectionParametersAsync(viewModel);

                _dialog.HideWaitDialog();

                await ExecuteSelectValmelinNumberStrategyAsync(viewModel, valmelinSelectionType, workingFocuses);

                // Reached whenever fetching and the strategy finish without throwing, including
                // the path that only alerts on an empty list.
                _appContext.HasGuestRole = true;
            }
            catch (GuestRoleMissingException)
            {
                // Only this handler sets HasGuestRole to false; the two broader handlers below
                // leave the flag as it was.
                _dialog.HideWaitDialog();
                await _dialog.ShowAlertDialogAsync(Localized.msgGuestRoleIsRequired, ValmelinLocalized.titleSettings);

                _appContext.HasGuestRole = false;
            }
            catch (DomainException ex)
            {
                _dialog.HideWaitDialog();
                // Domain failures show their ShortDescription under the settings title.
                await _dialog.ShowAlertDialogAsync(ex.ShortDescription, ValmelinLocalized.titleSettings);
            }
            catch (Exception)
            {
                _dialog.HideWaitDialog();
                // Anything else ends in the generic unknown-error alert, including the
                // InvalidOperationException from the picker lookup when two selections share an
                // Index.
                await _dialog.ShowAlertDialogAsync(Localized.msgUnknownError, Localized.PickerTitleSelectValmelinNumber);
            }
        }

        protected virtual async Task<(ValmelinSelectionType valmelinSelectionType, IList<WorkingFocusSelection> workingFocuses)> GetSelectionParametersAsync(IOpenAuthLoginViewModel viewModel)
        {
            // The list is fetched first because the selection type is derived only from how many
            // entries it holds.
            IList<WorkingFocusSelection> workingFocuses = await GetWorkingFocusListAsync(viewModel);
            ValmelinSelectionType valmelinSelectionType = GetSelectionType(workingFocuses);

            return (valmelinSelectionType, workingFocuses);
        }

        protected virtual async Task<IList<WorkingFocusSelection>> GetWorkingFocusListAsync(IOpenAuthLoginViewModel viewModel)
        {
            // The integration service is configured from the app environment's name right before
            // the focuses are requested; the confirmation handler makes the same call before its
            // own manager calls.
            _manager.ConfigureAnimalTracingIntegrationService(_appContext.Environment.ToString());
            var workingFocuses = await _manager.GetWorkingFocusesAsync(viewModel);
            // Materialized once so the later Any, Count and First calls all work on this list
            // rather than enumerating the returned sequence again.
            return workingFocuses.ToList();
        }

        protected virtual ValmelinSelectionType GetSelectionType(IList<WorkingFocusSelection> workingFocuses)
        {
            // For example, 0 entries gives SelectNoGuestRole, 1 gives SelectAutomaticFarmer and 3
            // gives SelectMultipleFarmer.
            if (!workingFocuses.Any())
            {
                return ValmelinSelectionType.SelectNoGuestRole;
            }

            return workingFocuses.Count > 1
                       ? ValmelinSelectionType.SelectMultipleFarmer
                       : ValmelinSelectionType.SelectAutomaticFarmer;
        }

        protected virtual async Task ExecuteSelectValmelinNumberStrategyAsync(IOpenAuthLoginViewModel viewModel,
                                                                         ValmelinSelectionType valmelinSelectionType,
                                                                         IEnumerable<WorkingFocusSelection> workingFocuses)
        {
            var workingFocusList = workingFocuses.ToList();
            // An empty list ends here with an alert, before the clearing below, so whatever the
            // view model held earlier stays in place for every selection type.
            if (!workingFocusList.Any())
            {
                await _dialog.ShowAlertDialogAsync(Localized.msgNoValidGenus, ValmelinLocalized.titleOAuthLogin);
                return;
            }

            // Cleared first so a cancelled pick leaves ValmelinNumber null, which later routes to the
            // ear-tag search instead of reusing an earlier farm.
            viewModel.ValmelinNumber = null;
            viewModel.SelectedWorkingFocusType = null;

            switch (valmelinSelectionType)
            {
                case ValmelinSelectionType.SelectAutomaticFarmer:
                    // When the type comes from GetSelectionType, this branch sees exactly one
                    // entry, so First takes the only registration and a toast tells the user it
                    // was chosen automatically.
                    WorkingFocusSelection selectedWorkingFocus = workingFocusList.AsEnumerable().First();
                    viewModel.ValmelinNumber = selectedWorkingFocus.ValmelinNumber;
                    viewModel.SelectedWorkingFocusType = selectedWorkingFocus.WorkingFocusType;
                    viewModel.SelectedGenusType = selectedWorkingFocus.GenusType;
                    viewModel.Genera = selectedWorkingFocus.ToDomainGenera;
                    _dialog.ShowToast(Localized.msgAutoSelectedValmelinNumber, ToastDuration.Medium);
                    break;

                case ValmelinSelectionType.SelectMultipleFarmer:
                    // If the user cancels, the picker step leaves the values cleared above
                    // untouched.
                    await PromptValmelinNumberSelectionAsync(viewModel, workingFocusList);
                    break;

                case ValmelinSelectionType.SelectGuest:
                case ValmelinSelectionType.SelectNoGuestRole:
                    _dialog.ShowToast(Localized.msgAutoSelectedValmelinNumber, ToastDuration.Medium);
                    break;

                default:
                    // Any enum value not listed above fails here; the general catch in
                    // SelectValmelinNumberAsync turns this into the unknown-error alert.
                    throw new ArgumentOutOfRangeException(nameof(valmelinSelectionType));
            }
        }

        protected virtual async Task PromptValmelinNumberSelectionAsync(IOpenAuthLoginViewModel viewModel, IEnumerable<WorkingFocusSelection> workingFocusSelections)
        {
            var workingFocusSelectionList = workingFocusSelections.ToList();
            // Each item carries the selection's Index as IndexValue so the chosen row can be
            // mapped back to its WorkingFocusSelection after the picker returns.
            IEnumerable<SimpleSelectableItemViewModel> selectableItems = workingFocusSelectionList.Select(f => new SimpleSelectableItemViewModel
                                                                                                                  {
                                                                                                                      MainText = f.ValmelinNumberString,
                                                                                                                      DetailText = f.WorkingFocusDescription,
                                                                                                                      IndexValue = f.Index
                                                                                                                  });

            // Waits until the user chooses or leaves the picker; the pattern check below handles a
            // null result.
            SimpleSelectableItemViewModel selected = await _singlePickerNavigationHandler.LetUserPickSingleAsync(selectableItems, Localized.PickerTitleSelectValmelinNumber);

            // A null result or one with IsSelected false yields no selection; otherwise the Index
            // is looked up, and SingleOrDefault returns null when no entry matches.
            WorkingFocusSelection selectedWorkingFocus = selected is { IsSelected: true } ? workingFocusSelectionList.SingleOrDefault(f => f.Index == selected.IndexValue) : null;

            if (selectedWorkingFocus is not null)
            {
                // Sets the same four fields as the automatic case, so both paths leave the view
                // model in the same shape.
                viewModel.ValmelinNumber = selectedWorkingFocus.ValmelinNumber;
                viewModel.SelectedWorkingFocusType = selectedWorkingFocus.WorkingFocusType;
                viewModel.SelectedGenusType = selectedWorkingFocus.GenusType;
                viewModel.Genera = selectedWorkingFocus.ToDomainGenera;
            }
        }
    }
}
