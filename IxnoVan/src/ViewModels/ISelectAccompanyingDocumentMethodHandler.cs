/*
 * Offers the accompanying document types and selects one for the leaving notification view model,
 * whose method and text properties are settable.
 */
using IxnoVan.Domain.Enums;
using System.Collections.Generic;
using System.Threading.Tasks;

namespace IxnoVan.ViewModels
{
    public interface ISelectAccompanyingDocumentMethodHandler
    {
        IEnumerable<LeavingAnimalsAccompanyingDocumentType> AccompanyingDocumentTypes { get; }
        Task SelectAccompanyingDocumentMethodAsync(IScLeavingNotificationViewModel viewModel);
    }
}
