/*
 * Keeps the chosen trademark program as an enum and offers an asynchronous selection step.
 */
using System.Threading.Tasks;
using IxnoVan.Domain.Enums;

namespace IxnoVan.ViewModels
{
    public interface ITrademarkProgramSelectionHandler
    {
        TrademarkProgramEnum SelectedTrademarkProgram { get; set; }
        Task SelectTrademarkProgramAsync();
    }
}
