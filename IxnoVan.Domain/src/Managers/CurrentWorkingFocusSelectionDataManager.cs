using Taldara.Components.Database;
using IxnoVan.Domain.DataObjects;
using IxnoVan.Domain.Interfaces;
using System.Collections.Generic;
using System.Linq;
using System.Linq.Expressions;
using System.Threading.Tasks;

namespace IxnoVan.Domain.Managers
{
    /// <summary>
    /// Reads and writes the locally cached farm/work-area selections and their species as two
    /// tables joined by AgateNumber and ValmelinNumber.
    /// </summary>
    public class CurrentWorkingFocusSelectionDataManager : ICurrentWorkingFocusSelectionDataManager
    {
        private readonly IRepository<WorkingFocusSelectionDataObject> _workingFocusSelectionDataRepo;
        private readonly IRepository<WorkingFocusSelectionGeneraDataObject> _workingFocusSelectionGeneraDataRepo;

        public CurrentWorkingFocusSelectionDataManager(IRepository<WorkingFocusSelectionDataObject> workingFocusSelectionDataRepo,
                                                            IRepository<WorkingFocusSelectionGeneraDataObject> workingFocusSelectionGeneraDataRepo)
        {
            _workingFocusSelectionDataRepo = workingFocusSelectionDataRepo;
            _workingFocusSelectionGeneraDataRepo = workingFocusSelectionGeneraDataRepo;
        }

        public virtual async Task<IEnumerable<WorkingFocusSelection>> GetCurrentWorkingFocusSelectionsAsync()
        {
            List<WorkingFocusSelection> workingFocusSelections = new List<WorkingFocusSelection>();
            // A null result from the repository is treated as an empty cache, so the method
            // returns an empty list instead of failing.
            var savedSelections = (await _workingFocusSelectionDataRepo.GetAsync(w => true))?.ToList() ?? new List<WorkingFocusSelectionDataObject>();
            foreach (var datum in savedSelections)
            {
                // Species rows are matched on both AgateNumber and ValmelinNumber, so a farm cached for
                // another user never picks up this user's species.
                var selectionGenera = (await _workingFocusSelectionGeneraDataRepo.GetAsync(w => w.AgateNumber.Equals(datum.AgateNumber) && w.ValmelinNumber.Equals(datum.ValmelinNumber)))?.ToList() ?? new List<WorkingFocusSelectionGeneraDataObject>();
                // Wrapping in WorkingFocusSelectionGenera attaches the cached species to the
                // selection before it is returned.
                workingFocusSelections.Add(new WorkingFocusSelectionGenera(new WorkingFocusSelection(datum), selectionGenera).WorkingFocusSelection);
            }

            return workingFocusSelections;
        }

        /// <summary>
        /// Replaces the whole cache: every earlier row in both tables is deleted first, so only the
        /// given selections remain afterwards.
        /// </summary>
        public virtual async Task CacheCurrentWorkingFocusSelectionsAsync(string agateNumber, IEnumerable<WorkingFocusSelection> workingFocusSelections)
        {
            // The deletes run before any insert; if a later create fails, the cache is left empty
            // rather than mixed.
            await _workingFocusSelectionDataRepo.DeleteAllAsync();
            await _workingFocusSelectionGeneraDataRepo.DeleteAllAsync();

            var selectionData = new List<WorkingFocusSelectionDataObject>();
            var generaData = new List<WorkingFocusSelectionGeneraDataObject>();
            foreach(var selection in workingFocusSelections)
            {
                // Selections without a VALMELIN number are skipped, because ValmelinNumber is half of the
                // key that links a selection to its species rows.
                if (selection.ValmelinNumber != null)
                {
                    selectionData.Add(new WorkingFocusSelectionDataObject()
                    {
                        AgateNumber = agateNumber,
                        ValmelinNumber = selection.ValmelinNumber.Value,
                        GenusType = selection.GenusType,
                        WorkingFocusType = selection.WorkingFocusType,
                        WorkingFocusDescription = selection.WorkingFocusDescription
                    });

                    // One species row is written per genus of the selection, all keyed to the same
                    // AgateNumber and ValmelinNumber.
                    generaData.AddRange(selection.Genera.Select(selectionGenus => new WorkingFocusSelectionGeneraDataObject()
                    {
                        AgateNumber = agateNumber,
                        ValmelinNumber = selection.ValmelinNumber.Value,
                        Genera = selectionGenus
                    }));
                }
            }

            // Selections are inserted before species rows; both lists may be empty, which leaves
            // the cache cleared.
            await _workingFocusSelectionDataRepo.CreateAsync(selectionData);
            await _workingFocusSelectionGeneraDataRepo.CreateAsync(generaData);
        }
    }
}
