using IxnoVan.Domain.DataObjects;
using System.Linq;
using System.Threading.Tasks;
using VALMELIN.AnimalTracing;
using VALMELIN.AnimalTracing.DeformationDataObjects;
using VALMELIN.Domain.Utilities;
using IxnoVan.Domain.Common;
using IxnoVan.Domain.Interfaces;
using System.Collections.Generic;
using System;

namespace IxnoVan.Domain.Managers
{
    /// <summary>
    /// Manager that gets animal husbandry memberships
    /// </summary>
    public class GetAnimalHusbandryMembershipsManager : IGetAnimalHusbandryMembershipsManager
    {
        private readonly IAnimalTracing _animalTracing;
        private readonly IWebserviceConfigurator _webserviceConfigurator;

        /// <summary>
        /// Initialize get animal husbandry membership manager.
        /// </summary>
        public GetAnimalHusbandryMembershipsManager(IAnimalTracing animalTracing, IWebserviceConfigurator webserviceConfigurator)
        {
            _animalTracing = animalTracing;
            _webserviceConfigurator = webserviceConfigurator;
        }

        /// <summary>
        /// Gets animal husbandry memberships.
        /// </summary>
        /// <returns>A <see cref="AnimalHusbandryMemberships"/> result.</returns>
        public virtual async Task<AnimalHusbandryMemberships> GetAsync()
        {
            // The web service configuration is reset before either register call is made.
            await _webserviceConfigurator.ResetDefaultConfigAsync();

            // Memberships are fetched before the code list, so a failed membership result throws
            // before the codes are requested.
            IEnumerable<HusbandryMembership> husbandryMembershipArray = await GetMembershipsAsync();
            IEnumerable<CodeItem> breedingOrgCodeItems = await GetBreedingOrganizationCodeItemsAsync();

            AnimalHusbandryMemberships animalHusbandryMemberships = new AnimalHusbandryMemberships
            {
                Items = GetValidMembershipsAsync(husbandryMembershipArray, breedingOrgCodeItems)
            };

            return animalHusbandryMemberships;
        }

        /// <summary>
        /// Gets memberships that are with role <c>BreedingOrganisation</c>.
        /// </summary>
        /// <returns><see cref="HusbandryMembership" /> response.</returns>
        protected virtual async Task<IEnumerable<HusbandryMembership>> GetMembershipsAsync()
        {
            GetAnimalHusbandryMembershipsResponse responseGetMemberships = await IxnoVanWSExceptionHandler.HandleRequestTaskAsync(
                _animalTracing.GetAnimalHusbandryMembershipsAsync());
            // A register result that is not successful is handled here before the memberships are
            // read.
            responseGetMemberships.GetAnimalHusbandryMembershipsResult.Result.HandleResponseProcessingResult();

            // Role matching ignores case. The result is lazy and is enumerated later by
            // GetValidMembershipsAsync.
            return responseGetMemberships.GetAnimalHusbandryMembershipsResult.Memberships
                .Where(m => string.Equals(m.Role, "BreedingOrganisation", StringComparison.InvariantCultureIgnoreCase));
        }

        /// <summary>
        /// Gets the list of code items for cattle breeding oganization codes.
        /// </summary>
        /// <returns>A list of <see cref="CodeItem">CodeItem.</see></returns>
        protected virtual async Task<IEnumerable<CodeItem>> GetBreedingOrganizationCodeItemsAsync()
        {
            GetCodesResponse responseGetCodes = await IxnoVanWSExceptionHandler.HandleRequestTaskAsync(
                _animalTracing.GetCodesAsync("CattleBreedingOrganisation"));

            responseGetCodes.GetCodesResult.Result.HandleResponseProcessingResult();

            // ToList returns a List, which GetValidMembershipsAsync requires in order to use the
            // codes.
            return responseGetCodes.GetCodesResult.Codes.ToList();
        }

        /// <summary>
        /// Gets the valid animal husbandry membership items.
        /// </summary>
        /// <param name="husbandryMembershipArray">The <see cref="HusbandryMembership">list of husbandry membership.</see></param>
        /// <param name="breedingOrgCodeItems">The <see cref="CodeItem">list of breeding oganization item.</see></param>
        /// <returns>A list of <see cref="AnimalHusbandryMembershipItem">animal husbandry membership item.</see></returns>
        protected virtual IEnumerable<AnimalHusbandryMembershipItem> GetValidMembershipsAsync(
            IEnumerable<HusbandryMembership> husbandryMembershipArray, IEnumerable<CodeItem> breedingOrgCodeItems)
        {
            // Any input that is not a List<CodeItem> becomes an empty list. In that case every
            // membership is filtered out and the result is empty.
            List<CodeItem> breedingOrgCodeItemList = breedingOrgCodeItems as List<CodeItem> ?? new List<CodeItem>();

            return husbandryMembershipArray
                .Select(membership => new
                {
                    membership,
                    codeItem = breedingOrgCodeItemList.Find(c => c.Key == membership.ID_PRG)
                })
                .Where(a => a.codeItem != null)
                .Select(a => new AnimalHusbandryMembershipItem
                {
                    PrgId = a.membership.ID_PRG,
                    BreedingOrganizationDesc = GetBreedingOrganizationDescription(a.codeItem)
                })
                .ToList();
        }

        /// <summary>
        /// Gets the localized breeding organization description from the <see cref="CodeItem"/> parameter.
        /// </summary>
        /// <param name="breedingOrgCodeItem">The <see cref="CodeItem">breeding organization.</see></param>
        /// <returns>A breeding organization description.</returns>
        protected virtual string GetBreedingOrganizationDescription(CodeItem breedingOrgCodeItem)
        {
            string codeItemText = breedingOrgCodeItem != null ? breedingOrgCodeItem.GetLocalizedText() : string.Empty;
            if (string.IsNullOrEmpty(codeItemText))
            {
                return string.Empty;

            }
            // When the localized text contains commas, only the second comma-separated part is
            // returned. For example, "AB,Name,X" gives "Name". Text without a comma is returned
            // whole.
            string[] codeItemSplit = codeItemText.Split(Convert.ToChar(","));
            return codeItemSplit.Length <= 1 ? codeItemText : codeItemSplit[1];
        }
    }
}
