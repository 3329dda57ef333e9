/*
 * Production sectors of a label organization, each with localized names, flags that allow label
 * registrations and ear tag orders, and label channels.
 */
using System.Collections.Generic;

namespace IxnoVan.LabelBaseService.Responses
{
  public class ProductionSectorResponse : ResponseContractBase
  {
    /// <summary>
    /// Starts as an empty list, so a new response enumerates as empty instead of null.
    /// </summary>
    public IEnumerable<ProductionSector> Collection { get; set; } = new List<ProductionSector>();
  }

  public class ProductionSector
  {
    public int Key { get; set; }
    public int LabelOrganizationKey { get; set; }
    public Name Name { get; set; }
    public int Genus { get; set; }
    public string Logo { get; set; }
    public bool AllowLabelRegistrations { get; set; }
    public bool AllowLabelEartagOrders { get; set; }
    public int ValmelinEarTagType { get; set; }
    /// <summary>
    /// Has no initializer, so it stays null until it is assigned.
    /// </summary>
    public List<LabelChannel> LabelChannels { get; set; }
  }

  public class LabelChannel
  {
    public int Key { get; set; }

    public Name Name { get; set; }
  }

  /// <summary>
  /// Holds one text per language: German, French and Italian.
  /// </summary>
  public class Name
  {
    public string De { get; set; }
    public string Fr { get; set; }
    public string It { get; set; }
  }
}
