/*
 * Deregistration result: the overall success fields plus one entry for each ear tag.
 */
using System.Collections.Generic;

namespace IxnoVan.LabelBaseService.Responses
{
  public class AddCowLabelDeregistrationResponse : ResponseContractBase
  {
    public IEnumerable<EarTagNumberResponseContractBase> Collection { get; set; }

  }
}
