/*
 * Data source codes kept as string constants. The class is excluded from code coverage
 * measurement.
 */
using System.Diagnostics.CodeAnalysis;

namespace IxnoVan.Resources
{
    [ExcludeFromCodeCoverage]
    public static class Constants
    {
        public const string DataSourceScc = "SCC";
        public const string DataSourceZo = "ZO";
        public const string DataSourceSg = "SG";
    }
}
