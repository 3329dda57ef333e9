using System.Diagnostics.CodeAnalysis;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace IxnoVan.Views
{
    [ExcludeFromCodeCoverage]
    public partial class ZoInseminationRegistryPage : ContentPage
    {
    }
}
