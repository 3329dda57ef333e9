/*
 * Looks up the stored profile setting for a pair of agate number and valmelin number, falling back
 * to IpsSuisseProfile.Default() when no row matches.
 */
using System;
using System.Linq;
using System.Threading.Tasks;
using Taldara.Components.Database;
using IxnoVan.Domain.DataObjects;
using IxnoVan.Domain.Interfaces;

namespace IxnoVan.Domain.Managers
{
    public class SeldaDexProfileSettingQueryManager : ISeldaDexProfileSettingQueryManager
    {
        readonly IRepository<IpsSuisseProfile> _ipsSuisseProfileRepo;

        public SeldaDexProfileSettingQueryManager( IRepository<IpsSuisseProfile> ipsSuisseProfileRepo )
        {
            _ipsSuisseProfileRepo = ipsSuisseProfileRepo ?? throw new ArgumentNullException( nameof( ipsSuisseProfileRepo ) );
        }

        public virtual async Task<IIpsSuisseProfile> GetSeldaDexProfileSettingAsync( string agateNumber, int? valmelinNumber )
        {
            // Loads every row and filters in memory, so when several rows share the pair, the last
            // one returned wins. Both keys are compared with ==, so a null valmelinNumber matches
            // only rows whose ValmelinNumber is also null. The ?. handles a null result from
            // GetAsync.
            IIpsSuisseProfile result = ( await _ipsSuisseProfileRepo.GetAsync( _ => true ) )
                ?.LastOrDefault( x => agateNumber == x.AgateNumber && valmelinNumber == x.ValmelinNumber );
            return result ?? IpsSuisseProfile.Default();
        }
    }
}
