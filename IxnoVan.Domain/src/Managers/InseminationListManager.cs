/*
 * Serves insemination lists, single inseminations, breeding bulls, animal details and the
 * own-stock inseminator flag, mostly by delegating to injected providers or the webservice. Each
 * method that reaches a provider or the webservice first awaits the configurator reset. Three of
 * those four calls pass through IxnoVanWSExceptionHandler.HandleRequestTaskAsync. The
 * breeding-bull result comes straight from its provider, and the own-stock flag is computed
 * locally from membership data.
 */
using IxnoVan.Domain.DataObjects;
using IxnoVan.Domain.Interfaces;
using IxnoVan.Webservice;
using IxnoVan.Webservice.Requests;
using IxnoVan.Webservice.Responses;
using VALMELIN.Domain.DataObjects;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using IxnoVan.Domain.Common;
using IxnoVan.Domain.Exceptions;
using IxnoVan.Webservice.Exceptions;
using IxnoVan.Webservice.Interfaces;
using Xamarin.Essentials;

namespace IxnoVan.Domain.Managers
{
    /// <summary>
    /// Manager handling the inseminations.
    /// </summary>
    public class InseminationListManager : IInseminationListManager, IInseminationProvider, IBreedingBullsProvider
    {
        /// <summary>
        /// Supplies the ZoMemberships checked by IsOwnStockInseminatorAsync.
        /// </summary>
        private readonly IValmelinNumberSelectionStatus _valmelinNumberSelectionStatus;
        private readonly Func<IZoInseminationById> _inseminationFactory;
        private readonly IBreedingBullsProvider _breedingBulls;
        private readonly IAnimalDetailProvider _animalDetailProvider;
        private readonly IWebserviceConfigurator _webserviceConfigurator;
        private readonly IIxnoVanWS _webservice;
        private readonly IInseminationListProvider _inseminationListProvider;

        public InseminationListManager(IInseminationListProvider inseminationListProvider,
            IIxnoVanWS webservice,
            IValmelinNumberSelectionStatus valmelinNumberSelectionStatus,
            Func<IZoInseminationById> inseminationFactory, IBreedingBullsProvider breedingBulls, IAnimalDetailProvider animalDetailProvider, IWebserviceConfigurator webserviceConfigurator)
        {
            // Every dependency is required; a null argument throws ArgumentNullException.
            _valmelinNumberSelectionStatus = valmelinNumberSelectionStatus ?? throw new ArgumentNullException(nameof(valmelinNumberSelectionStatus));
            _inseminationListProvider = inseminationListProvider ?? throw new ArgumentNullException(nameof(inseminationListProvider));
            _animalDetailProvider = animalDetailProvider ?? throw new ArgumentNullException(nameof(animalDetailProvider));
            _webserviceConfigurator = webserviceConfigurator ?? throw new ArgumentNullException(nameof(webserviceConfigurator));
            _webservice = webservice ?? throw new ArgumentNullException(nameof(webservice));
            _inseminationFactory = inseminationFactory ?? throw new ArgumentNullException(nameof(inseminationFactory));
            _breedingBulls = breedingBulls ?? throw new ArgumentNullException(nameof(breedingBulls));
        }
        
        public virtual async Task<IEnumerable<InseminationItemData>> GetInseminationListAsync(string earTagNumber)
        {
            await _webserviceConfigurator.ResetDefaultConfigAsync();
            return await IxnoVanWSExceptionHandler.HandleRequestTaskAsync(
                    _inseminationListProvider.GetInseminationListAsync(
                        earTagNumber)); 
        }
        
        /// <summary>
        /// No request is made here, so there is no configurator reset. The result is true when at
        /// least one membership has IsOwnStockInseminator set, and false for an empty membership
        /// list.
        /// </summary>
        public virtual async Task<bool> IsOwnStockInseminatorAsync() 
    => await Task.FromResult(_valmelinNumberSelectionStatus.ZoMemberships.Any(zm => zm.IsOwnStockInseminator));

        public virtual async Task<IZoInseminationById> GetInseminationAsync(long inseminationId)
        {
            await _webserviceConfigurator.ResetDefaultConfigAsync();
            var response = await IxnoVanWSExceptionHandler.HandleRequestTaskAsync(
                _webservice.GetInseminationAsync(inseminationId));
            return response?.ToDomain(_inseminationFactory);
        }

        public virtual async Task<IEnumerable<IBreedingBull>> GetBreedingBullsAsync()
        {
            await _webserviceConfigurator.ResetDefaultConfigAsync();
            // The injected provider's result is returned as is, without the exception handler the
            // other requests use.
            return await _breedingBulls.GetBreedingBullsAsync();        
        }
        
        public virtual async Task<AnimalDetailData> GetAnimalDetailAsync(string earTagNumber)
        {
            await _webserviceConfigurator.ResetDefaultConfigAsync();
            // Ear tags that EartagUtil.IsLocal accepts are sent unchanged; all others go through
            // ToValidatedLengthEartagNumber before the lookup.
            var encodedEartag = EartagUtil.IsLocal(earTagNumber) ? earTagNumber : earTagNumber.ToValidatedLengthEartagNumber();
            return await IxnoVanWSExceptionHandler.HandleRequestTaskAsync(_animalDetailProvider.GetAsync(encodedEartag));
        }
    }
}
