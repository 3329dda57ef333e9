/*
 * Keeps MedicationListItemData rows for animals in a repository and stamps each new row with the
 * holding number read from the selection status at the time of the call. Queries and deletes
 * compare against that same number, so they only reach rows of the holding selected at that
 * moment. The four SaveAsync overloads create rows either from a ready list item or by copying
 * fields from OtherMedicineData or StockMedicationData, which also builds a combined dose text.
 * SaveNewListAsync and UpdateOtherMedicineDataAsync replace rows by deleting the matches first and
 * then creating new ones. The parameterless ClearCachedItems empties the repository across every
 * holding.
 */
using System;
using System.Collections.Generic;
using System.Threading.Tasks;
using Taldara.Components.Database;
using Taldara.Components.Exceptions;
using IxnoVan.Domain.DataObjects;
using IxnoVan.Domain.Interfaces;

namespace IxnoVan.Domain.Managers
{
	/// <summary>
	/// A local cache of medication entries per animal, scoped to the selected holding through
	/// ValmelinNumber. A null holding number is stored as 0.
	/// </summary>
	public class CachedMedicationAccess : IxnoVan.Domain.Interfaces.ICachedMedicationAccess
	{
		/// <summary>
		/// Read through VALMELINNumber on every use, so a newly selected holding applies to the
		/// next call without rebuilding this object.
		/// </summary>
		private readonly IxnoVan.Domain.Interfaces.IValmelinNumberSelectionStatus _valmelinNumberSelectionStatus;

		private readonly Taldara.Components.Database.IRepository<IxnoVan.Domain.DataObjects.MedicationListItemData> _medicationRepo;

		/// <summary>
		/// Protected and virtual, so a derived class can supply the number that every save writes
		/// and every filtered query compares against.
		/// </summary>
		protected virtual int VALMELINNumber => _valmelinNumberSelectionStatus.CurrentValmelinNumber.GetValueOrDefault();

		public CachedMedicationAccess(Taldara.Components.Database.IRepository<IxnoVan.Domain.DataObjects.MedicationListItemData> medicationRepo, IxnoVan.Domain.Interfaces.IValmelinNumberSelectionStatus valmelinNumberSelectionStatus)
		{
			// A null argument throws ArgumentNullException with the parameter's name, before any
			// field is assigned.
			if (valmelinNumberSelectionStatus == null)
			{
				throw new System.ArgumentNullException("valmelinNumberSelectionStatus");
			}
			if (medicationRepo == null)
			{
				throw new System.ArgumentNullException("medicationRepo");
			}
			_valmelinNumberSelectionStatus = valmelinNumberSelectionStatus;
			_medicationRepo = medicationRepo;
		}

		/// <summary>
		/// Overwrites any holding number already on the item, and changes the passed object itself,
		/// so the caller sees the new value; the ear tag is kept as the caller set it.
		/// </summary>
		public virtual async System.Threading.Tasks.Task SaveAsync(IxnoVan.Domain.DataObjects.MedicationListItemData medicationListItem)
		{
			medicationListItem.ValmelinNumber = VALMELINNumber;
			await _medicationRepo.CreateAsync(medicationListItem);
		}

		/// <summary>
		/// Deletes every row whatever its holding, ear tag or diagnosis, unlike the overload that
		/// takes an ear tag and a diagnosis.
		/// </summary>
		public virtual async System.Threading.Tasks.Task ClearCachedItems()
		{
			await _medicationRepo.DeleteAllAsync();
		}

		/// <summary>
		/// Removes the rows of one medication within one animal's diagnosis in the current holding,
		/// one awaited delete per match; when nothing matches, nothing happens.
		/// </summary>
		public virtual async System.Threading.Tasks.Task DeleteOtherMedicineDataAsync(string earTagNumber, long diagnosisId, long medicationId)
		{
			foreach (MedicationListItemData item in await _medicationRepo.GetAsync((MedicationListItemData data) => data.MedicationId == medicationId && data.EarTagNumber == earTagNumber && data.DiagnosisId == diagnosisId && data.ValmelinNumber == VALMELINNumber))
			{
				await _medicationRepo.DeleteAsync(item);
			}
		}

