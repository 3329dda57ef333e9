/*
 * Loads estrus master data into a model, exposes the initialized data, and reports whether a given
 * model differs from it.
 */
using IxnoVan.Domain.DataObjects;
using IxnoVan.Models;
using System.Threading.Tasks;

namespace IxnoVan.ViewModels
{
    public interface IEstrusMasterDataInitializationHandler
    {
        EstrusMasterData InitializedData { get; }
        Task InitializeEstrusMasterModelAsync(IEstrusMasterDataModel model);
        bool IsInitialDataChanged(IEstrusMasterDataModel model);
    }
}
