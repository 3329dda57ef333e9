/*
 * Holds the second step of the form: the destination name, address and VALMELIN number, either
 * typed in or filled from a previously used destination. LastUsedCommand clears the fields, loads
 * the recent destinations through the task handler, lets the user pick one, then fetches that
 * record by its ID and copies it into the fields. DestinationNotificationData works the other way,
 * packing the current fields into a destination record. The street field keeps street and number
 * together as "street, number", which UpdateEntries builds and GetStreet and GetStreetNumber split
 * apart again.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using System.Windows.Input;
using Taldara.Components;
using Taldara.Components.XamarinForms;
using Taldara.Components.XamarinForms.ListPicker;
using IxnoVan.Domain.DataObjects;
using IxnoVan.Domain.Interfaces;
using IxnoVan.Localizations;
using VALMELIN;

namespace IxnoVan.ViewModels
{
    /// <summary>
    /// Second wizard step: destination address and holding VALMELIN number, typed in or taken from a
    /// recently used destination.
    /// </summary>
    public class AccompanyingDocument2ViewModel : ViewModelAbs, IAccompanyingDocument2ViewModel, IActiveAccompanyingDocumentStepViewModel, IAccompanyingDocumentRequirementValidationViewModel
    {
        private readonly IDomainTaskHandler _taskHandler;

        private readonly ISinglePickerNavigationHandler _singlePickerNavigationHandler;

        private readonly IAccompanyingDocumentDestinationDataRequestManager _destinationDataRequestManager;

        private readonly ITVDBarcode _barcodeReader;

        private bool _isActive;

        private string _name;

        private string _street;

        private string _zipCode;

        private string _city;

        private string _valmelinNumber;

        /// <summary>
        /// Only read here, by IsRequirementValid; nothing in this class sets it.
        /// </summary>
        private bool _isInvalidValmelinNumber;

        private AsyncCommand _lastUsedCommand;

        public AccompanyingDocument2ViewModel(IDomainTaskHandler taskHandler, ISinglePickerNavigationHandler singlePickerNavigationHandler, IAccompanyingDocumentDestinationDataRequestManager destinationDataRequestManager, ITVDBarcode barcodeReader)
        {
            _taskHandler = taskHandler;
            _singlePickerNavigationHandler = singlePickerNavigationHandler;
            _destinationDataRequestManager = destinationDataRequestManager;
            _barcodeReader = barcodeReader;
        }

        public virtual bool IsActive
        {
            get => _isActive;
            set => Set(ref _isActive, value);
        }

        /// <summary>
        /// A name is required. The VALMELIN number is optional, but when one is entered it must not be
        /// flagged invalid.
        /// </summary>
        public virtual bool IsRequirementValid => Name.IsValidString() && (!ValmelinNumber.IsValidString() || IsInvalidValmelinNumber == false);

        public virtual string Name
        {
            get => _name;
            set => Set(ref _name, value);
        }

        public virtual string Street
        {
            get => _street;
            set => Set(ref _street, value);
        }

        public virtual string ZipCode
        {
            get => _zipCode;
            set => Set(ref _zipCode, value);
        }

        public virtual string City
        {
            get => _city;
            set => Set(ref _city, value);
        }

        public virtual string ValmelinNumber
        {
            // The getter never returns null, so IsValidString checks and string concatenation on
            // ValmelinNumber do not need null guards.
            get => _valmelinNumber ?? string.Empty;
            set => Set(ref _valmelinNumber, value);
        }

        public virtual bool IsInvalidValmelinNumber
        {
            get => _isInvalidValmelinNumber;
            set => Set(ref _isInvalidValmelinNumber, value);
        }

        /// <summary>
        /// Builds a new record on every read and stamps LastUsed with the local time of that read.
        /// For example, Street "Main St, 12" becomes Street "Main St" and StreetNumber "12".
        /// </summary>
        public virtual AccompanyingDocumentLastUsedDestinationData DestinationNotificationData => new AccompanyingDocumentLastUsedDestinationData
        {
            Name = Name,
            Street = GetStreet(Street),
            StreetNumber = GetStreetNumber(Street),
            ZipCode = ZipCode,
            City = City,
            ValmelinNumber = ValmelinNumber,
            LastUsed = DateTime.Now
        };

        /// <summary>
        /// Returns the text before the first comma, trimmed; input without a comma is returned
        /// unchanged. For "A, B, C" the street is "A", the number is "C", and "B" appears in
        /// neither.
        /// </summary>
        internal static string GetStreet(string street) => street.IsValidString() && street.Contains(",") ? street.Split(',').First().Trim() : street;

        /// <summary>
        /// Returns the text after the last comma, trimmed, or an empty string when there is no
        /// comma.
        /// </summary>
        internal static string GetStreetNumber(string street) => street.IsValidString() && street.Contains(",") ? street.Split(',').Last().Trim() : string.Empty;

        public virtual ICommand LastUsedCommand => _lastUsedCommand ?? (_lastUsedCommand = new AsyncCommand(OnLastUsedCommandAsync, CanExecuteLastUsedCommand));

        /// <summary>
        /// Exposes the injected reader to the view; nothing in this class calls it.
        /// </summary>
        public virtual ITVDBarcode BarcodeReader => _barcodeReader;

        protected virtual bool CanExecuteLastUsedCommand() => true;

        protected virtual async Task OnLastUsedCommandAsync()
        {
            // Fields are cleared before the picker opens, so they stay empty if no destination is
            // chosen or it cannot be loaded.
            ResetEntries();
            // Loading runs through the task handler, which receives the title and the wait message
            // to use for the call.
            var pickerItems = await _taskHandler.RunSafeAsync(LastUsedDestinationPickersAsync(), Localized.titleAccDocSelectDestination, Localized.msgWait);
            var selection = await _singlePickerNavigationHandler.LetUserPickSingleAsync(pickerItems, Localized.titleAccDocSelectDestination);
            // The chosen record is fetched and applied through the task handler as well, with the
            // same title and wait message.
            await _taskHandler.RunSafeAsync(UpdateEntries(selection), Localized.titleAccDocSelectDestination, Localized.msgWait);
        }

        protected virtual void ResetEntries()
        {
            Name = string.Empty;
            Street = string.Empty;
            ZipCode = string.Empty;
            City = string.Empty;
            ValmelinNumber = string.Empty;
        }

        protected virtual async Task UpdateEntries(SimpleSelectableItemViewModel selection)
        {
            // A missing selection or an ID that yields no destination returns early, leaving the
            // fields as ResetEntries left them.
            if (selection == null) return;
            var destination = await _destinationDataRequestManager.GetDestinationAsync(selection.IndexValue);
            if (destination == null) return;
            Name = destination.Name;
            // Rebuilds the combined street text; street "Main St" and number "12" give "Main St,
            // 12", which GetStreet and GetStreetNumber split back into the same two parts.
            Street = destination.Street + StreetSeparator(destination) + " " + destination.StreetNumber;
            ZipCode = destination.ZipCode;
            City = destination.City;
            ValmelinNumber = destination.ValmelinNumber;
        }

        /// <summary>
        /// The comma is added only when both street and number pass IsValidString, so a lone street
        /// or a lone number gets no separator.
        /// </summary>
        internal static string StreetSeparator(AccompanyingDocumentLastUsedDestinationData destination) => destination.Street.IsValidString() && destination.StreetNumber.IsValidString() ? "," : string.Empty;

        protected virtual async Task<IEnumerable<SimpleSelectableItemViewModel>> LastUsedDestinationPickersAsync()
        {
            // A null result from the manager is treated as an empty list, so the picker then shows
            // no entries instead of failing.
            var lastDestinations = (await _destinationDataRequestManager.GetLastUsedDestinations()) ?? new List<AccompanyingDocumentLastUsedDestinationData>();
            return lastDestinations.Select(
                    destination => new SimpleSelectableItemViewModel
                    {
                        MainText = destination.Name + (destination.ValmelinNumber.IsValidString() ? "/" + destination.ValmelinNumber : string.Empty),
                        DetailText = destination.ZipCode + " " + destination.City + (destination.Street.IsValidString() || destination.StreetNumber.IsValidString() ? " " : string.Empty) + (destination.Street?.Trim() ?? string.Empty) + " " + (destination.StreetNumber?.Trim() ?? string.Empty),
                        IndexValue = destination.ID
                    })
                .ToList();
        }
    }
}
