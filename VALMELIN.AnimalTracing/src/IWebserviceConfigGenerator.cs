namespace VALMELIN.AnimalTracing
{
    public interface IWebserviceConfigGenerator
    {
        /// <summary>
        /// Overload without access token or environment prefix; valmelinNumber stays required as an
        /// argument.
        /// </summary>
        IWebserviceConfiguration GenerateWebServiceConfiguration(
            string manufacturerKey,
            int lcid,
            string agateNumber,
            string agatePassword,
            int? valmelinNumber);

        /// <summary>
        /// valmelinNumber defaults to null here, unlike in the other overload.
        /// </summary>
        IWebserviceConfiguration GenerateWebServiceConfiguration(
            string manufacturerKey,
            int lcid,
            string agateNumber,
            string agatePassword,
            string accessToken,
            string prefixEnvironment,
            int? valmelinNumber = null);
    }
}
