using System.Windows.Input;

namespace IxnoVan
{
    /// <summary>
    /// Binding context of the app shell: its flyout header, footer and menu items.
    /// </summary>
    public interface IIxnoVanShellViewModel
    {
        string ServerEnvironment { get; }
        int? SelectedValmelinNumber { get; }
        ICommand UserProfileCommand { get; }
        ICommand SelectValmelinNumberCommand { get; }
        ICommand EstrusMasterDataCommand { get; }
        ICommand LabReportCommand { get; }
        ICommand LoginOutCommand { get; }
        ICommand ShowHtmlCommand { get; }
        ICommand MenuCommand { get; }
    }
}
