/*
 * Contract that exchanges a role, a client API key and an optional valmelin number for a token
 * response.
 */
using System.Threading.Tasks;
using IxnoVan.LabelBaseService.Requests;
using IxnoVan.LabelBaseService.Responses;

namespace IxnoVan.LabelBaseService.Interfaces
{
  public interface ILabelBaseTokenService
  {
    Task<TokenResponse> GetTokenAsync(TokenRequest tokenRequest);
  }
}
