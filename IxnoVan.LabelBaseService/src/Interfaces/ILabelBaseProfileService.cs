/*
 * Contract for looking up a profile key from an agate number and an optional valmelin number.
 */
using System.Threading.Tasks;
using IxnoVan.LabelBaseService.Responses;

namespace IxnoVan.LabelBaseService.Interfaces
{
  public interface ILabelBaseProfileService
  {
    Task<ProfileResponse> GetProfileAsync(string agateNumber, int? valmelinNumber);
  }
}
