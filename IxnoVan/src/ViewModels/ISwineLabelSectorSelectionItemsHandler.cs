/*
 * Holds a settable list of swine label sector entities that an initialization call fills.
 */
using System.Collections.Generic;
using IxnoVan.Domain.DataObjects;

namespace IxnoVan.ViewModels
{
    public interface ISwineLabelSectorSelectionItemsHandler
    {
        IEnumerable<ISwineLabelSectorEntity> SwineLabelSectorSelectionItems { get; set; }
        /// <summary>
        /// Returns a handler of this same interface, so a call can be chained after initialization.
        /// </summary>
        ISwineLabelSectorSelectionItemsHandler InitializeProductionSectorSwineList(IEnumerable<ISwineLabelSectorEntity> swineLabelSectorEntities, ISwineArrivalNotificationViewModel viewModel);
    }
}
