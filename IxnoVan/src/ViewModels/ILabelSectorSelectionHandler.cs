/*
 * Selects a label sector from the given items for the swine arrival view model that is passed in.
 */
using IxnoVan.Domain.DataObjects;
using System.Collections.Generic;
using System.Threading.Tasks;

namespace IxnoVan.ViewModels
{
    public interface ILabelSectorSelectionHandler
    {
        Task SelectLabelSectorAsync(IEnumerable<ISwineLabelSectorEntity> swineLabelSectorSelectionItems, ISwineArrivalNotificationViewModel viewModel);
    }
}
