/*
 * Implements both the query and request interfaces by forwarding each call unchanged to the
 * injected query manager or request manager, so a consumer holding one reference can both read and
 * save SeldaDex profile settings. No state is kept here. Returned tasks are passed through without
 * being awaited, so results and exceptions reach the caller directly from the inner managers.
 */
using System;
using System.Threading.Tasks;
using IxnoVan.Domain.DataObjects;
using IxnoVan.Domain.Interfaces;

namespace IxnoVan.Domain.Managers
{
    public class SeldaDexProfileSettingFacadeManager : ISeldaDexProfileSettingFacadeManager, ISeldaDexProfileSettingQueryManager, ISeldaDexProfileSettingRequestManager
    {
        readonly ISeldaDexProfileSettingQueryManager _seldaDexProfileSettingQueryManager;
        readonly ISeldaDexProfileSettingRequestManager _seldaDexProfileSettingRequestManager;

        public SeldaDexProfileSettingFacadeManager( 
            ISeldaDexProfileSettingQueryManager seldaDexProfileSettingQueryManager,
            ISeldaDexProfileSettingRequestManager seldaDexProfileSettingRequestManager )
        {
            _seldaDexProfileSettingQueryManager = seldaDexProfileSettingQueryManager ?? throw new ArgumentNullException( nameof( seldaDexProfileSettingQueryManager ) );
            _seldaDexProfileSettingRequestManager = seldaDexProfileSettingRequestManager ?? throw new ArgumentNullException( nameof( seldaDexProfileSettingRequestManager ) );
        }

        /// <summary>
        /// Returns the query manager's task as is. SeldaDexProfileSettingQueryManager falls back to
        /// IpsSuisseProfile.Default() when nothing matches.
        /// </summary>
        public Task<IIpsSuisseProfile> GetSeldaDexProfileSettingAsync( string agateNumber, int? valmelinNumber )
        {
            return _seldaDexProfileSettingQueryManager.GetSeldaDexProfileSettingAsync( agateNumber, valmelinNumber );
        }

        /// <summary>
        /// Returns the request manager's task as is; that manager decides between creating a new
        /// row and updating a matching one.
        /// </summary>
        public Task<IIpsSuisseProfile> SaveSeldaDexProfileSettingAsync( IIpsSuisseProfile profile )
        {
            return _seldaDexProfileSettingRequestManager.SaveSeldaDexProfileSettingAsync( profile );
        }
    }
}
