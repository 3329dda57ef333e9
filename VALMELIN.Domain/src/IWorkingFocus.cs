namespace VALMELIN.Domain
{
    /// <summary>
    /// Interface of working focus.
    /// </summary>
    public interface IWorkingFocus
    {
        /// <summary>
        /// Gets the role description.
        /// </summary>
        string RoleDescription { get; }

        /// <summary>
        /// Gets the VALMELIN number.
        /// </summary>
        int? ValmelinNumber { get; }
    }
}
