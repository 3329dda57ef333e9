/*
 * Looks up the status of one animal by ear tag number through the animal tracing service and
 * returns its cattle state. GetCattleStateAsync rejects blank input, routes the service call
 * through AnimalTracingExceptionHandler, then passes the response to ValidateResponse, which
 * throws instead of returning when the answer is missing or not OK, so any returned state has
 * passed that check.
 */
using System;
using System.Threading.Tasks;
using Taldara.Components.Exceptions;
using VALMELIN.AnimalTracing;
using VALMELIN.Domain.DataObjects;
using VALMELIN.Localizations;

namespace VALMELIN.Domain.Managers
{
    /// <summary>
    /// VALMELIN domain <see cref="IAnimalStatusManager"/> implementation.
    /// </summary>
    public class AnimalStatusManager : IAnimalStatusManager
    {
        /// <summary>
        /// Constructor with parameters.
        /// </summary>
        /// <param name="animalTracing">The <see cref="IAnimalTracing"/>.</param>
        public AnimalStatusManager(IAnimalTracing animalTracing)
        {
            Tracing = animalTracing ?? throw new ArgumentNullException(nameof(animalTracing));
        }

        /// <inheritdoc/>
        public virtual IAnimalTracing Tracing { get; }

        /// <inheritdoc/>
        public virtual async Task<CattleStateDataV2> GetCattleStateAsync(string earTagNumber)
        {
            // Null, empty and whitespace-only tags such as "  " are all rejected here, before any
            // service call, with a DomainException that wraps an ArgumentNullException.
            if (string.IsNullOrEmpty(earTagNumber) || string.IsNullOrWhiteSpace(earTagNumber))
            {
                throw new DomainException(Localized.msgAuthentificationErrorTitle, Localized.msgAuthentificationErrorMessage,
                    new ArgumentNullException(nameof(earTagNumber)));
            }

            var response = await AnimalTracingExceptionHandler
                .HandleRequestTaskAsync(Tracing.GetCattleStatusAsync(earTagNumber));

            ValidateResponse(response);

            // ValidateResponse throws on a null response, result or state, so this chain always
            // reaches a non-null CattleState.
            return response?.GetCattleStatusV2Result?.CattleState;
        }

        /// <summary>
        /// There are two failure kinds: a null response raises a plain Exception with the generic
        /// unknown-error text, while any other failure raises a DomainException carrying the
        /// service's own result description.
        /// </summary>
        private static void ValidateResponse(GetCattleStatusV2Response response)
        {
            if (response == null)
            {
                throw new System.Exception(Localized.msgUnknownError);
            }

            // A code other than ProcessingResultCode.Ok fails even when a state is present, and a
            // missing Result also fails, because the null-conditional yields null, which never
            // equals the Ok value.
            if (response.GetCattleStatusV2Result == null ||
                response.GetCattleStatusV2Result.Result?.Code != (int)ProcessingResultCode.Ok ||
                response.GetCattleStatusV2Result?.CattleState == null)
            {
                throw new DomainException(Localized.msgAuthentificationErrorTitle, response.GetCattleStatusV2Result?.Result?.Description);
            }
        }
    }
}
