/*
 * Editable working-focus choice. The type and genus are nullable, so a model can hold no selection
 * yet.
 */
using IxnoVan.Domain.Enums;
using System.Collections.Generic;
using VALMELIN.AnimalTracing;
using Genus = IxnoVan.Domain.Enums.Genus;

namespace IxnoVan.Models.Interfaces
{
    public interface IPrimaryWorkingFocusModel
    {
        WorkingFocusType? SelectedWorkingFocusType { get; set; }
        Genus? SelectedGenusType { get; set; }
        IEnumerable<Genus> Genera { get; set; }
    }
}
