/*
 * Result for a single ear tag, carrying its own success and message fields.
 */
namespace IxnoVan.LabelBaseService.Responses
{
  public class EarTagNumberResponseContractBase : ResponseContractBase
  {
    public string EarTagNumber { get; set; }
  }
}
