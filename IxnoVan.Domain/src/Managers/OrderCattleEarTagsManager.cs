/*
 * Lists the ear tag types that a cattle ear tag order can use, and submits such an order to the
 * animal tracing service. GetEarTagTypesAsync takes the display names from the resources object.
 * SaveAsync checks its two inputs, resets the default webservice configuration, sends the order
 * through HandleRequestTaskAsync, and turns a reported error status into a DomainException.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using Taldara.Components.Exceptions;
using IxnoVan.Common.Interfaces;
using IxnoVan.Domain.Interfaces;
using IxnoVan.Localizations;
using VALMELIN.AnimalTracing;
using static IxnoVan.Domain.IxnoVanWSExceptionHandler;

namespace IxnoVan.Domain.Managers
{
    public class OrderCattleEarTagsManager : IOrderCattleEarTagsManager
    {
        private readonly IOrderCattleEarTagsResources _resources;
        private readonly IAnimalTracing _animalTracing;
        private readonly IWebserviceConfigurator _webserviceConfigurator;

        public OrderCattleEarTagsManager(IOrderCattleEarTagsResources resources, IAnimalTracing animalTracing, IWebserviceConfigurator webserviceConfigurator)
        {
            _resources = resources;
            _animalTracing = animalTracing;
            _webserviceConfigurator = webserviceConfigurator;
        }

        public virtual async Task<Dictionary<int, string>> GetEarTagTypesAsync(int? selectedEarTagType)
        {
            // Each EarTagTypes member becomes one entry keyed by its integer value, e.g. a member
            // with value 2 maps to the text stored under EarTagTypesName_2; two members sharing a
            // value would make ToDictionary throw.
            return await Task.FromResult(
                typeof(EarTagTypes)
                .GetEnumValues()
                .Cast<object>()
                .ToDictionary(
                    type => (int)type,
                    type => _resources.GetEarTagTypeName((int)type))
            );
        }

        public virtual async Task SaveAsync(int? selectedEarTagType, int? earTagTypeAmount)
        {
            // Both checks run before the configuration reset, so a missing argument never reaches
            // the service.
            if(selectedEarTagType == null) throw new ArgumentNullException(nameof(selectedEarTagType));
            if(earTagTypeAmount == null) throw new ArgumentNullException(nameof(earTagTypeAmount));

            await _webserviceConfigurator.ResetDefaultConfigAsync(true);

            var response = await HandleRequestTaskAsync(_animalTracing.WriteNewEarTagOrderAsync(selectedEarTagType.Value, earTagTypeAmount.Value));

            // Only the Fehler status raises an error; a null response or a missing nested result
            // returns without an exception.
            if (response?.WriteNewEarTagOrderResult?.Result?.Status == (int)ProcessingResultStatus.Fehler)
            {
                throw new DomainException(Localized.titleOrderCattleEarTags, response.WriteNewEarTagOrderResult?.Result?.Description);
            }
        }
    }
}
