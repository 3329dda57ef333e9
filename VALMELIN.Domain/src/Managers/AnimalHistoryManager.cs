/*
 * Loads the stay history of an animal from the tracing service and maps it to AnimalStayData.
 * Besides returning the stays, it stores the ear tag number and history state from the response in
 * two public properties, so they are current only after a call completes; if the call throws they
 * keep their earlier values.
 */
using System;
using System.Collections.Generic;
using System.Threading.Tasks;

using Taldara.Components.Exceptions;

using VALMELIN.AnimalTracing;
using VALMELIN.Domain.DataObjects;
using VALMELIN.Localizations;

namespace VALMELIN.Domain.Managers
{
    public class AnimalHistoryManager : IAnimalHistoryManager
    {
        private readonly IAnimalTracing _animalTracing;
        private readonly ICurrentLoginUserInfo _currentLoginUserInfo;
        /// <summary>
        /// Both fields are written only by the history call or by callers through the properties.
        /// </summary>
        private int _animalHistoryState;
        private string _animalHistoryEarTagNumber;

        public AnimalHistoryManager(IAnimalTracing animalTracing, ICurrentLoginUserInfo currentLoginUserInfo)
        {
            _animalTracing = animalTracing ?? throw new ArgumentNullException(nameof(animalTracing));
            _currentLoginUserInfo = currentLoginUserInfo ?? throw new ArgumentNullException(nameof(currentLoginUserInfo));
        }

        public virtual string AnimalHistoryEarTagNumber
        {
            get => _animalHistoryEarTagNumber;
            set => _animalHistoryEarTagNumber = value;
        }

        public virtual int AnimalHistoryState
        {
            get => _animalHistoryState;
            set => _animalHistoryState = value;
        }

        /// <summary>
        /// Falls back to 0 when there is no user or no number.
        /// </summary>
        protected virtual int PreferredValmelinNumber => _currentLoginUserInfo?.CurrentUser?.VALMELINNumber ?? default;

        public virtual async Task<IEnumerable<AnimalStayData>> GetCattleStayHistoryAsync(string earTagNumber, string context)
        {
            if (string.IsNullOrWhiteSpace(earTagNumber))
                throw new DomainException(Localized.msgAuthentificationErrorTitle, Localized.msgAuthentificationErrorMessage,
                                          new ArgumentException("ear tag number must not be empty.", nameof(earTagNumber)));

            // Only the exact, case-sensitive context "EarTagQuery" selects the arrival
            // notification focus; any other value, null included, selects company detail.
            var workingFocusType = context == "EarTagQuery"
                                       ? WorkingFocusType.ArrivalNotification
                                       : WorkingFocusType.CompanyDetail;

            var result =
                await AnimalTracingExceptionHandler.HandleRequestTaskAsync(
                    _animalTracing.GetCattleHistoryAsync(workingFocusType.ToWorkingFocusArrayWithVALMELINNumber(PreferredValmelinNumber),
                                                         earTagNumber));

            // The response and its GetCattleHistoryV3Result are read without null checks, so a
            // response lacking them throws NullReferenceException here, outside the exception
            // handler.
            AnimalHistoryEarTagNumber = result.GetCattleHistoryV3Result.EarTagNumber;
            AnimalHistoryState = result.GetCattleHistoryV3Result.CattleHistoryState;

            // A null stays list maps to an empty sequence.
            return result.GetCattleHistoryV3Result.CattleStays.ToAnimalHistoryObject();
        }
    }
}
