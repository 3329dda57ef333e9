/*
 * Fetches the combined estrus history for an ear tag through the domain task handler, so failures
 * are shown as alerts under the estrus history title instead of being thrown.
 */
using System;
using System.Threading.Tasks;
using IxnoVan.Domain.DataObjects;
using IxnoVan.Domain.Interfaces;
using IxnoVan.Localizations;

namespace IxnoVan.ViewModels
{
    public class GetCombinedEstrusHistoryHandler : IGetCombinedEstrusHistoryHandler
    {
        private readonly IDomainTaskHandler _taskHandler;
        private readonly ICombinedEstrusHistoryManager _estrusHistoryManager;

        public GetCombinedEstrusHistoryHandler(IDomainTaskHandler taskHandler, ICombinedEstrusHistoryManager estrusHistoryManager)
        {
            _taskHandler = taskHandler ?? throw new ArgumentNullException(nameof(taskHandler));
            _estrusHistoryManager = estrusHistoryManager ?? throw new ArgumentNullException(nameof(estrusHistoryManager));
        }

        /// <summary>
        /// The manager call starts when this method runs. The result is default, which is null for
        /// this interface type, after a failed token check or a caught exception.
        /// </summary>
        public virtual Task<ICombinedEstrusHistory> GetCombinedEstrusHistoryAsync(string earTagNumber)
            => _taskHandler.RunSafeAsync(_estrusHistoryManager.GetCombinedEstrusHistoryAsync(earTagNumber), Localized.titleEstrusHistory);
    }
}
