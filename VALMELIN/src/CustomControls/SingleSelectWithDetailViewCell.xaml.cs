using Xamarin.Forms;

namespace VALMELIN.CustomControls
{
    /// <summary>
    /// List picker row: the item's text and detail, with a radio button that follows IsSelected.
    /// </summary>
    public partial class SingleSelectWithDetailViewCell : ViewCell
    {
        public SingleSelectWithDetailViewCell()
        {
            InitializeComponent();
        }
    }
}
