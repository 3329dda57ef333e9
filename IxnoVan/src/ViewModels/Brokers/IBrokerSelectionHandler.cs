/*
 * Holds the chosen broker and offers an asynchronous way to select one.
 */
using IxnoVan.Domain.Enums;
using System.Threading.Tasks;

namespace IxnoVan.ViewModels.Brokers
{
    public interface IBrokerSelectionHandler
    {
        BrokerEnum SelectedBroker { get; set; }
        Task SelectBrokerAsync();
    }
}
