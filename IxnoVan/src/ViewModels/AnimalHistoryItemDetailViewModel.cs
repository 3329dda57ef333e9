/*
 * Formats one animal stay record into display strings for a detail view. InitializeAsync stores
 * the first AnimalStayData passed in, and every property afterwards reads that stored record when
 * it is accessed, so the properties must not be read before initialization. Dates are rendered as
 * dd.MM.yyyy, enum codes are cast and handed to LocalizationUtil for translated text, and optional
 * leaving fields fall back to "-" when absent.
 */
using System;
using System.Threading.Tasks;
using VALMELIN.AnimalTracing;
using VALMELIN.Domain.DataObjects;
using VALMELIN.Utilities;
using Taldara.Components;

namespace IxnoVan.ViewModels
{
    public class AnimalHistoryItemDetailViewModel : ScViewModelBase, IInitializableAsync<AnimalStayData>
    {
        private AnimalStayData _animalStayData;

        public virtual async Task InitializeAsync(params AnimalStayData[] param)
        {
            // Only the first element is kept; a null array is rejected, so callers must pass at
            // least one stay record.
            if (param == null) throw new ArgumentNullException(nameof(param));

            _animalStayData = param[0];
            await Task.CompletedTask;
        }

        public virtual string AnimalStayAddress => GetAnimalStayAddress(_animalStayData);

        /// <summary>
        /// Builds "name, street, zip city": with name N, street S, zip Z and city C the result is
        /// "N, S, Z C". A missing street or zip drops that part together with its comma, and a
        /// missing city drops the trailing space and city.
        /// </summary>
        private static string GetAnimalStayAddress(AnimalStayData animalStayData)
        {
            var animalStayAddress = animalStayData.AnimalHusbandryName;

            if (!string.IsNullOrEmpty(animalStayData.Street))
                animalStayAddress += $", {animalStayData.Street}";

            // ZipCode is only tested for null, not for emptiness, unlike Street and City.
            if (animalStayData.ZipCode != null)
                animalStayAddress += $", {animalStayData.ZipCode}";

            if (!string.IsNullOrEmpty(animalStayData.City))
                animalStayAddress += $" {animalStayData.City}";

            return animalStayAddress;
        }

        public virtual string AnimalHistoryState => LocalizationUtil.GetCattleStayState((CattleStayState)_animalStayData.AnimalStayState);

        public virtual string ArrivalNotificationType => LocalizationUtil.GetCattleNotificationTranslation((CattleNotificationType)_animalStayData.ArrivalNotificationType);
        public virtual string ArrivalDate => _animalStayData.ArrivalDate.ToString("dd.MM.yyyy");
        public virtual string ArrivalNotificationDate => _animalStayData.ArrivalNotificationDate.ToString("dd.MM.yyyy");
        public virtual string VALMELINNumberOrigin => _animalStayData.VALMELINNumberOrigin.ToString();


        public virtual string LeavingNotificationType
        {
            get
            {
                // Both checks guard the cast and translation lookup: a null value or a number that
                // is not a CattleNotificationType member shows "-" instead.
                if (_animalStayData.LeavingNotificationType != null &&
                    Enum.IsDefined(typeof(CattleNotificationType), _animalStayData.LeavingNotificationType))
                {
                    return LocalizationUtil.GetCattleNotificationTranslation((CattleNotificationType)_animalStayData.LeavingNotificationType.Value);
                }

                return "-";
            }
        }


        public virtual string LeavingNotificationDate => _animalStayData.LeavingNotificationDate != null ? _animalStayData.LeavingNotificationDate.Value.ToString("dd.MM.yyyy") : "-";
        public virtual string LeavingDate => _animalStayData.LeavingDate != null ? _animalStayData.LeavingDate.Value.ToString("dd.MM.yyyy") : "-";
        public virtual string VALMELINNumberStay => _animalStayData.VALMELINNumberStay.ToString();
    }
}
