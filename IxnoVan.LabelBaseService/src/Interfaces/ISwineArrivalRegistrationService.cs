/*
 * Contract for submitting a swine arrival registration under a profile key; it returns only the
 * shared success and message fields.
 */
using System.Threading.Tasks;
using IxnoVan.LabelBaseService.Requests;
using IxnoVan.LabelBaseService.Responses;

namespace IxnoVan.LabelBaseService.Interfaces
{
  public interface ISwineArrivalRegistrationService
  {
    Task<ResponseContractBase> SubmitSwineArrivalRegistryAsync(SwineArrivalSubmitRequest swineArrivalSubmitArrivalRegistry,
      int profileKey);
  }
}
