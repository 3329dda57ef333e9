/*
 * Lets the user pick a gender from the localized gender list and keeps both the enum value and its
 * display name. Each picker entry carries the enum's integer value as IndexValue, which
 * SelectGenderAsync casts back to Gender.
 */
using Taldara.Components.XamarinForms.ListPicker;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using VALMELIN.AnimalTracing;
using VALMELIN.Localizations;
using VALMELIN.Utilities;

namespace IxnoVan.ViewModels
{
    public class GenderSelection : IGenderSelection
    {
        private readonly ISinglePickerNavigationHandler _singlePickerNavigationHandler;

        public GenderSelection(ISinglePickerNavigationHandler singlePickerNavigationHandler)
        {
            _singlePickerNavigationHandler = singlePickerNavigationHandler;
        }

        public virtual Gender? SelectedGender { get; protected set; }

        public virtual string SelectedGenderName { get; protected set; }

        public virtual bool IsValidGender => SelectedGender.HasValue;

        public virtual async Task<IGenderSelection> SelectGenderAsync()
        {
            var selectedGender = await _singlePickerNavigationHandler.LetUserPickSingleAsync(GetGenderList().ToList(), Localized.titleGenderPickerHead);

            // Cancelling, or getting back an entry not marked selected, clears any earlier choice,
            // so IsValidGender becomes false.
            if (selectedGender != null && selectedGender.IsSelected)
            {
                SelectedGender = (VALMELIN.AnimalTracing.Gender)selectedGender.IndexValue;
                SelectedGenderName = selectedGender.MainText;
            }
            else
            {
                SelectedGender = null;
                SelectedGenderName = string.Empty;
            }

            return this;
        }

        /// <summary>
        /// Item1 of each pair is the Gender value and Item2 its localized name. The current gender
        /// is marked selected.
        /// </summary>
        protected virtual IEnumerable<SimpleSelectableItemViewModel> GetGenderList()
        {
            return LocalizationUtil.GetGenders().Select(e => new SimpleSelectableItemViewModel
            {
                MainText = e.Item2,
                IsSelected = SelectedGender == e.Item1,
                IndexValue = (int)e.Item1
            });
        }
    }
}
