/*
 * Returns the membership name of every ZoMembership record in the local repository.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;

using Taldara.Components.Database;
using IxnoVan.Domain.DataObjects;
using IxnoVan.Domain.Interfaces;

namespace IxnoVan.Domain.Managers
{
    public class ZoMembershipLogosManager : IZoMembershipLogosManager
    {
        private readonly IRepository<ZoMembership> _zoMembershipRepo;

        public ZoMembershipLogosManager (IRepository<ZoMembership> zoMembershipRepo) 
        {
            _zoMembershipRepo = zoMembershipRepo ?? throw new ArgumentNullException(nameof(zoMembershipRepo));
        }

        public virtual async Task<IEnumerable<string>> GetOrganizationNamesAsync()
        {
            // The repository read is passed through IxnoVanWSExceptionHandler.
            var zoMemberships = await IxnoVanWSExceptionHandler.HandleRequestTaskAsync(
                _zoMembershipRepo.GetAsync(_ => true));

            // A null result gives an empty sequence instead of null. Select is deferred, so names
            // are read when the caller enumerates.
            return (zoMemberships?
                .Select(zoMembership => zoMembership.MembershipName))
                ?? Enumerable.Empty<string>();
        }
    }
}
