namespace IxnoVan.Domain.Interfaces
{
    /// <summary>
    /// Represents the currently assigned application version number
    /// </summary>
    public interface IVersionNumber
    {
        /// <summary>
        /// Gets the version number
        /// </summary>
        /// <returns>Version number</returns>
        string GetVersionNumber();
    }
}
