/*
 * Defines a view that derives from AccompanyingDocumentViewBase, gets its layout from compiled
 * XAML, and adds no logic of its own.
 */
using Taldara.Components.XamarinForms.Utilities;
using IxnoVan.Localizations;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;
using Xamarin.CommunityToolkit.UI.Views;
using Rg.Plugins.Popup.Extensions;
using IxnoVan.ViewModels;
using VALMELIN;

namespace IxnoVan.Views
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class AccompanyingDocument2View : AccompanyingDocumentViewBase
    {
        public AccompanyingDocument2View()
        {
            // Builds the elements declared in XAML, so code that touches named elements must run
            // after this call.
            InitializeComponent();
        }
    }
}