		/// <summary>
		/// Uses the same filter as ClearCachedItems(string, long), covering every medication of
		/// that diagnosis in the current holding.
		/// </summary>
		public virtual async System.Threading.Tasks.Task DeleteDiagnosisDataAsync(string earTagNumber, long diagnosisId)
		{
			foreach (MedicationListItemData item in await _medicationRepo.GetAsync((MedicationListItemData data) => data.EarTagNumber == earTagNumber && data.DiagnosisId == diagnosisId && data.ValmelinNumber == VALMELINNumber))
			{
				await _medicationRepo.DeleteAsync(item);
			}
		}

		/// <summary>
		/// The medication id comes from the argument, not from the data object, and the unit is
		/// only kept inside MedicineDose; an amount printing as 2.5 with unit ml gives "2.5 ml".
		/// Nothing is deleted first, so saving the same medication twice leaves two rows.
		/// </summary>
		public virtual async System.Threading.Tasks.Task SaveAsync(IxnoVan.Domain.DataObjects.OtherMedicineData medication, string eartagNumber, long medicationId)
		{
			MedicationListItemData medicationListItem = new MedicationListItemData
			{
				DiagnosisId = medication.DiagnosisId,
				EndDateOfMedication = medication.EndDateOfMedication,
				InjectionPointWithdrawalTime = medication.InjectionPointWithdrawalTime,
				IsCriticalAntibiotics = medication.IsCriticalAntibiotics,
				IsDoubleWithdrawalTime = medication.IsDoubleWithdrawalTime,
				MeatWithdrawalTime = medication.MeatWithdrawalTime,
				MedicationId = medicationId,
				MedicineName = medication.MedicineName,
				MilkWithdrawalTime = medication.MilkWithdrawalTime,
				Remarks = medication.Remarks,
				StartDateOfMedication = medication.StartDateOfMedication,
				OrganWithdrawalTime = medication.OrganWithdrawalTime,
				MedicineDose = $"{medication.MedicineAmount} {medication.MedicineUnit}",
				EarTagNumber = eartagNumber,
				ValmelinNumber = VALMELINNumber,
				MedicineAmount = medication.MedicineAmount,
				NumberOfTreatments = medication.NumberOfTreatments,
				MedicineCode = medication.MedicineCode,
				TreatmentInterval = medication.TreatmentInterval,
				MedicineSource = medication.MedicineSource
			};
			await _medicationRepo.CreateAsync(medicationListItem);
		}

		/// <summary>
		/// Sets both the holding number and the ear tag on the passed item in place before creating
		/// it; the item's own DiagnosisId is left unchanged.
		/// </summary>
		public virtual async System.Threading.Tasks.Task SaveAsync(IxnoVan.Domain.DataObjects.MedicationListItemData medicationListItem, string earTagNumber)
		{
			medicationListItem.ValmelinNumber = VALMELINNumber;
			medicationListItem.EarTagNumber = earTagNumber;
			await _medicationRepo.CreateAsync(medicationListItem);
		}

		/// <summary>
		/// All matches for the ear tag and diagnosis in the current holding are fetched first and
		/// then deleted one by one.
		/// </summary>
		public virtual async System.Threading.Tasks.Task ClearCachedItems(string earTagNumber, long diagnosisId)
		{
			System.Collections.Generic.IEnumerable<MedicationListItemData> enumerable = await _medicationRepo.GetAsync((MedicationListItemData med) => med.EarTagNumber == earTagNumber && med.DiagnosisId == diagnosisId && med.ValmelinNumber == VALMELINNumber);
			foreach (MedicationListItemData item in enumerable)
			{
				await _medicationRepo.DeleteAsync(item);
			}
		}

