using System;

namespace IxnoVan.LabelBaseService.Requests
{
  /// <summary>
  /// Reports a pig arrival as a count of animals, not by individual tags.
  /// </summary>
  public class SwineArrivalSubmitRequest
  {
    public DateTime RegistrationDate { get; set; }
    public int ProductionSectorKey { get; set; }
    public int Amount { get; set; }
    public int ValmelinNumberOriginHusbandry { get; set; }

    /// <summary>
    /// Parameter names differ from the properties: eventDate maps to RegistrationDate, quantity to
    /// Amount and husbandry to ValmelinNumberOriginHusbandry.
    /// </summary>
    public static SwineArrivalSubmitRequest CreateSwineArrivalSubmitRequest(
      DateTime eventDate,
      int quantity,
      int productionSectorKey,
      int husbandry) =>
      new SwineArrivalSubmitRequest
      {
        RegistrationDate = eventDate,
        Amount = quantity,
        ValmelinNumberOriginHusbandry = husbandry,
        ProductionSectorKey = productionSectorKey
      };
  }
}
