/*
 * Reads cached top medicines as TopMedicineData items, given a quantity as the only input.
 */
using System.Collections.Generic;
using System.Threading.Tasks;
using IxnoVan.Domain.DataObjects;

namespace IxnoVan.Domain.Interfaces
{
    public interface ICachedToppedMedicinesProvider
    {
        Task<IEnumerable<TopMedicineData>> GetTopMedicinesAsync(int qty);
    }
}
