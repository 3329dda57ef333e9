/*
 * Pairs a working focus with its genera. It builds a new WorkingFocusSelection from the given
 * one's number, type, description, index and genus, and adds genera that are either given directly
 * or taken from stored genus rows.
 */
using System.Collections.Generic;
using System.Linq;
using VALMELIN.Domain.Enums;

namespace IxnoVan.Domain.DataObjects
{
    public class WorkingFocusSelectionGenera
    {
        public WorkingFocusSelectionGenera(WorkingFocusSelection workingFocusSelection, IEnumerable<GenusType> genera)
        {
            // A new instance is needed because WorkingFocusSelection accepts genera only through
            // its constructor; the passed instance is left unchanged.
            WorkingFocusSelection = new WorkingFocusSelection(
                workingFocusSelection.ValmelinNumber,
                workingFocusSelection.WorkingFocusType,
                workingFocusSelection.WorkingFocusDescription,
                workingFocusSelection.Index,
                workingFocusSelection.GenusType,
                genera);
        }

        public WorkingFocusSelectionGenera(WorkingFocusSelection workingFocusSelection, IEnumerable<WorkingFocusSelectionGeneraDataObject> generaData)
        {
            WorkingFocusSelection = new WorkingFocusSelection(
                workingFocusSelection.ValmelinNumber,
                workingFocusSelection.WorkingFocusType,
                workingFocusSelection.WorkingFocusDescription,
                workingFocusSelection.Index,
                workingFocusSelection.GenusType,
                generaData.Select(x => x.Genera)
            );
        }
        public virtual WorkingFocusSelection WorkingFocusSelection { get; }
    }
}
