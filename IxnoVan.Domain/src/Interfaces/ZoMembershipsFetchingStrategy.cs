using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using Taldara.Components;
using Taldara.Components.Database;
using IxnoVan.Domain.DataObjects;
using IxnoVan.Webservice.Interfaces;

namespace IxnoVan.Domain.Interfaces
{
    public class ZoMembershipsServiceFetchingStrategy : IZoMembershipsFetchingStrategy
    {
        private readonly IIxnoVanWS _webservice;

        public ZoMembershipsServiceFetchingStrategy(IIxnoVanWS webservice)
        {
            _webservice = webservice;
        }

        public virtual IEnumerable<ZoMembership> Values { get; set; }

        public virtual async Task<IZoMembershipsFetchingStrategy> GetAsync()
        {
            var zoMembershipsResponse = await _webservice.GetZoMembershipsAsync();

            // A null response or a null conversion result gives an empty list instead of null.
            Values = new List<ZoMembership>((IEnumerable<ZoMembership>)zoMembershipsResponse?.ToDomainModel()?.ToList() ?? new List<ZoMembership>());

            return this;
        }
    }

    public class ZoMembershipsRepoFetchingStrategy : IZoMembershipsFetchingStrategy
    {
        private readonly IRepository<ZoMembership> _zoMembershipsRepo;

        public ZoMembershipsRepoFetchingStrategy(
            IRepository<ZoMembership> zoMembershipsRepo
        )
        {
            // A null repository is rejected when the strategy is constructed.
            this._zoMembershipsRepo = zoMembershipsRepo ?? throw new System.ArgumentNullException(nameof(zoMembershipsRepo));
        }

        public virtual IEnumerable<ZoMembership> Values { get; set; }

        public virtual async Task<IZoMembershipsFetchingStrategy> GetAsync()
        {
            // The always-true predicate loads every stored membership.
            var data = await _zoMembershipsRepo.GetAsync(x => true);

            // A null result from the repository becomes an empty list, so Values is never null
            // after GetAsync.
            Values = data != null ? new List<ZoMembership>(data) : new List<ZoMembership>();

            return this;
        }
    }
}
