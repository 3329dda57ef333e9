/*
 * Lists yes and no as int values 1 and 2, each with an ExternalKey equal to its value and a
 * localized display name; 0 matches neither member.
 */
using System.ComponentModel.DataAnnotations;
using System.Runtime.Serialization;
using DrateRio.Enumerations.Extension;

namespace DrateRio.Enumerations.UsedForDatabase
{
    /// <summary>
    /// Used for database and service interface
    /// </summary>
    public enum EnumYesNo : int
    {
        [EnumMember]
        [Display(ResourceType = typeof(ResourceFiles.LocalizationForEnumerations), Name = "EnumYesNo_Yes")]
        [ExternalKey(1)]
        Yes = 1,

        [EnumMember]
        [Display(ResourceType = typeof(ResourceFiles.LocalizationForEnumerations), Name = "EnumYesNo_No")]
        [ExternalKey(2)]
        No = 2,
    }
}
