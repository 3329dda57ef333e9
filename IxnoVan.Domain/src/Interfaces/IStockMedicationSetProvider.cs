using IxnoVan.Domain.DataObjects;
using System.Collections.Generic;
using System.Threading.Tasks;

namespace IxnoVan.Domain.Interfaces
{
    /// <summary>
    /// Concerns about the providing of a stock medication set
    /// </summary>
    public interface IStockMedicationSetProvider
    {
        /// <summary>
        /// Represents the set of the stock medication - data objects
        /// </summary>
        IEnumerable<StockMedicationListItemData> StockMedicationSet { get; }

        /// <summary>
        /// Initializes the stock medication set.
        /// </summary>
        /// <returns>Task of provider</returns>
        Task<IStockMedicationSetProvider> InitializeSet();
    }
}
