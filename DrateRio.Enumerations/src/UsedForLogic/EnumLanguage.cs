/*
 * Lists the three supported languages as byte-backed values starting at 1, so the default 0
 * matches no member. Each member has a localized display name looked up by key in the enumeration
 * resource class, a data-contract member mark and a two-letter ISO language code attribute.
 */
using System.Runtime.Serialization;
using System.ComponentModel.DataAnnotations;

namespace DrateRio.Enumerations.UsedForLogic
{
    /// <summary>
    /// The byte backing type keeps stored values within 0 to 255.
    /// </summary>
    public enum EnumLanguage : byte
    {
        [Display(ResourceType = typeof(ResourceFiles.LocalizationForEnumerations), Name = nameof(ResourceFiles.LocalizationForEnumerations.EnumLanguage_German))]
        [EnumMember]
        [Extension.IsoCodeAlpha2("de")]
        German = 1,

        [Display(ResourceType = typeof(ResourceFiles.LocalizationForEnumerations), Name = nameof(ResourceFiles.LocalizationForEnumerations.EnumLanguage_French))]
        [EnumMember]
        [Extension.IsoCodeAlpha2("fr")]
        French = 2,

        [Display(ResourceType = typeof(ResourceFiles.LocalizationForEnumerations), Name = nameof(ResourceFiles.LocalizationForEnumerations.EnumLanguage_Italian))]
        [EnumMember]
        [Extension.IsoCodeAlpha2("it")]
        Italian = 3
    }
}
