/*
 * Loads the stock medicines through the medication list manager while a wait dialog is shown. If
 * any are found, it navigates to the stock medicine page and passes the animal, the diagnosis and
 * the medicine list as one tuple. If the list is empty, it shows an alert instead and stays on the
 * current page.
 */
using Taldara.Components.XamarinForms;
using Taldara.Components.XamarinForms.Navigation;
using IxnoVan.Domain.DataObjects;
using IxnoVan.Domain.Interfaces;
using IxnoVan.Localizations;
using System;
using System.Linq;
using System.Threading.Tasks;
using VALMELIN.Domain.DataObjects;

namespace IxnoVan.ViewModels
{
  public class StockMedicineSelectionHandler : IStockMedicineSelectionHandler
  {
    private readonly IDialog _dialog;
    private readonly IDomainTaskHandler _taskHandler;
    private readonly INamedNavigation _navigation;
    private readonly IMedicationListManager _listManager;

    public StockMedicineSelectionHandler(IDialog dialog, IDomainTaskHandler taskHandler, INamedNavigation navigation, IMedicationListManager listManager)
    {
      _dialog = dialog ?? throw new ArgumentNullException("dialog");
      _taskHandler = taskHandler ?? throw new ArgumentNullException("taskHandler");
      _navigation = navigation ?? throw new ArgumentNullException("navigation");
      _listManager = listManager ?? throw new ArgumentNullException("listManager");
    }

    public virtual async Task TryNavigateStockMedicineAsync(AnimalData animal, SubjectDiagnosisData subjectDiagnosis)
    {
      // Hiding before showing clears any wait dialog that may still be open.
      _dialog.HideWaitDialog();
      _dialog.ShowWaitDialog(Localized.waitMsgGettingStockMeds);

      // The value returned through RunSafeAsync is the initialized list manager, and its
      // StockMedicines decides which branch follows.
      var listManager = await _taskHandler.RunSafeAsync(_listManager.InitializeStockMedicinesAsync(), Localized.titleMedicationList);

      _dialog.HideWaitDialog();

      if (listManager.StockMedicines.Any())
      {
        // The tuple is ordered animal, diagnosis, medicines, and the receiving page must read it
        // in that shape.
        var param = new Tuple<AnimalData, SubjectDiagnosisData, System.Collections.Generic.IEnumerable<StockMedicationListItemData>>(animal, subjectDiagnosis, listManager.StockMedicines);

        await _navigation.GoToAsync("Page-StockMedicine", param);
      }
      else
      {
        _dialog.HideWaitDialog();
        // An empty stock is reported as a plain alert rather than an error, under the medication
        // list title.
        await _dialog.ShowAlertDialogAsync(Localized.emptyStockMsg, Localized.titleMedicationList);
      }
    }
  }
}
