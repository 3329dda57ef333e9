/*
 * Returns mother ear tag list items, taking a birth date as the only input.
 */
using System;
using System.Collections.Generic;
using System.Threading.Tasks;
using VALMELIN.Domain.DataObjects;

namespace IxnoVan.Domain.Interfaces
{
    public interface IMotherEarTagListRequest
    {
        Task<IEnumerable<MotherEarTagListItem>> GetMotherEarTagListAsync(DateTime birthDate);
    }
}
