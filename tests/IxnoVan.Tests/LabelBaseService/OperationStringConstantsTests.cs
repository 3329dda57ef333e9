/*
 * Checks that the URL helpers put the numeric key into its path segment: profile key 7 and label
 * organization key 42 both land mid-path.
 */
using IxnoVan.LabelBaseService.Resources;
using Xunit;

namespace IxnoVan.Tests.LabelBaseService
{
    public class OperationStringConstantsTests
    {
        [Fact]
        public void ProfileKeyIsPlacedInThePath()
        {
            Assert.Equal("/api/v1/profiles/7/LabelRegistrations/cow", OperationStringConstants.GetNotificationHistoryByProfileKeyUrl(7));
            Assert.Equal("/api/v1/LabelOrganizations/42/productionsectors", OperationStringConstants.GetProductionSectorsByLabelOrgKeyUrl(42));
        }
    }
}
