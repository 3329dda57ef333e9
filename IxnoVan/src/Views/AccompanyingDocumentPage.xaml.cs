/*
 * Page compiled from XAML that keeps a two-way bindable step number, starting at 0, and ignores
 * the device back button.
 */
using IxnoVan.ViewModels;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace IxnoVan.Views
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class AccompanyingDocumentPage : ContentPage
    {
        /// <summary>
        /// TwoWay lets a bound source both set CurrentStep and receive changes the page makes to
        /// it.
        /// </summary>
        public static readonly BindableProperty CurrentStepProperty =
            BindableProperty.Create("CurrentStep", typeof(int), typeof(AccompanyingDocumentPage), 0, BindingMode.TwoWay, null,
                                    CurrentStepPropertyChanged);

        public AccompanyingDocumentPage()
        {
            InitializeComponent();
        }
        protected override bool OnBackButtonPressed()
        {
            // Returning true marks the back press as handled, so the page is not popped.
            return true;
        }
        public int CurrentStep
        {
            get
            {
                return (int)GetValue(CurrentStepProperty);
            }
            set
            {
                SetValue(CurrentStepProperty, value);
            }
        }
        static void CurrentStepPropertyChanged(BindableObject bindable, object oldValue, object newValue)
        {
        }
    }
}
