namespace VALMELIN.Domain.Managers
{
    /// <summary>
    /// Interface for setting <see cref="OAuthClientOptions"/> accoording to server environment.
    /// </summary>
    public interface IOpenAuthClientOptionsSettingStrategy
    {
        /// <summary>
        /// Sets the open authentication client options.
        /// </summary>
        /// <param name="environment">The environment.</param>
        void SetOpenAuthClientOptions(ServerEnvironment environment);
    }
}
