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

		/// <summary>
		/// Loads the page from AnimalDetailView.xaml at runtime, when a XAML provider asks for it.
		/// </summary>
		void __InitComponentRuntime() => this.LoadFromXaml(typeof(AnimalDetailView));
	}
}
