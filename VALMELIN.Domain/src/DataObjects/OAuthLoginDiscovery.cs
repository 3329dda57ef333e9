namespace VALMELIN.Domain.DataObjects
{
    /// <summary>
    /// Represents whether it is an initial or actual login that the user is performing.
    /// </summary>
    public class OAuthLoginDiscovery : IOAuthLoginDiscovery
    {
        /// <summary>
        /// True for the initial discovery login, false for the actual login.
        /// </summary>
        public virtual bool IsLoginDiscover { get; set; }

        public virtual string AccessToken { get; set; }
    }
}
