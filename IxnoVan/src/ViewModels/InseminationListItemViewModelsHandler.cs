/*
 * Builds item view models for the insemination list of one animal. GetItemViewModelsAsync runs the
 * load through the domain task handler with the list title and a wait message. The async overload
 * fetches the inseminations by ear tag number from the manager. The synchronous overload then
 * wraps each record in a new item view model that shares the injected detail formatter.
 */
using IxnoVan.Domain.DataObjects;
using IxnoVan.Domain.Interfaces;
using IxnoVan.ItemViewModels;
using IxnoVan.Localizations;
using System.Collections.Generic;
using System.Threading.Tasks;
using VALMELIN.Utilities;

namespace IxnoVan.ViewModels
{
    public class InseminationListItemViewModelsHandler : IInseminationListItemViewModelsHandler
    {
        private readonly IDomainTaskHandler _domainTaskHandler;
        private readonly IInseminationListManager _manager;
        private readonly IDetailFormatter _detailFormatter;

        public InseminationListItemViewModelsHandler(IDomainTaskHandler domainTaskHandler, IInseminationListManager manager, IDetailFormatter detailFormatter)
        {
            _manager = manager ?? throw new System.ArgumentNullException(nameof(manager));
            _detailFormatter = detailFormatter ?? throw new System.ArgumentNullException(nameof(detailFormatter));
            _domainTaskHandler = domainTaskHandler ?? throw new System.ArgumentNullException(nameof(domainTaskHandler));
        }
        public virtual async Task<IEnumerable<InseminationListItemViewModel>> GetItemViewModelsAsync(string earTagNumber)
        {
            // The creation task starts before RunSafeAsync is called, and the value RunSafeAsync
            // hands back is what this method returns.
            return await _domainTaskHandler.RunSafeAsync(CreateInseminationListItemViewModels(earTagNumber), Localized.titleInseminationList, Localized.msgWait);
        }

        protected virtual async Task<IEnumerable<InseminationListItemViewModel>> CreateInseminationListItemViewModels(string earTagNumber)
        {
            var items = await _manager.GetInseminationListAsync(earTagNumber);
            return CreateInseminationListItemViewModels(items);
        }

        protected virtual IEnumerable<InseminationListItemViewModel> CreateInseminationListItemViewModels(IEnumerable<InseminationItemData> inseminationList)
        {
            // Builds a fresh list in input order with one view model per record, so an empty input
            // gives an empty list.
            var itemViewModels = new List<InseminationListItemViewModel>();

            foreach (var insemination in inseminationList)
            {
                // Every view model gets the same formatter, and SetEntity then loads the record
                // into it.
                var itemViewModel = new InseminationListItemViewModel(_detailFormatter); 
                itemViewModel.SetEntity(insemination);
                itemViewModels.Add(itemViewModel);
            }

            return itemViewModels;
        }
    }
}
