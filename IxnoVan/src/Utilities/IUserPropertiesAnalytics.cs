/*
 * Fluent setter of analytics user properties. Each method returns the interface, so calls can be
 * chained, and breeding organizations can be given as names or as ZoMembership records.
 */
using IxnoVan.Domain.DataObjects;
using System.Collections.Generic;

namespace IxnoVan.Utilities
{
    public interface IUserPropertiesAnalytics
    {
        IUserPropertiesAnalytics SetProperties();
        IUserPropertiesAnalytics SetBreedingOrganizations(IEnumerable<string> breedingOrgs);
        IUserPropertiesAnalytics SetBreedingOrganizations(IEnumerable<ZoMembership> enumerableZoMembership);
    }
}
