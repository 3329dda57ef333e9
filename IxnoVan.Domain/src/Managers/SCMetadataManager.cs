/*
 * Persists app settings as key/value Metadata rows through one repository, and finds each row by a
 * fixed key that starts with "Metadata-". Alarm time, last selected number order and cattle list
 * hash code are upserted: the first matching row is updated, or a row is created when none exists.
 * Estrus data, working focus data and insemination bull type are stored as JSON. For these, a save
 * deletes the last matching row and creates a new one, and a read deserializes the last row.
 * Reading the alarm time when no row exists also writes the default time.
 */
namespace IxnoVan.Domain.Managers
{
    using System;
    using System.Linq;
    using System.Text.Json;
    using System.Threading.Tasks;
    using Taldara.Components.Database;
    using IxnoVan.Domain.DataObjects;
    using IxnoVan.Domain.Enums;
    using IxnoVan.Domain.Interfaces;
    using VALMELIN.Domain.DataObjects;
    using VALMELIN.Domain.Managers;

    /// <inheritdoc/>
    public class SCMetadataManager : ISCMetadataManager, IMetadataManager
    {
        /// <summary>
        /// Default alarm time. It is parsed with DateTime.Parse, which for a time-only string
        /// yields the current date at 05:00, and it is stored back in "HH:mm" form.
        /// </summary>
        private const string DEFAULT_ALARM_TIME = "05:00";
        /// <summary>
        /// Every member reads and writes rows through this repository, using a predicate on the
        /// key.
        /// </summary>
        private readonly IRepository<Metadata> _repository;

        /// <summary>
        /// These key strings are stored in the Key column, and every lookup matches the whole key
        /// exactly. Changing a value therefore makes rows written under the old key unreachable.
        /// Field names and stored text can differ: CattleListLastSelectValmelinNumber is stored as
        /// "Metadata-LastSelectValmelinNumber".
        /// </summary>
        private static class SCMetadataKeys
        {
            private const string NamePrefix = "Metadata-";

            public static readonly string AlertAlarmTime = $"{NamePrefix}AlertAlarmTime";
            public static readonly string CattleListLastSelectValmelinNumber = $"{NamePrefix}LastSelectValmelinNumber";
            public static readonly string CattleListHashCode = $"{NamePrefix}CattleListHashCode";
            public static readonly string EstrusMasterData = $"{NamePrefix}EstrusMasterData";
            public static readonly string PrimaryWorkingFocusData = $"{NamePrefix}PrimaryWorkingFocusData";
            public static readonly string InseminationBullType = $"{NamePrefix}InseminationBullType";

            static SCMetadataKeys()
            {
                // Runs once, before any key is first used, and passes this class and its prefix to
                // the shared name check.
                Taldara.Components.Utilities.NamesValidation.ValidatePublicStaticReadOnlyStringFields(typeof(SCMetadataKeys), NamePrefix);
            }
        }

        /// <summary>
        /// Creates a new instance of the Metadata Manager
        /// </summary>
        /// <param name="repository">The Metadata Repository</param>
        public SCMetadataManager(IRepository<Metadata> repository)
        {
            this._repository = repository;
        }

        /// <inheritdoc/>
        public async Task SetAlertAlarmTimeAsync(DateTime? alarmTime)
        {
            Metadata? item;
            // A null result and an empty result both mean the setting was never stored. When
            // several rows match, only the first is updated.
            var dbItems = await _repository.GetAsync(md => md.Key == SCMetadataKeys.AlertAlarmTime);
            if (dbItems == null || dbItems.Length < 1)
            {
                item = new Metadata();
                item.Key = SCMetadataKeys.AlertAlarmTime;
                // The time is stored in 24-hour form, e.g. 17:30 becomes "17:30". A null time
                // stores an empty string, which GetAlertAlarmTimeAsync returns as null instead of
                // the default.
                item.Value = alarmTime.HasValue ? alarmTime.Value.ToString("HH:mm") : string.Empty;
                await _repository.CreateAsync(item);
            }
            else
            {
                item = dbItems[0];
                item.Value = alarmTime.HasValue ? alarmTime.Value.ToString("HH:mm") : string.Empty;
                await _repository.UpdateAsync(item);
            }
        }

