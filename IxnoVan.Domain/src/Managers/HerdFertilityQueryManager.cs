using IxnoVan.Domain.DataObjects;
using IxnoVan.Domain.Interfaces;
using IxnoVan.Webservice;
using IxnoVan.Webservice.Responses;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using IxnoVan.Common;
using IxnoVan.Common.Interfaces;
using IxnoVan.Domain.Common;
using IxnoVan.Domain.Enums;
using IxnoVan.Domain.Exceptions;
using IxnoVan.Webservice.Exceptions;
using IxnoVan.Webservice.Interfaces;
using Xamarin.Essentials;

namespace IxnoVan.Domain.Managers
{
    /// <summary>
    /// Finds the <see cref="HerdFertilityQuery"/> data for the herd fertility chart.
    /// </summary>
    public class HerdFertilityQueryManager : IHerdFertilityQueryManager
    {
        private readonly IWebserviceConfigurator _webserviceConfigurator;
        private readonly IIxnoVanWS _ixnoVanWs;

        public HerdFertilityQueryManager(IWebserviceConfigurator webserviceConfigurator, IIxnoVanWS ixnoVanWs)
        {
            _webserviceConfigurator = webserviceConfigurator;
            _ixnoVanWs = ixnoVanWs;
        }

        /// <summary>
        /// Get The Herd Fertility Chart Data for the using the specified query type.
        /// </summary>
        /// <param name="query">The specified query type.</param>
        /// <returns>The Herd Fertility Chart Data.</returns>
        /// <exception cref="IxnoVanWSGenericParsingException">Wrapping your ContractSerializerException.</exception>
        /// <exception cref="IxnoVanWSInternalException">Wrapping a request exception.</exception>
        /// <exception cref="IxnoVanWSUnauthorizedException">Wrapping a unauthorized exception.</exception>
        /// <exception cref="IxnoVanWSNotFoundException">Wrapping a not found exception.</exception>
        /// <exception cref="SafeException">Base exception type for triggering error event.</exception>
        public virtual async Task<HerdFertilityQuery> GetHerdFertilityAsync(HerdFertilityQueryType query)
        {
            await _webserviceConfigurator.ResetDefaultConfigAsync();
            
            //Run the webservice GetHerdFertilityAsync method.
            var contract = await IxnoVanWSExceptionHandler.HandleRequestTaskAsync(
                _ixnoVanWs.GetHerdFertilityAsync((int)query));

            // An empty or missing point list gives a default query with no curve values.
            HerdFertilityQuery herdFertility;
            
            //If the query has a bad result return the default.
            if (contract.CusumList is null || !contract.CusumList.Any())
            {
                herdFertility = new HerdFertilityQuery();
            }
            else
            {
                // The padded points are sorted because points added off the regular grid are
                // appended at the end of the list.
                herdFertility = new HerdFertilityQuery
                {
                    Cusums = PadCusums(contract).OrderBy(c => c.DayOffset),
                    Intercept = contract.Intercept,
                    Slope = contract.Slope
                };
            }

            return herdFertility;
        }

        /// <summary>
        /// Pad the points on the chart with entries offset by zero with a measured of null.
        /// </summary>
        /// <param name="contract">The HerdFertilityAsyncResponseData from our webservice.</param>
        /// <returns>IEnumerable of CusumValues</returns>
        protected virtual IEnumerable<Cusum> PadCusums(HerdFertilityResponse contract)
        {
            // Builds a regular grid of day offsets with null values and then fills in the points
            // that were returned. For example, offsets 0, 10, 30 give gap 10 and the grid 0, 10,
            // 20, 30, with 20 left null.
            float minGapBetweenOffset = FindMinGapBetweenOffsets(contract.CusumList);

            float minValue = contract.CusumList.Min(c => c.DayOffset);
            float maxValue = contract.CusumList.Max(c => c.DayOffset);

            var populatedList = new List<Cusum>();

            //First populate all day offsets with null values. This can be datapoints in between the provided array.
            for (float index = minValue; index <= maxValue; index += minGapBetweenOffset)
            {
                var cusumValue = new Cusum
                {
                    DayOffset = index,
                    Value = null
                };

                populatedList.Add(cusumValue);
            }

            //Now loop through all provided values and set them to the values on the returned Cusum.
            foreach (var response in contract.CusumList)
            {
                // Matches within a small tolerance because grid offsets come from float addition
                // and are not exact.
                var found = populatedList.Find(c => Math.Abs(c.DayOffset - response.DayOffset) < 0.00001);

                //This can happen if the day offset is in between the specified indexes on the array provided.
                if (found is null)
                {
                    populatedList.Add(new Cusum
                    {
                        DayOffset = response.DayOffset,
                        Value = response.Value
                    });

                    continue;
                }

                found.Value = response.Value;
            }

            return populatedList;
        }

        /// <summary>
        /// Find the minimum gap between.
        /// </summary>
        /// <param name="cusumList">The list that was returned from the webservice.</param>
        protected virtual float FindMinGapBetweenOffsets(IEnumerable<CusumListItemResponse> cusumList)
        {
            //This can not be larger than the minimum cycle of the days given to us in milk performance.
            float gap = 26.0f;

            // The gap is taken between neighbours in sorted order, and zero gaps from duplicate
            // offsets are skipped; the grid loop needs a positive gap, or it never ends.
            CusumListItemResponse[] data = cusumList.OrderBy(c => c.DayOffset).ToArray();

            for (int i = 0; i < data.Length; i++)
            {
                //So we don't use an index out of range
                if (i == data.Length - 1)
                {
                    break;
                }

                // Gaps of 26 or more are ignored, so the gap never exceeds 26.
                if (data[i + 1].DayOffset - data[i].DayOffset > 0 && data[i + 1].DayOffset - data[i].DayOffset < gap)
                {
                    gap = data[i + 1].DayOffset - data[i].DayOffset;
                }
            }

            return gap;
        }
    }
}
