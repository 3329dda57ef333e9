/*
 * Lists the husbandry types. Each attributed member pairs a localized display name from the
 * enumeration resources, an EnumMember entry for the data contract and an external numeric code
 * through ExternalKey. The C# value of each member is implicit and follows declaration order, so
 * for most members it differs from the external code: Unknown is 0 with code 99,
 * ProductionHusbandry is 1 with code 2, and AllYearHusbandry is 16 with code 1. Leading zeros such
 * as ExternalKey(02) are plain decimal literals in C#. Inserting or reordering members shifts
 * every later value, so any stored number would read back as a different type; new members belong
 * at the end.
 */
using System.ComponentModel.DataAnnotations;
using System.Runtime.Serialization;
using DrateRio.Enumerations.Extension;
using DrateRio.Enumerations.ResourceFiles;

namespace DrateRio.Enumerations.UsedForDatabase;

/// <summary>
/// Virtual enum for Id mobiles, type of animal husbandry.
/// </summary>
[DataContract(Name = "EnumAnimalHusbandryType", Namespace = "http://www.livestock-registry.example/enumerations")]
public enum EnumAnimalHusbandryType
{
    /// <summary>
    /// Keine Angabe
    /// </summary>
    [Display(Name = nameof(LocalizationForEnumerations.EnumAnimalHusbandryType_Unknown), ResourceType = typeof(LocalizationForEnumerations))]
    [EnumMember]
    [ExternalKey(99)]
    Unknown,

    /// <summary>
    /// Produktionshaltung
    /// </summary>
    [Display(Name = nameof(LocalizationForEnumerations.EnumAnimalHusbandryType_ProductionHusbandry), ResourceType = typeof(LocalizationForEnumerations))]
    [EnumMember]
    [ExternalKey(02)]
    ProductionHusbandry,

    /// <summary>
    /// Hirtenhaltung
    /// </summary>
    [Display(Name = nameof(LocalizationForEnumerations.EnumAnimalHusbandryType_HerdsmanHusbandry), ResourceType = typeof(LocalizationForEnumerations))]
    [EnumMember]
    [ExternalKey(03)]
    HerdsmanHusbandry,

    /// <summary>
    /// Gemeinschaftsweide
    /// </summary>
    [Display(Name = nameof(LocalizationForEnumerations.EnumAnimalHusbandryType_CoOperationPastureHusbandry), ResourceType = typeof(LocalizationForEnumerations))]
    [EnumMember]
    [ExternalKey(04)]
    CoOperationPastureHusbandry,

    /// <summary>
    /// Sömmerung
    /// </summary>
    [Display(Name = nameof(LocalizationForEnumerations.EnumAnimalHusbandryType_SummeringHusbandry), ResourceType = typeof(LocalizationForEnumerations))]
    [EnumMember]
    [ExternalKey(05)]
    SummeringHusbandry,

    /// <summary>
    /// Gemeinschaftshaltung
    /// </summary>
    [Display(Name = nameof(LocalizationForEnumerations.EnumAnimalHusbandryType_CoOperationHusbandry), ResourceType = typeof(LocalizationForEnumerations))]
    [EnumMember]
    [ExternalKey(06)]
    CoOperationHusbandry,

    /// <summary>
    /// Viehbestandesverband
    /// </summary>
    [Display(Name = nameof(LocalizationForEnumerations.EnumAnimalHusbandryType_LiveStockGroup), ResourceType = typeof(LocalizationForEnumerations))]
    [EnumMember]
    [ExternalKey(07)]
    LiveStockGroup,

    /// <summary>
    /// Population
    /// </summary>
    [Display(Name = nameof(LocalizationForEnumerations.EnumAnimalHusbandryType_Population), ResourceType = typeof(LocalizationForEnumerations))]
    [EnumMember]
    [ExternalKey(08)]
    Population,

    /// <summary>
    /// Viehhandelsbetrieb
    /// </summary>
    [Display(Name = nameof(LocalizationForEnumerations.EnumAnimalHusbandryType_LiveStockDealerEnterprise), ResourceType = typeof(LocalizationForEnumerations))]
    [EnumMember]
    [ExternalKey(09)]
    LiveStockDealerEnterprise,

