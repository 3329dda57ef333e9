/*
 * Defines a Xamarin.Forms cell whose views come from paired XAML markup, loaded in the
 * constructor.
 */
using System.CodeDom.Compiler;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace IxnoVan.ItemViews {
    public partial class MultiSelectViewCell : ViewCell {
        public MultiSelectViewCell() {
            InitializeComponent();
        }
    }
}
