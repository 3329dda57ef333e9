namespace IxnoVan.Domain.Interfaces
{
    /// <summary>
    /// IxnoVan helper for AnimalTracing integration
    /// </summary>
    public interface IValmelinAnimalTracingIntegrationHelper
    {
        /// <summary>
        /// Sets the prefix using an AgateNumber
        /// </summary>
        /// <param name="agateNumber">National id (Agatenummer)</param>
        void SetPrefixFromAgateNumber(string agateNumber);

        /// <summary>
        /// Gets the prefix for the current environment
        /// </summary>
        /// <returns>prefix</returns>
        string GetPrefix();
    }
}