        /// <inheritdoc/>
        public async Task<bool?> IsCattleListLastSelectedValmelinNumberPrimaryAsync()
        {
            var dbItems = await _repository.GetAsync(md => md.Key == SCMetadataKeys.CattleListLastSelectValmelinNumber);
            if (dbItems != null && dbItems.Any())
            {
                // The comparison ignores case, so "True" and "true" both give true. Any other
                // stored text gives false, and no row at all gives null.
                return dbItems[0].Value.Equals(bool.TrueString, StringComparison.InvariantCultureIgnoreCase);
            }
            return null;
        }

        /// <inheritdoc/>
        public async Task SetCattleListLastValmelinNumberOrderAsync(bool isPrimary)
        {
            // Same upsert as the alarm time: the first matching row is updated, and a new row is
            // created only when none exists.
            var dbItems = await _repository.GetAsync(md => md.Key == SCMetadataKeys.CattleListLastSelectValmelinNumber);
            if (dbItems == null || !dbItems.Any())
            {
                // The stored value is bool.ToString(), either "True" or "False", which matches the
                // comparison in IsCattleListLastSelectedValmelinNumberPrimaryAsync.
                await _repository.CreateAsync(new Metadata { Key = SCMetadataKeys.CattleListLastSelectValmelinNumber, Value = isPrimary.ToString() });
            }
            else
            {
                var item = dbItems[0];
                item.Value = isPrimary.ToString();
                await _repository.UpdateAsync(item);
            }
        }

        /// <inheritdoc/>
        public virtual async Task<string?> GetCattleListHashCodeAsync()
        {
            // Returns the stored hash text unchanged, or null when no row exists, so callers can
            // tell a never-stored hash from a stored one.
            var dbItems = await _repository.GetAsync(md => md.Key == SCMetadataKeys.CattleListHashCode);
            if (dbItems != null && dbItems.Any())
            {
                return dbItems[0].Value;
            }
            return null;
        }

        /// <inheritdoc/>
        public virtual async Task SetCattleListHashCode(string hashCode)
        {
            // The branches are in the opposite order from the other upserts, but the result is the
            // same: update the first row or create one.
            var dbItems = await _repository.GetAsync(md => md.Key == SCMetadataKeys.CattleListHashCode);
            if (dbItems != null && dbItems.Any())
            {
                dbItems[0].Value = hashCode;
                await _repository.UpdateAsync(dbItems[0]);
            }
            else
            {
                await _repository.CreateAsync(new Metadata { Key = SCMetadataKeys.CattleListHashCode, Value = hashCode });
            }
        }

        /// <inheritdoc/>
        public virtual async Task<EstrusMasterData?> GetEstrusMasterDataAsync()
        {
            // A null repository result becomes an empty list, so both cases return null. With
            // several rows, the last one in the returned order is read, which matches the row
            // SaveEstrusMasterDataAsync replaces.
            var dbItems = (await _repository.GetAsync(m => m.Key == SCMetadataKeys.EstrusMasterData))?.ToList() ?? new System.Collections.Generic.List<Metadata>();
            return dbItems.Any() ? JsonSerializer.Deserialize<EstrusMasterData>(dbItems.Last().Value) : null;
        }

        /// <inheritdoc/>
        public virtual async Task SaveEstrusMasterDataAsync(EstrusMasterData masterData)
        {
            var dbItems = (await _repository.GetAsync(m => m.Key == SCMetadataKeys.EstrusMasterData))?.ToList() ?? new System.Collections.Generic.List<Metadata>();
            if (dbItems.Any())
            {
                // Removes only the last matching row, so when at most one row was stored, the key
                // keeps exactly one after the create below.
                await _repository.DeleteAsync(dbItems.Last());
            }
            await _repository.CreateAsync(new Metadata { Key = SCMetadataKeys.EstrusMasterData, Value = JsonSerializer.Serialize(masterData) });
        }

