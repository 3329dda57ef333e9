using Xamarin.Forms;

namespace IxnoVan
{
    /// <summary>
    /// Resolves the content view registered under a page name.
    /// </summary>
    public interface IViewFactory
    {
        ContentView GetView(string name);
    }
}
