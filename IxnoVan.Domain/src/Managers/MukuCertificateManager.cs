using IxnoVan.Domain.Enums;
using IxnoVan.Domain.Interfaces;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using IxnoVan.Domain.DataObjects;
using IxnoVan.Webservice.Interfaces;

namespace IxnoVan.Domain.Managers
{
    /// <summary>
    /// Orders a brand-program certificate for an animal and supplies the broker and trademark
    /// program choices.
    /// </summary>
    public class MukuCertificateManager : IMukuCertificateManager
    {
        readonly IWebserviceConfigurator _webserviceConfigurator;
        readonly IIxnoVanWS _webService;

        public MukuCertificateManager(IIxnoVanWS webService, IWebserviceConfigurator webserviceConfigurator)
        {
            _webserviceConfigurator = webserviceConfigurator ?? throw new ArgumentNullException(nameof(webserviceConfigurator));
            _webService = webService ?? throw new ArgumentNullException(nameof(webService));
        }

        /// <summary>
        /// Order certification
        /// </summary>
        /// <param name="earTagNumber">The EarTagNumber</param>
        /// <param name="trademarkProgram">The TrademarkProgramEnum</param>
        /// <param name="broker">The BrokerEnum</param>
        /// <returns>IMukuCertificateManager</returns>
        public virtual async Task<IMukuCertificateManager> OrderCertificationAsync(string earTagNumber,
                                                                                    TrademarkProgramEnum trademarkProgram,
                                                                                    BrokerEnum broker)
        {
            // The reset is awaited before the order call, so the request is sent only after the
            // configuration has been reset.
            await _webserviceConfigurator.ResetDefaultConfigAsync();

            // Call webservice
            await IxnoVanWSExceptionHandler.HandleRequestTaskAsync(string.Empty, _webService.OrderMukuCertificateAsync(earTagNumber, (int)trademarkProgram, (int)broker));

            // Returning the manager lets callers chain further calls after awaiting.
            return this;
        }

        /// <summary>
        /// Get the broker list
        /// </summary>
        /// <returns>IEnumerable BrokerValue</returns>
        public virtual async Task<IEnumerable<BrokerValue>> GetBrokerListAsync()
        {
            // Lists every BrokerEnum member except None, in Enum.GetValues order. Code is the same
            // int that OrderCertificationAsync sends, and Description is the member name, not a
            // localized text.
            return await Task.FromResult(Enum.GetValues(typeof(BrokerEnum)).Cast<BrokerEnum>().Where(broker => broker != BrokerEnum.None).Select(broker => new BrokerValue
            {
                Code = (int)broker,
                Description = broker.ToString()
            }).ToList());
        }

        /// <summary>
        /// Get the trademark program list
        /// </summary>
        /// <returns>IEnumerable TradeMarkProgramValue</returns>
        public virtual async Task<IEnumerable<TradeMarkProgramValue>> GetTrademarkProgramListAsync()
        {
            // Built the same way as the broker list, leaving out TrademarkProgramEnum.None.
            return await Task.FromResult(Enum.GetValues(typeof(TrademarkProgramEnum)).Cast<TrademarkProgramEnum>().Where(broker => broker != TrademarkProgramEnum.None).Select(broker => new TradeMarkProgramValue
            {
                Code = (int)broker,
                Description = broker.ToString()
            }).ToList());
        }
    }
}
