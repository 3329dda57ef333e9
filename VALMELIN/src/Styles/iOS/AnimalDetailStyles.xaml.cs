/*
 * Xamarin.Forms page whose content is built from its paired XAML.
 */
using System.CodeDom.Compiler;

using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace VALMELIN.Styles.iOS
{
	public partial class AnimalDetailStyles : ContentPage
	{
		public AnimalDetailStyles()
		{
			// Must run first; elements declared in XAML stay null until then.
			InitializeComponent();
		}
	}
}
