/*
 * Fetches medications for an ear tag and diagnosis id as an observable collection, and separately
 * the last used medicines.
 */
using IxnoVan.Domain.DataObjects;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Threading.Tasks;

namespace IxnoVan.ViewModels
{
    public interface IMedicationListInitializationHandler
    {
        Task<ObservableCollection<MedicationListItemViewModel>> GetMedicationsAsync(string eartagNumber, long diagnosisId);
        Task<IEnumerable<OtherMedicineData>> GetLastUsedMedicinesAsync();
    }
}
