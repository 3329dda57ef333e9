/*
 * Code-behind for a compiled Xamarin.Forms content view whose only work is loading its XAML
 * markup.
 */
using Autofac;
using Taldara.Components.XamarinForms;
using Taldara.Components.XamarinForms.ListPicker;
using IxnoVan.Localizations;
using IxnoVan.ViewModels;
using VALMELIN.Localizations;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace IxnoVan.Views
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class CattleBatchArrivalView : ContentView
    {
        public CattleBatchArrivalView()
        {
            // Builds the controls declared in the XAML; named elements stay null until this call
            // runs.
            InitializeComponent();
        }
    }
}
