/*
 * Lists cattle coat colours as a data contract enum whose values run from 0 to 17 and then jump to
 * 99 for Unknown. Each member repeats its numeric value in an ExternalKey attribute and names a
 * Display resource key, built from the type name and member name, that is resolved on
 * LocalizationForEnumerations. Members with the _Mutterkuh suffix are mixed in with the plain
 * colours, so their values are not contiguous (3 to 9, then 14 to 16).
 */
using System.Runtime.Serialization;
using System.ComponentModel.DataAnnotations;

namespace DrateRio.Enumerations.UsedForDatabase
{
    /// <summary>
    /// DataContractSerializer writes enum members by name, so renaming a member changes the
    /// serialized text even when its number stays the same.
    /// </summary>
    [DataContract(Name = "EnumCattleColor", Namespace = "http://www.cattle-registry.example/enumerations")]
    public enum EnumCattleColor
    {
        /// <summary>
        /// Grey holds 0, the enum's default, so an uninitialized colour field reads as Grey rather
        /// than Unknown.
        /// </summary>
        [EnumMember]
        [Extension.ExternalKey(0)]
        [Display(Name = "EnumCattleColor_Grey", ResourceType = typeof(ResourceFiles.LocalizationForEnumerations))]
        Grey = 0,

        [EnumMember]
        [Extension.ExternalKey(1)]
        [Display(Name = "EnumCattleColor_White", ResourceType = typeof(ResourceFiles.LocalizationForEnumerations))]
        White = 1,

        [EnumMember]
        [Extension.ExternalKey(2)]
        [Display(Name = "EnumCattleColor_Yellow", ResourceType = typeof(ResourceFiles.LocalizationForEnumerations))]
        Yellow = 2,

        /// <summary>
        /// Dun_Mutterkuh is the first _Mutterkuh member. Its ExternalKey 3 matches its enum value,
        /// as every member's ExternalKey here does, so a change to one number needs the same change
        /// to the other.
        /// </summary>
        [EnumMember]
        [Extension.ExternalKey(3)]
        [Display(Name = "EnumCattleColor_Dun_Mutterkuh", ResourceType = typeof(ResourceFiles.LocalizationForEnumerations))]
        Dun_Mutterkuh = 3,

        [EnumMember]
        [Extension.ExternalKey(4)]
        [Display(Name = "EnumCattleColor_Belted_Mutterkuh", ResourceType = typeof(ResourceFiles.LocalizationForEnumerations))]
        Belted_Mutterkuh = 4,

        [EnumMember]
        [Extension.ExternalKey(5)]
        [Display(Name = "EnumCattleColor_Brindle_Mutterkuh", ResourceType = typeof(ResourceFiles.LocalizationForEnumerations))]
        Brindle_Mutterkuh = 5,

        [EnumMember]
        [Extension.ExternalKey(6)]
        [Display(Name = "EnumCattleColor_Riggit_Mutterkuh", ResourceType = typeof(ResourceFiles.LocalizationForEnumerations))]
        Riggit_Mutterkuh = 6,

        [EnumMember]
        [Extension.ExternalKey(7)]
        [Display(Name = "EnumCattleColor_White_Mutterkuh", ResourceType = typeof(ResourceFiles.LocalizationForEnumerations))]
        White_Mutterkuh = 7,

        [EnumMember]
        [Extension.ExternalKey(8)]
        [Display(Name = "EnumCattleColor_Black_Mutterkuh", ResourceType = typeof(ResourceFiles.LocalizationForEnumerations))]
        Black_Mutterkuh = 8,

        [EnumMember]
        [Extension.ExternalKey(9)]
        [Display(Name = "EnumCattleColor_Yellow_Mutterkuh", ResourceType = typeof(ResourceFiles.LocalizationForEnumerations))]
        Yellow_Mutterkuh = 9,

        /// <summary>
        /// Plain colours resume at 10 after the _Mutterkuh run from 3 to 9.
        /// </summary>
        [EnumMember]
        [Extension.ExternalKey(10)]
        [Display(Name = "EnumCattleColor_Brown", ResourceType = typeof(ResourceFiles.LocalizationForEnumerations))]
        Brown = 10,

        [EnumMember]
        [Extension.ExternalKey(11)]
        [Display(Name = "EnumCattleColor_Red", ResourceType = typeof(ResourceFiles.LocalizationForEnumerations))]
        Red = 11,

        [EnumMember]
        [Extension.ExternalKey(12)]
        [Display(Name = "EnumCattleColor_Black", ResourceType = typeof(ResourceFiles.LocalizationForEnumerations))]
        Black = 12,

        [EnumMember]
        [Extension.ExternalKey(13)]
        [Display(Name = "EnumCattleColor_Blond", ResourceType = typeof(ResourceFiles.LocalizationForEnumerations))]
        Blond = 13,

        /// <summary>
        /// Red_Mutterkuh takes 14, after the plain colours 10 to 13, so a range check on values
        /// cannot pick out all the _Mutterkuh members.
        /// </summary>
        [EnumMember]
        [Extension.ExternalKey(14)]
        [Display(Name = "EnumCattleColor_Red_Mutterkuh", ResourceType = typeof(ResourceFiles.LocalizationForEnumerations))]
        Red_Mutterkuh = 14,

        [EnumMember]
        [Extension.ExternalKey(15)]
        [Display(Name = "EnumCattleColor_BlackBelted_Mutterkuh", ResourceType = typeof(ResourceFiles.LocalizationForEnumerations))]
        BlackBelted_Mutterkuh = 15,

        [EnumMember]
        [Extension.ExternalKey(16)]
        [Display(Name = "EnumCattleColor_RedBelted_Mutterkuh", ResourceType = typeof(ResourceFiles.LocalizationForEnumerations))]
        RedBelted_Mutterkuh = 16,

        [EnumMember]
        [Extension.ExternalKey(17)]
        [Display(Name = "EnumCattleColor_BlackBrown", ResourceType = typeof(ResourceFiles.LocalizationForEnumerations))]
        BlackBrown = 17,

        /// <summary>
        /// Unknown sits at 99, which leaves 18 to 98 unused. A colour added in that range leaves
        /// Unknown's stored value and ExternalKey unchanged.
        /// </summary>
        [EnumMember]
        [Extension.ExternalKey(99)]
        [Display(Name = "EnumCattleColor_Unknown", ResourceType = typeof(ResourceFiles.LocalizationForEnumerations))]
        Unknown = 99
    }
}
