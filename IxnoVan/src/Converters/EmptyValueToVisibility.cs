namespace IxnoVan.Converters
{
    /// <summary>
    /// The app's name for the VALMELIN converter: null or empty text hides the element.
    /// </summary>
    public class EmptyValueToVisibility : VALMELIN.Converters.EmptyValueToVisibility
    {
    }
}
