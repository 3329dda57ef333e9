/*
 * Defines five intended uses numbered 1 to 5, each with only a Display attribute naming its
 * resource key; unlike the other enums it has no DataContract, EnumMember or ExternalKey marks,
 * and 0 matches no member.
 */
using DrateRio.Enumerations.Extension;
using System.ComponentModel.DataAnnotations;
using DrateRio.Enumerations.ResourceFiles;

namespace DrateRio.Enumerations.UsedForDatabase
{
	public enum EnumIntendedUse : int
	{
		[Display(Name = "EnumIntendedUse_Sale", ResourceType = typeof(LocalizationForEnumerations))]
		Sale = 1,
		[Display(Name = "EnumIntendedUse_Slaughtery", ResourceType = typeof(LocalizationForEnumerations))]
		Slaughtery = 2,
		[Display(Name = "EnumIntendedUse_Summering", ResourceType = typeof(LocalizationForEnumerations))]
		Summering = 3,
		[Display(Name = "EnumIntendedUse_Market", ResourceType = typeof(LocalizationForEnumerations))]
		Market = 4,
		[Display(Name = "EnumIntendedUse_Exhibition", ResourceType = typeof(LocalizationForEnumerations))]
		Exhibition = 5
	}
}
