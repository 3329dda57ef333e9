/*
 * Loads the animal husbandry postal address from the animal tracing service and attaches the
 * husbandry type as a code with localized text. GetAnimalHusbandryAddressAsync resets the web
 * service configuration and fetches the address. On success it makes a second request for the
 * AnimalHusbandryType code list to resolve the type number. The injected factory supplies the
 * address object both on success and in the fallback path.
 */
namespace IxnoVan.Domain.Managers
{
    using System;
    using System.Threading.Tasks;
    using IxnoVan.Domain.Common;
    using IxnoVan.Domain.DataObjects;
    using IxnoVan.Domain.Interfaces;
    using VALMELIN.AnimalTracing;
    using VALMELIN.Domain;
    using VALMELIN.Domain.Utilities;

    public class AnimalHusbandryAddressManager : IAnimalHusbandryAddressManager
    {
        private readonly IAnimalTracing _animalTracing;

        private readonly IWebserviceConfigurator _webserviceConfigurator;

        private readonly Func<IAnimalHusbandryAddress> _animalHusbandryAddressFactory;

        public AnimalHusbandryAddressManager(IAnimalTracing animalTracing, IWebserviceConfigurator webserviceConfigurator, Func<IAnimalHusbandryAddress> animalHusbandryAddressFactory)
        {
            _animalTracing = animalTracing ?? throw new ArgumentNullException(nameof(animalTracing));
            _webserviceConfigurator = webserviceConfigurator ?? throw new ArgumentNullException(nameof(webserviceConfigurator));
            _animalHusbandryAddressFactory = animalHusbandryAddressFactory ?? throw new ArgumentNullException(nameof(animalHusbandryAddressFactory));
        }

        public virtual async Task<IAnimalHusbandryAddress> GetAnimalHusbandryAddressAsync()
        {
            await _webserviceConfigurator.ResetDefaultConfigAsync(true);

            var getAnimalHusbandryAddressResponse = await AnimalTracingExceptionHandler.HandleRequestTaskAsync(_animalTracing.GetAnimalHusbandryAddressAsync());

            // Any null along the response chain makes the status comparison fail. So a missing
            // response, result or status, a non-OK status, or absent post data all return a blank
            // address from the factory instead of throwing. The PostData check runs only once the
            // status is OK, so the chain is non-null at that point.
            if (getAnimalHusbandryAddressResponse?.GetAnimalHusbandryAddressResult?.Result?.Status != (int)ProcessingResultStatus.OK
                || getAnimalHusbandryAddressResponse.GetAnimalHusbandryAddressResult.PostData == null)
            {
                return _animalHusbandryAddressFactory();
            }
            else
            {
                var animalHusbandryAddress = getAnimalHusbandryAddressResponse.GetAnimalHusbandryAddressResult.PostData.ToDomainModel(_animalHusbandryAddressFactory);

                animalHusbandryAddress.AnimalHusbandryCode = await GetAnimalHusbandryTypeAsync(getAnimalHusbandryAddressResponse.GetAnimalHusbandryAddressResult.AnimalHusbandryType);

                return animalHusbandryAddress;
            }
        }

        protected virtual async Task<AnimalHusbandryCode> GetAnimalHusbandryTypeAsync(int animalHusbandryType)
        {
            var getCodesResponse = await AnimalTracingExceptionHandler.HandleRequestTaskAsync(_animalTracing.GetCodesAsync("AnimalHusbandryType"));
            getCodesResponse.GetCodesResult.Result.HandleResponseProcessingResult();

            // Find returns null when no code has the requested key. For example, type 3 against
            // codes keyed 1 and 2 leaves both Type and Text null in the returned code rather than
            // failing.
            var animalHusbandryTypeItem = getCodesResponse.GetCodesResult?.Codes?.Find(c => c.Key == animalHusbandryType);

            return new AnimalHusbandryCode
            {
                Type = animalHusbandryTypeItem?.Key,
                Text = animalHusbandryTypeItem?.GetLocalizedText(),
            };
        }
    }
}
