namespace IxnoVan.Views.Controls
{
    /// <summary>
    /// A field whose value is picked by tapping it: the app's ButtonSelect (Text, TapCommand).
    /// </summary>
    public class FieldSelector : CustomControls.ButtonSelect
    {
    }
}
