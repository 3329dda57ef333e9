/*
 * Code-behind for a popup dialog whose layout is loaded from XAML and which closes itself when its
 * button is clicked.
 */
using System;
using Xamarin.CommunityToolkit.Extensions;
using Xamarin.CommunityToolkit.UI.Views;
using Xamarin.Forms.Xaml;

namespace IxnoVan.Views
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class InbreedingDegreeInfoDialog : Popup
    {
        public InbreedingDegreeInfoDialog()
        {
            InitializeComponent();
        }

        async void Button_OnClicked(object sender, EventArgs e)
        {
            // Closes the popup with a null result, so any caller awaiting it gets no value back.
            Dismiss(null);
        }
    }
}
