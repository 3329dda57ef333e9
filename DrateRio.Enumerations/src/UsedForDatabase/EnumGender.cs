/*
 * Defines the two sexes, each with a localized display-name key, a data-contract member mark and
 * an ExternalKey number.
 */
using System.Runtime.Serialization;
using System.Security;
using DrateRio.Enumerations.Extension;
using System.ComponentModel.DataAnnotations;
using DrateRio.Enumerations.ResourceFiles;

namespace DrateRio.Enumerations.UsedForDatabase
{
    [DataContract(Name = "EnumGender", Namespace = "http://www.taldara.ch/enumerations")]
    public enum EnumGender
    {
        /// <summary>
        /// Female is 0, so an unset field reads as Female; its ExternalKey 1 is one above its
        /// value, as Male's 2 is.
        /// </summary>
        [Display(Name = "EnumGender_Female", ResourceType = typeof(LocalizationForEnumerations))]
        [EnumMember()]
        [ExternalKey(1)]
        Female = 0,
        [Display(Name = "EnumGender_Male", ResourceType = typeof(LocalizationForEnumerations))]
        [EnumMember()]
        [ExternalKey(2)]
        Male = 1,
    }
}
