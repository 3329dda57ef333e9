using System.Diagnostics.CodeAnalysis;

using IxnoVan.Localizations;

using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace IxnoVan.Views;



public partial class CombinedEstrusHistoryView : ContentView
{
}
