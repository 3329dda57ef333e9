/*
 * A list cell that loads its layout, then captions the left and right ear columns with the
 * capitalised first letters of localized words.
 */
using Xamarin.Forms;

namespace IxnoVan.ItemViews
{
    using VALMELIN.Localizations;
    public partial class EarTagLossItemView : ViewCell
    {
        public EarTagLossItemView()
        {
            // This must run first so that lblLeftEar and lblRightEar exist before the next lines
            // set their text.
            InitializeComponent();
            // Only the first character is used, and two trailing spaces pad it away from the
            // right-ear label.
            lblLeftEar.Text = Localized.lblLeft[0].ToString().ToUpper() + "  ";
            lblRightEar.Text = Localized.lblRight[0].ToString().ToUpper();
        }
    }
}
