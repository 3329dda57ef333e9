namespace Taldara.CustomControls
{
    /// <summary>
    /// Radio button of the selection lists; IsChecked is bound to the item's selection.
    /// </summary>
    public class RadioButton : Xamarin.Forms.RadioButton
    {
    }
}
