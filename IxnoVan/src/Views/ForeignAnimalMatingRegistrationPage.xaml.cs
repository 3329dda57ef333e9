using System;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace IxnoVan.Views
{
    /// <summary>
    /// Mating registration for an animal of another husbandry: the form of ZoMatingRegistrationPage
    /// without the mating quality of the own herd.
    /// </summary>
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class ForeignAnimalMatingRegistrationPage : ContentPage
    {
        public ForeignAnimalMatingRegistrationPage()
        {
            InitializeComponent();
        }

        /// <summary>
        /// The end date must fall at least one day after the mating date.
        /// </summary>
        private void BindableObject_OnPropertyChanged(object sender, System.ComponentModel.PropertyChangedEventArgs e)
        {
            if (sender is Taldara.CustomControls.DateSelector field && field.Date != null)
            {
                InseminationToDateSelector.MinimumDate = field.Date.Value.AddDays(1);
                InseminationToDateSelector.MaximumDate = DateTime.Now.AddDays(30);
            }
        }
    }
}
