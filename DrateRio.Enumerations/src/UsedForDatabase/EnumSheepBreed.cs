/*
 * Lists sheep breeds as a byte-backed enum, each member tied to a localized display name and to a
 * number given through ExternalKey. In every member the ExternalKey equals the numeric value, from
 * 1 to 37 without gaps, then 254 for Kreuzung and 255 for Andere. Because the underlying type is
 * byte, every value must fit in 0 to 255, and numbers 38 to 253 are still free below the two top
 * members.
 */
namespace DrateRio.Enumerations.UsedForDatabase
{
    using DrateRio.Enumerations.Extension;
    using DrateRio.Enumerations.ResourceFiles;

    using System.ComponentModel.DataAnnotations;
    using System.Runtime.Serialization;

    /// <summary>
    /// With DataContract on the enum, each member is serialized by its name, such as
    /// Braunkoepfiges_Fleischschaf, not by its number, so renaming a member changes what a peer
    /// receives while renumbering changes what integer conversions yield.
    /// </summary>
    [DataContract(Namespace = "http://www.taldara.example/enumerations")]
    public enum EnumSheepBreed : byte
    {
        /// <summary>
        /// No member has value 0, so default(EnumSheepBreed) is an unnamed value;
        /// DataContractSerializer refuses to write an enum value that no EnumMember covers, so an
        /// unset field fails serialization instead of sending a breed.
        /// </summary>
        [EnumMember][ExternalKey(1)]
        [Display(Name = nameof(LocalizationForEnumerations.EnumSheepBreed_Braunkoepfiges_Fleischschaf), ResourceType = typeof(LocalizationForEnumerations))]
        Braunkoepfiges_Fleischschaf = 1,

        /// <summary>
        /// The Display attributes carry only a resource key and type; DisplayAttribute.GetName
        /// reads the LocalizationForEnumerations property with that name for the current UI
        /// culture, so translations change without touching this file.
        /// </summary>
        [EnumMember][ExternalKey(2)]
        [Display(Name = nameof(LocalizationForEnumerations.EnumSheepBreed_Buendner_Oberlaender_Schaf), ResourceType = typeof(LocalizationForEnumerations))]
        Buendner_Oberlaender_Schaf = 2,

        /// <summary>
        /// Member names keep the underscore spelling of the resource keys, as
        /// EnumSheepBreed_Charollais_Suisse pairs with Charollais_Suisse, and the nameof in Display
        /// turns a missing resource key into a compile error.
        /// </summary>
        [EnumMember][ExternalKey(3)]
        [Display(Name = nameof(LocalizationForEnumerations.EnumSheepBreed_Charollais_Suisse), ResourceType = typeof(LocalizationForEnumerations))]
        Charollais_Suisse = 3,

        [EnumMember][ExternalKey(4)]
        [Display(Name = nameof(LocalizationForEnumerations.EnumSheepBreed_Dorper), ResourceType = typeof(LocalizationForEnumerations))]
        Dorper = 4,

        [EnumMember][ExternalKey(5)]
        [Display(Name = nameof(LocalizationForEnumerations.EnumSheepBreed_Lacaune), ResourceType = typeof(LocalizationForEnumerations))]
        Lacaune = 5,

        [EnumMember][ExternalKey(6)]
        [Display(Name = nameof(LocalizationForEnumerations.EnumSheepBreed_Engadinerschaf), ResourceType = typeof(LocalizationForEnumerations))]
        Engadinerschaf = 6,

        [EnumMember][ExternalKey(7)]
        [Display(Name = nameof(LocalizationForEnumerations.EnumSheepBreed_Ile_de_France_Suisse), ResourceType = typeof(LocalizationForEnumerations))]
        Ile_de_France_Suisse = 7,

        [EnumMember][ExternalKey(8)]
        [Display(Name = nameof(LocalizationForEnumerations.EnumSheepBreed_Nolana), ResourceType = typeof(LocalizationForEnumerations))]
        Nolana = 8,

        [EnumMember][ExternalKey(9)]
        [Display(Name = nameof(LocalizationForEnumerations.EnumSheepBreed_Ostfriesisches_Milchschaf), ResourceType = typeof(LocalizationForEnumerations))]
        Ostfriesisches_Milchschaf = 9,

