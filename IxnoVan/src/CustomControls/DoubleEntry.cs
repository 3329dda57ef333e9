using Xamarin.Forms;

namespace IxnoVan.CustomControls
{
    /// <summary>
    /// The DoubleEntry class is used to display a text box that brings up the numeric keyboard.
    /// </summary>
    public class DoubleEntry : Entry
    {
        public DoubleEntry() : base()
        {
            // Only chooses the keyboard; Text is still a string, never parsed here.
            Keyboard = Keyboard.Numeric;
        }
    }
}
