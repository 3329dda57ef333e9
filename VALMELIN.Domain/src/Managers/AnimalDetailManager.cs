/*
 * Fetches the detail record of one animal: the ear tag number is checked, a company-detail working
 * focus is built from the current user's VALMELIN number, the service call runs through
 * AnimalTracingExceptionHandler, and the answer is mapped to AnimalDetailData.
 */
using System;
using System.Threading.Tasks;

using Taldara.Components.Exceptions;

using VALMELIN.AnimalTracing;
using VALMELIN.Domain.DataObjects;
using VALMELIN.Localizations;

namespace VALMELIN.Domain.Managers
{
    public class AnimalDetailManager : IAnimalDetailManager
    {
        private readonly IAnimalTracing _animalTracing;
        private readonly ICurrentLoginUserInfo _currentLoginUserInfo;

        public AnimalDetailManager(IAnimalTracing animalTracing, ICurrentLoginUserInfo currentLoginUserInfo)
        {
            _animalTracing = animalTracing ?? throw new ArgumentNullException(nameof(animalTracing));

            _currentLoginUserInfo = currentLoginUserInfo ?? throw new ArgumentNullException(nameof(currentLoginUserInfo));
        }

        public virtual async Task<AnimalDetailData> GetAnimalDetailAsync(string earTagNumber)
        {
            // A null or blank ear tag number is rejected as a DomainException before any service
            // call is made.
            if (string.IsNullOrWhiteSpace(earTagNumber))
                throw new DomainException(Localized.msgAuthentificationErrorTitle, Localized.msgAuthentificationErrorMessage,
                                          new ArgumentNullException(nameof(earTagNumber)));

            var workingFocusArray =
                WorkingFocusType.CompanyDetail.ToWorkingFocusArrayWithVALMELINNumber(GetPreferredValmelinNumber());

            var cattleDetailData = await AnimalTracingExceptionHandler.HandleRequestTaskAsync(
                                       _animalTracing.GetCattleDetailV3Async(workingFocusArray, earTagNumber));

            // Each level is null-checked, so a response missing any part yields null instead of
            // throwing.
            return cattleDetailData?.GetCattleDetailV3Result?.CattleDetail?.ToDataObject();
        }

        protected virtual int GetPreferredValmelinNumber()
        {
            // With no user or no number the value falls back to 0, and that 0 is still sent in the
            // working focus.
            return _currentLoginUserInfo?.CurrentUser?.VALMELINNumber ?? default;
        }
    }
}
