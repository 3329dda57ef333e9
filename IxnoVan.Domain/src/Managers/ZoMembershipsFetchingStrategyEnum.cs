/*
 * Lists the two ways to fetch ZO memberships: Repo or Service.
 */
using IxnoVan.Domain.DataObjects;

namespace IxnoVan.Domain.Managers
{
    public enum ZoMembershipsFetchingStrategyEnum
    {
        Repo, 
        Service,
    }
}
