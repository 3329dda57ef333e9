/*
 * Code-behind for a compiled-XAML cell whose left and right ear labels show one uppercase letter
 * from localized text.
 */
using System;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace VALMELIN.ItemViews
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class EarTagLossItemView : ViewCell
    {
        public EarTagLossItemView()
        {
            InitializeComponent();

            // Keeps only the first character, so "left" becomes "L"; an empty localized string
            // would throw here.
            this.lblLeftEar.Text = Localizations.Localized.lblLeft[0].ToString().ToUpper();
            this.lblRightEar.Text = Localizations.Localized.lblRight[0].ToString().ToUpper();
        }
    }
}
