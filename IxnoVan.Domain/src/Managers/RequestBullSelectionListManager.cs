/*
 * Builds the list of bulls offered for selection: it fetches seed information for a chosen bull
 * type and turns each entry into a numbered BullSelectionItem. RequestListAsync awaits the
 * configurator reset, then runs GetSeedInfosAsync inside
 * IxnoVanWSExceptionHandler.HandleRequestTaskAsync, so that single wrapper covers the webservice
 * calls made in the switch. Positions follow the order in which the entries come back.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using IxnoVan.Domain.DataObjects;
using IxnoVan.Domain.Exceptions;
using IxnoVan.Domain.Interfaces;
using IxnoVan.Webservice.Exceptions;
using IxnoVan.Webservice.Interfaces;
using Xamarin.Essentials;

namespace IxnoVan.Domain.Managers
{
    public class RequestBullSelectionListManager : IRequestBullSelectionListManager
    {
        private readonly IWebserviceConfigurator _webserviceConfigurator;
        private readonly IIxnoVanWS _ixnoVanWs;
        private readonly Func<ISeedInfo> _seedInfoFactory;

        public RequestBullSelectionListManager(IWebserviceConfigurator webserviceConfigurator,
            IIxnoVanWS ixnoVanWs, Func<ISeedInfo> seedInfoFactory)
        {
            _webserviceConfigurator = webserviceConfigurator;
            _ixnoVanWs = ixnoVanWs;
            _seedInfoFactory = seedInfoFactory;
        }

        public virtual async Task<IEnumerable<BullSelectionItem>> RequestListAsync(
            Enums.InBreedingDegreeInfoBullType bullType)
        {
            await _webserviceConfigurator.ResetDefaultConfigAsync();

            var seedInfosList = await IxnoVanWSExceptionHandler.HandleRequestTaskAsync(
                GetSeedInfosAsync(bullType));

            return NewBullSelectionItems(seedInfosList);
        }

        protected virtual IEnumerable<BullSelectionItem> NewBullSelectionItems(IEnumerable<ISeedInfo> list)
        {
            // The counter is captured by the query and incremented per item. The List constructor
            // enumerates the query once, so three seed infos get Index 0, 1 and 2, and the numbers
            // stay fixed.
            var index = 0;
            return new List<BullSelectionItem>(from sf in list
                select new BullSelectionItem
                {
                    // Null ear tags or names become empty strings through the BullSelectionItem
                    // setters; the seed's Code fills BreedCode.
                    EarTagNumber = sf.EarTagNumber,
                    Name = sf.Name,
                    BreedCode = sf.Code,
                    Index = index++
                });
        }

        protected virtual async Task<IList<ISeedInfo>> GetSeedInfosAsync(
            Enums.InBreedingDegreeInfoBullType bullType)
        {
            var result = new List<ISeedInfo>();

            switch (bullType)
            {
                // Seed stock is read from the bull seed list, which takes no bull-type argument.
                case Enums.InBreedingDegreeInfoBullType.FromSeedStock:
                    var zoBullSeedContracts = await _ixnoVanWs.GetZoBullSeedsAsync();
                    result.AddRange(
                        zoBullSeedContracts.Select(
                            contract => contract.ToSeedInfoDomain(_seedInfoFactory)));
                    break;
                case Enums.InBreedingDegreeInfoBullType.FromShbBreedingBullList:
                case Enums.InBreedingDegreeInfoBullType.FromBreedingBullListBvch:
                case Enums.InBreedingDegreeInfoBullType.FromTheBullList:
                    // The three bull-list types share one request and send the enum's integer
                    // value, so renumbering these enum members changes the request.
                    var zoBullContracts = await _ixnoVanWs.GetZoBullsAsync((int)bullType);
                    result.AddRange(
                        zoBullContracts.Select(
                            contract => contract.ToSeedInfoDomain(_seedInfoFactory)));
                    break;
                case Enums.InBreedingDegreeInfoBullType.NaturalSire:
                    var naturalSireBullContracts = await _ixnoVanWs.GetBreedingBullsAsync();
                    result.AddRange(
                        naturalSireBullContracts.Select(
                            contract => contract.ToSeedInfoDomain(_seedInfoFactory)));
                    break;
                // Manual entry makes no request and yields an empty list, so RequestListAsync
                // returns no items.
                case Enums.InBreedingDegreeInfoBullType.ManualEntry:
                    break;
                default:
                    // Any other value, such as an undefined integer cast to the enum, throws
                    // ArgumentOutOfRangeException.
                    throw new ArgumentOutOfRangeException(nameof(bullType), bullType, null);
            }

            return result;
        }
    }
}
