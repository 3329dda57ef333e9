/*
 * A ViewCell whose content is loaded from its XAML markup when constructed.
 */
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace VALMELIN.CustomControls
{
    public partial class MultiSelectViewCell : ViewCell
    {
        public MultiSelectViewCell()
        {
            InitializeComponent();
        }
    }
}
