/*
 * Opens the right editing page for an existing insemination record, chosen by the record fetched
 * from the list manager. ModifyInseminationAsync runs the whole strategy through the domain task
 * handler with the list title and a wait message. Records flagged as inseminations go to the
 * insemination modification page, but only when the manager reports an own-stock inseminator.
 * Other records go to the mating modification page with the list of breeding bulls, or raise an
 * alert when there are none. Both pages receive the ear tag number, name and own-or-foreign status
 * from the shared list status.
 */
using Taldara.Components.XamarinForms;
using Taldara.Components.XamarinForms.Navigation;
using IxnoVan.Domain.DataObjects;
using IxnoVan.Domain.Interfaces;
using IxnoVan.Localizations;
using IxnoVan.Navigation;
using System;
using System.Linq;
using System.Threading.Tasks;

namespace IxnoVan.ViewModels
{
    public class InseminationModificationHandler : IInseminationModificationHandler
    {
        private readonly IDialog _dialog;
        private readonly IDomainTaskHandler _domainTaskHandler;
        private readonly INamedNavigation _navigator;
        private readonly IInseminationListStatus _inseminationListStatus;
        private readonly IInseminationListManager _manager;
        public InseminationModificationHandler(IDialog dialog, IDomainTaskHandler domainTaskHandler, INamedNavigation navigator, IInseminationListStatus inseminationListStatus, IInseminationListManager manager)
        {
            _inseminationListStatus = inseminationListStatus ?? throw new ArgumentNullException(nameof(inseminationListStatus));
            _domainTaskHandler = domainTaskHandler ?? throw new ArgumentNullException(nameof(domainTaskHandler));
            _navigator = navigator ?? throw new ArgumentNullException(nameof(navigator));
            _manager = manager ?? throw new ArgumentNullException(nameof(manager));
            _dialog = dialog ?? throw new ArgumentNullException(nameof(dialog));
        }
        public virtual async Task ModifyInseminationAsync(long inseminationId)
        {
            await _domainTaskHandler.RunSafeAsync(ExecuteNavigationStrategyAsync(inseminationId), Localized.titleInseminationList, Localized.msgWait);
        }

        protected virtual async Task ExecuteNavigationStrategyAsync(long inseminationId)
        {
            var result =  await _manager.GetInseminationAsync(inseminationId);

            // Any value other than true sends the record to the mating branch.
            if (result.IsInsemination == true)
            {
                await TryNavigateToInseminationModificationAsync(result);
            }
            else
            {
                await TryNavigateToZoMatingModificationAsync(result);
            }
        }

        protected virtual async Task TryNavigateToInseminationModificationAsync(IZoInseminationById zoInseminationById)
        {
            // When this check is false, the method returns without navigating or showing any
            // message.
            if (!await _manager.IsOwnStockInseminatorAsync())
            {
                return;
            }

            // Reads the shared list status, so it must already hold the current animal. IsForeign
            // true maps to Foreign and false maps to Own.
            await _navigator.GoToAsync("Page-InseminationModification",
                new InseminationModificationNavParam(zoInseminationById, _inseminationListStatus.EarTagNumber, _inseminationListStatus.Name,
                _inseminationListStatus.IsForeign ? AnimalFarmOwnForeignPageStatus.Foreign : AnimalFarmOwnForeignPageStatus.Own));
        }

        protected virtual async Task TryNavigateToZoMatingModificationAsync(IZoInseminationById zoInseminationById)
        {
            // A null result becomes an empty list, and ToList makes one materialized list that
            // serves both the Any check and the navigation parameter.
            var breedingBulls = (await _manager.GetBreedingBullsAsync())?.ToList() ?? new System.Collections.Generic.List<IxnoVan.Domain.DataObjects.IBreedingBull>();
            
            if (breedingBulls.Any())
            {
                await _navigator.GoToAsync("Page-ZoMatingModification",
                    new ZoMatingModificationNavParam(breedingBulls, zoInseminationById, _inseminationListStatus.EarTagNumber, _inseminationListStatus.Name,
                    _inseminationListStatus.IsForeign ? AnimalFarmOwnForeignPageStatus.Foreign : AnimalFarmOwnForeignPageStatus.Own));
            }
            else
            {
                 // The wait dialog is hidden before the alert is awaited.
                 _dialog.HideWaitDialog();
                await _dialog.ShowAlertDialogAsync(Localized.msgNoBreedingBulls, Localized.titleInseminationList);
            }
        }
    }


}