        /// <inheritdoc/>
        public virtual async Task<PrimaryWorkingFocusMetaData> GetPrimaryWorkingFocusDataAsync()
        {
            var dbItems = (await _repository.GetAsync(m => m.Key == SCMetadataKeys.PrimaryWorkingFocusData))?.ToList() ?? new System.Collections.Generic.List<Metadata>();
            // Returns PrimaryWorkingFocusMetaData.Empty() rather than null when nothing is stored.
            return dbItems.Any() ? JsonSerializer.Deserialize<PrimaryWorkingFocusMetaData>(dbItems.Last().Value) : PrimaryWorkingFocusMetaData.Empty();
        }

        /// <inheritdoc/>
        public virtual async Task SavePrimaryWorkingFocusDataAsync(PrimaryWorkingFocusMetaData primaryWorkingFocusMetaData)
        {
            var dbItems = (await _repository.GetAsync(m => m.Key == SCMetadataKeys.PrimaryWorkingFocusData))?.ToList() ?? new System.Collections.Generic.List<Metadata>();
            if (dbItems.Any())
            {
                // Same delete-then-create replacement as the estrus data.
                await _repository.DeleteAsync(dbItems.Last());
            }
            await _repository.CreateAsync(new Metadata { Key = SCMetadataKeys.PrimaryWorkingFocusData, Value = JsonSerializer.Serialize(primaryWorkingFocusMetaData) });
        }

        /// <inheritdoc/>
        public virtual async Task SaveInseminationBullTypeAsync(BullType? bullType)
        {
            var dbItems = (await _repository.GetAsync(m => m.Key == SCMetadataKeys.InseminationBullType))?.ToList() ?? new System.Collections.Generic.List<Metadata>();
            if (dbItems.Any())
            {
                await _repository.DeleteAsync(dbItems.Last());
            }
            // A null bullType is serialized as JSON null, which GetZoInseminationBullTypeAsync
            // reads back as BullType.FromSeedStock.
            await _repository.CreateAsync(new Metadata { Key = SCMetadataKeys.InseminationBullType, Value = JsonSerializer.Serialize(bullType) });
        }

        /// <summary>
        /// Read counterpart of SaveInseminationBullTypeAsync; it deserializes the last matching
        /// row.
        /// </summary>
        public virtual async Task<BullType> GetZoInseminationBullTypeAsync()
        {
            var dbItems = (await _repository.GetAsync(m => m.Key == SCMetadataKeys.InseminationBullType))?.ToList() ?? new System.Collections.Generic.List<Metadata>();
            // Falls back to BullType.FromSeedStock when nothing or a null bull type is stored.
            return (dbItems.Any() ? JsonSerializer.Deserialize<BullType?>(dbItems.Last().Value) : null) ?? BullType.FromSeedStock;
        }

        /// <inheritdoc/>
        public async Task<DateTime?> GetAlertAlarmTimeAsync()
        {
            Metadata? item;
            var dbItems = await _repository.GetAsync(md => md.Key == SCMetadataKeys.AlertAlarmTime);
            if (dbItems == null || dbItems.Length < 1)
            {
                // With no stored row, the default is written and then returned as the current date
                // at 05:00, so later reads take the stored-row branch.
                var defaultAlarmTime = DateTime.Parse(DEFAULT_ALARM_TIME);
                item = new Metadata { Key = SCMetadataKeys.AlertAlarmTime, Value = defaultAlarmTime.ToString("HH:mm") };
                await _repository.CreateAsync(item);
                return defaultAlarmTime;
            }
            item = dbItems[0];
            // Only the time part is meaningful: parsing "17:30" yields the current date at 17:30.
            // An empty value, written when SetAlertAlarmTimeAsync got null, returns null.
            return string.IsNullOrEmpty(item.Value) ? (DateTime?)null : DateTime.Parse(item.Value);
        }

        /// <inheritdoc/>
        public virtual Task<DateTime> GetAnimalListLastDownloadDateAsync() => throw new NotImplementedException("This method is not implemented. And must not be used for IxnoVan.");

        /// <inheritdoc/>
        public virtual Task SetAnimalListLastDownloadDateAsync(DateTime dateTime) => throw new NotImplementedException("This method is not implemented. And must not be used for IxnoVan.");
    }
}
