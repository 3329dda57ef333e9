/*
 * Lets the user pick a broker from the list the certificate manager supplies and keeps the choice
 * in SelectedBroker. SelectBrokerAsync fetches the brokers, turns each into a picker item that is
 * marked selected when its code matches the current choice, and shows a single-choice picker. A
 * non-null pick overwrites SelectedBroker. Failures are caught and shown in an alert rather than
 * thrown, so callers see only an unchanged selection.
 */
using Taldara.Components.Exceptions;
using Taldara.Components.XamarinForms;
using Taldara.Components.XamarinForms.ListPicker;
using IxnoVan.Domain.Enums;
using IxnoVan.Domain.Interfaces;
using IxnoVan.Localizations;
using IxnoVan.Utilities;
using IxnoVan.ViewModels.Brokers;
using System;
using System.Linq;
using System.Threading.Tasks;

namespace IxnoVan.ViewModels
{
  public class BrokerSelectionHandler : IBrokerSelectionHandler
  {
    private readonly IDialog _dialog;
    private readonly ISinglePickerNavigationHandler _singlePicker;
    private readonly IMukuCertificateManager _manager;

    public BrokerSelectionHandler(IDialog dialog, ISinglePickerNavigationHandler singlePicker, IMukuCertificateManager manager)
    {
      _dialog = dialog ?? throw new ArgumentNullException("dialog");
      _singlePicker = singlePicker ?? throw new ArgumentNullException("singlePicker");
      _manager = manager ?? throw new ArgumentNullException("manager");
    }

    /// <summary>
    /// Holds the current choice; a cancelled pick or a caught failure leaves it as it was.
    /// </summary>
    public virtual BrokerEnum SelectedBroker { get; set; }

    public virtual async Task SelectBrokerAsync()
    {
      try
      {
        // Codes are matched to BrokerEnum by integer cast. The LINQ query is deferred, so the
        // items are built when the picker enumerates them, still inside this try block.
        var items = (await _manager.GetBrokerListAsync()).Select(br => new SimpleSelectableItemViewModel { IndexValue = br.Code, MainText = ((BrokerEnum)br.Code).GetBrokerText(), IsSelected = br.Code == (int)SelectedBroker });
        var selectedItem = await _singlePicker.LetUserPickSingleAsync(items, Localized.titleBrokerSelection);

        if (selectedItem != null)
        {
          SelectedBroker = (BrokerEnum)selectedItem.IndexValue;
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
