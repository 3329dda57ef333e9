/*
 * Enumerates animal kinds as an int-backed data contract in which each member's ExternalKey equals
 * its value, and most members name a resource key in LocalizationForEnumerations for their display
 * text.
 */
using System.Runtime.Serialization;
using DrateRio.Enumerations.Extension;
using System.ComponentModel.DataAnnotations;
using DrateRio.Enumerations.ResourceFiles;

namespace DrateRio.Enumerations.UsedForDatabase
{
	/// <summary>
	/// Name and Namespace pin the serialized identity apart from the C# type name, so renaming the
	/// enum keeps the contract but editing either string changes it.
	/// </summary>
	[DataContract(Name = "EnumGenus", Namespace = "http://www.taldara.ch/enumerations")]
	public enum EnumGenus : int
	{
		/// <summary>
		/// Unknow is value 0, so an unset field or default(EnumGenus) reads as Unknow.
		/// </summary>
		[Display(Name = "EnumGenus_Unknow", ResourceType = typeof(LocalizationForEnumerations))]
		[EnumMember()]
		[ExternalKey(0)]
		Unknow = 0,
		[Display(Name = "EnumGenus_Cattle", ResourceType = typeof(LocalizationForEnumerations))]
		[EnumMember()]
		[ExternalKey(1)]
		Cattle = 1,
		[Display(Name = "EnumGenus_Pig", ResourceType = typeof(LocalizationForEnumerations))]
		[EnumMember()]
		[ExternalKey(2)]
		Pig = 2,
		[Display(Name = "EnumGenus_Sheep", ResourceType = typeof(LocalizationForEnumerations))]
		[EnumMember()]
		[ExternalKey(3)]
		Sheep = 3,
		[Display(Name = "EnumGenus_Goat", ResourceType = typeof(LocalizationForEnumerations))]
		[EnumMember()]
		[ExternalKey(4)]
		Goat = 4,
		[Display(Name = "EnumGenus_Camelid", ResourceType = typeof(LocalizationForEnumerations))]
		[EnumMember()]
		[ExternalKey(5)]
		Camelid = 5,
		[Display(Name = "EnumGenus_Game", ResourceType = typeof(LocalizationForEnumerations))]
		[EnumMember()]
		[ExternalKey(6)]
		Game = 6,
		[Display(Name = "EnumGenus_Equid", ResourceType = typeof(LocalizationForEnumerations))]
		[EnumMember()]
		[ExternalKey(7)]
		Equid = 7,
		[Display(Name = "EnumGenus_Bee", ResourceType = typeof(LocalizationForEnumerations))]
		[EnumMember()]
		[ExternalKey(8)]
		Bee = 8,
		[Display(Name = "EnumGenus_Fish", ResourceType = typeof(LocalizationForEnumerations))]
		[EnumMember()]
		[ExternalKey(9)]
		Fish = 9,
		[Display(Name = "EnumGenus_Poultry", ResourceType = typeof(LocalizationForEnumerations))]
		[EnumMember()]
		[ExternalKey(10)]
		Poultry = 10,
		[Display(Name = "EnumGenus_Others", ResourceType = typeof(LocalizationForEnumerations))]
		[EnumMember()]
		[ExternalKey(11)]
		Others = 11,
		/// <summary>
		/// AVIAN, DOG and CAT have no Display attribute, so reading a localized name for them
		/// through DisplayAttribute finds none and callers get no resource text.
		/// </summary>
		[EnumMember()]
		[ExternalKey(12)]
		AVIAN = 12,
		[EnumMember()]
		[ExternalKey(13)]
		DOG = 13,
		[EnumMember()]
		[ExternalKey(14)]
		CAT = 14
	}
}
