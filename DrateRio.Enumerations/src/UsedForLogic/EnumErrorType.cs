/*
 * Orders message kinds as int values from Suppressed at 0 up to Error at 3, each with a localized
 * display name.
 */
using System.ComponentModel.DataAnnotations;
using System.Runtime.Serialization;

namespace DrateRio.Enumerations.UsedForLogic
{
    /// <summary>
    /// No external file because of combination with translation of error texts
    /// </summary>
    public enum EnumErrorType : int
    {
        [EnumMember]
        [Display(ResourceType = typeof(ResourceFiles.LocalizationForEnumerations), Name = "EnumErrorType_Suppressed")]
        Suppressed = 0,

        [EnumMember]
        [Display(ResourceType = typeof(ResourceFiles.LocalizationForEnumerations), Name = "EnumErrorType_Info")]
        Info = 1,

        [EnumMember]
        [Display(ResourceType = typeof(ResourceFiles.LocalizationForEnumerations), Name = "EnumErrorType_Warning")]
        Warning = 2,

        /// <summary>
        /// Values grow in declaration order, so an ordered comparison such as value &gt;= Warning
        /// picks Warning (2) and Error (3).
        /// </summary>
        [EnumMember]
        [Display(ResourceType = typeof(ResourceFiles.LocalizationForEnumerations), Name = "EnumErrorType_Error")]
        Error = 3,
    }
}
