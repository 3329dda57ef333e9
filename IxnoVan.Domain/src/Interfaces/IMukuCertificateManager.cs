/*
 * Orders a certificate for an ear tag, choosing a trademark program and a broker from their enums;
 * the order call returns the manager itself. It also lists brokers and trademark programs as value
 * objects.
 */
using System.Collections.Generic;
using System.Threading.Tasks;
using IxnoVan.Domain.DataObjects;
using IxnoVan.Domain.Enums;

namespace IxnoVan.Domain.Interfaces
{
    public interface IMukuCertificateManager
    {
        Task<IMukuCertificateManager> OrderCertificationAsync(string earTagNumber, TrademarkProgramEnum trademarkProgram, BrokerEnum broker);

		Task<IEnumerable<BrokerValue>> GetBrokerListAsync();

	    Task<IEnumerable<TradeMarkProgramValue>> GetTrademarkProgramListAsync();
    }
}
