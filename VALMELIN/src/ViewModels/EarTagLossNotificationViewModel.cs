/*
 * Lets the user select one or more animals from the sorted animal list and sends an ear-tag-loss
 * notification for them. InitializeAsync fetches the list, wraps each animal in an
 * EarTagLossItemViewModel and passes a PickerData configuration to the base picker's
 * InitializeAsync. OnConfirmAsync first runs the base confirm, then converts the selected items to
 * data objects and sends them all in one manager call. It shows the returned text and goes back,
 * or shows an error alert and stays.
 */
using System;
using System.Linq;
using System.Threading.Tasks;
using Taldara.Components;
using Taldara.Components.ComponentMessaging;
using Taldara.Components.Exceptions;
using Taldara.Components.XamarinForms;
using Taldara.Components.XamarinForms.Extensions;
using Taldara.Components.XamarinForms.ListPicker;
using Taldara.Components.XamarinForms.Navigation;
using Xamarin.Forms;
using VALMELIN.Domain;
using VALMELIN.Domain.DataObjects;
using VALMELIN.Domain.Managers;
using VALMELIN.ItemViewModels;
using VALMELIN.ItemViews;
using VALMELIN.Localizations;
using VALMELIN.Utilities;

namespace VALMELIN.ViewModels
{
    public class EarTagLossNotificationViewModel : ListPickerViewModel, IInitializableAsync
    {
        private readonly IAnimalListManager _animalListManager;
        private readonly IEarTagLossNotificationManager _earTagLossNotificationManager;
        private readonly IDialog _valmelinDialog;
        private readonly INamedNavigation _navigator;
        private readonly ICollectionSorter _sorter;

        public EarTagLossNotificationViewModel(
            ICollectionSorter sorter,
            IAnimalListManager animalListManager,
            IEarTagLossNotificationManager earTagLossNotificationManager,
            INamedNavigation navigator,
            IDialog valmelinDialog,
            IMessageHub messageHub,
            IOpenAuthValidationUiHelper openAuthValidationUiHelper) : base(navigator, valmelinDialog, messageHub, openAuthValidationUiHelper)
        {
            // These checks run after the base constructor has already received the arguments.
            if (messageHub == null)
            {
                throw new ArgumentNullException("messageHub");
            }
            if (openAuthValidationUiHelper == null)
            {
                throw new ArgumentNullException("openAuthValidationUiHelper");
            }
            _sorter = sorter ?? throw new ArgumentNullException("sorter");
            _navigator = navigator ?? throw new ArgumentNullException("navigator");
            _animalListManager = animalListManager ?? throw new ArgumentNullException("animalListManager");
            _earTagLossNotificationManager = earTagLossNotificationManager  ?? throw new ArgumentNullException("earTagLossNotificationManager");
            _valmelinDialog = valmelinDialog ?? throw new ArgumentNullException("valmelinDialog");
        }

        public virtual async Task InitializeAsync()
        {
            var animalList = await OnAccessingWebserviceAsync(() => _animalListManager.GetAnimalListAsync(null, null, false));
            // When the fetch yields null, the base InitializeAsync is never called and the picker
            // gets no data.
            if (animalList == null)
            {
                return;
            }
            // The Select is lazy, so the item view models are created only when Items is
            // enumerated.
            var earTagLosses = animalList
                .ToList()
                .GetSortedCollection(_sorter.MainNumberComparison)
                .Select(animalData => new EarTagLossItemViewModel(animalData));

            // Requests at least one selection and sets no practical upper limit.
            var pickerData = new PickerData
            {
                MinSelectionCount = 1,
                MaxSelectionCount = int.MaxValue,
                ItemTemplate = new DataTemplate(typeof (EarTagLossItemView)),
                Items = earTagLosses,
                Title = Localized.NotificationType20,
                ConfirmationText = Localized.btnOK
            };
            await InitializeAsync(pickerData);
        }

        protected override async Task OnConfirmAsync()
        {
            // The base confirm is awaited before the selection is read.
            await base.OnConfirmAsync();
            // Cast passes null entries through unchanged, and the Where then drops them. Because
            // both queries are lazy, a failed cast happens during enumeration inside the try
            // block.
            var selectedEarTagLossItemViewModels = ItemList.Cast<EarTagLossItemViewModel>()
                .Where(item => item != null && item.IsSelected);
            var earTagLossDataObjects = selectedEarTagLossItemViewModels.Select(item => item.ToDataObject());

            try
            {
                _valmelinDialog.ShowWaitDialog(Localized.lblWait);
                // The selection query is enumerated inside the manager call. The string result is
                // shown as-is in the alert, and the page is left afterwards, whatever the result text
                // says. A failed call (e.g. no connection) closes the wait dialog and shows its error
                // instead; the page then stays.
                var result = await OnAccessingWebserviceAsync(() => _earTagLossNotificationManager.SendEarTagLossNotificationForCows(earTagLossDataObjects));
                _valmelinDialog.HideWaitDialog();
                await _valmelinDialog.ShowAlertDialogAsync(result, Localized.msgNotificationResultTitle);
                await _navigator.GoBackAsync();
            }
            catch (DomainException ex)
            {
                // There is no finally block here, so each catch closes the wait dialog itself
                // before showing the alert.
                _valmelinDialog.HideWaitDialog();
                await _valmelinDialog.ShowAlertDialogAsync(ex.Message, ex.ShortDescription);
            }
            catch (Exception)
            {
                _valmelinDialog.HideWaitDialog();
                await _valmelinDialog.ShowAlertDialogAsync(Localized.msgUnknownError, Localized.msgNotificationResultTitle);
            }
        }
    }
}
