using System.Threading.Tasks;
using System.Windows.Input;

using Taldara.Components.XamarinForms;

using IxnoVan.Localizations;
using IxnoVan.Navigation;
using IxnoVan.ViewModels;

namespace IxnoVan
{
  /// <summary>
  /// Dialog that tells the user no label base token was found for the selected VALMELIN number.
  /// </summary>
  public class EnableIpsSuisseFunctionDialogViewModel : ViewModelAbs
  {
    private readonly IModalNavigation _navigator;
    public EnableIpsSuisseFunctionDialogViewModel(IModalNavigation navigator, IAppContext appContext)
    {
      _navigator = navigator;

      // The selected VALMELIN number fills the placeholder in the localized message.
      Message = string.Format(Localized.msgLabelBaseTokenNotFound, appContext.SelectedValmelinNumber);

      OkCommand = new AsyncCommand(OnOkAsync);
    }

    private async Task OnOkAsync(object arg)
    {
      // Closes every open modal, not only this dialog.
      await _navigator.PopAllModalAsync();
    }

    public string Message { get; }

    public ICommand OkCommand { get; }
  }
}
