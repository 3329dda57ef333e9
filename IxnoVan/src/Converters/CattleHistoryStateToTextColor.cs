namespace IxnoVan.Converters
{
    /// <summary>
    /// The app's name for the VALMELIN converter: faulty animals red, not yet checked orange.
    /// </summary>
    public class CattleHistoryStateToTextColor : VALMELIN.Converters.CattleHistoryStateToTextColor
    {
    }
}
