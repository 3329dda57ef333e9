/*
 * Holds the third step of the form, which lists pregnancy entries for the leaving cattle.
 * InitializeAsync hands the cattle and leaving date from the navigation parameter to a factory,
 * running the call through the task handler with a wait message, and loads the result into
 * CattlePregnancyList. AnyPregnantCow is true when that list has any entries. IsRequirementValid
 * is always true, so this step never blocks completion.
 */
using System;
using System.Collections.ObjectModel;
using System.Linq;
using System.Threading.Tasks;
using Taldara.Components;
using IxnoVan.Domain.DataObjects;
using IxnoVan.Domain.Interfaces;
using IxnoVan.Enums;
using IxnoVan.Navigation;
using IxnoVan.Localizations;

namespace IxnoVan.ViewModels
{
	public class AccompanyingDocument3ViewModel : ViewModelAbs, IAccompanyingDocument3ViewModel, IActiveAccompanyingDocumentStepViewModel, IAccompanyingDocumentRequirementValidationViewModel, IInitializableAsync<AccompanyingDocumentNavParam>
    {
        private readonly IDomainTaskHandler _taskHandler;

        private readonly IPregnancyListItemViewModelListFactory _pregnancyListItemViewModelListFactory;

        private bool _isActive;

        private bool _anyPregnantCow;

        /// <summary>
        /// The same instance is kept for the lifetime of the view model; InitializeAsync clears and
        /// refills it, so bindings to this collection see the new entries.
        /// </summary>
        public virtual ObservableCollection<ICattlePregnancyListItemViewModel> CattlePregnancyList { get; protected set; } = new ObservableCollection<ICattlePregnancyListItemViewModel>();

        public AccompanyingDocument3ViewModel(IDomainTaskHandler taskHandler, IPregnancyListItemViewModelListFactory pregnancyListItemViewModelListFactory)
        {
            _taskHandler = taskHandler;
            _pregnancyListItemViewModelListFactory = pregnancyListItemViewModelListFactory;
        }

        public virtual bool IsActive
        {
            get => _isActive;
            set => Set(ref _isActive, value);
        }

        public virtual bool IsRequirementValid => true;

        public bool AnyPregnantCow
        {
            get => _anyPregnantCow;
            set => Set(ref _anyPregnantCow, value);
        }

        public virtual async Task InitializeAsync(params AccompanyingDocumentNavParam[] param)
        {
            // Only the first parameter is read; an empty array throws IndexOutOfRangeException.
            var navParam = param[0];
            var cattlePregnancyList = await _taskHandler.RunSafeAsync(
                    _pregnancyListItemViewModelListFactory.CreateCattlePregnancyListItemViewModelListAsync(navParam.CattleListItems, navParam.LeavingDate),
                    string.Empty,
                    Localized.msgWaitVerifyingPotentialPregancyList);
            CattlePregnancyList.Clear();
            foreach (var item in cattlePregnancyList)
            {
                CattlePregnancyList.Add(item);
            }
            // Counts entries only, without looking at their contents: one returned entry makes
            // this true, and none makes it false.
            AnyPregnantCow = CattlePregnancyList.Any();
        }
    }
}
