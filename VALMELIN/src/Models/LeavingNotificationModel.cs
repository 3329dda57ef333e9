/*
 * Holds the user's entries for a leaving notification as change-notifying properties: date,
 * reason, accompanying document and the selected animals. Each setter returns early when the new
 * value equals the current one, so RaisePropertyChanged fires only on a real change. The defaults
 * are today's date, a reason with index 0 and empty text, an empty animal collection and a null
 * accompanying document. ToBusinessObject hands the whole model to BusinessObjectMappingUtility to
 * produce an AnimalLeavingData.
 */
using System;
using System.Collections.ObjectModel;
using Taldara.Components.XamarinForms.ListPicker;
using VALMELIN.Domain.DataObjects;
using VALMELIN.Utilities;

namespace VALMELIN.Models
{
    public class LeavingNotificationModel : ModelBase, ILeavingNotificationModel
    {
        private AccompanyingDocumentSelectionValue
            _selectedAccompanyingDocument;

        /// <summary>
        /// DateTime.Today is the current local date at midnight, so the form starts on today with
        /// no time part.
        /// </summary>
        private DateTime _leavingDate = DateTime.Today;

        private LeavingReasonSelectionValue _selectedLeavingReason
            = new LeavingReasonSelectionValue();

        private ObservableCollection<SimpleSelectableItemViewModel>
            _leavingAnimals
                = new ObservableCollection<SimpleSelectableItemViewModel
                >();

        public virtual DateTime LeavingDate
        {
            get => _leavingDate;
            set
            {
                if (_leavingDate == value)
                {
                    return;
                }

                _leavingDate = value;
                RaisePropertyChanged();
            }
        }

        public virtual LeavingReasonSelectionValue SelectedLeavingReason
        {
            get => _selectedLeavingReason;
            set
            {
                // LeavingReasonSelectionValue does not override Equals, so this is reference
                // equality: a new instance with the same Index and Text still counts as a change
                // and raises the notification.
                if (Equals(_selectedLeavingReason, value))
                {
                    return;
                }

                _selectedLeavingReason = value;
                RaisePropertyChanged();
            }
        }

        public virtual AccompanyingDocumentSelectionValue SelectedAccompanyingDocument
        {
            get => _selectedAccompanyingDocument;
            set
            {
                if (Equals(_selectedAccompanyingDocument, value))
                {
                    return;
                }

                _selectedAccompanyingDocument = value;
                RaisePropertyChanged();
            }
        }

        public virtual ObservableCollection<SimpleSelectableItemViewModel> LeavingAnimals
        {
            get => _leavingAnimals;
            set
            {
                // Compares the collection reference, not its contents. Adding or removing animals
                // is reported by the ObservableCollection itself, not by this property.
                if (Equals(_leavingAnimals, value))
                {
                    return;
                }

                _leavingAnimals = value;
                RaisePropertyChanged();
            }
        }

        /// <summary>
        /// The model itself is passed, so the result reflects whatever property values are set at
        /// the moment of the call.
        /// </summary>
        public virtual AnimalLeavingData ToBusinessObject()
        {
            return BusinessObjectMappingUtility.ToBusinessObject(this);
        }
    }
}
