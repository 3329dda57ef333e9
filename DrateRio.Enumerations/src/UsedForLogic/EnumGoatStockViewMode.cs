/*
 * Lists goat stock view modes as int values 0 to 3, serialized by member name under the stated
 * data contract and shown through localized display names.
 */
using System.ComponentModel.DataAnnotations;
using System.Runtime.Serialization;

namespace DrateRio.Enumerations.UsedForLogic
{
    [DataContract(Name = "EnumGoatStockViewMode", Namespace = "http://www.livestock-registry.example/enumerations")]
    public enum EnumGoatStockViewMode : int
    {
        /// <summary>
        /// BaseView takes 0 here, so Overview, AnimalTraffic and Ancestry sit one higher than the
        /// same-named members of the cattle stock detail level type. Casting by number between the
        /// two types shifts the meaning; for example, cattle Overview 0 becomes goat BaseView.
        /// </summary>
        [EnumMember]
        [Display(ResourceType = typeof(ResourceFiles.LocalizationForEnumerations), Name = "EnumGoatStockViewMode_BaseView")]
        BaseView = 0,

        [EnumMember]
        [Display(ResourceType = typeof(ResourceFiles.LocalizationForEnumerations), Name = "EnumGoatStockViewMode_Overview")]
        Overview = 1,

        [EnumMember]
        [Display(ResourceType = typeof(ResourceFiles.LocalizationForEnumerations), Name = "EnumGoatStockViewMode_AnimalTraffic")]
        AnimalTraffic = 2,

        [EnumMember]
        [Display(ResourceType = typeof(ResourceFiles.LocalizationForEnumerations), Name = "EnumGoatStockViewMode_Ancestry")]
        Ancestry = 3,
    }
}
