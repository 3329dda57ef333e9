/*
 * Persisted primary working focus with a non-nullable type and genus. LoadSettingsAsync returns an
 * IPrimaryWorkingFocusSetting to read from, and SaveSettingsAsync stores the nullable choices held
 * in an editable IPrimaryWorkingFocusModel.
 */
using IxnoVan.Domain.Enums;
using IxnoVan.Models.Interfaces;
using System.Collections.Generic;
using System.Threading.Tasks;
using VALMELIN.AnimalTracing;
using Genus = IxnoVan.Domain.Enums.Genus;

namespace IxnoVan.User_Settings
{
    public interface IPrimaryWorkingFocusSetting
    {
        WorkingFocusType SelectedWorkingFocusType { get; }
        Genus SelectedGenusType { get; }
        IEnumerable<Genus> Genera { get; }
        Task<IPrimaryWorkingFocusSetting> LoadSettingsAsync();
        Task SaveSettingsAsync(IPrimaryWorkingFocusModel model);
    }
}
