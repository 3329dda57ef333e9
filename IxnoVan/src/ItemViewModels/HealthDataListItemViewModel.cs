using System.Collections.Generic;
using System.Linq;
using Taldara.Components.XamarinForms;
using Taldara.Components.XamarinForms.ViewModel;
using IxnoVan.Domain.DataObjects;
using IxnoVan.Localizations;
using VALMELIN.Utilities;

namespace IxnoVan.ItemViewModels
{
    /// <summary>Implementation of <see cref="EntityListItemViewModelBase{TEnitity}"/>.</summary>
    public class HealthDataListItemViewModel : EntityListItemViewModelBase<HealthData>
    {
        /// <summary>The detail format utility.</summary>
        private readonly IDetailFormatter _detailFormatter;

        /// <summary>The information dialog.</summary>
        private readonly IDialog _dialog;

        /// <summary>Diagnosis utility field.</summary>
        private readonly IDiagnosisUtility _diagnosisUtility;

        /// <summary>Initializes a new instance of the <see cref="HealthDataListItemViewModel" /> class.</summary>
        /// <param name="detailFormatter">The detail format utility.</param>
        /// <param name="dialog">The information dialog.</param>
        /// <param name="diagnosisUtility">The diagnosis utility.</param>
        public HealthDataListItemViewModel(IDetailFormatter detailFormatter, IDialog dialog, IDiagnosisUtility diagnosisUtility)
        {
            // Dependencies are not null-checked, so a missing formatter or utility fails only when
            // a property is read.
            _detailFormatter = detailFormatter;
            _dialog = dialog;
            _diagnosisUtility = diagnosisUtility;
        }

        /// <summary>Gets the date of the diagnosis.</summary>
        public virtual string DateOfDiagnosis => $"📅 {_detailFormatter.GetShortDateString(Entity.DateOfDiagnosis)}";

        /// <summary>Gets the System affected.</summary>
        public virtual string OrganSystem => _diagnosisUtility.GetOrganSystemDescription(Entity.OrganSystemCode);

        /// <summary>Gets the value of milk clearance format the relevant milk date value.</summary>
        public virtual string RelevantMilkClearance => $"🍼 {_detailFormatter.GetShortDateString(Entity.RelevantMilkClearance)}";

        /// <summary>
        /// Gets the value of meat clearance format the relevant
        /// Meat clearance date value.
        /// </summary>
        public virtual string RelevantMeatClearance => $"🍖 {_detailFormatter.GetShortDateString(Entity.RelevantMeatClearance)}";

        /// <summary>Gets the medicine used in diagnosis.</summary>
        public virtual string Medicines => FormatMedicines(Entity.Medicines);

        /// <summary>Gets a value of diagnosis identifier.</summary>
        public virtual long DiagnosisId => Entity.DiagnosisId;

        /// <summary>Format comma separated medicine.</summary>
        /// <param name="medicineArr">IEnumerable of string as medicines.</param>
        /// <returns>The medicines as a comma separated string.</returns>
        private static string FormatMedicines(IEnumerable<string> medicineArr)
        {
            // An existing list is reused without copying, other sequences are materialized once,
            // and null becomes an empty list.
            IList<string> medicines = medicineArr as IList<string> ?? medicineArr?.ToList() ??
                                      new List<string>();

            // Null or empty input gives an empty string.
            if (!medicines.Any())
            {
                return string.Empty;
            }

            string finalMedicine = string.Empty;

            for (int i = 0; i < medicines.Count; i++)
            {
                finalMedicine += medicines[i];

                // No separator is added after the last item: ["A","B"] gives "A, B".
                if (i != medicines.Count - 1)
                {
                    finalMedicine += ", ";
                }
            }

            return finalMedicine;
        }
    }
}
