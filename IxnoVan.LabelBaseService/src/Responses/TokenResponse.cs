using Newtonsoft.Json;

namespace IxnoVan.LabelBaseService.Responses
{
  /// <summary>
  /// Token reply whose JSON names are lowercase; a fresh instance holds an empty token and false
  /// success.
  /// </summary>
  public class TokenResponse
  {
    public TokenResponse()
    {
      Token = string.Empty;
      Success = false;
    }

    [JsonProperty("token")]
    public string Token { get; set; }  

    [JsonProperty("success")]
    public bool Success { get; set; }
  }
}
