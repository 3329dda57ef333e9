/*
 * Xamarin.Forms page whose constructor builds its content from the paired XAML markup.
 */
using System.CodeDom.Compiler;

using VALMELIN.Localizations;

using Xamarin.Forms;
using Xamarin.Forms.Xaml;


namespace VALMELIN.Views {
    public partial class AnimalStatusView : ContentPage
    {
        public AnimalStatusView()
        {
            // Named XAML elements stay null until this call runs.
            InitializeComponent();
        }
    }
}
