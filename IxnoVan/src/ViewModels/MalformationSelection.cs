/*
 * Lets the user pick a deformation type loaded from the deformation manager, named in the current
 * language. SelectMalformationAsync loads the entries through the task handler and shows the
 * picker. It then stores the type key and name, or clears both when the pick is cancelled or
 * unselected. The death birth notification submits the stored key with its data.
 */
using Taldara.Components.XamarinForms.ListPicker;
using System.Linq;
using System.Threading.Tasks;
using VALMELIN.Domain.DataObjects;
using VALMELIN.Domain.Managers;
using VALMELIN.Localizations;
using VALMELIN.ViewModels;

namespace IxnoVan.ViewModels
{
    public class MalformationSelection : IMalformationSelection
    {
        private readonly ISinglePickerNavigationHandler _singlePickerNavigationHandler;
        private readonly IDomainTaskHandler _taskHandler;
        private readonly IDeformationManager _deformationManager;
        private readonly ILanguageCodeRetriever _languageCodeRetriever;

        public MalformationSelection(
            ISinglePickerNavigationHandler singlePickerNavigationHandler,
            IDomainTaskHandler taskHandler,
            IDeformationManager deformationManager,
            ILanguageCodeRetriever languageCodeRetriever)
        {
            _singlePickerNavigationHandler = singlePickerNavigationHandler;
            _taskHandler = taskHandler;
            _deformationManager = deformationManager;
            _languageCodeRetriever = languageCodeRetriever;
        }

        public virtual int? SelectedDeformationType { get; protected set; }

        public virtual string SelectedDeformationTypeName { get; protected set; }

        public virtual async Task<IMalformationSelection> SelectMalformationAsync()
        {
            // The same localized malformation label serves as the task handler's title and as the
            // picker heading.
            var items = await _taskHandler.RunSafeAsync(GetMalformationViewModelsAsync(), Localized.lblMalformation);
            var selectedDeformation = await _singlePickerNavigationHandler.LetUserPickSingleAsync(items, Localized.lblMalformation);

            // Cancelling, or getting back an entry not marked selected, clears any earlier
            // deformation type and name.
            if (selectedDeformation != null && selectedDeformation.IsSelected)
            {
                SelectedDeformationType = selectedDeformation.IndexValue;
                SelectedDeformationTypeName = selectedDeformation.MainText;
            }
            else
            {
                SelectedDeformationType = null;
                SelectedDeformationTypeName = string.Empty;
            }

            return this;
        }

        protected virtual async Task<System.Collections.Generic.IEnumerable<SimpleSelectableItemViewModel>> GetMalformationViewModelsAsync()
        {
            var deformationTypes = await _deformationManager.GetDeformationTypesAsync();

            // Each type's display text is looked up in its text dictionary by this language code.
            var languageName = _languageCodeRetriever.GetLanguageCodeOrDefault();

            // Each entry carries the type's key as IndexValue, so the picked entry's IndexValue
            // becomes SelectedDeformationType. The current type is marked selected. ToList builds
            // the entries once, before the picker receives them.
            return deformationTypes.Select(type => new SimpleSelectableItemViewModel
            {
                MainText = type.TextDictionary[languageName],
                DetailText = string.Empty,
                IndexValue = type.Key,
                IsSelected = SelectedDeformationType == type.Key
            }).ToList();
        }
    }
}
