/*
 * Replaces the locally stored ZO memberships with the list fetched from the web service. The
 * duration of the web service call is logged. The repository is then cleared and refilled, so the
 * local store ends up holding only the latest fetched memberships.
 */
using IxnoVan.Common.Interfaces;
using IxnoVan.Domain.DataObjects;
using IxnoVan.Domain.Interfaces;
using IxnoVan.Webservice.Interfaces;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using Taldara.Components.Database;

namespace IxnoVan.Domain.Managers
{
    public class ZoMembershipListInitializer : IZoMembershipListInitializer
    {
        private readonly IIxnoVanWS _webservice;
        private readonly IRepository<ZoMembership> _zoMembershipsRepo;
        private readonly ILoggingService _loggingService;

        public ZoMembershipListInitializer(IIxnoVanWS webservice, IRepository<ZoMembership> zoMembershipsRepo, ILoggingService loggingService)
        {
            _webservice = webservice;
            _zoMembershipsRepo = zoMembershipsRepo;
            _loggingService = loggingService;
        }

        public virtual async Task InitializeZoMembershipAsync()
        {
            DateTime startDt = DateTime.Now;
            // A null response or a null conversion result becomes an empty list. In that case the
            // repository is still cleared below and is left empty.
            var zoMemberships = (await _webservice.GetZoMembershipsAsync())?.ToDomainModel()?.ToList() ?? new List<ZoMembership>();
            this._loggingService.CustomInfo(startDt, DateTime.Now, "User Info", "Getting ZO membership webservice call");

            // The fetch happens before the delete, so an exception during the fetch leaves the
            // stored memberships unchanged.
            await _zoMembershipsRepo.DeleteAllAsync();
            await _zoMembershipsRepo.CreateAsync(zoMemberships);
        }
       
    }
}
