/*
 * Cow label registration history for a profile. Collection starts as an empty list, so a new
 * instance enumerates as empty instead of null.
 */
using System.Collections;
using System.Collections.Generic;

namespace IxnoVan.LabelBaseService.Responses
{

  public class NotificationHistoryResponse : ResponseContractBase
  {
    public IEnumerable<LabelNotification> Collection { get; set; } = new List<LabelNotification>();
  }

  public class LabelNotification
  {
    public string EarTagNumber { get; set; }
    public int ProductionSectorKey { get; set; }
  }
}
