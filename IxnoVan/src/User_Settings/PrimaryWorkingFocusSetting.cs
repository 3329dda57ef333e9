/*
 * Holds the primary working focus in memory and moves it to and from the metadata manager.
 * LoadSettingsAsync overwrites all three properties from stored data and returns this same
 * instance. SaveSettingsAsync stores the given model, not these properties, so this object does
 * not change until the next load.
 */
using System.Collections.Generic;
using System.Threading.Tasks;
using IxnoVan.Domain;
using IxnoVan.Domain.Enums;
using IxnoVan.Domain.Interfaces;
using IxnoVan.Models.Interfaces;
using VALMELIN.AnimalTracing;
using Genus = IxnoVan.Domain.Enums.Genus;

namespace IxnoVan.User_Settings
{
    public class PrimaryWorkingFocusSetting : IPrimaryWorkingFocusSetting
    {
        private readonly ISCMetadataManager _manager;

        /// <summary>
        /// Stays Undefined until LoadSettingsAsync copies the stored value in.
        /// </summary>
        public WorkingFocusType SelectedWorkingFocusType { get; set; } = WorkingFocusType.Undefined;

        public Genus SelectedGenusType { get; set; }

        public IEnumerable<Genus> Genera { get; set; } = new List<Genus>();

        public PrimaryWorkingFocusSetting(ISCMetadataManager manager)
        {
            _manager = manager;
        }

        public virtual async Task<IPrimaryWorkingFocusSetting> LoadSettingsAsync()
        {
            var data = await _manager.GetPrimaryWorkingFocusDataAsync();
            SelectedWorkingFocusType = data.WorkingFocusType;
            SelectedGenusType = data.GenusType;
            Genera = data.Genera;
            return this;
        }

        public virtual async Task SaveSettingsAsync(IPrimaryWorkingFocusModel model)
        {
            // Null model values are replaced with Undefined, the enum default and an empty list,
            // so the stored data never holds nulls for these three fields.
            await _manager.SavePrimaryWorkingFocusDataAsync(new PrimaryWorkingFocusMetaData
            {
                WorkingFocusType = model.SelectedWorkingFocusType ?? WorkingFocusType.Undefined,
                GenusType = model.SelectedGenusType ?? default,
                Genera = model.Genera ?? new List<Genus>()
            });
        }
    }
}
