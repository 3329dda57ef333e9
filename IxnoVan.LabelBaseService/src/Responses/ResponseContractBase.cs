using Newtonsoft.Json;

namespace IxnoVan.LabelBaseService.Responses
{
  /// <summary>
  /// Shared result fields: a success flag plus optional error, info and success messages.
  /// </summary>
  public class ResponseContractBase
  {
    public string ErrorMessage { get; set; }
    public string InfoMessage { get; set; }
    public string SuccessMessage { get; set; }
    public bool Success { get; set; }
  }
}