        /// <summary>
        /// Rouge_de_lOuest has no apostrophe because identifiers cannot contain one; the text users
        /// see comes from the resource, not from the member name.
        /// </summary>
        [EnumMember][ExternalKey(10)]
        [Display(Name = nameof(LocalizationForEnumerations.EnumSheepBreed_Rouge_de_lOuest), ResourceType = typeof(LocalizationForEnumerations))]
        Rouge_de_lOuest = 10,

        [EnumMember][ExternalKey(11)]
        [Display(Name = nameof(LocalizationForEnumerations.EnumSheepBreed_Schwarzbraunes_Bergschaf), ResourceType = typeof(LocalizationForEnumerations))]
        Schwarzbraunes_Bergschaf = 11,

        [EnumMember][ExternalKey(12)]
        [Display(Name = nameof(LocalizationForEnumerations.EnumSheepBreed_Shropshire), ResourceType = typeof(LocalizationForEnumerations))]
        Shropshire = 12,

        [EnumMember][ExternalKey(13)]
        [Display(Name = nameof(LocalizationForEnumerations.EnumSheepBreed_Skudde), ResourceType = typeof(LocalizationForEnumerations))]
        Skudde = 13,

        [EnumMember][ExternalKey(14)]
        [Display(Name = nameof(LocalizationForEnumerations.EnumSheepBreed_Spiegelschaf), ResourceType = typeof(LocalizationForEnumerations))]
        Spiegelschaf = 14,

        [EnumMember][ExternalKey(15)]
        [Display(Name = nameof(LocalizationForEnumerations.EnumSheepBreed_Suffolk), ResourceType = typeof(LocalizationForEnumerations))]
        Suffolk = 15,

        [EnumMember][ExternalKey(16)]
        [Display(Name = nameof(LocalizationForEnumerations.EnumSheepBreed_Texel), ResourceType = typeof(LocalizationForEnumerations))]
        Texel = 16,

        [EnumMember][ExternalKey(17)]
        [Display(Name = nameof(LocalizationForEnumerations.EnumSheepBreed_Walliser_Landschaf), ResourceType = typeof(LocalizationForEnumerations))]
        Walliser_Landschaf = 17,

        [EnumMember][ExternalKey(18)]
        [Display(Name = nameof(LocalizationForEnumerations.EnumSheepBreed_Walliser_Schwarznasenschaf), ResourceType = typeof(LocalizationForEnumerations))]
        Walliser_Schwarznasenschaf = 18,

        [EnumMember][ExternalKey(19)]
        [Display(Name = nameof(LocalizationForEnumerations.EnumSheepBreed_Weisses_Alpenschaf), ResourceType = typeof(LocalizationForEnumerations))]
        Weisses_Alpenschaf = 19,

        /// <summary>
        /// Values keep rising by one up to Berrichon_du_Cher at 37, with ExternalKey equal to the
        /// value in each member; a breed appended after 37 keeps that pattern by taking 38 for
        /// both.
        /// </summary>
        [EnumMember][ExternalKey(20)]
        [Display(Name = nameof(LocalizationForEnumerations.EnumSheepBreed_Scottish_Blackface), ResourceType = typeof(LocalizationForEnumerations))]
        Scottish_Blackface = 20,

        [EnumMember][ExternalKey(21)]
        [Display(Name = nameof(LocalizationForEnumerations.EnumSheepBreed_Heidschnucke), ResourceType = typeof(LocalizationForEnumerations))]
        Heidschnucke = 21,

        [EnumMember][ExternalKey(22)]
        [Display(Name = nameof(LocalizationForEnumerations.EnumSheepBreed_Ouessant), ResourceType = typeof(LocalizationForEnumerations))]
        Ouessant = 22,

        [EnumMember][ExternalKey(23)]
        [Display(Name = nameof(LocalizationForEnumerations.EnumSheepBreed_Saaser_Mutte), ResourceType = typeof(LocalizationForEnumerations))]
        Saaser_Mutte = 23,

        [EnumMember][ExternalKey(24)]
        [Display(Name = nameof(LocalizationForEnumerations.EnumSheepBreed_Jakobsschaf), ResourceType = typeof(LocalizationForEnumerations))]
        Jakobsschaf = 24,

