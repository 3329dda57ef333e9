/*
 * Returns the cattle that can be selected for label registration within one label sector,
 * identified by an integer key.
 */
using System.Collections.Generic;
using System.Threading.Tasks;
using IxnoVan.Domain.DataObjects;

namespace IxnoVan.Domain.Interfaces
{
    public interface ICattleLabelRegistrationCattleListQueryManager
    {
        Task<IEnumerable<ICattleLabelRegistrationSelectionItemEntity>> GetCattleListAsync(int labelSectorKey);
    }
}
