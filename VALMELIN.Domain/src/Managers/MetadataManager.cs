/*
 * Stores the animal list's last download date in one Metadata row under a fixed key. The getter
 * parses it back to a DateTime, and the setter inserts the row or updates it.
 */
using System;
using System.Globalization;
using System.Linq;
using System.Threading.Tasks;
using Taldara.Components.Database;
using VALMELIN.Domain.DataObjects;

namespace VALMELIN.Domain.Managers
{
    /// <summary>
    /// Keeps app metadata as key/value rows in the local database.
    /// </summary>
    public class MetadataManager : IMetadataManager
    {
        /// <summary>
        /// Both methods find the row by this key, so renaming it makes earlier stored dates
        /// invisible and the getter falls back to MinValue.
        /// </summary>
        private const string AnimalListLastDownloadDateKey = "AnimalListLastDownloadDate";

        private readonly IRepository<Metadata> _metadataRepository;

        public MetadataManager(IRepository<Metadata> metadataRepository)
        {
            _metadataRepository = metadataRepository ?? throw new ArgumentNullException(nameof(metadataRepository));
        }

        /// <summary>
        /// DateTime.MinValue until a download date is stored, so the list then counts as stale.
        /// </summary>
        public virtual async Task<DateTime> GetAnimalListLastDownloadDateAsync()
        {
            var metadata = (await _metadataRepository.GetAsync(m => m.Key == AnimalListLastDownloadDateKey)).FirstOrDefault();

            // RoundtripKind restores the Kind that the "o" format wrote: a UTC value comes back as
            // UTC, and a local value keeps its offset.
            return metadata == null
                ? DateTime.MinValue
                : DateTime.Parse(metadata.Value, CultureInfo.InvariantCulture, DateTimeStyles.RoundtripKind);
        }

        public virtual async Task SetAnimalListLastDownloadDateAsync(DateTime dateTime)
        {
            // The round-trip "o" format keeps full precision and the Kind, which matches the parse
            // in the getter.
            var value = dateTime.ToString("o", CultureInfo.InvariantCulture);
            var metadata = (await _metadataRepository.GetAsync(m => m.Key == AnimalListLastDownloadDateKey)).FirstOrDefault();

            // Creates the row on the first save and updates the first matching row afterwards.
            if (metadata == null)
            {
                await _metadataRepository.CreateAsync(new Metadata { Key = AnimalListLastDownloadDateKey, Value = value });
            }
            else
            {
                metadata.Value = value;
                await _metadataRepository.UpdateAsync(metadata);
            }
        }
    }
}
