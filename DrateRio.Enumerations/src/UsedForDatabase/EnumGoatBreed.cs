/*
 * Lists goat breeds in a byte-backed data contract; each member names a display-text resource key
 * and carries an ExternalKey equal to its numeric value.
 */
using System.Runtime.Serialization;
using DrateRio.Enumerations.Extension;
using System.ComponentModel.DataAnnotations;
using DrateRio.Enumerations.ResourceFiles;

namespace DrateRio.Enumerations.UsedForDatabase
{
	/// <summary>
	/// The byte underlying type limits values to 0 through 255, and the two catch-all members
	/// already take the top two slots.
	/// </summary>
	[DataContract(Name = "EnumGoatBreed", Namespace = "http://www.taldara.ch/enumerations")]
	public enum EnumGoatBreed : byte
	{
		/// <summary>
		/// Numbering starts at 1, so 0, which is default(EnumGoatBreed) and the value of an unset
		/// field, matches no member and has no EnumMember mark.
		/// </summary>
		[Display(Name = "EnumGoatBreed_Anglo_Nubian", ResourceType = typeof(LocalizationForEnumerations))]
		[EnumMember()]
		[ExternalKey(1)]
		Anglo_Nubian = 1,
		/// <summary>
		/// Each ExternalKey repeats the member value, so changing a member value without its
		/// ExternalKey, or the reverse, makes the two numbers disagree.
		/// </summary>
		[Display(Name = "EnumGoatBreed_Appenzellerziege", ResourceType = typeof(LocalizationForEnumerations))]
		[EnumMember()]
		[ExternalKey(2)]
		Appenzellerziege = 2,
		[Display(Name = "EnumGoatBreed_Buendner_Strahlenziege", ResourceType = typeof(LocalizationForEnumerations))]
		[EnumMember()]
		[ExternalKey(3)]
		Buendner_Strahlenziege = 3,
		[Display(Name = "EnumGoatBreed_Burenziege", ResourceType = typeof(LocalizationForEnumerations))]
		[EnumMember()]
		[ExternalKey(4)]
		Burenziege = 4,
		[Display(Name = "EnumGoatBreed_Gaemsfarbige_Gebirgsziege", ResourceType = typeof(LocalizationForEnumerations))]
		[EnumMember()]
		[ExternalKey(5)]
		Gaemsfarbige_Gebirgsziege = 5,
		[Display(Name = "EnumGoatBreed_Nera_Verzascaziege", ResourceType = typeof(LocalizationForEnumerations))]
		[EnumMember()]
		[ExternalKey(6)]
		Nera_Verzascaziege = 6,
		[Display(Name = "EnumGoatBreed_Pfauenziege", ResourceType = typeof(LocalizationForEnumerations))]
		[EnumMember()]
		[ExternalKey(7)]
		Pfauenziege = 7,
		[Display(Name = "EnumGoatBreed_Saanenziege", ResourceType = typeof(LocalizationForEnumerations))]
		[EnumMember()]
		[ExternalKey(8)]
		Saanenziege = 8,
		[Display(Name = "EnumGoatBreed_Tauernschecken", ResourceType = typeof(LocalizationForEnumerations))]
		[EnumMember()]
		[ExternalKey(9)]
		Tauernschecken = 9,
		[Display(Name = "EnumGoatBreed_Toggenburgerziege", ResourceType = typeof(LocalizationForEnumerations))]
		[EnumMember()]
		[ExternalKey(10)]
		Toggenburgerziege = 10,
		[Display(Name = "EnumGoatBreed_Walliser_Schwarzhalsziege", ResourceType = typeof(LocalizationForEnumerations))]
		[EnumMember()]
		[ExternalKey(11)]
		Walliser_Schwarzhalsziege = 11,
		/// <summary>
		/// The run of specific breeds is consecutive from 1 to 17, leaving 18 through 253
		/// unassigned between it and the catch-all members.
		/// </summary>
		[Display(Name = "EnumGoatBreed_Capra_Grigia", ResourceType = typeof(LocalizationForEnumerations))]
		[EnumMember()]
		[ExternalKey(12)]
		Capra_Grigia = 12,
		[Display(Name = "EnumGoatBreed_Capra_Sempione", ResourceType = typeof(LocalizationForEnumerations))]
		[EnumMember()]
		[ExternalKey(13)]
		Capra_Sempione = 13,
		[Display(Name = "EnumGoatBreed_Gruenochte_Geiss", ResourceType = typeof(LocalizationForEnumerations))]
		[EnumMember()]
		[ExternalKey(14)]
		Gruenochte_Geiss = 14,
		[Display(Name = "EnumGoatBreed_Kupferhalsziege", ResourceType = typeof(LocalizationForEnumerations))]
		[EnumMember()]
		[ExternalKey(15)]
		Kupferhalsziege = 15,
		[Display(Name = "EnumGoatBreed_Stiefelgeiss", ResourceType = typeof(LocalizationForEnumerations))]
		[EnumMember()]
		[ExternalKey(16)]
		Stiefelgeiss = 16,
		[Display(Name = "EnumGoatBreed_Zwergziege", ResourceType = typeof(LocalizationForEnumerations))]
		[EnumMember()]
		[ExternalKey(17)]
		Zwergziege = 17,
		/// <summary>
		/// Kreuzung and Andere sit at 254 and 255, apart from the breed numbers, so a member added
		/// to the run above leaves these two values and their ExternalKey numbers unchanged.
		/// </summary>
		[Display(Name = "EnumGoatBreed_Kreuzung", ResourceType = typeof(LocalizationForEnumerations))]
		[EnumMember()]
		[ExternalKey(254)]
		Kreuzung = 254,
		[Display(Name = "EnumGoatBreed_Andere", ResourceType = typeof(LocalizationForEnumerations))]
		[EnumMember()]
		[ExternalKey(255)]
		Andere = 255
	}
}
