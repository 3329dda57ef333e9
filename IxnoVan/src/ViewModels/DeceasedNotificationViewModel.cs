/*
 * Extends the shared deceased-notification view model with an ear tag picker reached through named
 * navigation. InitializeAsync runs the base initialization, then clears the ear tag and sets the
 * date limits and the default date. When the user opens the ear tag selector, picker items come
 * from IDeceasedNotifGetPickersHandler with the current tag marked. The filter selection page then
 * opens with a callback, and that callback writes the chosen tag back into EarTagNumber.
 */
using Taldara.Components.ComponentMessaging;
using Taldara.Components.XamarinForms;
using VALMELIN;
using VALMELIN.Domain.DataObjects;
using VALMELIN.Domain.Managers;
using VALMELIN.Localizations;
using VALMELIN.Utilities;
using System;
using System.Threading.Tasks;
using System.Diagnostics.CodeAnalysis;
using Taldara.Components.XamarinForms.ListPicker;
using IxnoVan.Domain.Interfaces;
using IxnoVan.Navigation;
using Taldara.Components.XamarinForms.Navigation;
using Taldara.Components.XamarinForms.ViewModel;
using VM = VALMELIN.ViewModels;

namespace IxnoVan.ViewModels
{
    public class DeceasedNotificationViewModel : VM.DeceasedNotificationViewModel
    {
        private readonly INamedNavigation _navigation;
        private readonly IDeceasedNotifGetPickersHandler _getPickersHandler;

        public DeceasedNotificationViewModel(INamedNavigation navigation,
                                             IDialog dialog,
                                             IMessageHub messageHub,
                                             IDeceasedNotificationManager deceasedNotificationManager,
                                             IAnimalListManager animalListManager,
                                             ICollectionSorter sorter,
                                             IOpenAuthValidationUiHelper openAuthValidationUiHelper,
                                             IDeceasedNotifGetPickersHandler getPickersHandler) : 
            base(navigation, dialog, messageHub, deceasedNotificationManager, animalListManager, sorter, openAuthValidationUiHelper)
        {
            _navigation = navigation;
            _getPickersHandler = getPickersHandler;
        }

        private void InitializeDeceasedDate()
        {
            // The upper bound is the last second of today: midnight plus 24 hours minus one second
            // gives 23:59:59, so any time during today stays within range.
            MaxBirthDate = DateTime.Today.AddHours(24).AddSeconds(-1);
            MinBirthDate = new DateTime(1980, 1, 1);
            DeceasedDate = DateTime.Today;
        }

        public override async Task InitializeAsync()
        {
            await base.InitializeAsync();
            EarTagNumber = string.Empty;
            InitializeDeceasedDate();
        }

        protected override async Task OnSelectEarTagAsync(object arg)
        {
            // The tag is captured before navigating, so the callback compares against the value it
            // had when the picker opened, even if EarTagNumber changes meanwhile.
            var currentEartagNumber = EarTagNumber;
            var pickers = await _getPickersHandler.GetPickerItemsAsync(currentEartagNumber);

            await _navigation.GoToAsync<FilterSelectionNavParam>("Page-FilterSelection",
                new FilterSelectionNavParam(pickers, Localized.titleEarTagNumberPickerHead, async selected =>
                {
                    if (selected != null)
                    {
                        // Picking the tag that is already set clears it. With current "A1",
                        // choosing "A1" sets EarTagNumber to empty and choosing "B2" sets "B2". A
                        // null selection leaves it unchanged.
                        EarTagNumber = selected.MainText.Equals(currentEartagNumber)
                                        ? string.Empty
                                        : selected.MainText;
                    }

                    await Task.CompletedTask;
                }));
        }
    }
}
