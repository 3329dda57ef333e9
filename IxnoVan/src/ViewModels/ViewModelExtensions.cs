/*
 * Extension helpers for view models. Several overloads turn enum values or service regions into
 * SimpleSelectableItemViewModel lists for the list picker. Each item takes localized text or the
 * region as MainText and the int value or key as IndexValue, and the item equal to the current
 * selection is marked. Other helpers compare an OtherMedicineViewModel with its stored medicine to
 * detect edits, and build OtherMedicineData from the view model or from a medication list item.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using IxnoVan.Domain.DataObjects;
using IxnoVan.Domain.Enums;
using IxnoVan.Domain.Interfaces;
using IxnoVan.Localizations;
using IxnoVan.Utilities;
using Taldara.Components.XamarinForms.ListPicker;

namespace IxnoVan.ViewModels
{
    internal static class ViewModelExtensions
    {
        public static IEnumerable<SimpleSelectableItemViewModel> ToSimpleSelectableItemViewModels (this IEnumerable<InBreedingDegreeInfoBullType> bullTypes, InBreedingDegreeInfoBullType? selectedBullType = null)
        {
            // ToList fixes the items into a list. With selectedBullType null, the lifted == is
            // false for every value, so no item is marked.
            return bullTypes
                .Select(bt => new SimpleSelectableItemViewModel { MainText = bt.GetBullType(), IndexValue = (int)bt, IsSelected = bt == selectedBullType })
                .ToList();
        }

        public static bool AnyUnsavedChanges(this OtherMedicineViewModel viewModel)
        {
            // With no stored medicine, any valid medicine text or a positive quantity counts as an
            // unsaved change.
            if (viewModel.SubjectOtherMedicine == null)
            {
                // MedQty is parsed with AllowDecimalPoint only, so a sign, thousands separator or
                // surrounding space makes parsing fail and yields 0; for example "-1" gives 0 and
                // does not count. A null provider makes TryParse use the current culture.
                var medQty = double.TryParse(viewModel.MedQty, System.Globalization.NumberStyles.AllowDecimalPoint, System.Globalization.CultureInfo.DefaultThreadCurrentCulture, out var medQ) ? medQ : 0;
                if (viewModel.SelectedMedicineText.IsValidString() || medQty > 0)
                {
                    return true;
                }

                // At this point the medicine text was already found not valid, so this returns
                // false.
                return viewModel.SelectedMedicineText.IsValidString();
            }

            // check if there is any change in any medication data
            bool isSaved = false;
            // An unparseable stored start date falls back to now. A view model start date of today
            // then compares as unchanged.
            DateTime oldStartDate = DateTime.TryParse(viewModel.SubjectOtherMedicine.StartDateOfMedication, out DateTime sd) ? sd : DateTime.Now;
            DateTime oldEndDate = DateTime.TryParse(viewModel.SubjectOtherMedicine.EndDateOfMedication, out DateTime ed) ? ed : DateTime.Now;

            double oldMilkWithdrawalTime = viewModel.SubjectOtherMedicine.MilkWithdrawalTime;
            double oldMeatWithdrawalTime = viewModel.SubjectOtherMedicine.MeatWithdrawalTime;
            double oldOrganWithdrawalTime = viewModel.SubjectOtherMedicine.OrganWithdrawalTime;
            double oldInjectionPointWithdrawalTime = viewModel.SubjectOtherMedicine.InjectionPointWithdrawalTime;

            // Dates compare by Date only, so the time of day is ignored. Withdrawal times compare
            // within 0.0001, so 3.0 against 3.00005 counts as unchanged. isSaved becomes true when
            // any field differs, meaning there are unsaved edits.
            if (viewModel.SubjectOtherMedicine.MedicineName != viewModel.SelectedMedicineText ||
            (viewModel.StartDateOfMedication.Date != oldStartDate.Date ||
            Math.Abs(viewModel.MilkWithdrawalTime - oldMilkWithdrawalTime) > 0.0001 ||
            Math.Abs(viewModel.MeatWithdrawalTime - oldMeatWithdrawalTime) > 0.0001 ||
            Math.Abs(viewModel.OrganWithdrawalTime - oldOrganWithdrawalTime) > 0.0001 ||
            Math.Abs(viewModel.InjectionPointWithdrawalTime - oldInjectionPointWithdrawalTime) > 0.0001 ||
            viewModel.IsDoubleWithdrawalTime != viewModel.SubjectOtherMedicine.IsDoubleWithdrawalTime ||
            viewModel.IsCriticalAntibiotics != viewModel.SubjectOtherMedicine.IsCriticalAntibiotics ||
            viewModel.Remarks != viewModel.SubjectOtherMedicine.Remarks))
            {
                isSaved = true;
            }

            return isSaved;
        }

        public static OtherMedicineData CreateOtherMedicine(this OtherMedicineViewModel viewModel)
        {
            // SubjectDiagnosis must be non-null, because DiagnosisId is read from it. An
            // unparseable quantity, interval or treatment count becomes 0, and a null
            // SelectedMedicationId becomes 0. MedicineFromStockCode is set to null,
            // EndDateOfMedication is not assigned, and the start date is written as yyyy-MM-dd.
            var medData = new OtherMedicineData()
            {
                DiagnosisId = viewModel.SubjectDiagnosis.DiagnosisId,
                InjectionPointWithdrawalTime = viewModel.InjectionPointWithdrawalTime,
                IsCriticalAntibiotics = viewModel.IsCriticalAntibiotics,
                IsDoubleWithdrawalTime = viewModel.IsDoubleWithdrawalTime,
                MeatWithdrawalTime = viewModel.MeatWithdrawalTime,
                MedicineAmount = double.TryParse(viewModel.MedQty, System.Globalization.NumberStyles.AllowDecimalPoint, System.Globalization.CultureInfo.DefaultThreadCurrentCulture, out var medQ) ? medQ : 0,
                MedicineFromStockCode = null,
                MedicineCode = viewModel.SelectedMedicineCode,
                MedicineName = viewModel.SelectedMedicineText,
                MedicineSource = viewModel.MedicineSource,
                MedicineUnit = viewModel.SelectedMedicineUnitText,
                Remarks = viewModel.Remarks,
                StartDateOfMedication = viewModel.StartDateOfMedication.ToString("yyyy-MM-dd"),
                OrganWithdrawalTime = viewModel.OrganWithdrawalTime,
                MilkWithdrawalTime = viewModel.MilkWithdrawalTime,
                EarTagNumber = viewModel.EarTagNumber,
                MedicationId = viewModel.SelectedMedicationId.GetValueOrDefault(),
                TreatmentInterval = viewModel.IntervalOfAdministration.IsValidString() && int.TryParse(viewModel.IntervalOfAdministration, out var interval) ? interval : 0,
                NumberOfTreatments = viewModel.NumberOfTreatments.IsValidString() && int.TryParse(viewModel.NumberOfTreatments, out var treatments) ? treatments : 0
            };
            return medData;
        }

        public static OtherMedicineData CreateOtherMedicineFromMedication(this MedicationListItemData medicationListItem)
        {
            // Copies the list item field by field, and nullable DiagnosisId and MedicationId
            // become 0 when null. Unlike CreateOtherMedicine, it carries EndDateOfMedication,
            // MedicineFromStockCode and ValmelinNumber, and it keeps StartDateOfMedication as it
            // was stored.
            var m = new OtherMedicineData()
            {
                DiagnosisId = medicationListItem.DiagnosisId.GetValueOrDefault(),
                InjectionPointWithdrawalTime = medicationListItem.InjectionPointWithdrawalTime,
                IsCriticalAntibiotics = medicationListItem.IsCriticalAntibiotics,
                IsDoubleWithdrawalTime = medicationListItem.IsDoubleWithdrawalTime,
                MeatWithdrawalTime = medicationListItem.MeatWithdrawalTime,
                MedicineName = medicationListItem.MedicineName,
                Remarks = medicationListItem.Remarks,
                StartDateOfMedication = medicationListItem.StartDateOfMedication,
                MilkWithdrawalTime = medicationListItem.MilkWithdrawalTime,
                OrganWithdrawalTime = medicationListItem.OrganWithdrawalTime,
                MedicineAmount = medicationListItem.MedicineAmount,
                MedicineCode = medicationListItem.MedicineCode,
                NumberOfTreatments = medicationListItem.NumberOfTreatments,
                TreatmentInterval = medicationListItem.TreatmentInterval,
                MedicineFromStockCode = medicationListItem.MedicineFromStockCode,
                MedicineUnit = medicationListItem.MedicineUnit,
                EarTagNumber = medicationListItem.EarTagNumber,
                EndDateOfMedication = medicationListItem.EndDateOfMedication,
                MedicationId = medicationListItem.MedicationId.GetValueOrDefault(),
                ValmelinNumber = medicationListItem.ValmelinNumber
            };

            return m;
        }

        public static IEnumerable<SimpleSelectableItemViewModel> ToSimpleSelectableItemViewModels(this IEnumerable<IInseminatorServiceRegion> values, IInseminatorServiceRegion selectedInseminatorServiceRegion)
        {
            // A null current selection marks no item. Matching is by Key, so another instance with
            // the same Key is still marked.
            return values
                .Select(isr => new SimpleSelectableItemViewModel
                {
                    MainText = isr.Region,
                    IndexValue = isr.Key,
                    IsSelected = selectedInseminatorServiceRegion != null && isr.Key == selectedInseminatorServiceRegion.Key
                })
                .ToList();
        }

        public static IEnumerable<SimpleSelectableItemViewModel> ToSimpleSelectableItemViewModels(this IEnumerable<InseminatorOrderingEstrusCategory> values, InseminatorOrderingEstrusCategory? selectedEstrusCategory)
        {
            // The comparison is on a nullable enum, so a null selection marks nothing.
            return values
                .Select(cat => new SimpleSelectableItemViewModel
                {
                    MainText = cat.GetEstrusCategoryText(),
                    IndexValue = (int)cat,
                    IsSelected = selectedEstrusCategory == cat
                })
                .ToList();
        }

        public static IEnumerable<SimpleSelectableItemViewModel> ToSimpleSelectableItemViewModels(this IEnumerable<Gender> genders, Gender? selectedGender)
        {
            return genders
                .Select(gender => new SimpleSelectableItemViewModel
                {
                    MainText = VALMELIN.Utilities.LocalizationUtil.GetGender((VALMELIN.AnimalTracing.Gender)gender),
                    IndexValue = (int)gender,
                    IsSelected = gender == selectedGender
                })
                .ToList();
        }

        public static IEnumerable<SimpleSelectableItemViewModel> ToSimpleSelectableItemViewModels(this IEnumerable<SexingMethod> sexingMethods, SexingMethod? selectedSexingMethod)
        {
            return sexingMethods
                .Select(sm => new SimpleSelectableItemViewModel
                {
                    MainText = LocalizationUtil.GetSexingMethod(sm),
                    IndexValue = (int)sm,
                    IsSelected = sm == selectedSexingMethod
                })
                .ToList();
        }

        public static IEnumerable<SimpleSelectableItemViewModel> ToSimpleSelectableItemViewModels(this IEnumerable<BullType> bullTypes, BullType? selectedBullType)
        {
            // Same pattern as the InBreedingDegreeInfoBullType overload, but the selection
            // parameter has no default, so callers must pass one or null.
            return bullTypes
                .Select(bt => new SimpleSelectableItemViewModel
                {
                    MainText = bt.GetBullType(),
                    IndexValue = (int)bt,
                    IsSelected = bt == selectedBullType
                })
                .ToList();
        }
    }
}
