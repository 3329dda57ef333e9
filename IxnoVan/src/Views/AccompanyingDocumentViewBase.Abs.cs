/*
 * Defines a Xamarin.Forms ContentView subclass that adds nothing beyond a parameterless
 * constructor.
 */
using Xamarin.Forms;
using Xamarin.Forms.Xaml;


namespace IxnoVan.Views
{
    public class AccompanyingDocumentViewBase : ContentView
    {
        public AccompanyingDocumentViewBase() : base() { }
    }
}
