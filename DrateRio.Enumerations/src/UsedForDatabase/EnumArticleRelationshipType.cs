/*
 * Lists how one article relates to another, with explicit values 1 to 4 and localized names but no
 * external codes.
 */
using System.ComponentModel.DataAnnotations;
using System.Runtime.Serialization;
using DrateRio.Enumerations.ResourceFiles;

namespace DrateRio.Enumerations.UsedForDatabase;

/// <summary>
/// Virtual enum for article relationship type.
/// </summary>
[DataContract(Name = "EnumArticleRelationshipType", Namespace = "http://www.livestock-registry.example/enumerations")]
public enum EnumArticleRelationshipType
{
    /// <summary>
    /// Numbering starts at 1, so default(EnumArticleRelationshipType), which is 0, matches no named
    /// member and has no display name.
    /// </summary>
    [Display(Name = nameof(LocalizationForEnumerations.EnumArticleRelationshipType_BaseArticle), ResourceType = typeof(LocalizationForEnumerations))]
    [EnumMember]
    BaseArticle = 1,

    [Display(Name = nameof(LocalizationForEnumerations.EnumArticleRelationshipType_IndividualTextArticle), ResourceType = typeof(LocalizationForEnumerations))]
    [EnumMember]
    IndividualTextArticle = 2,

    /// <summary>
    /// Because the values are explicit, each member keeps its number even if the declarations are
    /// reordered.
    /// </summary>
    [Display(Name = nameof(LocalizationForEnumerations.EnumArticleRelationshipType_ExpressArticleAddition), ResourceType = typeof(LocalizationForEnumerations))]
    [EnumMember]
    ExpressArticleAddition = 3,

    [Display(Name = nameof(LocalizationForEnumerations.EnumArticleRelationshipType_ExpressDeliveryAddition), ResourceType = typeof(LocalizationForEnumerations))]
    [EnumMember]
    ExpressDeliveryAddition = 4,
}
