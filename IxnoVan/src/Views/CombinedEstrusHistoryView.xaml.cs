/*
 * Xamarin.Forms view whose compiled XAML layout reacts to collection view property changes by
 * checking the bound estrus history model's combined list.
 */
using System.Diagnostics.CodeAnalysis;
using System.Linq;
using IxnoVan.Models;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace IxnoVan.Views
{
    [ExcludeFromCodeCoverage]
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class CombinedEstrusHistoryView : ContentView
    {
        public CombinedEstrusHistoryView()
        {
            InitializeComponent();
        }

        private void CollectionView_OnPropertyChanged(object sender, System.ComponentModel.PropertyChangedEventArgs e)
        {
            // The cast yields null when the binding context is not an IEstrusHistoryModel, so such
            // contexts are ignored.
            var estrusHistory = BindingContext as IEstrusHistoryModel;

            // Only changes to ItemsSource get through; other property notifications return at
            // once.
            if (estrusHistory != null && e.PropertyName == "ItemsSource")
            {
                if (estrusHistory.CombinedList != null && estrusHistory.CombinedList.Any())
                {
                }
            }
        }
    }
}
