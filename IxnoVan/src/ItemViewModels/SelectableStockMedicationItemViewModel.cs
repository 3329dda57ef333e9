/*
 * Extends a selectable list-picker item with stock medication details: a nullable numeric stock
 * code, a unit name, a nullable unit count and a string medicine code. Each setter stores the
 * value and then raises a change notification without comparing it to the old one, so assigning
 * the same value again still notifies bound views.
 */
using Taldara.Components.XamarinForms.ListPicker;

namespace IxnoVan.ItemViewModels
{
    public class SelectableStockMedicationItemViewModel : SimpleSelectableItemViewModel
    {
        /// <summary>
        /// This numeric nullable code is kept apart from the string MedicineCode below.
        /// </summary>
        private long? _medicineFromStockCode;
        public virtual long? MedicineFromStockCode
        {
            get
            {
                return _medicineFromStockCode;
            }
            set
            {
                _medicineFromStockCode = value;
                RaisePropertyChanged(nameof(MedicineFromStockCode));
            }
        }
        private string _medicineUnit;
        public virtual string MedicineUnit
        {
            get
            {
                return _medicineUnit;
            }
            set
            {
                _medicineUnit = value;
                RaisePropertyChanged(nameof(MedicineUnit));
            }
        }
        /// <summary>
        /// Being nullable, a null count stays distinct from 0 units.
        /// </summary>
        private double? _numberOfUnits;
        public virtual double? NumberOfUnits
        {
            get
            {
                return _numberOfUnits;
            }
            set
            {
                _numberOfUnits = value;
                RaisePropertyChanged(nameof(NumberOfUnits));
            }
        }
        private string _medicineCode;
        public virtual string MedicineCode
        {
            get
            {
                return _medicineCode;
            }
            set
            {
                _medicineCode = value;
                RaisePropertyChanged(nameof(MedicineCode));
            }
        }
    }
}
