/*
 * Hosts a web view and forwards each string its registered callback delivers to the page's binding
 * context, when that context can accept it. The async set is run on the main thread.
 */
using IxnoVan.Localizations;
using IxnoVan.ViewModels;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace IxnoVan.Views
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    [System.Diagnostics.CodeAnalysis.ExcludeFromCodeCoverage()]
    public partial class SearchBullArticlePage : ContentPage, ISearchBullArticle
    {
        public SearchBullArticlePage()
        {
            InitializeComponent();

            NavigationPage.SetHasBackButton(this, false);
            NavigationPage.SetHasNavigationBar(this, false);

            SearchArticleWebView.RegisterAction(SetSelectedBullArticle);
        }

        void SetSelectedBullArticle(string obj)
        {
            // A binding context that doesn't implement the setter drops the value silently.
            if (BindingContext is ISelectedBullArticleSetter setter)
            {
                // The callback runs on the main thread whichever thread invoked it.
                Device.BeginInvokeOnMainThread(async () =>
                {
                    await setter.SetSelectedBullArticleAsync(obj);
                });
            }
        }
    }
}
