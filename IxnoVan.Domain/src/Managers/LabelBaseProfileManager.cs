/*
 * Fetches the label-base profile for the logged-in user and the currently selected valmelin
 * number, and copies its key onto a new object from the injected factory. GetProfileAsync reads
 * both identifiers from shared state at call time, so it uses whatever selection
 * ValmelinNumberSelectionStatus holds at that moment. The service call goes through
 * IxnoVanWSExceptionHandler before the response is mapped.
 */
using System;
using System.Threading.Tasks;
using IxnoVan.LabelBaseService.Interfaces;
using IxnoVan.LabelBaseService.Responses;
using IxnoVan.Domain.DataObjects;
using IxnoVan.Domain.Interfaces;
using VALMELIN.Domain.Managers;

namespace IxnoVan.Domain.Managers
{
    public class LabelBaseProfileManager : ILabelBaseProfileManager
    {
        readonly ILabelBaseProfileService _labelBaseProfileService;
        readonly IValmelinNumberSelectionStatus _valmelinNumberSelectionStatus;
        readonly ICurrentLoginUserInfo _currentLoginUserInfo;
        /// <summary>
        /// Invoked once per GetProfileAsync call to obtain the object that receives the profile
        /// key.
        /// </summary>
        readonly Func<ILabelBaseProfile> _labelBaseProfileFactory;

        public LabelBaseProfileManager(
            ILabelBaseProfileService labelBaseProfileService, IValmelinNumberSelectionStatus valmelinNumberSelectionStatus,
            ICurrentLoginUserInfo currentLoginUserInfo,
            Func<ILabelBaseProfile> labelBaseProfileFactory )
        {
            _labelBaseProfileService = labelBaseProfileService ?? throw new ArgumentNullException( nameof( labelBaseProfileService ) );
            _valmelinNumberSelectionStatus = valmelinNumberSelectionStatus ?? throw new ArgumentNullException( nameof( valmelinNumberSelectionStatus ) );
            _currentLoginUserInfo = currentLoginUserInfo ?? throw new ArgumentNullException( nameof( currentLoginUserInfo ) );
            _labelBaseProfileFactory = labelBaseProfileFactory ?? throw new ArgumentNullException( nameof( labelBaseProfileFactory ) );
        }

        public virtual async Task<ILabelBaseProfile> GetProfileAsync()
        {
            // Both identifiers are read when the request is built, so the service sees any
            // selection change made before this point. A null CurrentValmelinNumber is passed
            // through unchanged.
            var profile = await IxnoVanWSExceptionHandler.HandleRequestTaskAsync(
                _labelBaseProfileService.GetProfileAsync( _currentLoginUserInfo.CurrentUser.AgateNumber, _valmelinNumberSelectionStatus.CurrentValmelinNumber ) );
            return MapToLabelBaseProfile( profile, _labelBaseProfileFactory );
        }

        internal ILabelBaseProfile MapToLabelBaseProfile( ProfileResponse profile, Func<ILabelBaseProfile> labelBaseProfileFactory )
        {
            // Only Key is copied; every other member of the new profile keeps whatever the factory
            // gave it.
            var result = labelBaseProfileFactory();
            result.ProfileKey = profile.Key;
            return result;
        }
    }
}
