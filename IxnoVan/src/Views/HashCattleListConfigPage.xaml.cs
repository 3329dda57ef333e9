/*
 * Code-behind for a XAML-defined page whose markup is compiled at build time.
 */
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace IxnoVan.Views
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class HashCattleListConfigPage
    {
        public HashCattleListConfigPage()
        {
            // Creates the controls declared in the page's XAML.
            InitializeComponent();
        }
    }
}