        [EnumMember][ExternalKey(25)]
        [Display(Name = nameof(LocalizationForEnumerations.EnumSheepBreed_Soayschaf), ResourceType = typeof(LocalizationForEnumerations))]
        Soayschaf = 25,

        [EnumMember][ExternalKey(26)]
        [Display(Name = nameof(LocalizationForEnumerations.EnumSheepBreed_Kamerunschaf), ResourceType = typeof(LocalizationForEnumerations))]
        Kamerunschaf = 26,

        [EnumMember][ExternalKey(27)]
        [Display(Name = nameof(LocalizationForEnumerations.EnumSheepBreed_Swifter), ResourceType = typeof(LocalizationForEnumerations))]
        Swifter = 27,

        [EnumMember][ExternalKey(28)]
        [Display(Name = nameof(LocalizationForEnumerations.EnumSheepBreed_Poll_Dorset), ResourceType = typeof(LocalizationForEnumerations))]
        Poll_Dorset = 28,

        /// <summary>
        /// Easy_Care, like the other multi-word names, uses an underscore where a display name
        /// would have a space or hyphen; the displayed text is not derived from the member name.
        /// </summary>
        [EnumMember][ExternalKey(29)]
        [Display(Name = nameof(LocalizationForEnumerations.EnumSheepBreed_Easy_Care), ResourceType = typeof(LocalizationForEnumerations))]
        Easy_Care = 29,

        [EnumMember][ExternalKey(30)]
        [Display(Name = nameof(LocalizationForEnumerations.EnumSheepBreed_Wensleydale), ResourceType = typeof(LocalizationForEnumerations))]
        Wensleydale = 30,

        [EnumMember][ExternalKey(31)]
        [Display(Name = nameof(LocalizationForEnumerations.EnumSheepBreed_Gotlaender_Pelzschaf), ResourceType = typeof(LocalizationForEnumerations))]
        Gotlaender_Pelzschaf = 31,

        [EnumMember][ExternalKey(32)]
        [Display(Name = nameof(LocalizationForEnumerations.EnumSheepBreed_Oxford), ResourceType = typeof(LocalizationForEnumerations))]
        Oxford = 32,

        [EnumMember][ExternalKey(33)]
        [Display(Name = nameof(LocalizationForEnumerations.EnumSheepBreed_Kerry_Hill), ResourceType = typeof(LocalizationForEnumerations))]
        Kerry_Hill = 33,

        [EnumMember][ExternalKey(34)]
        [Display(Name = nameof(LocalizationForEnumerations.EnumSheepBreed_Coburger_Fuchsschaf), ResourceType = typeof(LocalizationForEnumerations))]
        Coburger_Fuchsschaf = 34,

        [EnumMember][ExternalKey(35)]
        [Display(Name = nameof(LocalizationForEnumerations.EnumSheepBreed_Waldschaf), ResourceType = typeof(LocalizationForEnumerations))]
        Waldschaf = 35,

        [EnumMember][ExternalKey(36)]
        [Display(Name = nameof(LocalizationForEnumerations.EnumSheepBreed_Charmoise), ResourceType = typeof(LocalizationForEnumerations))]
        Charmoise = 36,

        [EnumMember][ExternalKey(37)]
        [Display(Name = nameof(LocalizationForEnumerations.EnumSheepBreed_Berrichon_du_Cher), ResourceType = typeof(LocalizationForEnumerations))]
        Berrichon_du_Cher = 37,

        /// <summary>
        /// Kreuzung and Andere sit at 254 and 255, the top of the byte range and apart from the
        /// numbered breeds, so the list of named breeds can grow upward from 38 without moving
        /// them.
        /// </summary>
        [EnumMember][ExternalKey(254)]
        [Display(Name = nameof(LocalizationForEnumerations.EnumSheepBreed_Kreuzung), ResourceType = typeof(LocalizationForEnumerations))]
        Kreuzung = 254,

        /// <summary>
        /// 255 is the largest byte value, so no member can be added above Andere; a further
        /// catch-all would have to take a number below 254.
        /// </summary>
        [EnumMember][ExternalKey(255)]
        [Display(Name = nameof(LocalizationForEnumerations.EnumSheepBreed_Andere), ResourceType = typeof(LocalizationForEnumerations))]
        Andere = 255,
    }
}