    /// <summary>
    /// Wanderherde
    /// </summary>
    [Display(Name = nameof(LocalizationForEnumerations.EnumAnimalHusbandryType_MigratoryHerd), ResourceType = typeof(LocalizationForEnumerations))]
    [EnumMember]
    [ExternalKey(10)]
    MigratoryHerd,

    /// <summary>
    /// Tierarztpraxis
    /// </summary>
    [Display(Name = nameof(LocalizationForEnumerations.EnumAnimalHusbandryType_MedicalCenter), ResourceType = typeof(LocalizationForEnumerations))]
    [EnumMember]
    [ExternalKey(11)]
    MedicalCenter,

    /// <summary>
    /// Schlachtbetrieb
    /// </summary>
    [Display(Name = nameof(LocalizationForEnumerations.EnumAnimalHusbandryType_SlaughterEnterprise), ResourceType = typeof(LocalizationForEnumerations))]
    [EnumMember]
    [ExternalKey(12)]
    SlaughterEnterprise,

    /// <summary>
    /// Markt/Auktion/Ausstellung
    /// </summary>
    [Display(Name = nameof(LocalizationForEnumerations.EnumAnimalHusbandryType_MarketAuctionExhibition), ResourceType = typeof(LocalizationForEnumerations))]
    [EnumMember]
    [ExternalKey(13)]
    MarketAuctionExhibition,

    /// <summary>
    /// Gemeinschaftshaltung Betrieb
    /// </summary>
    [Display(Name = nameof(LocalizationForEnumerations.EnumAnimalHusbandryType_CoOperationBranchHusbandry), ResourceType = typeof(LocalizationForEnumerations))]
    [EnumMember]
    [ExternalKey(14)]
    CoOperationBranchHusbandry,

    /// <summary>
    /// Nicht gewerbliche
    /// </summary>
    [Display(Name = nameof(LocalizationForEnumerations.EnumAnimalHusbandryType_NonComercial), ResourceType = typeof(LocalizationForEnumerations))]
    [EnumMember]
    [ExternalKey(15)]
    NonComercial,

    /// <summary>
    /// OeLN-Betriebsgemeinschaft
    /// </summary>
    [Display(Name = nameof(LocalizationForEnumerations.EnumAnimalHusbandryType_OeLNCommunity), ResourceType = typeof(LocalizationForEnumerations))]
    [EnumMember]
    [ExternalKey(16)]
    OeLNCommunity,

    /// <summary>
    /// Ganzjahreshaltung
    /// </summary>
    [Display(Name = nameof(LocalizationForEnumerations.EnumAnimalHusbandryType_AllYearHusbandry), ResourceType = typeof(LocalizationForEnumerations))]
    [EnumMember]
    [ExternalKey(01)]
    AllYearHusbandry,

    /// <summary>
    /// Betriebshaltung
    /// </summary>
    [Display(Name = nameof(LocalizationForEnumerations.EnumAnimalHusbandryType_EnterpriseHusbandry), ResourceType = typeof(LocalizationForEnumerations))]
    [EnumMember]
    [ExternalKey(17)]
    EnterpriseHusbandry,

    // Husbandry types that IxnoVan keeps from taking the VALMELIN number as home farm.
    Transport,
    /// <summary>
    /// Fair and every member below it carry no attributes, like Transport. The enum has
    /// DataContract, so DataContractSerializer includes only members marked EnumMember, and
    /// serializing any of these values fails instead of writing a name. They also have no display
    /// resource and no external code attached.
    /// </summary>
    Fair,
    /// <summary>
    /// CommercialPartner is 20, counting on from Transport at 18. For these trailing members the
    /// implicit number is the only numeric identity they have.
    /// </summary>
    CommercialPartner,
    Venue,
    /// <summary>
    /// BoarMarketAssembler is 22. No ExternalKey is attached to any member from Transport down, so
    /// no external code leads to them.
    /// </summary>
    BoarMarketAssembler,
    Collector,
    /// <summary>
    /// CollectorForSlaughterAnimal is 24, one above Collector; swapping the two lines would swap
    /// their numbers.
    /// </summary>
    CollectorForSlaughterAnimal,
    /// <summary>
    /// SpermBank, at 25, is the highest value; a member added after it becomes 26 and leaves every
    /// existing number unchanged.
    /// </summary>
    SpermBank,
}
