/*
 * Lets an animal type be picked and a calculation run, exposing an info text and a chart
 * configuration.
 */
using IxnoVan.ChartJS.Models;
using System.Windows.Input;

namespace IxnoVan.ViewModels
{
    public interface IHerdFertilityViewModel
    {
        string SelectedAnimalTypeText { get; set; }
        string InfoText { get; }
        bool AvailableFunctionality { get; }
        ICommand SelectAnimalTypeCommand { get; }
        ICommand CalculateCommand { get; }
        ChartViewConfig ChartConfig { get; }
    }
}
