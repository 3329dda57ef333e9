/*
 * Builds the medication list for one animal and diagnosis. GetList loads all compendium entries
 * and the webservice medications. CreateMedicationList then maps each response to a list item and
 * takes its display name from the compendium entry whose code matches, ignoring case.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using IxnoVan.Domain.DataObjects;
using IxnoVan.Domain.Interfaces;
using IxnoVan.Webservice.Interfaces;
using IxnoVan.Webservice.Responses;

namespace IxnoVan.Domain.Managers
{
    public class MedicationProvider : IMedicationProvider
    {
        readonly IIxnoVanWS _webservice;
        readonly ICompendiumProvider _compendiumProvider;

        public MedicationProvider(IIxnoVanWS webservice, ICompendiumProvider compendiumProvider)
        {
            _webservice = webservice ?? throw new ArgumentNullException(nameof(webservice));
            _compendiumProvider = compendiumProvider ?? throw new ArgumentNullException(nameof(compendiumProvider));
        }

        public virtual async Task<IEnumerable<MedicationListItemData>> GetList(string earTagNumber, long diagnosisId)
        {
            // Get all compendiums
            var compendiumDataList = await _compendiumProvider.GetAsync(new DateTime(2000, 1, 1));
            // A null compendium result stays null here, and CreateMedicationList then uses each
            // item's code as its name.
            var compendiums = compendiumDataList?.ToList();

            // Get the medications from the webservice
            var medications = await _webservice.GetMedicationsAsync(earTagNumber, diagnosisId);

            return CreateMedicationList(medications, compendiums);
        }

        protected virtual IEnumerable<MedicationListItemData> CreateMedicationList(
            IEnumerable<GetZoMedicationResponse> contracts,
            List<CompendiumData> compendiums)
        {
            var result = new List<MedicationListItemData>();
            foreach (var med in contracts)
            {
                var listItemData = DTOMapper.ToDomainModel(med);

                // The first matching entry wins if codes repeat, and case is ignored, so an entry
                // coded "abc12" matches an item coded "ABC12".
                var compendium = compendiums?.FirstOrDefault(c =>
                    c.MedicineCode.Equals(listItemData.MedicineCode, StringComparison.InvariantCultureIgnoreCase));

                // With no matching entry, or a match whose name is null, the name falls back to
                // the medicine code.
                listItemData.MedicineName = compendium?.MedicineName ?? listItemData.MedicineCode;

                result.Add(listItemData);
            }

            return result;
        }
    }
}