		/// <summary>
		/// Unlike the OtherMedicineData overload, also stores MedicineFromStockCode and
		/// MedicineUnit as separate fields next to the combined dose text; this overload is not
		/// virtual.
		/// </summary>
		public async System.Threading.Tasks.Task SaveAsync(IxnoVan.Domain.DataObjects.StockMedicationData medication, string eartagNumber, long medicationId)
		{
			MedicationListItemData medicationListItem = new MedicationListItemData
			{
				DiagnosisId = medication.DiagnosisId,
				EndDateOfMedication = medication.EndDateOfMedication,
				InjectionPointWithdrawalTime = medication.InjectionPointWithdrawalTime,
				IsCriticalAntibiotics = medication.IsCriticalAntibiotics,
				IsDoubleWithdrawalTime = medication.IsDoubleWithdrawalTime,
				MeatWithdrawalTime = medication.MeatWithdrawalTime,
				MedicationId = medicationId,
				MedicineName = medication.MedicineName,
				MilkWithdrawalTime = medication.MilkWithdrawalTime,
				Remarks = medication.Remarks,
				StartDateOfMedication = medication.StartDateOfMedication,
				OrganWithdrawalTime = medication.OrganWithdrawalTime,
				MedicineDose = $"{medication.MedicineAmount} {medication.MedicineUnit}",
				EarTagNumber = eartagNumber,
				ValmelinNumber = VALMELINNumber,
				MedicineAmount = medication.MedicineAmount,
				MedicineCode = medication.MedicineCode,
				NumberOfTreatments = medication.NumberOfTreatments,
				TreatmentInterval = medication.TreatmentInterval,
				MedicineSource = medication.MedicineSource,
				MedicineFromStockCode = medication.MedicineFromStockCode,
				MedicineUnit = medication.MedicineUnit
			};
			await _medicationRepo.CreateAsync(medicationListItem);
		}

		/// <summary>
		/// Clears before saving, so an empty list just removes the animal's rows for that
		/// diagnosis. The diagnosisId argument only selects what is cleared; each saved item keeps
		/// its own DiagnosisId.
		/// </summary>
		public virtual async System.Threading.Tasks.Task SaveNewListAsync(System.Collections.Generic.IEnumerable<IxnoVan.Domain.DataObjects.MedicationListItemData> medicationListItems, string earTagNumber, long diagnosisId)
		{
			await ClearCachedItems(earTagNumber, diagnosisId);
			foreach (MedicationListItemData medicationListItem in medicationListItems)
			{
				await SaveAsync(medicationListItem, earTagNumber);
			}
		}

		/// <summary>
		/// Deletes every row matching holding, ear tag and the medication's own DiagnosisId and
		/// MedicationId, then creates one new row, so repeated updates leave a single row. Here the
		/// medication id comes from the data object, not from a parameter.
		/// </summary>
		public virtual async System.Threading.Tasks.Task UpdateOtherMedicineDataAsync(IxnoVan.Domain.DataObjects.OtherMedicineData medication, string earTagNumber)
		{
			foreach (MedicationListItemData item in await _medicationRepo.GetAsync((MedicationListItemData med) => med.ValmelinNumber == VALMELINNumber && med.EarTagNumber == earTagNumber && med.DiagnosisId == medication.DiagnosisId && med.MedicationId == medication.MedicationId))
			{
				await _medicationRepo.DeleteAsync(item);
			}
			MedicationListItemData medicationListItem = new MedicationListItemData
			{
				DiagnosisId = medication.DiagnosisId,
				EndDateOfMedication = medication.EndDateOfMedication,
				InjectionPointWithdrawalTime = medication.InjectionPointWithdrawalTime,
				IsCriticalAntibiotics = medication.IsCriticalAntibiotics,
				IsDoubleWithdrawalTime = medication.IsDoubleWithdrawalTime,
				MeatWithdrawalTime = medication.MeatWithdrawalTime,
				MedicationId = medication.MedicationId,
				MedicineName = medication.MedicineName,
				MilkWithdrawalTime = medication.MilkWithdrawalTime,
				Remarks = medication.Remarks,
				StartDateOfMedication = medication.StartDateOfMedication,
				OrganWithdrawalTime = medication.OrganWithdrawalTime,
				MedicineDose = $"{medication.MedicineAmount} {medication.MedicineUnit}",
				EarTagNumber = earTagNumber,
				ValmelinNumber = VALMELINNumber,
				MedicineAmount = medication.MedicineAmount,
				NumberOfTreatments = medication.NumberOfTreatments,
				MedicineCode = medication.MedicineCode,
				TreatmentInterval = medication.TreatmentInterval,
				MedicineSource = medication.MedicineSource
			};
			await _medicationRepo.CreateAsync(medicationListItem);
		}
	}
}
