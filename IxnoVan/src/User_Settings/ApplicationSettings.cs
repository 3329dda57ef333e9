/*
 * Persists app settings as separate entries in Xamarin.Essentials Preferences, with each property
 * reading storage on get and writing it on set, so nothing is cached in memory. Most keys come
 * from nameof of the property, so renaming such a property changes its key and leaves the old
 * stored value unread. ServerEnvironment is a typed view over the integer ScServerEnvironment
 * entry. The husbandry code is stored as one JSON string through AnimalHusbandryCodeMetaData,
 * which also hands back its saved text only for the Agate and VALMELIN numbers it was stored with.
 */
using System;
using Xamarin.Essentials;
using VALMELIN.AppSettings;
using VALMELIN.Domain;
using IxnoVan.Domain.Interfaces;
using IxnoVan.Domain.Enums;
using IxnoVan.Domain;
using VALMELIN.AnimalTracing;
using System.Text.Json;

namespace IxnoVan.User_Settings
{
    /// <summary>
    /// Uses Xamarin.Essentials Preferences to persist data.
    /// </summary>
    public class ApplicationSettings : ISettings, ILocalNotifLastId, ITermsSetting, IServerEnvironmentAdapter, IDiagnosticInfoSetting,
                                       IActionCalendarUpdateStatus, IGuestRoleSetting, IBirthBreedingOrganizationSetting, IAnimalHusbandryCodeSetting
    {
        /// <summary>
        /// The key is a fixed literal rather than nameof, so it stays the same if this property is
        /// renamed.
        /// </summary>
        public int AnimalListSortType
        {
            get => Preferences.Get("AnimalListSortTypeKey", 0);
            set => Preferences.Set("AnimalListSortTypeKey", value);
        }

        public ServerEnvironment ServerEnvironment
        {
            // Plain casts in both directions with no range check, so a stored integer with no
            // matching member comes back as an unnamed enum value.
            get => (ServerEnvironment)ScServerEnvironment;
            set => ScServerEnvironment = (int)value;
        }

        public int LastId
        {
            get => Preferences.Get(nameof(LastId), 0);
            set => Preferences.Set(nameof(LastId), value);
        }

        public DateTime TermsDateConfirmed
        {
            get => Preferences.Get(nameof(TermsDateConfirmed), default(DateTime));
            set => Preferences.Set(nameof(TermsDateConfirmed), value);
        }

        public string TermsVersionConfirmed
        {
            get => Preferences.Get(nameof(TermsVersionConfirmed), string.Empty);
            set => Preferences.Set(nameof(TermsVersionConfirmed), value);
        }

        public int ScServerEnvironment
        {
            // With nothing stored yet the getter yields 2, and ServerEnvironment reads the same
            // value.
            get => Preferences.Get(nameof(ScServerEnvironment), 2);
            set => Preferences.Set(nameof(ScServerEnvironment), value);
        }

        public bool IsEnabledDiagnosticDataGathering
        {
            // Defaults to true, so gathering is on until it is explicitly set to false.
            get => Preferences.Get(nameof(IsEnabledDiagnosticDataGathering), true);
            set => Preferences.Set(nameof(IsEnabledDiagnosticDataGathering), value);
        }

        public bool IsUpdating
        {
            get => Preferences.Get(nameof(IsUpdating), false);
            set => Preferences.Set(nameof(IsUpdating), value);
        }

        public bool HasGuestRole
        {
            get => Preferences.Get(nameof(HasGuestRole), false);
            set => Preferences.Set(nameof(HasGuestRole), value);
        }

        public int BreedingOrganization
        {
            get => Preferences.Get(nameof(BreedingOrganization), 0);
            set => Preferences.Set(nameof(BreedingOrganization), value);
        }

        public AnimalHusbandryCodeMetaData AnimalHusbandryCode
        {
            // An empty entry gives a new instance through FromJson, and the ?? covers stored JSON
            // "null", which deserializes to null. Each get builds a fresh object, so changing the
            // returned instance stores nothing until it is assigned back.
            get => AnimalHusbandryCodeMetaData.FromJson(Preferences.Get(nameof(AnimalHusbandryCode), string.Empty)) ?? new AnimalHusbandryCodeMetaData();
            // The value must not be null, since ToJson is called on it.
            set => Preferences.Set(nameof(AnimalHusbandryCode), value.ToJson());
        }
    }

    /// <summary>
    /// Husbandry code text tied to the Agate and VALMELIN numbers it was saved for.
    /// </summary>
    public class AnimalHusbandryCodeMetaData
    {
        public int? Type { get; set; }

        public string Text { get; set; }

        public string AgateNumber { get; set; }

        public int? ValmelinNumber { get; set; }

        public string ToJson()
        {
            return JsonSerializer.Serialize(this);
        }

        public static AnimalHusbandryCodeMetaData FromJson(string json)
        {
            // A null or empty string gives an instance with every property null; text that is not
            // valid JSON makes Deserialize throw a JsonException.
            return !string.IsNullOrEmpty(json) ?
                   JsonSerializer.Deserialize<AnimalHusbandryCodeMetaData>(json) :
                   new AnimalHusbandryCodeMetaData();
        }

        public string GetRequiredText(string agateNumber, int? valmelinNumber)
        {
            // A missing or zero VALMELIN number never matches, even if zero is stored.
            if (valmelinNumber is null or 0)
            {
                return string.Empty;
            }

            // Example: with AgateNumber "A1" and ValmelinNumber 5 stored, ("A1", 5) returns Text,
            // while ("A1", 6), ("a1", 5) or a null stored AgateNumber return an empty string,
            // because Equals is ordinal and case-sensitive.
            return AgateNumber?.Equals(agateNumber) == true && ValmelinNumber == valmelinNumber ?
                   Text :
                   string.Empty;
        }
    }
}
