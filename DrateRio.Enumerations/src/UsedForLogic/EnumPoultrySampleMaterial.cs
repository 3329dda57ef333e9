/*
 * Lists the poultry sample materials as int values 0 to 13, with Undefined at 0 as the unset
 * default. Each member's Display attribute names a resource key built with nameof from the member
 * name, so the compiler checks that the key exists in the localization resource class. Each member
 * also serializes as its member name, because EnumMember gives no explicit value.
 */
using System.ComponentModel.DataAnnotations;
using System.Runtime.Serialization;

namespace DrateRio.Enumerations.UsedForLogic
{
    public enum EnumPoultrySampleMaterial
    {
        /// <summary>
        /// Value 0 is what an unset field holds, so Undefined covers samples whose material was
        /// never chosen.
        /// </summary>
        [Display(ResourceType = typeof(ResourceFiles.LocalizationForEnumerations), Name = nameof(ResourceFiles.LocalizationForEnumerations.EnumPoultrySampleMaterial_Undefined))]
        [EnumMember]
        Undefined = 0,
        /// <summary>
        /// Values are written explicitly, so reordering the lines does not change stored numbers.
        /// Changing a number would reinterpret existing data.
        /// </summary>
        [Display(ResourceType = typeof(ResourceFiles.LocalizationForEnumerations), Name = nameof(ResourceFiles.LocalizationForEnumerations.EnumPoultrySampleMaterial_BootSwabs))]
        [EnumMember]
        BootSwabs = 1,
        /// <summary>
        /// The member name is used as it stands. Because EnumMember has no Value, renaming it
        /// changes the serialized text, and the nameof key would then need a matching resource
        /// entry.
        /// </summary>
        [Display(ResourceType = typeof(ResourceFiles.LocalizationForEnumerations), Name = nameof(ResourceFiles.LocalizationForEnumerations.EnumPoultrySampleMaterial_Schlepptupfer))]
        [EnumMember]
        Schlepptupfer = 2,
        [Display(ResourceType = typeof(ResourceFiles.LocalizationForEnumerations), Name = nameof(ResourceFiles.LocalizationForEnumerations.EnumPoultrySampleMaterial_DustSample))]
        [EnumMember]
        DustSample = 3,
        [Display(ResourceType = typeof(ResourceFiles.LocalizationForEnumerations), Name = nameof(ResourceFiles.LocalizationForEnumerations.EnumPoultrySampleMaterial_FecalSample))]
        [EnumMember]
        FecalSample = 4,
        [Display(ResourceType = typeof(ResourceFiles.LocalizationForEnumerations), Name = nameof(ResourceFiles.LocalizationForEnumerations.EnumPoultrySampleMaterial_BloodSample))]
        [EnumMember]
        BloodSample = 5,
        [Display(ResourceType = typeof(ResourceFiles.LocalizationForEnumerations), Name = nameof(ResourceFiles.LocalizationForEnumerations.EnumPoultrySampleMaterial_Egg))]
        [EnumMember]
        Egg = 6,
        /// <summary>
        /// The resource key is tied to this member name through nameof, so renaming the member
        /// requires renaming the resource entry in the same change.
        /// </summary>
        [Display(ResourceType = typeof(ResourceFiles.LocalizationForEnumerations), Name = nameof(ResourceFiles.LocalizationForEnumerations.EnumPoultrySampleMaterial_EggHells))]
        [EnumMember]
        EggHells = 7,
        [Display(ResourceType = typeof(ResourceFiles.LocalizationForEnumerations), Name = nameof(ResourceFiles.LocalizationForEnumerations.EnumPoultrySampleMaterial_HatcherBasket))]
        [EnumMember]
        HatcherBasket = 8,
        [Display(ResourceType = typeof(ResourceFiles.LocalizationForEnumerations), Name = nameof(ResourceFiles.LocalizationForEnumerations.EnumPoultrySampleMaterial_ChicksCarcass))]
        [EnumMember]
        ChicksCarcass = 9,
        [Display(ResourceType = typeof(ResourceFiles.LocalizationForEnumerations), Name = nameof(ResourceFiles.LocalizationForEnumerations.EnumPoultrySampleMaterial_ChicksNappy))]
        [EnumMember]
        ChicksNappy = 10,
        /// <summary>
        /// Each member is declared in the same three-line pattern: Display with a nameof resource
        /// key, EnumMember, then the explicit value.
        /// </summary>
        [Display(ResourceType = typeof(ResourceFiles.LocalizationForEnumerations), Name = nameof(ResourceFiles.LocalizationForEnumerations.EnumPoultrySampleMaterial_DustFromHordes))]
        [EnumMember]
        DustFromHordes = 11,
        [Display(ResourceType = typeof(ResourceFiles.LocalizationForEnumerations), Name = nameof(ResourceFiles.LocalizationForEnumerations.EnumPoultrySampleMaterial_HatcherySamples))]
        [EnumMember]
        HatcherySamples = 12,
        /// <summary>
        /// ChickMeconium holds the highest value, 13. A new material should take 14 onward so that
        /// numbers already stored keep their meaning.
        /// </summary>
        [Display(ResourceType = typeof(ResourceFiles.LocalizationForEnumerations), Name = nameof(ResourceFiles.LocalizationForEnumerations.EnumPoultrySampleMaterial_ChickMeconium))]
        [EnumMember]
        ChickMeconium = 13
    }
}
