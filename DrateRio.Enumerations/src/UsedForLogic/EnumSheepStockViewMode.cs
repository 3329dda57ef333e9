/*
 * Selects which of four sheep stock views to show, as int values 0 to 3. Each view has a localized
 * display name.
 */
using System.ComponentModel.DataAnnotations;
using System.Runtime.Serialization;

namespace DrateRio.Enumerations.UsedForLogic
{
    /// <summary>
    /// The explicit contract namespace and name fix how this type is identified in serialized data.
    /// Changing either breaks exchange with existing peers.
    /// </summary>
    [DataContract(Namespace = "http://www.registry-vendor.example/enumerations", Name = "EnumSheepStockViewMode")]
    public enum EnumSheepStockViewMode
    {
        [Display(ResourceType = typeof(ResourceFiles.LocalizationForEnumerations), Name = nameof(ResourceFiles.LocalizationForEnumerations.EnumSheepStockViewMode_BaseView))]
        [EnumMember]
        BaseView = 0,
        /// <summary>
        /// Overview, AnimalTraffic and Ancestry take implicit values 1, 2 and 3 from declaration
        /// order, so inserting a member here shifts every number after it.
        /// </summary>
        [Display(ResourceType = typeof(ResourceFiles.LocalizationForEnumerations), Name = nameof(ResourceFiles.LocalizationForEnumerations.EnumSheepStockViewMode_Overview))]
        [EnumMember]
        Overview,
        [Display(ResourceType = typeof(ResourceFiles.LocalizationForEnumerations), Name = nameof(ResourceFiles.LocalizationForEnumerations.EnumSheepStockViewMode_AnimalTraffic))]
        [EnumMember]
        AnimalTraffic,
        [Display(ResourceType = typeof(ResourceFiles.LocalizationForEnumerations), Name = nameof(ResourceFiles.LocalizationForEnumerations.EnumSheepStockViewMode_Ancestry))]
        [EnumMember]
        Ancestry,
    }
}
