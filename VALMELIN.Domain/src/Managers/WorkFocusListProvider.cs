/*
 * Fetches the working-focus list from the animal tracing service and converts the usable entries
 * into domain objects. UserInfoManager installs the token configuration on the client before
 * calling this.
 */
using Taldara.Components.OAuthClient.Extra.Abs;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using VALMELIN.Domain.DataObjects;

namespace VALMELIN.Domain.Managers
{
    public class WorkFocusListProvider :IWorkFocusListProvider
    {
        private readonly AnimalTracing.IAnimalTracing _animalTracing;

        public WorkFocusListProvider(AnimalTracing.IAnimalTracing animalTracing)
        {
            _animalTracing = animalTracing ?? throw new ArgumentNullException(nameof(animalTracing));
        }

        public virtual async Task<IEnumerable<IWorkingFocus>> GetWorkingFocusListAsync(IOAuthUserInfo oAuthUserInfo)
        {
            var response = await _animalTracing.GetWorkingFocusListAsync();

            // Any code other than Ok aborts with a ResponseException carrying the service's
            // description text, and no partial list is returned; on success the filter and mapping
            // run once and ToList fixes the result at call time.
            if (response.GetWorkingFocusListResult.Result.Code != (int)AnimalTracing.ProcessingResultCode.Ok)
            {
                throw new AnimalTracing.ResponseException(string.Empty, response.GetWorkingFocusListResult.Result.Description, null);
            }

            // 3 = LegalHolder | 4 = LivestockIndustry
            var workingFocusList = response.GetWorkingFocusListResult.GetWorkingFocusListResults
                .Where(itm => itm.ValmelinNumber != null && (itm.WorkingFocusType == 3 || itm.WorkingFocusType == 4))
                .Select(itm => itm.ToWorkingFocus()).ToList();

            // Only entries with a ValmelinNumber and of type 3 or 4 are kept, so the result may be
            // empty.
            return workingFocusList;
        }
    }
}
