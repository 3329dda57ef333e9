/*
 * Lets the user pick a bull for an inbreeding degree calculation. When the selected insemination
 * bull method is not manual input, it fetches bulls for that method's bull type and opens the
 * filter selection page with them. The pick is then written back into the view model. The
 * fetch-and-navigate step runs through the domain task handler with the inbreeding degree title
 * and a wait message.
 */
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using Taldara.Components.XamarinForms.ListPicker;
using IxnoVan.Domain.Managers;
using IxnoVan.Localizations;
using IxnoVan.Navigation;

namespace IxnoVan.ViewModels {
    public class InbreedDegreeBullSelectionHandler : IInbreedDegreeBullSelectionHandler {
        private readonly IDomainTaskHandler _domainTaskHandler;
        private readonly INavigationExt _navigation;
        private readonly IRequestBullSelectionListManager _requestBullSelectionListManager;

        public InbreedDegreeBullSelectionHandler(
            IDomainTaskHandler domainTaskHandler,
            INavigationExt navigation,
            IRequestBullSelectionListManager requestBullSelectionListManager
        ) {
            _domainTaskHandler = domainTaskHandler;
            _navigation = navigation;
            _requestBullSelectionListManager = requestBullSelectionListManager;
        }

        /// <inheritdoc />
        public virtual bool CanSelectBull(IInbreedingDegreeViewModel viewModel) => !viewModel.SelectedInseminationBullMethod.IsInseminationBullMethodManualInput;

        /// <inheritdoc />
        public virtual Task OnSelectBullAsync(IInbreedingDegreeViewModel viewModel)
            => _domainTaskHandler.RunSafeAsync(TrySelectBullAsync(viewModel), Localized.titleInbreedingDegree, Localized.msgWait);

        /// <summary>
        /// This method is called as the argument to RunSafeAsync, so it is already running when the
        /// handler receives its task.
        /// </summary>
        protected virtual async Task TrySelectBullAsync(IInbreedingDegreeViewModel viewModel) {
            var bulls = await _requestBullSelectionListManager.RequestListAsync(viewModel.SelectedInseminationBullMethod.BullType);
            await _navigation.GoToAsync(
                "Page-FilterSelection",
                new FilterSelectionNavParam(
                    CreateSelectableBullItems(bulls),
                    Localized.titleInbreedingDegree,
                    selected => OnSelectCompletedAsync(viewModel, selected)
                )
            );
        }

        protected virtual async Task OnSelectCompletedAsync(IInbreedingDegreeViewModel viewModel, SimpleSelectableItemViewModel selected) {
            // A pick sets the ear tag from MainText and the name from DetailText, which carries
            // the breed code, e.g. "Max (HOL)". Inbreeding info is reset only when that pair
            // changed; a null result clears the fields instead.
            if (selected != null) {
                viewModel.BullEarTagNumber.TrySetIdentity(selected.MainText, selected.DetailText, () => { viewModel.InbreedingInfo.SetInitialInfo(); });
            } else {
                viewModel.BullEarTagNumber.DefaultValues();
            }

            await Task.CompletedTask;
        }

        protected virtual IEnumerable<SimpleSelectableItemViewModel> CreateSelectableBullItems(IEnumerable<BullSelectionItem> bulls) => bulls.Select(
            bull => new SimpleSelectableItemViewModel {
                MainText = bull.EarTagNumber,
                DetailText = $"{bull.Name} ({bull.BreedCode})",
                IndexValue = bull.Index
            }
        ).ToList();
    }
}
