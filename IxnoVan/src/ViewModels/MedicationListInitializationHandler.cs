/*
 * Loads medication data for screens and turns it into display objects. Each method hides any open
 * wait dialog, shows progress, and runs the manager call through the task handler's RunSafeAsync
 * under the medication list title. A null result becomes an empty sequence, so callers never
 * receive null.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using System.Threading.Tasks;
using Taldara.Components.XamarinForms;
using IxnoVan.Domain.DataObjects;
using IxnoVan.Domain.Interfaces;
using IxnoVan.Localizations;
using VALMELIN.Utilities;

namespace IxnoVan.ViewModels
{
    public class MedicationListInitializationHandler : IMedicationListInitializationHandler
    {
        private readonly IDialog _dialog;
        private readonly IDomainTaskHandler _taskHandler;
        private readonly IMedicationListManager _medicationListManager;
        private readonly IDetailFormatter _detailFormatter;

        public MedicationListInitializationHandler(IDialog dialog, IDomainTaskHandler taskHandler, IMedicationListManager medicationListManager, IDetailFormatter detailFormatter)
        {
            _dialog = dialog ?? throw new ArgumentNullException(nameof(dialog));
            _taskHandler = taskHandler ?? throw new ArgumentNullException(nameof(taskHandler));
            _detailFormatter = detailFormatter ?? throw new ArgumentNullException(nameof(detailFormatter));
            
            this._medicationListManager = medicationListManager ?? throw new ArgumentNullException(nameof(medicationListManager));
        }

        public virtual async Task<ObservableCollection<MedicationListItemViewModel>> GetMedicationsAsync(string eartagNumber, long diagnosisId)
        {
            _dialog.HideWaitDialog();
            _dialog.ShowToast(Localized.waitMsgLastUsedMedicationLoading, ToastDuration.Medium);
            // A null result from RunSafeAsync is replaced by an empty sequence, so the loop below
            // simply produces an empty collection.
            var medications = await _taskHandler.RunSafeAsync(this._medicationListManager.GetMedicationListAsync(eartagNumber, diagnosisId), Localized.titleMedicationList) ?? Enumerable.Empty<MedicationListItemData>();

            _dialog.HideWaitDialog();
            
            // Each entry is wrapped in its own view model, sharing the injected formatter, in the
            // order the manager returned them.
            var medicationViewModels = new ObservableCollection<MedicationListItemViewModel>();
            foreach (var medication in medications)
            {
                var viewModel = new MedicationListItemViewModel(_detailFormatter);
                viewModel.SetEntity(medication);
                medicationViewModels.Add(viewModel);
            }
            
            return medicationViewModels;
        }

        public virtual async Task<IEnumerable<OtherMedicineData>> GetLastUsedMedicinesAsync()
        {
            // Any dialog left open by an earlier step is closed before the new wait dialog
            // appears, so the two are not stacked.
            _dialog.HideWaitDialog();
            _dialog.ShowWaitDialog(Localized.waitMsgLastUsedMedicationLoading);
            // The value 10 is passed unchanged to the manager's GetLastUsedMedicinesAsync.
            var medications = await _taskHandler.RunSafeAsync(_medicationListManager.GetLastUsedMedicinesAsync(10), Localized.titleMedicationList);

            _dialog.HideWaitDialog();

            return medications ?? Enumerable.Empty<OtherMedicineData>();
        }
    }
}
