/*
 * Contract for registering cow ear tags into one production sector under a profile key, returning
 * per-tag results.
 */
using System.Threading.Tasks;
using IxnoVan.LabelBaseService.Requests;
using IxnoVan.LabelBaseService.Responses;

namespace IxnoVan.LabelBaseService.Interfaces
{
  public interface IAddCowLabelRegistrationService
  {
    Task<AddCowLabelRegistrationResponse> AddCowLabelRegistrationAsync(
      CowLabelRegistrationRequest requestParam,
      int labelBaseProfileKey);
  }
}
