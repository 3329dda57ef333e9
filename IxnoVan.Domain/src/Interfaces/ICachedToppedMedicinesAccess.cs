/*
 * Maintains cached top medicines of the other-medicine kind. It saves them under a medication id,
 * updates them, and deletes them either by data object or by medication id alone.
 */
using System.Threading.Tasks;
using IxnoVan.Domain.DataObjects;

namespace IxnoVan.Domain.Interfaces
{
    public interface ICachedToppedMedicinesAccess
    {
        Task SaveOtherMedicineAsync(OtherMedicineData otherMedicine, long medicationId);

		Task UpdateOtherMedicineAsync(OtherMedicineData otherMedicine);

        Task DeleteOtherMedicineAsync(OtherMedicineData otherMedicine);

        Task DeleteOtherMedicineAsync(long medicationId);
	}
}
