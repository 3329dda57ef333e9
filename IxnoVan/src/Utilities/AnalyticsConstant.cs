/*
 * String names used for analytics, covering API and web service calls, version, build,
 * environment, breeding organization and membership. TestEnvironment and ProdEnvironment hold the
 * two environment value strings.
 */
namespace IxnoVan.Utilities
{
    public static class AnalyticsConstant
    {
        public const string ApiName = "Api_Name";
        public const string WebserviceCall = "Webservice_Call";
        public const string VersionNumber = "VersionNumber";
        public const string BuildNumber = "BuildNumber";
        public const string Environment = "Environment";
        /// <summary>
        /// Unlike most members, these two hold values ("Test", "Prod") rather than property names.
        /// </summary>
        public const string TestEnvironment = "Test";
        public const string ProdEnvironment = "Prod";
        public const string BreedingOrganization = "BreedingOrganization";
        public const string AgateNumber = "AgateNumber";
        public const string IsMemberOfBreedingOrg = "isMemberOfBreedingOrg";
    }
}
