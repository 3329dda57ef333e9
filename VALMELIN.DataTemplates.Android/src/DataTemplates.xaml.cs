/*
 * Content view whose layout comes from its paired XAML markup.
 */
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace VALMELIN.DataTemplates.Android
{
    public partial class DataTemplates : ContentView
    {
        public DataTemplates()
        {
            // Builds the XAML-declared children; named elements stay null until this runs.
            InitializeComponent();
        }
    }
}
