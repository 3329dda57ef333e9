/*
 * Looks up a cattle's status by ear tag through the animal tracing service and copies the returned
 * cattle state into a CattleStatusData. The call is wrapped in AnimalTracingExceptionHandler.
 * PreventCattleStateUnfavorableResponse then turns unusable responses into exceptions before any
 * field is read.
 */
using System;
using System.Threading.Tasks;

using TradeVisualDomain = VALMELIN.Domain;

using VALMELIN.Localizations;
using VALMELIN.AnimalTracing;
using IxnoVan.Domain.DataObjects;
using Taldara.Components.Exceptions;

namespace IxnoVan.Domain.Interfaces
{
    public class CattleStatusProvider : ICattleStatusProvider
    {
        private readonly IAnimalTracing _animalTracing;

        public CattleStatusProvider(IAnimalTracing animalTracing)
        {
            _animalTracing = animalTracing;
        }

    
        public async Task<CattleStatusData>
            GetCattleStatusAsync(string earTagNumber)
        {
            var getCattleStatusResponse = 
                await TradeVisualDomain.AnimalTracingExceptionHandler.
                    HandleRequestTaskAsync(
                        _animalTracing.GetCattleStatusAsync(earTagNumber: earTagNumber));

            PreventCattleStateUnfavorableResponse(getCattleStatusResponse);

            var cattleStateData = getCattleStatusResponse?.GetCattleStatusV2Result?.CattleState;
            return cattleStateData == null ? null : new CattleStatusData
                {
                    Name = cattleStateData.Name,
                    EarTagNumber = cattleStateData.EarTagNumber,
                    CattleHistoryState = cattleStateData.CattleHistoryState,
                    BvdState = cattleStateData.BvdState,
                    CattleAgeInDays = cattleStateData.CattleAgeInDays,
                    CattleBirthDate = cattleStateData.CattleBirthDate,
                };
        }

        /// <summary>
        /// Throws a plain Exception with the localized unknown-error text when the response is
        /// null. It throws a DomainException when the result is missing, its code is not Ok, or no
        /// cattle state came back. That exception uses the localized authentication-error title and
        /// the service's result description. A response that passes always has a non-null
        /// CattleState.
        /// </summary>
        internal static void PreventCattleStateUnfavorableResponse(GetCattleStatusV2Response res)
        {
            if (res == null)
                throw new Exception(Localized.msgUnknownError);

            if (
                res.GetCattleStatusV2Result == null ||
                res.GetCattleStatusV2Result.Result?.Code != (int)ProcessingResultCode.Ok ||
                res.GetCattleStatusV2Result.CattleState == null)
                throw new DomainException(
                    Localized.msgAuthentificationErrorTitle,
                    res.GetCattleStatusV2Result?.Result?.Description);
        }
    }
}
