using IxnoVan.Domain.DataObjects;

namespace IxnoVan.Domain.Interfaces
{
    /// <summary>
    /// Concerns about the general validation of the insemination registry
    /// </summary>
    public interface IZoInseminationRegistryValidator
    {
        /// <summary>
        /// Validates the regarding registration object for reasons of registry
        /// </summary>
        /// <param name="zoInseminationRegistry">Object in particular to validate for its registration</param>
        void ValidateOnRegistration(IZoInseminationRegistry zoInseminationRegistry);
    }
}
