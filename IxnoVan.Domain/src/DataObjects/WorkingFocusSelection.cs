using System.Collections.Generic;
using System.Linq;
using IxnoVan.Domain.Enums;
using VALMELIN.AnimalTracing;
using Genus = IxnoVan.Domain.Enums.Genus;
using VALMELIN.Domain.Enums;

namespace IxnoVan.Domain.DataObjects
{
    /// <summary>
    /// Selectable working focus with its VALMELIN number, description, genus and an index used to tell
    /// entries apart.
    /// </summary>
    public class WorkingFocusSelection
    {
        public virtual IEnumerable<GenusType> Genera { get; } = new List<GenusType>();

        public WorkingFocusSelection(GetWorkingFocusListData data, int index)
        {
            // A missing VALMELIN number becomes an empty string, so ValmelinNumberString is never null here.
            ValmelinNumberString = data.ValmelinNumber?.ToString() ?? string.Empty;

            ValmelinNumber = data.ValmelinNumber;
            WorkingFocusType = (WorkingFocusType)data.WorkingFocusType;
            WorkingFocusDescription = data.WorkingFocusDescription;
            // Joins the working focus type's text and the position, then parses the result; for
            // example, if the type prints as 3 and the index is 12, Index is 312. Text too long
            // for an int makes int.Parse throw.
            Index = int.Parse(data.WorkingFocusType.ToString() + index.ToString());
            // A missing Genus gives Genus.Undefiniert; otherwise its EnumValue is cast by number
            // to the local Genus.
            GenusType = (Genus?)data.Genus?.EnumValue ?? Genus.Undefiniert;
        }

        public WorkingFocusSelection(int? valmelinNumber, WorkingFocusType workingFocusType, string workingFocusDescription, int index, Genus genusType, IEnumerable<GenusType> genera)
        {
            ValmelinNumberString = valmelinNumber?.ToString() ?? string.Empty;
            ValmelinNumber = valmelinNumber;
            WorkingFocusType = workingFocusType;
            WorkingFocusDescription = workingFocusDescription;
            Index = index;
            GenusType = genusType;
            Genera = genera;
        }

        public WorkingFocusSelection(WorkingFocusSelectionDataObject datum)
        {
            // The stored ValmelinNumber is a non-nullable int, so this string always holds its
            // digits and is never empty.
            ValmelinNumberString = datum.ValmelinNumber.ToString();
            ValmelinNumber = datum.ValmelinNumber;
            WorkingFocusType = datum.WorkingFocusType;
            WorkingFocusDescription = datum.WorkingFocusDescription;
            Index = datum.ID;
            GenusType = datum.GenusType;
        }

        public virtual string ValmelinNumberString { get; }

        public virtual int? ValmelinNumber { get; }

        public virtual WorkingFocusType WorkingFocusType { get; }

        public virtual string WorkingFocusDescription { get; }

        public virtual int Index { get; }

        public virtual Genus GenusType { get; }

        /// <summary>
        /// Unboxes each GenusType to int and casts it to Genus, so members are matched by number,
        /// not by name; the sequence is lazy and is evaluated again on each enumeration.
        /// </summary>
        public virtual IEnumerable<Genus> ToDomainGenera => Genera.Cast<int>().Cast<Genus>();
    }
}
