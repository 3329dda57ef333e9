/*
 * Lets the user pick a trademark program from the list the certificate manager supplies and keeps
 * the choice in SelectedTrademarkProgram. SelectTrademarkProgramAsync fetches the programs, turns
 * each into a picker item that is marked selected when its code matches the current choice, and
 * shows a single-choice picker. A non-null pick overwrites the selection. Failures are caught and
 * shown in an alert under the certificate page title, so callers see only an unchanged selection.
 */
using Taldara.Components.Exceptions;
using Taldara.Components.XamarinForms;
using Taldara.Components.XamarinForms.ListPicker;
using IxnoVan.Domain.Enums;
using IxnoVan.Domain.Interfaces;
using IxnoVan.Localizations;
using IxnoVan.Utilities;
using System;
using System.Linq;
using System.Threading.Tasks;

namespace IxnoVan.ViewModels
{
  public class TrademarkProgramSelectionHandler : ITrademarkProgramSelectionHandler
  {
    private readonly IDialog _dialog;
    private readonly ISinglePickerNavigationHandler _singlePicker;
    private readonly IMukuCertificateManager _manager;

    public TrademarkProgramSelectionHandler(IDialog dialog, ISinglePickerNavigationHandler singlePicker, IMukuCertificateManager manager)
    {
      _dialog = dialog ?? throw new ArgumentNullException("dialog");
      _singlePicker = singlePicker ?? throw new ArgumentNullException("singlePicker");
      _manager = manager ?? throw new ArgumentNullException("manager");
    }

    /// <summary>
    /// Holds the current choice; a cancelled pick or a caught failure leaves it unchanged.
    /// </summary>
    public virtual TrademarkProgramEnum SelectedTrademarkProgram { get; set; }

    public virtual async Task SelectTrademarkProgramAsync()
    {
      try
      {
        // Clears any wait dialog still open before the list is fetched and the picker is shown.
        _dialog.HideWaitDialog();
        // Codes are matched to TrademarkProgramEnum by integer cast. The query is deferred and is
        // enumerated by the picker inside this try block.
        var items = (await _manager.GetTrademarkProgramListAsync()).Select(br => new SimpleSelectableItemViewModel { IndexValue = br.Code, MainText = ((TrademarkProgramEnum)br.Code).GetTrademarkProgramText(), IsSelected = br.Code == (int)SelectedTrademarkProgram });
        var selectedItem = await _singlePicker.LetUserPickSingleAsync(items, Localized.titleTrademarkProgramSelection);

        if (selectedItem != null)
        {
          SelectedTrademarkProgram = (TrademarkProgramEnum)selectedItem.IndexValue;
        }
      }
      catch (DomainException ex)
      {
        _dialog.HideWaitDialog();
        await _dialog.ShowAlertDialogAsync(ex.Message, Localized.titleMukuCertificatePage);
      }
      catch (Exception)
      {
        _dialog.HideWaitDialog();
        await _dialog.ShowAlertDialogAsync(VALMELIN.Localizations.Localized.msgUnknownError, Localized.titleMukuCertificatePage);
      }
    }
  }
}
