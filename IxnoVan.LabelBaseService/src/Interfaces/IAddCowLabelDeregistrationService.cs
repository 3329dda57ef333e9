/*
 * Contract for deregistering cow ear tags under a label base profile key; the response reports
 * per-tag results in Collection.
 */
using System.Threading.Tasks;
using IxnoVan.LabelBaseService.Requests;
using IxnoVan.LabelBaseService.Responses;

namespace IxnoVan.LabelBaseService.Interfaces
{
  public interface IAddCowLabelDeregistrationService
  {
    Task<AddCowLabelDeregistrationResponse> AddCowLabelDeregistrationAsync(
      CowLabelDeregistrationRequest requestParam,
      int labelBaseProfileKey);
  }
}
