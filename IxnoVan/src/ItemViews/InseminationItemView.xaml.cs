/*
 * Code-behind for a XAML-defined content view; its only code is a constructor that builds the
 * compiled markup.
 */
using Xamarin.Forms;
using Xamarin.Forms.Xaml;
using Xamarin.CommunityToolkit.Converters;

using Taldara.Components.Portable;
using Taldara.Components.XamarinForms;
using Taldara.CustomControls;

using IxnoVan.Localizations;


namespace IxnoVan.ItemViews
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class InseminationItemView : ContentView
    {
        #region constructors

        public InseminationItemView()
        {
            // Builds the compiled XAML tree, which must happen before any code uses its named
            // elements.
            InitializeComponent();
        }
        #endregion

    } // InseminationItemView
} // namespace - IxnoVan.ItemViews
