/*
 * Subclasses WebView without changes; the empty constructor only calls the base one.
 */
using Xamarin.Forms;

namespace IxnoVan.CustomControls
{
    public class CustomWebView : WebView
    {
        public CustomWebView() : base()
        {
            
        }
    }
}
