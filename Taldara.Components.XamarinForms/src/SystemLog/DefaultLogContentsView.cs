using Xamarin.Forms;

namespace Taldara.Components.XamarinForms.SystemLog
{
    /// <summary>
    /// Page with the text of one crash log (DefaultLogContentsViewModel).
    /// </summary>
    public class DefaultLogContentsView : ContentPage
    {
        public DefaultLogContentsView()
        {
            var label = new Label();
            label.SetBinding(Label.TextProperty, "LogContents");
            Content = new ScrollView { Content = label };
        }
    }
}
