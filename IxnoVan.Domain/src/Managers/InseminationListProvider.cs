/*
 * Fetches an animal's insemination list from the webservice by ear tag and converts it to domain
 * items.
 */
using IxnoVan.Domain.DataObjects;
using IxnoVan.Domain.Interfaces;
using IxnoVan.Webservice;
using System;
using System.Collections.Generic;
using System.Threading.Tasks;
using IxnoVan.Domain.Common;
using IxnoVan.Webservice.Exceptions;
using IxnoVan.Webservice.Interfaces;

namespace IxnoVan.Domain.Managers
{
    /// <inheritdoc cref="IInseminationListProvider"/>
    public class InseminationListProvider : IInseminationListProvider
    {
        private readonly IIxnoVanWS _webservice;

        public InseminationListProvider(IIxnoVanWS webservice)
        {
            _webservice = webservice ?? throw new ArgumentNullException(nameof(webservice));
        }
        
        /// <summary>
        /// No exception handler wraps this call, and a null webservice result is returned as null
        /// rather than as an empty list.
        /// </summary>
        public virtual async Task<IEnumerable<InseminationItemData>?> GetInseminationListAsync(string earTagNumber) =>
            (await _webservice.GetInseminationListAsync(earTagNumber))?.ToDomainModel();
    }
}
