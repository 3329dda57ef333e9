/*
 * Exposes the currently selected cattle as a get-only enumerable of cattle entities.
 */
using System.Collections.Generic;
using IxnoVan.Domain.DataObjects;

namespace IxnoVan.Domain.Interfaces
{
    public interface ICurrentlySelectedCattleList
    {
        IEnumerable<ICattleEntity> CurrentCattleList { get; }
    }
}
