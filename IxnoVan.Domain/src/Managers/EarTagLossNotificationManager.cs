/*
 * Wraps the base ear tag loss sender so that the web service configuration is reset before any
 * notification is sent. The base class then does the sending, and its result string is returned
 * unchanged.
 */
using System.Collections.Generic;
using System.Threading.Tasks;
using Taldara.Components.ComponentMessaging;
using VALMELIN.AnimalTracing;
using VALMELIN.Domain.DataObjects;
using CATEarTagLossNotificationManager = VALMELIN.Domain.Managers.EarTagLossNotificationManager;
using IxnoVan.Domain.Interfaces;

namespace IxnoVan.Domain.Managers
{
    public class EarTagLossNotificationManager : CATEarTagLossNotificationManager
    {
        private readonly IWebserviceConfigurator _webserviceConfigurator;
        
        public EarTagLossNotificationManager(IAnimalTracing animalTracing,
            IMessageHub messageHub,
            IWebserviceConfigurator webserviceConfigurator) : base(animalTracing, messageHub)
        {
            // A null configurator throws here; the other two arguments go to the base constructor
            // without a check in this class.
            _webserviceConfigurator = webserviceConfigurator ?? throw new System.ArgumentNullException(nameof(webserviceConfigurator));
        }
        
        public override async Task<string> SendEarTagLossNotificationForCows(IEnumerable<EarTagLoss> earTagLossCollection)
        {
            // The reset is awaited before the base call, so the base call runs with the reset
            // configuration.
            await _webserviceConfigurator
                .ResetDefaultConfigAsync(true);

            return await base.SendEarTagLossNotificationForCows(earTagLossCollection);
        }
    }
}
