/*
 * Holds one medicine search result for data binding: an id, a name, an item type and a nullable
 * flag. Each setter stores the value and then raises a property-changed notification under the
 * property's own name, so bound views refresh.
 */
using IxnoVan.Enums;
using Taldara.Components.XamarinForms.ViewModel;

namespace IxnoVan.ItemViewModels
{
    public class SearchMedicineListItemViewModel : ViewModelBase
    {
        private string _id;
        public virtual string Id
        {
            get
            {
                return _id;
            }
            set
            {
                _id = value;
                RaisePropertyChanged(nameof(Id));
            }
        }
        private string _medicineName;
        public virtual string MedicineName
        {
            get
            {
                return _medicineName;
            }
            set
            {
                _medicineName = value;
                RaisePropertyChanged(nameof(MedicineName));
            }
        }
        private SearchMedicineItemType _medicineItemType;
        public virtual SearchMedicineItemType MedicineItemType
        {
            get
            {
                return _medicineItemType;
            }
            set
            {
                _medicineItemType = value;
                RaisePropertyChanged(nameof(MedicineItemType));
            }
        }
        /// <summary>
        /// TypeIcon returns the same fixed string for every item, whatever MedicineItemType holds,
        /// and has no setter, so it never raises a change notification.
        /// </summary>
        public virtual string TypeIcon
        {
            get
            {
                return "\uf02d";
            }
        }
        private bool? _isSwissMedic;
        public virtual bool? IsSwissMedic
        {
            get
            {
                return _isSwissMedic;
            }
            set
            {
                // Unlike the other setters, this one skips the notification when the value is
                // unchanged; for bool?, assigning null over null also counts as equal and is
                // skipped.
                if (_isSwissMedic == value)
                    return;
                _isSwissMedic = value;
                RaisePropertyChanged(nameof(IsSwissMedic));
            }

        }
    }
}
