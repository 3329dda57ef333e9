using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using Taldara.Components.XamarinForms.ListPicker;
using VALMELIN.AnimalTracing;
using VALMELIN.Localizations;
using VALMELIN.Utilities;

namespace IxnoVan.ViewModels
{
    /// <summary>
    /// Provides birth process selection.
    /// </summary>
    public class BirthProcessSelection : IBirthProcessSelection
    {
        private readonly ISinglePickerNavigationHandler _singlePickerNavigationHandler;

        /// <summary>
        /// Creates a new instance of this class. 
        /// </summary>
        public BirthProcessSelection(ISinglePickerNavigationHandler singlePickerNavigationHandler)
        {
            _singlePickerNavigationHandler = singlePickerNavigationHandler;
        }

        /// <summary>
        /// Gets currently selected birth process value.
        /// </summary>
        public virtual BirthProcess? SelectedBirthProcess { get; protected set; }

        /// <summary>
        /// Gets currently selected birth process translated name.
        /// </summary>
        public virtual string SelectedBirthProcessName { get; protected set; }

        /// <summary>
        /// Gets birth process selection.
        /// </summary>
        /// <returns>This with populated property values.</returns>
        public virtual async Task<IBirthProcessSelection> SelectBirthProcessAsync()
        {
            // The whole BirthProcess enum is offered as choices, including any value meant as a
            // placeholder.
            var selectionItemViewModel = await _singlePickerNavigationHandler.LetUserPickSingleAsync(GetBirthProcessList().ToList(), Localized.titleBirthProcessPickerHead);
            // Cancelling, or an item that is not selected, resets both properties, so after this
            // call they are always either both set or both cleared.
            if (selectionItemViewModel != null && selectionItemViewModel.IsSelected)
            {
                SelectedBirthProcess = (BirthProcess)selectionItemViewModel.IndexValue;
                SelectedBirthProcessName = selectionItemViewModel.MainText;
            }
            else
            {
                SelectedBirthProcess = null;
                SelectedBirthProcessName = string.Empty;
            }
            // Returning this lets callers read the new values straight from the awaited result.
            return this;
        }

        /// <summary>
        /// Provides birth process selection list.
        /// </summary>
        protected virtual IEnumerable<SimpleSelectableItemViewModel> GetBirthProcessList()
        {
            // The list is built lazily, so IsSelected reads SelectedBirthProcess at the time
            // ToList runs, which is before the picker opens.
            return System.Enum.GetValues(typeof(BirthProcess)).Cast<BirthProcess>().Cast<BirthProcess>().Select(process => new SimpleSelectableItemViewModel { MainText = LocalizationUtil.GetBirthProcess(process), IndexValue = (int)process, IsSelected = SelectedBirthProcess == process });
        }
    }
}
