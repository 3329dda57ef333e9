/*
 * Collects three feature flags from the server environment setter, the VALMELIN number selection
 * and the logged-in user. The flags stay false until InitAsync runs. They are snapshots: later
 * changes to the selection or the user are not seen until InitAsync is called again.
 */
using System;
using System.Threading.Tasks;
using IxnoVan.Domain.Interfaces;
using VALMELIN.Domain;
using VALMELIN.Domain.Managers;

namespace IxnoVan.Domain.Managers
{
    public class OtherFeaturesManager : IOtherFeaturesManager
    {
        private readonly IValmelinNumberSelectionStatus _valmelinNumberSelectionStatus;
        private readonly ICurrentLoginUserInfo _currentLoginUserInfo;
        private readonly IServerEnvironmentSetter _environmentSetter;

        public OtherFeaturesManager(
            IValmelinNumberSelectionStatus valmelinNumberSelectionStatus,
            ICurrentLoginUserInfo currentLoginUserInfo, 
            IServerEnvironmentSetter environmentSetter)
        {
            // Each dependency is checked here, so InitAsync can use them without null checks; only
            // CurrentUser itself is treated as possibly null there.
            _valmelinNumberSelectionStatus = valmelinNumberSelectionStatus ?? throw new ArgumentNullException(nameof(valmelinNumberSelectionStatus));
            _currentLoginUserInfo = currentLoginUserInfo ?? throw new  ArgumentNullException(nameof(currentLoginUserInfo));
            _environmentSetter = environmentSetter ?? throw new ArgumentNullException(nameof(environmentSetter));
        }

        public virtual bool HasZoMemberShips { get; set; }
        public virtual bool IsValidCurrentVALMELINNumber { get; set; }
        public virtual bool IsUnderTestingEnvironment { get; set; }

        public virtual async Task<IOtherFeaturesManager> InitAsync()
        {
            // Test counts as the testing environment.
            IsUnderTestingEnvironment = _environmentSetter.Environment == ServerEnvironment.Test;
            // A VALMELIN number from either the current selection or the logged-in user is enough to
            // count as valid.
            IsValidCurrentVALMELINNumber = _valmelinNumberSelectionStatus.CurrentValmelinNumber != null || _currentLoginUserInfo.CurrentUser?.VALMELINNumber != null;
            HasZoMemberShips = _valmelinNumberSelectionStatus.HasZoMembership;
            // The work is synchronous; returning the manager itself lets a caller await
            // initialization and use the result in one expression.
            return await Task.FromResult(this);
        }
    }
}
