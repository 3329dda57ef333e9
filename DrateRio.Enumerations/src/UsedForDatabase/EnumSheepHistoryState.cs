/*
 * Lists the states a sheep history record can take as int values 0 to 4. Each member has a data
 * contract entry under the stated contract name and namespace, and a display name looked up in the
 * shared localization resources by a key of the form type name, underscore, member name.
 */
using DrateRio.Enumerations.Extension;
using System.ComponentModel.DataAnnotations;
using System.Runtime.Serialization;

namespace DrateRio.Enumerations.UsedForDatabase
{
    /// <summary>
    /// Used for database and service interface
    /// </summary>
    [DataContract(Name = "EnumSheepHistoryState", Namespace = "http://www.livestock-registry.example/enumerations")]
    public enum EnumSheepHistoryState : int
    {
        /// <summary>
        /// Zero is the value of any unset field of this type, so a record that was never filled in
        /// reads as NotDefined.
        /// </summary>
        [EnumMember]
        [Display(ResourceType = typeof(ResourceFiles.LocalizationForEnumerations), Name = "EnumSheepHistoryState_NotDefined")]
        NotDefined = 0,

        [EnumMember]
        [Display(ResourceType = typeof(ResourceFiles.LocalizationForEnumerations), Name = "EnumSheepHistoryState_NotOk")]
        NotOk = 1,

        [EnumMember]
        [Display(ResourceType = typeof(ResourceFiles.LocalizationForEnumerations), Name = "EnumSheepHistoryState_TemporaryOk")]
        TemporaryOk = 2,

        [EnumMember]
        [Display(ResourceType = typeof(ResourceFiles.LocalizationForEnumerations), Name = "EnumSheepHistoryState_Ok")]
        Ok = 3,

        [EnumMember]
        [Display(ResourceType = typeof(ResourceFiles.LocalizationForEnumerations), Name = "EnumSheepHistoryState_Lost")]
        Lost = 4,
    }
}
