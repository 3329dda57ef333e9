/*
 * Returns up to qty recent medicines with distinct names from the TopMedicineData history.
 */
using System.Linq;
using System.Threading.Tasks;
using System.Collections.Generic;

using Taldara.Components.Database;
using IxnoVan.Domain.DataObjects;

namespace IxnoVan.Domain.Interfaces
{
    public class CachedToppedMedicinesProvider : ICachedToppedMedicinesProvider
    {
        private readonly IRepository<TopMedicineData> _topMedicineRepo;

        public CachedToppedMedicinesProvider(IRepository<TopMedicineData> topMedicineRepo)
        {
            _topMedicineRepo = topMedicineRepo;
        }

        public virtual async Task<IEnumerable<TopMedicineData>> GetTopMedicinesAsync(int qty)
        {
            // Records are sorted by ID descending, and the first record seen for each MedicineName
            // is kept. For example, IDs 5 A, 4 B, 3 A give [5 A, 4 B], and qty 1 yields only 5 A.
            var topMedicines = (await _topMedicineRepo.GetAsync((md) => true))
                                .ToList()
                                .OrderByDescending(med => med.ID);

            List<TopMedicineData> uniqueMeds = new List<TopMedicineData>();
            foreach(var data in topMedicines)
            {
                if(!uniqueMeds.Any(med => med.MedicineName == data.MedicineName))
                    uniqueMeds.Add(data);
            }

            return uniqueMeds.Take(qty);

        }
    }
}
