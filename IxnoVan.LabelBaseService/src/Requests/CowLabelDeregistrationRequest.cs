/*
 * Request body that lists the ear tag numbers to deregister; Create wraps the given sequence as it
 * is, without checking or copying it.
 */
using System.Collections.Generic;

namespace IxnoVan.LabelBaseService.Requests
{
  public class CowLabelDeregistrationRequest
  {
    public IEnumerable<string> EarTagNumbers { get; set; }

    public static CowLabelDeregistrationRequest Create(
      IEnumerable<string> earTagNumbers) =>
      new CowLabelDeregistrationRequest
      {
        EarTagNumbers = earTagNumbers
      };
  }
}
