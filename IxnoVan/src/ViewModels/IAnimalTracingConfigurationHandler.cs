/*
 * Fluent handler: ResetAnimalTracingConfiguration and WhenSuccessful return the handler for
 * chaining, and ResetAsync is the awaitable step.
 */
using System;
using System.Threading.Tasks;

namespace IxnoVan.ViewModels
{
    public interface IAnimalTracingConfigurationHandler
    {
        IAnimalTracingConfigurationHandler ResetAnimalTracingConfiguration();
        IAnimalTracingConfigurationHandler WhenSuccessful(Func<Task> func);
        Task ResetAsync();
    }
}
