/*
 * Request body pairing one production sector key with the ear tag numbers to register there;
 * Create assigns both values unchecked, so every tag in one request shares the same sector.
 */
using System.Collections.Generic;

namespace IxnoVan.LabelBaseService.Requests
{
  public class CowLabelRegistrationRequest
  {
    public int ProductionSectorKey { get; set; }
    public IEnumerable<string> EarTagNumbers { get; set; }

    public static CowLabelRegistrationRequest Create(
      int productionSectorKey,
      IEnumerable<string> earTagNumbers) =>
      new CowLabelRegistrationRequest
      {
        ProductionSectorKey = productionSectorKey,
        EarTagNumbers = earTagNumbers
      };
  }
}
