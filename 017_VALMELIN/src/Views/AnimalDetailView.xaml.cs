namespace VALMELIN.Views
{
	using Xamarin.Forms;
	using Xamarin.Forms.Xaml;

	[XamlFilePath("Views/AnimalDetailView.xaml")]
	public partial class AnimalDetailView : ContentPage
	{
		/// <summary>
		/// InitializeComponent builds the page from its XAML layout; named elements are set only
		/// afterward.
		/// </summary>
		public AnimalDetailView() {InitializeComponent();}
	}
}
