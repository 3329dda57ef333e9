/*
 * Answers eartag queries by resetting the webservice configuration and delegating either to an
 * animal status manager or to a shared IQueriedAnimalDetail. GetAnimalDetailAsync initializes that
 * queried detail and returns its detail data. IsAnimalForeignAsync and GetAnimalDataAsync make no
 * call of their own and only read the state left by the last initialization, so they reflect an
 * eartag only after GetAnimalDetailAsync has run for it.
 */
using System;
using System.Threading.Tasks;
using IxnoVan.Domain.Common;
using IxnoVan.Domain.DataObjects;
using IxnoVan.Domain.Interfaces;
using VALMELIN.AnimalTracing;
using VALMELIN.Domain.DataObjects;
using VALMELIN.Domain.Managers;

namespace IxnoVan.Domain.Managers
{
    public class ScEartagQueryManager : ISCEartagQueryManager
    {

        readonly IWebserviceConfigurator _webserviceConfigurator;
        /// <summary>
        /// Holds state between calls, as set by the most recent InitializeAsync.
        /// </summary>
        readonly IQueriedAnimalDetail _queriedAnimalDetail;
        readonly IAnimalStatusManager _animalStatusManager;


        public ScEartagQueryManager(IAnimalStatusManager animalStatusManager, 
                                    IQueriedAnimalDetail queriedAnimalDetail,
                                    IWebserviceConfigurator webserviceConfigurator)
        {

            _webserviceConfigurator = webserviceConfigurator ?? throw new ArgumentNullException(nameof(webserviceConfigurator));
            _queriedAnimalDetail = queriedAnimalDetail ?? throw new ArgumentNullException(nameof(queriedAnimalDetail));
            _animalStatusManager = animalStatusManager ?? throw new ArgumentNullException(nameof(animalStatusManager));

        }


        /// <summary>
        /// The cattle status data asynchronous.
        /// </summary>
        /// <param name="eartagNumber">The earTagNumber.</param>
        /// <returns></returns>
        public virtual async Task<CattleStatusData> GetCattleStatusDataAsync(string eartagNumber)
        {

            await _webserviceConfigurator.ResetDefaultConfigAsync(true);

            // The status call is awaited through IxnoVanWSExceptionHandler.
            var cattleState = await IxnoVanWSExceptionHandler.HandleRequestTaskAsync(_animalStatusManager.GetCattleStateAsync(eartagNumber));

            // Six fields are copied from the returned state into a new CattleStatusData.
            return new CattleStatusData
            {
                BvdState = cattleState.BvdState,
                CattleAgeInDays = cattleState.CattleAgeInDays,
                CattleBirthDate = cattleState.CattleBirthDate,
                CattleHistoryState = cattleState.CattleHistoryState,
                EarTagNumber = cattleState.EarTagNumber,
                Name = cattleState.Name
            };


        }


        public virtual async Task<AnimalDetailData> GetAnimalDetailAsync(string earTagNumber)
        {
            await _webserviceConfigurator.ResetDefaultConfigAsync(true);            
            // The initialized instance is returned, so its foreign flag and animal data stay
            // available to the methods below.
            var result = await IxnoVanWSExceptionHandler.HandleRequestTaskAsync(_queriedAnimalDetail.InitializeAsync(earTagNumber));
            return result.AnimalDetailData;
        }




        public virtual async Task<bool> IsAnimalForeignAsync()
        {
            // No service call; Task.FromResult wraps the flag already stored.
            return await Task.FromResult(_queriedAnimalDetail.IsForeign);
        }


        public virtual async Task<AnimalData> GetAnimalDataAsync()
        {
            // Returns whatever the last initialization stored, which may be null.
            return await Task.FromResult(_queriedAnimalDetail.AnimalData);
       }



    }
}
