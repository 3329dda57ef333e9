// Stand-in for the package's XAML namespace "http://rotorgames.com", which XAML files use for PopupPage.
using Xamarin.Forms;

[assembly: XmlnsDefinition("http://rotorgames.com", "Rg.Plugins.Popup.Pages")]
