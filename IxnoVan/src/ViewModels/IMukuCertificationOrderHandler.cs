/*
 * Orders a certification for an ear tag under a given trademark program and broker.
 */
using IxnoVan.Domain.Enums;
using System.Threading.Tasks;

namespace IxnoVan.ViewModels
{
    public interface IMukuCertificationOrderHandler
    {
        Task OrderMukuCertificationAsync(string earTagNumber, TrademarkProgramEnum trademarkProgram, BrokerEnum broker);
    }
}
