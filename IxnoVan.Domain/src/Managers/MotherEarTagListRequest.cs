using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using IxnoVan.Domain.Interfaces;
using VALMELIN.AnimalTracing;
using WorkingFocus = VALMELIN.AnimalTracing.WorkingFocus;
using VALMELIN.Domain.DataObjects;
using VALMELIN.Localizations;
using System;
using Taldara.Components.Exceptions;

namespace IxnoVan.Domain.Managers
{
    /// <summary>
    /// Finds the possible mothers of a calf among the livestock registered for the current VALMELIN
    /// number.
    /// </summary>
    public class MotherEarTagListRequest : IMotherEarTagListRequest
    {
        readonly IValmelinNumberSelectionStatus _valmelinNumberSelectionStatus;
        readonly IAnimalTracing _animalTracing;
        readonly IWebserviceConfigurator _webserviceConfigurator;

        public MotherEarTagListRequest(IValmelinNumberSelectionStatus valmelinNumberSelectionStatus, IAnimalTracing animalTracing, IWebserviceConfigurator webserviceConfigurator)
        {
            _valmelinNumberSelectionStatus = valmelinNumberSelectionStatus;
            _animalTracing = animalTracing;
            _webserviceConfigurator = webserviceConfigurator;
        }

        /// <summary>
        /// Get mother eartag list Async
        /// </summary>
        /// <param name="birthDate"></param>
        /// <returns>IEnumerable MotherEarTagListItem</returns>
        public virtual async Task<IEnumerable<MotherEarTagListItem>> GetMotherEarTagListAsync(DateTime birthDate)
        {
            // The check runs before the configuration reset and any webservice call, so a missing
            // VALMELIN number fails at once with a localized DomainException.
            AssertCurrentValmelinNumberIsValid();
            await _webserviceConfigurator.ResetDefaultConfigAsync();

            // Getting a list of validated animals
            CattleLivestockDataArrayV2 cattleLiveStocks = await GetCattleLiveStocksAsync(birthDate);

            // Filtering the list of possible mothers
            return FilterMothers(cattleLiveStocks, birthDate);
        }

        /// <summary>
        /// Check if the VALMELINNumber is valid
        /// </summary>
        protected virtual void AssertCurrentValmelinNumberIsValid()
        {
            // Check if currentValmelinNumber setting is null
            if (!_valmelinNumberSelectionStatus.CurrentValmelinNumber.HasValue)
            {
                // Reporting the missing valmelin number setting
                throw new DomainException(Localized.msgNoSettingsVALMELINNumberAnimalListTitle, Localized.msgNoSettingsVALMELINNumberAnimalListMessage, null);
            }
        }

        /// <summary>
        /// Getting CattleLivestocks from AnimalTracing webservice
        /// </summary>
        /// <returns>CattleLivestockDataArrayV2</returns>
        protected virtual async Task<CattleLivestockDataArrayV2> GetCattleLiveStocksAsync(DateTime birthDate)
        {
            // Getting a list of validated animals
            GetCattleLivestockV2Response response = await IxnoVanWSExceptionHandler.HandleRequestTaskAsync(_animalTracing.GetCattleLivestockAsync(CreateFarmerWorkingFocusArray(), birthDate, birthDate));

            // Get results
            return response.GetCattleLivestockV2Result?.Resultdetails ?? new CattleLivestockDataArrayV2();
        }

        /// <summary>
        /// Create farmer working focus array
        /// </summary>
        /// <returns>WorkingFocusArray</returns>
        protected virtual WorkingFocusArray CreateFarmerWorkingFocusArray()
        {
            int workingFocus;
            // When no working focus type is set, -1 is sent in its place.
            workingFocus = _valmelinNumberSelectionStatus.WorkingFocusType.HasValue ? (int)_valmelinNumberSelectionStatus.WorkingFocusType.Value : -1;
            return new WorkingFocusArray
            {
                new WorkingFocus
                {
                    // CurrentValmelinNumber is nullable. On the path through GetMotherEarTagListAsync,
                    // the assertion has already ensured it has a value.
                    VALMELINNumber = _valmelinNumberSelectionStatus.CurrentValmelinNumber,
                    WorkingFocusType = workingFocus
                }
            };
        }

        /// <summary>
        ///  Filtering mother ear tag list from CattleLivestocks
        /// </summary>
        /// <param name="cattleLiveStocks"> CattleLivestocks for validation</param>
        /// <param name="calfBirthDate"> Calf BirthDate for validation</param>
        /// <returns>Mothers' ear tag list</returns>
        protected virtual IEnumerable<MotherEarTagListItem> FilterMothers(CattleLivestockDataArrayV2 cattleLiveStocks, DateTime calfBirthDate)
        {
            // Only females whose known birth date is at least 360 days before the calf's are kept,
            // and an unknown gender or birth date excludes the animal. TotalDays counts fractions,
            // so a cow born 359.5 days earlier is dropped, while one born exactly 360 days earlier
            // is kept.
            return cattleLiveStocks.Where(cattle =>
            {
                // The mother's age must be at least 360 days.
                if (cattle.Gender.HasValue && cattle.Gender.Value == (int)Gender.Female && cattle.BirthDate.HasValue)
                {
                    TimeSpan span = calfBirthDate - cattle.BirthDate.Value;
                    return span.TotalDays >= 360;
                }

                return false;
            })
            .Select(cattleLiveStock =>
            {
                // Null names become empty strings. The sequence is lazy, so the filtering runs
                // again on every enumeration.
                return new MotherEarTagListItem
                {
                    EarTagNumber = cattleLiveStock.EarTagNumber,
                    Name = string.IsNullOrEmpty(cattleLiveStock.Name) ? string.Empty : cattleLiveStock.Name
                };
            });
        }
    }
}
