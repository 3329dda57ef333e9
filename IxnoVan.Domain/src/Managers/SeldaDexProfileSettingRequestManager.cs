/*
 * Saves a profile setting keyed by agate number and valmelin number. If no stored row matches, it
 * creates one from the passed profile. Otherwise it copies four fields onto the last matching row,
 * updates that row and returns it.
 */
using System;
using System.Linq;
using System.Threading.Tasks;
using Taldara.Components.Database;
using IxnoVan.Domain.DataObjects;
using IxnoVan.Domain.Interfaces;

namespace IxnoVan.Domain.Managers
{
    public class SeldaDexProfileSettingRequestManager : ISeldaDexProfileSettingRequestManager
    {
        readonly IRepository<IpsSuisseProfile> _ipsSuisseProfileRepo;

        public SeldaDexProfileSettingRequestManager( IRepository<IpsSuisseProfile> ipsSuisseProfileRepo )
        {
            _ipsSuisseProfileRepo = ipsSuisseProfileRepo ?? throw new ArgumentNullException( nameof( ipsSuisseProfileRepo ) );
        }

        public virtual async Task<IIpsSuisseProfile> SaveSeldaDexProfileSettingAsync( IIpsSuisseProfile profile )
        {
            // Uses the same match rule as the query manager: all rows are loaded, the last match
            // wins, and a null valmelin number matches only null.
            var ipsSuisseProfile = ( await _ipsSuisseProfileRepo.GetAsync( x => true ) ).LastOrDefault( x => profile.AgateNumber == x.AgateNumber && profile.ValmelinNumber == x.ValmelinNumber );

            if ( ipsSuisseProfile == null )
            {
                // The profile is cast to the concrete repository type, and the caller's own object
                // is returned rather than a reloaded copy.
                await _ipsSuisseProfileRepo.CreateAsync( profile as IpsSuisseProfile );
                return profile;
            }

            // Only these four fields are copied. The key fields already match, and any other
            // member of the stored row keeps its stored value.
            ipsSuisseProfile.IsMembershipActivated = profile.IsMembershipActivated;
            ipsSuisseProfile.LabelBaseToken = profile.LabelBaseToken;
            ipsSuisseProfile.LabelBaseProfileKey = profile.LabelBaseProfileKey;
            ipsSuisseProfile.IsIpsSuisseFunctionalityEnabled = profile.IsIpsSuisseFunctionalityEnabled;
            await _ipsSuisseProfileRepo.UpdateAsync( ipsSuisseProfile );

            return ipsSuisseProfile;
        }
    }
}
