namespace IxnoVan.Domain.Resources
{
    /// <summary>
    /// Heavily used string resources without providing any translation
    /// </summary>
    public static class StringConstants
    {
        /// <summary>
        /// Represents the test environment url of the label base service
        /// </summary>
        public const string LabelBaseTestUrl = "https://test-api.labelbase.ch";

        /// <summary>
        /// Represents the qs environment url of the label base service
        /// </summary>
        public const string LabelBaseQsUrl = "https://qs-api.labelbase.ch";

        /// <summary>
        /// Represents the prod environment url of the label base service
        /// </summary>
        public const string LabelBaseProdUrl = "https://api.labelbase.ch";
    }
}
