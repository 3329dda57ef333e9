/*
 * Prepares a mating modification asynchronously from an initial registry and an insemination
 * looked up by id.
 */
using System.Threading.Tasks;
using Autofac;
using IxnoVan.Domain.DataObjects;

namespace IxnoVan.ViewModels
{
    public interface IZoMatingModificationInitialization
    {
        Task InitializeZoMatingModificationAsync(IInitialZoMatingRegistry registry, IZoInseminationById zoInseminationById);
    }
}
