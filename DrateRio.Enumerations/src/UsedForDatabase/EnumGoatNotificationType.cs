/*
 * Defines thirteen notification kinds as a byte-backed data contract, numbered 0 through 12
 * without gaps, with each ExternalKey repeating the member value and each Display naming a
 * resource key in LocalizationForEnumerations.
 */
using System.Runtime.Serialization;
using DrateRio.Enumerations.Extension;
using System.ComponentModel.DataAnnotations;
using DrateRio.Enumerations.ResourceFiles;

namespace DrateRio.Enumerations.UsedForDatabase
{
	/// <summary>
	/// Because the EnumMember marks set no Value, DataContractSerializer writes each value as its
	/// member name, so renaming a member changes the serialized text even though its number stays.
	/// </summary>
	[DataContract(Name = "EnumGoatNotificationType", Namespace = "http://www.taldara.ch/enumerations")]
	public enum EnumGoatNotificationType : byte
	{
		/// <summary>
		/// FirstRegistration is 0, so default(EnumGoatNotificationType) or an unset field reads as
		/// FirstRegistration, not as a missing value.
		/// </summary>
		[Display(Name = "EnumGoatNotificationType_FirstRegistration", ResourceType = typeof(LocalizationForEnumerations))]
		[EnumMember()]
		[ExternalKey(0)]
		FirstRegistration = 0,
		[Display(Name = "EnumGoatNotificationType_Birth", ResourceType = typeof(LocalizationForEnumerations))]
		[EnumMember()]
		[ExternalKey(1)]
		Birth = 1,
		[Display(Name = "EnumGoatNotificationType_DeathBirth", ResourceType = typeof(LocalizationForEnumerations))]
		[EnumMember()]
		[ExternalKey(2)]
		DeathBirth = 2,
		[Display(Name = "EnumGoatNotificationType_Import", ResourceType = typeof(LocalizationForEnumerations))]
		[EnumMember()]
		[ExternalKey(3)]
		Import = 3,
		[Display(Name = "EnumGoatNotificationType_Arrival", ResourceType = typeof(LocalizationForEnumerations))]
		[EnumMember()]
		[ExternalKey(4)]
		Arrival = 4,
		[Display(Name = "EnumGoatNotificationType_ImportSwissEarTag", ResourceType = typeof(LocalizationForEnumerations))]
		[EnumMember()]
		[ExternalKey(5)]
		ImportSwissEarTag = 5,
		/// <summary>
		/// Every Display key in this enum is the type name, an underscore and the member name, so a
		/// renamed member still points to its old resource entry until the key string is changed
		/// too.
		/// </summary>
		[Display(Name = "EnumGoatNotificationType_Leaving", ResourceType = typeof(LocalizationForEnumerations))]
		[EnumMember()]
		[ExternalKey(6)]
		Leaving = 6,
		[Display(Name = "EnumGoatNotificationType_Export", ResourceType = typeof(LocalizationForEnumerations))]
		[EnumMember()]
		[ExternalKey(7)]
		Export = 7,
		[Display(Name = "EnumGoatNotificationType_Deceased", ResourceType = typeof(LocalizationForEnumerations))]
		[EnumMember()]
		[ExternalKey(8)]
		Deceased = 8,
		[Display(Name = "EnumGoatNotificationType_OnFarmSlaughter", ResourceType = typeof(LocalizationForEnumerations))]
		[EnumMember()]
		[ExternalKey(9)]
		OnFarmSlaughter = 9,
		[Display(Name = "EnumGoatNotificationType_Slaughter", ResourceType = typeof(LocalizationForEnumerations))]
		[EnumMember()]
		[ExternalKey(10)]
		Slaughter = 10,
		[Display(Name = "EnumGoatNotificationType_SireRegistration", ResourceType = typeof(LocalizationForEnumerations))]
		[EnumMember()]
		[ExternalKey(11)]
		SireRegistration = 11,
		[Display(Name = "EnumGoatNotificationType_TypeOfUse", ResourceType = typeof(LocalizationForEnumerations))]
		[EnumMember()]
		[ExternalKey(12)]
		TypeOfUse = 12
	}
}
