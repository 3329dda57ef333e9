/*
 * Fetches an animal's health records from the webservice by ear tag and converts the response into
 * domain HealthData objects.
 */
using IxnoVan.Domain.Common;
using IxnoVan.Domain.DataObjects;
using IxnoVan.Domain.Interfaces;
using IxnoVan.Webservice;
using IxnoVan.Webservice.Responses;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using IxnoVan.Domain.Exceptions;
using IxnoVan.Webservice.Exceptions;
using IxnoVan.Webservice.Interfaces;
using Xamarin.Essentials;

namespace IxnoVan.Domain.Managers
{

    public class HealthDataProvider : IHealthDataProvider
    {
        private readonly IIxnoVanWS _webservice;

        public HealthDataProvider(IIxnoVanWS webservice)
        {
            _webservice = webservice ?? throw new ArgumentNullException(nameof(webservice));
        }

        public virtual async Task<IEnumerable<HealthData>> GetListAsync(string earTagNumber)
        {
            var smartHealthData =
                await IxnoVanWSExceptionHandler.HandleRequestTaskAsync(_webservice.GetHealthListAsync(earTagNumber));
            // A null response or a null conversion gives an empty list, never null; otherwise
            // ToList copies the converted items into a list.
            return smartHealthData?.ToDomainModel()?.ToList() ?? new List<HealthData>();
        }
    }
}
