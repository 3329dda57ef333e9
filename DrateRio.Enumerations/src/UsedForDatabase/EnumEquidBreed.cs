/*
 * Declares a byte-sized enumeration of equid breeds in which every member carries the same five
 * attributes: a DisplayAttribute naming a resource key, an EnumMember marker for data-contract
 * serialization, an ExternalKey number, an EquidSpeciesClass and an EquidWithersClass. Each member
 * therefore has three separate handles. The numeric value is what a cast to byte yields and what
 * byte-based storage keeps. The member name is what DataContractSerializer writes. The localized
 * label is read from a static property of LocalizationForEnumerations. Nothing here derives one
 * attribute from another, so values, keys and classes stay consistent only as long as they are
 * edited together.
 */
#region Using Directives

using System.ComponentModel.DataAnnotations;
using System.Runtime.Serialization;
using DrateRio.Enumerations.Extension;
using DrateRio.Enumerations.ResourceFiles;

#endregion

namespace DrateRio.Enumerations.UsedForDatabase
{
	/// <summary>
	/// The explicit contract Name and Namespace keep the serialized type identity fixed even if the
	/// CLR type or its namespace is renamed. No EnumMember sets a Value, so DataContractSerializer
	/// writes each member by its name. Renaming a member breaks existing serialized data even when
	/// its number is unchanged, while renumbering breaks anything that kept the byte. Serializing a
	/// value that has no member, such as 35, fails with a SerializationException rather than
	/// writing the number.
	/// </summary>
	[DataContract(Name = "EnumEquidBreed", Namespace = "http://www.animal-registry.example/enumerations")]
	public enum EnumEquidBreed : byte
	{
		/// <summary>
		/// Value 0 is the enum's default, so default(EnumEquidBreed), a fresh array element or an
		/// unassigned field all read as Undefined. It still carries EnumEquidSpecies.Undefined and
		/// LessOrEqualThan148cm, so any grouping by withers class counts unset values in that
		/// class.
		/// </summary>
		[Display(Name = "EnumEquidBreed_Undefined", ResourceType = typeof(LocalizationForEnumerations))]
		[EnumMember()]
		[ExternalKey(0)]
		[EquidSpeciesClass(EnumEquidSpecies.Undefined)]
		[EquidWithersClass(EnumEquidWithersClass.LessOrEqualThan148cm)]
		Undefined = 0,
		/// <summary>
		/// As in Undefined, ExternalKey repeats the member's own numeric value, here 1. Every
		/// member below keeps that match, for example 36 for Criollo and 195 for Poney_Suisse, so
		/// changing one number without the other makes the two disagree.
		/// </summary>
		[Display(Name = "EnumEquidBreed_Achal_Tekkiner", ResourceType = typeof(LocalizationForEnumerations))]
		[EnumMember()]
		[ExternalKey(1)]
		[EquidSpeciesClass(EnumEquidSpecies.Pferd)]
		[EquidWithersClass(EnumEquidWithersClass.GreaterThan148cm)]
		Achal_Tekkiner = 1,
		/// <summary>
		/// This is a separate value, 2, next to the base breed at 1. Both share species and withers
		/// class, so only the value, the member name and the resource key tell them apart.
		/// </summary>
		[Display(Name = "EnumEquidBreed_Achal_Tekkiner_Partbred", ResourceType = typeof(LocalizationForEnumerations))]
		[EnumMember()]
		[ExternalKey(2)]
		[EquidSpeciesClass(EnumEquidSpecies.Pferd)]
		[EquidWithersClass(EnumEquidWithersClass.GreaterThan148cm)]
		Achal_Tekkiner_Partbred = 2,
		/// <summary>
		/// This is the first Pferd member with LessOrEqualThan148cm. It shows that the withers
		/// class is set member by member and cannot be derived from the species.
		/// </summary>
		[Display(Name = "EnumEquidBreed_Aegidienberger", ResourceType = typeof(LocalizationForEnumerations))]
		[EnumMember()]
		[ExternalKey(3)]
		[EquidSpeciesClass(EnumEquidSpecies.Pferd)]
		[EquidWithersClass(EnumEquidWithersClass.LessOrEqualThan148cm)]
		Aegidienberger = 3,
		/// <summary>
		/// DisplayAttribute.GetName reads the public static property named
		/// EnumEquidBreed_American_Miniature_Horse from LocalizationForEnumerations. If that
		/// property is absent the call throws InvalidOperationException instead of falling back to
		/// the member name, so every new member needs a matching resource entry.
		/// </summary>
		[Display(Name = "EnumEquidBreed_American_Miniature_Horse", ResourceType = typeof(LocalizationForEnumerations))]
		[EnumMember()]
		[ExternalKey(4)]
		[EquidSpeciesClass(EnumEquidSpecies.Pferd)]
		[EquidWithersClass(EnumEquidWithersClass.LessOrEqualThan148cm)]
		American_Miniature_Horse = 4,
		/// <summary>
		/// American_Saddlebred (5) and Half_Saddlebred (153) both take GreaterThan148cm but have
		/// separate values and resource keys. Matching on the shared name fragment would merge two
		/// distinct stored numbers.
		/// </summary>
		[Display(Name = "EnumEquidBreed_American_Saddlebred", ResourceType = typeof(LocalizationForEnumerations))]
		[EnumMember()]
		[ExternalKey(5)]
		[EquidSpeciesClass(EnumEquidSpecies.Pferd)]
		[EquidWithersClass(EnumEquidWithersClass.GreaterThan148cm)]
		American_Saddlebred = 5,
		/// <summary>
		/// Andalusier is species Pferd at 6, while Andalusischer_Riesenesel at 184 is species Esel.
		/// Prefix matching on names would mix species, so species tests must read
		/// EquidSpeciesClass.
		/// </summary>
		[Display(Name = "EnumEquidBreed_Andalusier", ResourceType = typeof(LocalizationForEnumerations))]
		[EnumMember()]
		[ExternalKey(6)]
		[EquidSpeciesClass(EnumEquidSpecies.Pferd)]
		[EquidWithersClass(EnumEquidWithersClass.GreaterThan148cm)]
		Andalusier = 6,
		/// <summary>
		/// Values 7, 8 and 9 are three distinct members with their own resource keys. A lookup by
		/// display text or by name treats them as unrelated entries, and code mapping one to
		/// another would need its own table.
		/// </summary>
		[Display(Name = "EnumEquidBreed_Angloarab_Vollblut_Vorbuch", ResourceType = typeof(LocalizationForEnumerations))]
		[EnumMember()]
		[ExternalKey(7)]
		[EquidSpeciesClass(EnumEquidSpecies.Pferd)]
		[EquidWithersClass(EnumEquidWithersClass.GreaterThan148cm)]
		Angloarab_Vollblut_Vorbuch = 7,
		[Display(Name = "EnumEquidBreed_Angloaraber", ResourceType = typeof(LocalizationForEnumerations))]
		[EnumMember()]
		[ExternalKey(8)]
		[EquidSpeciesClass(EnumEquidSpecies.Pferd)]
		[EquidWithersClass(EnumEquidWithersClass.GreaterThan148cm)]
		Angloaraber = 8,
		[Display(Name = "EnumEquidBreed_Anglo_Araber_Vorbuch", ResourceType = typeof(LocalizationForEnumerations))]
		[EnumMember()]
		[ExternalKey(9)]
		[EquidSpeciesClass(EnumEquidSpecies.Pferd)]
		[EquidWithersClass(EnumEquidWithersClass.GreaterThan148cm)]
		Anglo_Araber_Vorbuch = 9,
		/// <summary>
		/// Values 10, 11 and 12 share the Angloarabisches prefix and all take GreaterThan148cm, so
		/// only the value and the resource key separate them.
		/// </summary>
		[Display(Name = "EnumEquidBreed_Angloarabisches_Halbblut", ResourceType = typeof(LocalizationForEnumerations))]
		[EnumMember()]
		[ExternalKey(10)]
		[EquidSpeciesClass(EnumEquidSpecies.Pferd)]
		[EquidWithersClass(EnumEquidWithersClass.GreaterThan148cm)]
		Angloarabisches_Halbblut = 10,
		[Display(Name = "EnumEquidBreed_Angloarabisches_Halbblut_Vorbuch", ResourceType = typeof(LocalizationForEnumerations))]
		[EnumMember()]
		[ExternalKey(11)]
		[EquidSpeciesClass(EnumEquidSpecies.Pferd)]
		[EquidWithersClass(EnumEquidWithersClass.GreaterThan148cm)]
		Angloarabisches_Halbblut_Vorbuch = 11,
		[Display(Name = "EnumEquidBreed_Angloarabisches_Vollblut", ResourceType = typeof(LocalizationForEnumerations))]
		[EnumMember()]
		[ExternalKey(12)]
		[EquidSpeciesClass(EnumEquidSpecies.Pferd)]
		[EquidWithersClass(EnumEquidWithersClass.GreaterThan148cm)]
		Angloarabisches_Vollblut = 12,
		/// <summary>
		/// After the EnumEquidBreed_ prefix, the resource key repeats the member name character for
		/// character. Renaming the member without renaming the key leaves the label pointing at a
		/// property name that no longer follows the member.
		/// </summary>
		[Display(Name = "EnumEquidBreed_Anglo_Normaenner", ResourceType = typeof(LocalizationForEnumerations))]
		[EnumMember()]
		[ExternalKey(13)]
		[EquidSpeciesClass(EnumEquidSpecies.Pferd)]
		[EquidWithersClass(EnumEquidWithersClass.GreaterThan148cm)]
		Anglo_Normaenner = 13,
		[Display(Name = "EnumEquidBreed_Appaloosa", ResourceType = typeof(LocalizationForEnumerations))]
		[EnumMember()]
		[ExternalKey(14)]
		[EquidSpeciesClass(EnumEquidSpecies.Pferd)]
		[EquidWithersClass(EnumEquidWithersClass.LessOrEqualThan148cm)]
		Appaloosa = 14,
		/// <summary>
		/// Araber_Berber (15) is GreaterThan148cm, while Arabisches_Vollblut (16) and Araber (132)
		/// are LessOrEqualThan148cm. Code must read the attribute of the exact member rather than
		/// infer the class from parts of the name.
		/// </summary>
		[Display(Name = "EnumEquidBreed_Araber_Berber", ResourceType = typeof(LocalizationForEnumerations))]
		[EnumMember()]
		[ExternalKey(15)]
		[EquidSpeciesClass(EnumEquidSpecies.Pferd)]
		[EquidWithersClass(EnumEquidWithersClass.GreaterThan148cm)]
		Araber_Berber = 15,
		[Display(Name = "EnumEquidBreed_Arabisches_Vollblut", ResourceType = typeof(LocalizationForEnumerations))]
		[EnumMember()]
		[ExternalKey(16)]
		[EquidSpeciesClass(EnumEquidSpecies.Pferd)]
		[EquidWithersClass(EnumEquidWithersClass.LessOrEqualThan148cm)]
		Arabisches_Vollblut = 16,
		[Display(Name = "EnumEquidBreed_Arabo_Friesen", ResourceType = typeof(LocalizationForEnumerations))]
		[EnumMember()]
		[ExternalKey(17)]
		[EquidSpeciesClass(EnumEquidSpecies.Pferd)]
		[EquidWithersClass(EnumEquidWithersClass.GreaterThan148cm)]
		Arabo_Friesen = 17,
		/// <summary>
		/// Baden_Wuerttemberg (18) and Wuerttemberger (125) are separate members with separate
		/// numbers. Both take GreaterThan148cm, but a stored 18 never compares equal to 125.
		/// </summary>
		[Display(Name = "EnumEquidBreed_Baden_Wuerttemberg", ResourceType = typeof(LocalizationForEnumerations))]
		[EnumMember()]
		[ExternalKey(18)]
		[EquidSpeciesClass(EnumEquidSpecies.Pferd)]
		[EquidWithersClass(EnumEquidWithersClass.GreaterThan148cm)]
		Baden_Wuerttemberg = 18,
		[Display(Name = "EnumEquidBreed_Bayerisches_Warmblut", ResourceType = typeof(LocalizationForEnumerations))]
		[EnumMember()]
		[ExternalKey(19)]
		[EquidSpeciesClass(EnumEquidSpecies.Pferd)]
		[EquidWithersClass(EnumEquidWithersClass.GreaterThan148cm)]
		Bayerisches_Warmblut = 19,
		[Display(Name = "EnumEquidBreed_Belgisches_Warmblut", ResourceType = typeof(LocalizationForEnumerations))]
		[EnumMember()]
		[ExternalKey(20)]
		[EquidSpeciesClass(EnumEquidSpecies.Pferd)]
		[EquidWithersClass(EnumEquidWithersClass.GreaterThan148cm)]
		Belgisches_Warmblut = 20,
		/// <summary>
		/// Berber (21) is LessOrEqualThan148cm while Araber_Berber (15) is GreaterThan148cm,
		/// another pair where a shared name part says nothing about the withers class.
		/// </summary>
		[Display(Name = "EnumEquidBreed_Berber", ResourceType = typeof(LocalizationForEnumerations))]
		[EnumMember()]
		[ExternalKey(21)]
		[EquidSpeciesClass(EnumEquidSpecies.Pferd)]
		[EquidWithersClass(EnumEquidWithersClass.LessOrEqualThan148cm)]
		Berber = 21,
		/// <summary>
		/// The resource key keeps the member name's casing exactly, EnumEquidBreed_BER_MA. GetName
		/// looks the property up by reflection with case-sensitive matching, so a resource entry
		/// spelled with different casing is not found.
		/// </summary>
		[Display(Name = "EnumEquidBreed_BER_MA", ResourceType = typeof(LocalizationForEnumerations))]
		[EnumMember()]
		[ExternalKey(22)]
		[EquidSpeciesClass(EnumEquidSpecies.Pferd)]
		[EquidWithersClass(EnumEquidWithersClass.LessOrEqualThan148cm)]
		BER_MA = 22,
		[Display(Name = "EnumEquidBreed_Bosniaken", ResourceType = typeof(LocalizationForEnumerations))]
		[EnumMember()]
		[ExternalKey(23)]
		[EquidSpeciesClass(EnumEquidSpecies.Pferd)]
		[EquidWithersClass(EnumEquidWithersClass.LessOrEqualThan148cm)]
		Bosniaken = 23,
		[Display(Name = "EnumEquidBreed_Brandenburger", ResourceType = typeof(LocalizationForEnumerations))]
		[EnumMember()]
		[ExternalKey(24)]
		[EquidSpeciesClass(EnumEquidSpecies.Pferd)]
		[EquidWithersClass(EnumEquidWithersClass.GreaterThan148cm)]
		Brandenburger = 24,
		/// <summary>
		/// The adjacent values 25 and 26 fall in different withers classes. A numeric range
		/// therefore cannot select one class, and filtering has to read EquidWithersClass for each
		/// member.
		/// </summary>
		[Display(Name = "EnumEquidBreed_British_Sporthorse", ResourceType = typeof(LocalizationForEnumerations))]
		[EnumMember()]
		[ExternalKey(25)]
		[EquidSpeciesClass(EnumEquidSpecies.Pferd)]
		[EquidWithersClass(EnumEquidWithersClass.GreaterThan148cm)]
		British_Sporthorse = 25,
		[Display(Name = "EnumEquidBreed_British_Spotted_Pony", ResourceType = typeof(LocalizationForEnumerations))]
		[EnumMember()]
		[ExternalKey(26)]
		[EquidSpeciesClass(EnumEquidSpecies.Pferd)]
		[EquidWithersClass(EnumEquidWithersClass.LessOrEqualThan148cm)]
		British_Spotted_Pony = 26,
		[Display(Name = "EnumEquidBreed_Camargue", ResourceType = typeof(LocalizationForEnumerations))]
		[EnumMember()]
		[ExternalKey(27)]
		[EquidSpeciesClass(EnumEquidSpecies.Pferd)]
		[EquidWithersClass(EnumEquidWithersClass.LessOrEqualThan148cm)]
		Camargue = 27,
		/// <summary>
		/// CH_ members sit at 28, 29 and 145, so code that needs all of them cannot rely on one
		/// contiguous value range. CH_Sportpony (29) is LessOrEqualThan148cm while CH_Sportpferd
		/// (145) is GreaterThan148cm.
		/// </summary>
		[Display(Name = "EnumEquidBreed_CH_Kleinpferd", ResourceType = typeof(LocalizationForEnumerations))]
		[EnumMember()]
		[ExternalKey(28)]
		[EquidSpeciesClass(EnumEquidSpecies.Pferd)]
		[EquidWithersClass(EnumEquidWithersClass.LessOrEqualThan148cm)]
		CH_Kleinpferd = 28,
		[Display(Name = "EnumEquidBreed_CH_Sportpony", ResourceType = typeof(LocalizationForEnumerations))]
		[EnumMember()]
		[ExternalKey(29)]
		[EquidSpeciesClass(EnumEquidSpecies.Pferd)]
		[EquidWithersClass(EnumEquidWithersClass.LessOrEqualThan148cm)]
		CH_Sportpony = 29,
		[Display(Name = "EnumEquidBreed_Clydesdale", ResourceType = typeof(LocalizationForEnumerations))]
		[EnumMember()]
		[ExternalKey(30)]
		[EquidSpeciesClass(EnumEquidSpecies.Pferd)]
		[EquidWithersClass(EnumEquidWithersClass.GreaterThan148cm)]
		Clydesdale = 30,
		[Display(Name = "EnumEquidBreed_Cob_Normand", ResourceType = typeof(LocalizationForEnumerations))]
		[EnumMember()]
		[ExternalKey(31)]
		[EquidSpeciesClass(EnumEquidSpecies.Pferd)]
		[EquidWithersClass(EnumEquidWithersClass.GreaterThan148cm)]
		Cob_Normand = 31,
		[Display(Name = "EnumEquidBreed_Connemara", ResourceType = typeof(LocalizationForEnumerations))]
		[EnumMember()]
		[ExternalKey(32)]
		[EquidSpeciesClass(EnumEquidSpecies.Pferd)]
		[EquidWithersClass(EnumEquidWithersClass.LessOrEqualThan148cm)]
		Connemara = 32,
		/// <summary>
		/// Cream_Color_Schweiz (33) and Creme_Colors (34) differ in spelling, value and resource
		/// key. Special_Color_Schweiz at 108 is a third separate member.
		/// </summary>
		[Display(Name = "EnumEquidBreed_Cream_Color_Schweiz", ResourceType = typeof(LocalizationForEnumerations))]
		[EnumMember()]
		[ExternalKey(33)]
		[EquidSpeciesClass(EnumEquidSpecies.Pferd)]
		[EquidWithersClass(EnumEquidWithersClass.LessOrEqualThan148cm)]
		Cream_Color_Schweiz = 33,
		[Display(Name = "EnumEquidBreed_Creme_Colors", ResourceType = typeof(LocalizationForEnumerations))]
		[EnumMember()]
		[ExternalKey(34)]
		[EquidSpeciesClass(EnumEquidSpecies.Pferd)]
		[EquidWithersClass(EnumEquidWithersClass.LessOrEqualThan148cm)]
		Creme_Colors = 34,
		/// <summary>
		/// No member has value 35, because Criollo jumps from 34 to 36. Casting (EnumEquidBreed)35
		/// still compiles and runs, ToString() then returns "35", and
		/// Enum.IsDefined(typeof(EnumEquidBreed), (byte)35) returns false. Passing the int 35 to
		/// IsDefined throws ArgumentException, because the argument must have the byte underlying
		/// type.
		/// </summary>
		[Display(Name = "EnumEquidBreed_Criollo", ResourceType = typeof(LocalizationForEnumerations))]
		[EnumMember()]
		[ExternalKey(36)]
		[EquidSpeciesClass(EnumEquidSpecies.Pferd)]
		[EquidWithersClass(EnumEquidWithersClass.LessOrEqualThan148cm)]
		Criollo = 36,
		[Display(Name = "EnumEquidBreed_Dartmoor", ResourceType = typeof(LocalizationForEnumerations))]
		[EnumMember()]
		[ExternalKey(37)]
		[EquidSpeciesClass(EnumEquidSpecies.Pferd)]
		[EquidWithersClass(EnumEquidWithersClass.LessOrEqualThan148cm)]
		Dartmoor = 37,
		/// <summary>
		/// Deutsches_ members are split between this run at 38 to 40 and the later values 161 and
		/// 162, and both withers classes appear among them.
		/// </summary>
		[Display(Name = "EnumEquidBreed_Deutsches_Classic_Pony", ResourceType = typeof(LocalizationForEnumerations))]
		[EnumMember()]
		[ExternalKey(38)]
		[EquidSpeciesClass(EnumEquidSpecies.Pferd)]
		[EquidWithersClass(EnumEquidWithersClass.LessOrEqualThan148cm)]
		Deutsches_Classic_Pony = 38,
		[Display(Name = "EnumEquidBreed_Deutsches_Reitpony", ResourceType = typeof(LocalizationForEnumerations))]
		[EnumMember()]
		[ExternalKey(39)]
		[EquidSpeciesClass(EnumEquidSpecies.Pferd)]
		[EquidWithersClass(EnumEquidWithersClass.LessOrEqualThan148cm)]
		Deutsches_Reitpony = 39,
		[Display(Name = "EnumEquidBreed_Deutsches_Warmblut", ResourceType = typeof(LocalizationForEnumerations))]
		[EnumMember()]
		[ExternalKey(40)]
		[EquidSpeciesClass(EnumEquidSpecies.Pferd)]
		[EquidWithersClass(EnumEquidWithersClass.GreaterThan148cm)]
		Deutsches_Warmblut = 40,
		[Display(Name = "EnumEquidBreed_Duelmener", ResourceType = typeof(LocalizationForEnumerations))]
		[EnumMember()]
		[ExternalKey(41)]
		[EquidSpeciesClass(EnumEquidSpecies.Pferd)]
		[EquidWithersClass(EnumEquidWithersClass.LessOrEqualThan148cm)]
		Duelmener = 41,
		/// <summary>
		/// Englisches_Vollblut (42) is GreaterThan148cm, while Vollblut (135) and
		/// Ungarisches_Vollblut (152) are LessOrEqualThan148cm. A shared word in the name gives no
		/// common class.
		/// </summary>
		[Display(Name = "EnumEquidBreed_Englisches_Vollblut", ResourceType = typeof(LocalizationForEnumerations))]
		[EnumMember()]
		[ExternalKey(42)]
		[EquidSpeciesClass(EnumEquidSpecies.Pferd)]
		[EquidWithersClass(EnumEquidWithersClass.GreaterThan148cm)]
		Englisches_Vollblut = 42,
		/// <summary>
		/// Value 43 sits among Pferd members but carries EnumEquidSpecies.Esel. The other Esel
		/// members occupy 182 through 192, so selecting by species must read the attribute rather
		/// than test a value range.
		/// </summary>
		[Display(Name = "EnumEquidBreed_Andere_Eselrasse", ResourceType = typeof(LocalizationForEnumerations))]
		[EnumMember()]
		[ExternalKey(43)]
		[EquidSpeciesClass(EnumEquidSpecies.Esel)]
		[EquidWithersClass(EnumEquidWithersClass.LessOrEqualThan148cm)]
		Andere_Eselrasse = 43,
		[Display(Name = "EnumEquidBreed_Exmoor", ResourceType = typeof(LocalizationForEnumerations))]
		[EnumMember()]
		[ExternalKey(44)]
		[EquidSpeciesClass(EnumEquidSpecies.Pferd)]
		[EquidWithersClass(EnumEquidWithersClass.LessOrEqualThan148cm)]
		Exmoor = 44,
		[Display(Name = "EnumEquidBreed_Fell_Pony", ResourceType = typeof(LocalizationForEnumerations))]
		[EnumMember()]
		[ExternalKey(45)]
		[EquidSpeciesClass(EnumEquidSpecies.Pferd)]
		[EquidWithersClass(EnumEquidWithersClass.LessOrEqualThan148cm)]
		Fell_Pony = 45,
		[Display(Name = "EnumEquidBreed_Finnisches_Warmblut", ResourceType = typeof(LocalizationForEnumerations))]
		[EnumMember()]
		[ExternalKey(46)]
		[EquidSpeciesClass(EnumEquidSpecies.Pferd)]
		[EquidWithersClass(EnumEquidWithersClass.GreaterThan148cm)]
		Finnisches_Warmblut = 46,
		[Display(Name = "EnumEquidBreed_Fjord", ResourceType = typeof(LocalizationForEnumerations))]
		[EnumMember()]
		[ExternalKey(47)]
		[EquidSpeciesClass(EnumEquidSpecies.Pferd)]
		[EquidWithersClass(EnumEquidWithersClass.LessOrEqualThan148cm)]
		Fjord = 47,
		/// <summary>
		/// Friese (48), Ostfriese (81) and Ostfriese_Alt_Oldenburger (173) are three separate
		/// members, all GreaterThan148cm, whose numbers share no pattern.
		/// </summary>
		[Display(Name = "EnumEquidBreed_Friese", ResourceType = typeof(LocalizationForEnumerations))]
		[EnumMember()]
		[ExternalKey(48)]
		[EquidSpeciesClass(EnumEquidSpecies.Pferd)]
		[EquidWithersClass(EnumEquidWithersClass.GreaterThan148cm)]
		Friese = 48,
		/// <summary>
		/// Haflinger_Mischrasse at 49 and Haflinger at 130 are distinct values with the same
		/// species and withers class. Code that treats them as one breed has to list both numbers.
		/// </summary>
		[Display(Name = "EnumEquidBreed_Haflinger_Mischrasse", ResourceType = typeof(LocalizationForEnumerations))]
		[EnumMember()]
		[ExternalKey(49)]
		[EquidSpeciesClass(EnumEquidSpecies.Pferd)]
		[EquidWithersClass(EnumEquidWithersClass.LessOrEqualThan148cm)]
		Haflinger_Mischrasse = 49,
		/// <summary>
		/// Hannoveraner (50) and Hannoverschers_Halbblut (164) are separate members. Both take
		/// GreaterThan148cm.
		/// </summary>
		[Display(Name = "EnumEquidBreed_Hannoveraner", ResourceType = typeof(LocalizationForEnumerations))]
		[EnumMember()]
		[ExternalKey(50)]
		[EquidSpeciesClass(EnumEquidSpecies.Pferd)]
		[EquidWithersClass(EnumEquidWithersClass.GreaterThan148cm)]
		Hannoveraner = 50,
		[Display(Name = "EnumEquidBreed_Hessen", ResourceType = typeof(LocalizationForEnumerations))]
		[EnumMember()]
		[ExternalKey(51)]
		[EquidSpeciesClass(EnumEquidSpecies.Pferd)]
		[EquidWithersClass(EnumEquidWithersClass.GreaterThan148cm)]
		Hessen = 51,
		/// <summary>
		/// Highland_Pony (52) and Highland_Pony_Carron (53) are consecutive values with identical
		/// classes, distinguished only by value, name and resource key.
		/// </summary>
		[Display(Name = "EnumEquidBreed_Highland_Pony", ResourceType = typeof(LocalizationForEnumerations))]
		[EnumMember()]
		[ExternalKey(52)]
		[EquidSpeciesClass(EnumEquidSpecies.Pferd)]
		[EquidWithersClass(EnumEquidWithersClass.LessOrEqualThan148cm)]
		Highland_Pony = 52,
		[Display(Name = "EnumEquidBreed_Highland_Pony_Carron", ResourceType = typeof(LocalizationForEnumerations))]
		[EnumMember()]
		[ExternalKey(53)]
		[EquidSpeciesClass(EnumEquidSpecies.Pferd)]
		[EquidWithersClass(EnumEquidWithersClass.LessOrEqualThan148cm)]
		Highland_Pony_Carron = 53,
		[Display(Name = "EnumEquidBreed_Hispano", ResourceType = typeof(LocalizationForEnumerations))]
		[EnumMember()]
		[ExternalKey(54)]
		[EquidSpeciesClass(EnumEquidSpecies.Pferd)]
		[EquidWithersClass(EnumEquidWithersClass.GreaterThan148cm)]
		Hispano = 54,
		[Display(Name = "EnumEquidBreed_Holsteiner", ResourceType = typeof(LocalizationForEnumerations))]
		[EnumMember()]
		[ExternalKey(55)]
		[EquidSpeciesClass(EnumEquidSpecies.Pferd)]
		[EquidWithersClass(EnumEquidWithersClass.GreaterThan148cm)]
		Holsteiner = 55,
		/// <summary>
		/// Irlaender (56) is GreaterThan148cm while Irish_Cob (157) is LessOrEqualThan148cm, and
		/// nothing in the enum relates the two.
		/// </summary>
		[Display(Name = "EnumEquidBreed_Irlaender", ResourceType = typeof(LocalizationForEnumerations))]
		[EnumMember()]
		[ExternalKey(56)]
		[EquidSpeciesClass(EnumEquidSpecies.Pferd)]
		[EquidWithersClass(EnumEquidWithersClass.GreaterThan148cm)]
		Irlaender = 56,
		[Display(Name = "EnumEquidBreed_Islandpferd", ResourceType = typeof(LocalizationForEnumerations))]
		[EnumMember()]
		[ExternalKey(57)]
		[EquidSpeciesClass(EnumEquidSpecies.Pferd)]
		[EquidWithersClass(EnumEquidWithersClass.LessOrEqualThan148cm)]
		Islandpferd = 57,
		[Display(Name = "EnumEquidBreed_Kladruber", ResourceType = typeof(LocalizationForEnumerations))]
		[EnumMember()]
		[ExternalKey(58)]
		[EquidSpeciesClass(EnumEquidSpecies.Pferd)]
		[EquidWithersClass(EnumEquidWithersClass.GreaterThan148cm)]
		Kladruber = 58,
		[Display(Name = "EnumEquidBreed_Knabstrupper", ResourceType = typeof(LocalizationForEnumerations))]
		[EnumMember()]
		[ExternalKey(59)]
		[EquidSpeciesClass(EnumEquidSpecies.Pferd)]
		[EquidWithersClass(EnumEquidWithersClass.GreaterThan148cm)]
		Knabstrupper = 59,
		/// <summary>
		/// Kreuzung_ZVCH at 60 and Kreuzung at 137 are separate values that both take
		/// LessOrEqualThan148cm. The suffix after the underscore is part of the serialized name.
		/// </summary>
		[Display(Name = "EnumEquidBreed_Kreuzung_ZVCH", ResourceType = typeof(LocalizationForEnumerations))]
		[EnumMember()]
		[ExternalKey(60)]
		[EquidSpeciesClass(EnumEquidSpecies.Pferd)]
		[EquidWithersClass(EnumEquidWithersClass.LessOrEqualThan148cm)]
		Kreuzung_ZVCH = 60,
		[Display(Name = "EnumEquidBreed_Lettisches_Warmblut", ResourceType = typeof(LocalizationForEnumerations))]
		[EnumMember()]
		[ExternalKey(61)]
		[EquidSpeciesClass(EnumEquidSpecies.Pferd)]
		[EquidWithersClass(EnumEquidWithersClass.GreaterThan148cm)]
		Lettisches_Warmblut = 61,
		/// <summary>
		/// Lewitzer (62) and Lewitzschecke (63) are consecutive members with identical species and
		/// withers classes.
		/// </summary>
		[Display(Name = "EnumEquidBreed_Lewitzer", ResourceType = typeof(LocalizationForEnumerations))]
		[EnumMember()]
		[ExternalKey(62)]
		[EquidSpeciesClass(EnumEquidSpecies.Pferd)]
		[EquidWithersClass(EnumEquidWithersClass.LessOrEqualThan148cm)]
		Lewitzer = 62,
		[Display(Name = "EnumEquidBreed_Lewitzschecke", ResourceType = typeof(LocalizationForEnumerations))]
		[EnumMember()]
		[ExternalKey(63)]
		[EquidSpeciesClass(EnumEquidSpecies.Pferd)]
		[EquidWithersClass(EnumEquidWithersClass.LessOrEqualThan148cm)]
		Lewitzschecke = 63,
		[Display(Name = "EnumEquidBreed_Lipizzaner", ResourceType = typeof(LocalizationForEnumerations))]
		[EnumMember()]
		[ExternalKey(64)]
		[EquidSpeciesClass(EnumEquidSpecies.Pferd)]
		[EquidWithersClass(EnumEquidWithersClass.GreaterThan148cm)]
		Lipizzaner = 64,
		[Display(Name = "EnumEquidBreed_Littauisches_Warmblut", ResourceType = typeof(LocalizationForEnumerations))]
		[EnumMember()]
		[ExternalKey(65)]
		[EquidSpeciesClass(EnumEquidSpecies.Pferd)]
		[EquidWithersClass(EnumEquidWithersClass.GreaterThan148cm)]
		Littauisches_Warmblut = 65,
		[Display(Name = "EnumEquidBreed_Lusitano", ResourceType = typeof(LocalizationForEnumerations))]
		[EnumMember()]
		[ExternalKey(66)]
		[EquidSpeciesClass(EnumEquidSpecies.Pferd)]
		[EquidWithersClass(EnumEquidWithersClass.GreaterThan148cm)]
		Lusitano = 66,
		[Display(Name = "EnumEquidBreed_Luxemburgisches_Warmblut", ResourceType = typeof(LocalizationForEnumerations))]
		[EnumMember()]
		[ExternalKey(67)]
		[EquidSpeciesClass(EnumEquidSpecies.Pferd)]
		[EquidWithersClass(EnumEquidWithersClass.GreaterThan148cm)]
		Luxemburgisches_Warmblut = 67,
		/// <summary>
		/// Maulesel is the only member whose species class is EnumEquidSpecies.Maulesel, just as
		/// Maultier below is the only one with EnumEquidSpecies.Maultier. Both take
		/// LessOrEqualThan148cm.
		/// </summary>
		[Display(Name = "EnumEquidBreed_Maulesel", ResourceType = typeof(LocalizationForEnumerations))]
		[EnumMember()]
		[ExternalKey(68)]
		[EquidSpeciesClass(EnumEquidSpecies.Maulesel)]
		[EquidWithersClass(EnumEquidWithersClass.LessOrEqualThan148cm)]
		Maulesel = 68,
		/// <summary>
		/// Value 69 directly follows Maulesel at 68. A lookup from species class to breeds finds
		/// exactly one member for each of these two classes.
		/// </summary>
		[Display(Name = "EnumEquidBreed_Maultier", ResourceType = typeof(LocalizationForEnumerations))]
		[EnumMember()]
		[ExternalKey(69)]
		[EquidSpeciesClass(EnumEquidSpecies.Maultier)]
		[EquidWithersClass(EnumEquidWithersClass.LessOrEqualThan148cm)]
		Maultier = 69,
		/// <summary>
		/// The trailing underscore belongs to both the member name and the resource key.
		/// DataContractSerializer writes "Mazedonier_" with the underscore, so trimming it changes
		/// the serialized text and breaks reading older data.
		/// </summary>
		[Display(Name = "EnumEquidBreed_Mazedonier_", ResourceType = typeof(LocalizationForEnumerations))]
		[EnumMember()]
		[ExternalKey(70)]
		[EquidSpeciesClass(EnumEquidSpecies.Pferd)]
		[EquidWithersClass(EnumEquidWithersClass.LessOrEqualThan148cm)]
		Mazedonier_ = 70,
		/// <summary>
		/// Unlike Achal_Tekkiner_Partbred, which is GreaterThan148cm like its base at 1, this
		/// Partbred variant keeps LessOrEqualThan148cm like Mazedonier_ at 70.
		/// </summary>
		[Display(Name = "EnumEquidBreed_Mazedonier_Partbred", ResourceType = typeof(LocalizationForEnumerations))]
		[EnumMember()]
		[ExternalKey(71)]
		[EquidSpeciesClass(EnumEquidSpecies.Pferd)]
		[EquidWithersClass(EnumEquidWithersClass.LessOrEqualThan148cm)]
		Mazedonier_Partbred = 71,
		[Display(Name = "EnumEquidBreed_Mecklenburger", ResourceType = typeof(LocalizationForEnumerations))]
		[EnumMember()]
		[ExternalKey(72)]
		[EquidSpeciesClass(EnumEquidSpecies.Pferd)]
		[EquidWithersClass(EnumEquidWithersClass.GreaterThan148cm)]
		Mecklenburger = 72,
		[Display(Name = "EnumEquidBreed_Merens", ResourceType = typeof(LocalizationForEnumerations))]
		[EnumMember()]
		[ExternalKey(73)]
		[EquidSpeciesClass(EnumEquidSpecies.Pferd)]
		[EquidWithersClass(EnumEquidWithersClass.LessOrEqualThan148cm)]
		Merens = 73,
		[Display(Name = "EnumEquidBreed_Missouri_Foxtrotter", ResourceType = typeof(LocalizationForEnumerations))]
		[EnumMember()]
		[ExternalKey(74)]
		[EquidSpeciesClass(EnumEquidSpecies.Pferd)]
		[EquidWithersClass(EnumEquidWithersClass.LessOrEqualThan148cm)]
		Missouri_Foxtrotter = 74,
		[Display(Name = "EnumEquidBreed_Morgan", ResourceType = typeof(LocalizationForEnumerations))]
		[EnumMember()]
		[ExternalKey(75)]
		[EquidSpeciesClass(EnumEquidSpecies.Pferd)]
		[EquidWithersClass(EnumEquidWithersClass.LessOrEqualThan148cm)]
		Morgan = 75,
		[Display(Name = "EnumEquidBreed_New_Forest", ResourceType = typeof(LocalizationForEnumerations))]
		[EnumMember()]
		[ExternalKey(76)]
		[EquidSpeciesClass(EnumEquidSpecies.Pferd)]
		[EquidWithersClass(EnumEquidWithersClass.LessOrEqualThan148cm)]
		New_Forest = 76,
		[Display(Name = "EnumEquidBreed_Noriker", ResourceType = typeof(LocalizationForEnumerations))]
		[EnumMember()]
		[ExternalKey(77)]
		[EquidSpeciesClass(EnumEquidSpecies.Pferd)]
		[EquidWithersClass(EnumEquidWithersClass.GreaterThan148cm)]
		Noriker = 77,
		[Display(Name = "EnumEquidBreed_Oesterr_Warmblut", ResourceType = typeof(LocalizationForEnumerations))]
		[EnumMember()]
		[ExternalKey(78)]
		[EquidSpeciesClass(EnumEquidSpecies.Pferd)]
		[EquidWithersClass(EnumEquidWithersClass.GreaterThan148cm)]
		Oesterr_Warmblut = 78,
		/// <summary>
		/// Oldenburger_Pferd (79), Internationales_Oldenburger_Springpferd (165) and
		/// Ostfriese_Alt_Oldenburger (173) all carry the Oldenburger fragment but are unrelated
		/// numbers.
		/// </summary>
		[Display(Name = "EnumEquidBreed_Oldenburger_Pferd", ResourceType = typeof(LocalizationForEnumerations))]
		[EnumMember()]
		[ExternalKey(79)]
		[EquidSpeciesClass(EnumEquidSpecies.Pferd)]
		[EquidWithersClass(EnumEquidWithersClass.GreaterThan148cm)]
		Oldenburger_Pferd = 79,
		[Display(Name = "EnumEquidBreed_Orlow", ResourceType = typeof(LocalizationForEnumerations))]
		[EnumMember()]
		[ExternalKey(80)]
		[EquidSpeciesClass(EnumEquidSpecies.Pferd)]
		[EquidWithersClass(EnumEquidWithersClass.GreaterThan148cm)]
		Orlow = 80,
		[Display(Name = "EnumEquidBreed_Ostfriese", ResourceType = typeof(LocalizationForEnumerations))]
		[EnumMember()]
		[ExternalKey(81)]
		[EquidSpeciesClass(EnumEquidSpecies.Pferd)]
		[EquidWithersClass(EnumEquidWithersClass.GreaterThan148cm)]
		Ostfriese = 81,
		/// <summary>
		/// Paint (82) and Paint_Horse (83) are two members with identical classes. A value read
		/// back as 82 stays Paint and is never turned into 83.
		/// </summary>
		[Display(Name = "EnumEquidBreed_Paint", ResourceType = typeof(LocalizationForEnumerations))]
		[EnumMember()]
		[ExternalKey(82)]
		[EquidSpeciesClass(EnumEquidSpecies.Pferd)]
		[EquidWithersClass(EnumEquidWithersClass.GreaterThan148cm)]
		Paint = 82,
		[Display(Name = "EnumEquidBreed_Paint_Horse", ResourceType = typeof(LocalizationForEnumerations))]
		[EnumMember()]
		[ExternalKey(83)]
		[EquidSpeciesClass(EnumEquidSpecies.Pferd)]
		[EquidWithersClass(EnumEquidWithersClass.GreaterThan148cm)]
		Paint_Horse = 83,
		/// <summary>
		/// Palomino (84) and Pinto (92) take LessOrEqualThan148cm like most Pferd members that have
		/// no withers-related word in their names. Even so, only the attribute of the member
		/// decides the class.
		/// </summary>
		[Display(Name = "EnumEquidBreed_Palomino", ResourceType = typeof(LocalizationForEnumerations))]
		[EnumMember()]
		[ExternalKey(84)]
		[EquidSpeciesClass(EnumEquidSpecies.Pferd)]
		[EquidWithersClass(EnumEquidWithersClass.LessOrEqualThan148cm)]
		Palomino = 84,
		/// <summary>
		/// Partbred is a member of its own at 85, separate from names that carry Partbred as a
		/// part, such as Achal_Tekkiner_Partbred (2) and Welsh_Partbred_WK (121).
		/// </summary>
		[Display(Name = "EnumEquidBreed_Partbred", ResourceType = typeof(LocalizationForEnumerations))]
		[EnumMember()]
		[ExternalKey(85)]
		[EquidSpeciesClass(EnumEquidSpecies.Pferd)]
		[EquidWithersClass(EnumEquidWithersClass.LessOrEqualThan148cm)]
		Partbred = 85,
		[Display(Name = "EnumEquidBreed_Partbredaraber", ResourceType = typeof(LocalizationForEnumerations))]
		[EnumMember()]
		[ExternalKey(86)]
		[EquidSpeciesClass(EnumEquidSpecies.Pferd)]
		[EquidWithersClass(EnumEquidWithersClass.LessOrEqualThan148cm)]
		Partbredaraber = 86,
		/// <summary>
		/// Paso and its three variants occupy 87 to 90, while Paso_Iberoamericano sits at 174. All
		/// five are LessOrEqualThan148cm.
		/// </summary>
		[Display(Name = "EnumEquidBreed_Paso", ResourceType = typeof(LocalizationForEnumerations))]
		[EnumMember()]
		[ExternalKey(87)]
		[EquidSpeciesClass(EnumEquidSpecies.Pferd)]
		[EquidWithersClass(EnumEquidWithersClass.LessOrEqualThan148cm)]
		Paso = 87,
		[Display(Name = "EnumEquidBreed_Paso_Colombiano", ResourceType = typeof(LocalizationForEnumerations))]
		[EnumMember()]
		[ExternalKey(88)]
		[EquidSpeciesClass(EnumEquidSpecies.Pferd)]
		[EquidWithersClass(EnumEquidWithersClass.LessOrEqualThan148cm)]
		Paso_Colombiano = 88,
		[Display(Name = "EnumEquidBreed_Paso_Fino", ResourceType = typeof(LocalizationForEnumerations))]
		[EnumMember()]
		[ExternalKey(89)]
		[EquidSpeciesClass(EnumEquidSpecies.Pferd)]
		[EquidWithersClass(EnumEquidWithersClass.LessOrEqualThan148cm)]
		Paso_Fino = 89,
		[Display(Name = "EnumEquidBreed_Paso_Peruano", ResourceType = typeof(LocalizationForEnumerations))]
		[EnumMember()]
		[ExternalKey(90)]
		[EquidSpeciesClass(EnumEquidSpecies.Pferd)]
		[EquidWithersClass(EnumEquidWithersClass.LessOrEqualThan148cm)]
		Paso_Peruano = 90,
		[Display(Name = "EnumEquidBreed_Percheron", ResourceType = typeof(LocalizationForEnumerations))]
		[EnumMember()]
		[ExternalKey(91)]
		[EquidSpeciesClass(EnumEquidSpecies.Pferd)]
		[EquidWithersClass(EnumEquidWithersClass.GreaterThan148cm)]
		Percheron = 91,
		[Display(Name = "EnumEquidBreed_Pinto", ResourceType = typeof(LocalizationForEnumerations))]
		[EnumMember()]
		[ExternalKey(92)]
		[EquidSpeciesClass(EnumEquidSpecies.Pferd)]
		[EquidWithersClass(EnumEquidWithersClass.LessOrEqualThan148cm)]
		Pinto = 92,
		[Display(Name = "EnumEquidBreed_Pleven", ResourceType = typeof(LocalizationForEnumerations))]
		[EnumMember()]
		[ExternalKey(93)]
		[EquidSpeciesClass(EnumEquidSpecies.Pferd)]
		[EquidWithersClass(EnumEquidWithersClass.GreaterThan148cm)]
		Pleven = 93,
		/// <summary>
		/// Polen_Trakehner (94), Trakehner (116) and Polnisches_Warmblut (141) are separate
		/// members, all GreaterThan148cm.
		/// </summary>
		[Display(Name = "EnumEquidBreed_Polen_Trakehner", ResourceType = typeof(LocalizationForEnumerations))]
		[EnumMember()]
		[ExternalKey(94)]
		[EquidSpeciesClass(EnumEquidSpecies.Pferd)]
		[EquidWithersClass(EnumEquidWithersClass.GreaterThan148cm)]
		Polen_Trakehner = 94,
		[Display(Name = "EnumEquidBreed_Pottok", ResourceType = typeof(LocalizationForEnumerations))]
		[EnumMember()]
		[ExternalKey(95)]
		[EquidSpeciesClass(EnumEquidSpecies.Pferd)]
		[EquidWithersClass(EnumEquidWithersClass.LessOrEqualThan148cm)]
		Pottok = 95,
		[Display(Name = "EnumEquidBreed_Przewalski", ResourceType = typeof(LocalizationForEnumerations))]
		[EnumMember()]
		[ExternalKey(96)]
		[EquidSpeciesClass(EnumEquidSpecies.Pferd)]
		[EquidWithersClass(EnumEquidWithersClass.LessOrEqualThan148cm)]
		Przewalski = 96,
		/// <summary>
		/// The lower-case words are part of the member name. The resource key and the serialized
		/// name use exactly this casing, and Enum.Parse matches it only when ignoreCase is false
		/// and the text is identical, or when ignoreCase is true.
		/// </summary>
		[Display(Name = "EnumEquidBreed_Pura_raza_espanola", ResourceType = typeof(LocalizationForEnumerations))]
		[EnumMember()]
		[ExternalKey(97)]
		[EquidSpeciesClass(EnumEquidSpecies.Pferd)]
		[EquidWithersClass(EnumEquidWithersClass.GreaterThan148cm)]
		Pura_raza_espanola = 97,
		[Display(Name = "EnumEquidBreed_Quarter_Horse", ResourceType = typeof(LocalizationForEnumerations))]
		[EnumMember()]
		[ExternalKey(98)]
		[EquidSpeciesClass(EnumEquidSpecies.Pferd)]
		[EquidWithersClass(EnumEquidWithersClass.LessOrEqualThan148cm)]
		Quarter_Horse = 98,
		/// <summary>
		/// Rheinland (99), Warmblut_Rheinland_Pfalz_Saar (117) and Rheinisch_Deutsches_Kaltblut
		/// (176) are three separate numbers with a related name part.
		/// </summary>
		[Display(Name = "EnumEquidBreed_Rheinland", ResourceType = typeof(LocalizationForEnumerations))]
		[EnumMember()]
		[ExternalKey(99)]
		[EquidSpeciesClass(EnumEquidSpecies.Pferd)]
		[EquidWithersClass(EnumEquidWithersClass.GreaterThan148cm)]
		Rheinland = 99,
		/// <summary>
		/// Value 100 is the first three-digit value. Sorting values as text would place "100"
		/// before "11", so ordered output must compare the numbers.
		/// </summary>
		[Display(Name = "EnumEquidBreed_Russisches_Warmblut", ResourceType = typeof(LocalizationForEnumerations))]
		[EnumMember()]
		[ExternalKey(100)]
		[EquidSpeciesClass(EnumEquidSpecies.Pferd)]
		[EquidWithersClass(EnumEquidWithersClass.GreaterThan148cm)]
		Russisches_Warmblut = 100,
		/// <summary>
		/// Sachsen (101) and Sachsen_Anhaltiner (102) are consecutive members with identical
		/// classes.
		/// </summary>
		[Display(Name = "EnumEquidBreed_Sachsen", ResourceType = typeof(LocalizationForEnumerations))]
		[EnumMember()]
		[ExternalKey(101)]
		[EquidSpeciesClass(EnumEquidSpecies.Pferd)]
		[EquidWithersClass(EnumEquidWithersClass.GreaterThan148cm)]
		Sachsen = 101,
		[Display(Name = "EnumEquidBreed_Sachsen_Anhaltiner", ResourceType = typeof(LocalizationForEnumerations))]
		[EnumMember()]
		[ExternalKey(102)]
		[EquidSpeciesClass(EnumEquidSpecies.Pferd)]
		[EquidWithersClass(EnumEquidWithersClass.GreaterThan148cm)]
		Sachsen_Anhaltiner = 102,
		[Display(Name = "EnumEquidBreed_Selle_Francais", ResourceType = typeof(LocalizationForEnumerations))]
		[EnumMember()]
		[ExternalKey(103)]
		[EquidSpeciesClass(EnumEquidSpecies.Pferd)]
		[EquidWithersClass(EnumEquidWithersClass.GreaterThan148cm)]
		Selle_Francais = 103,
		[Display(Name = "EnumEquidBreed_Shagya_Araber", ResourceType = typeof(LocalizationForEnumerations))]
		[EnumMember()]
		[ExternalKey(104)]
		[EquidSpeciesClass(EnumEquidSpecies.Pferd)]
		[EquidWithersClass(EnumEquidWithersClass.GreaterThan148cm)]
		Shagya_Araber = 104,
		/// <summary>
		/// Shetlandpony (105), Mini_Shetlandpony (156) and Deutsches_Partbred_Shetland_Pony (161)
		/// all take LessOrEqualThan148cm. Each is its own value, with no shared range.
		/// </summary>
		[Display(Name = "EnumEquidBreed_Shetlandpony", ResourceType = typeof(LocalizationForEnumerations))]
		[EnumMember()]
		[ExternalKey(105)]
		[EquidSpeciesClass(EnumEquidSpecies.Pferd)]
		[EquidWithersClass(EnumEquidWithersClass.LessOrEqualThan148cm)]
		Shetlandpony = 105,
		[Display(Name = "EnumEquidBreed_Shire_Horse", ResourceType = typeof(LocalizationForEnumerations))]
		[EnumMember()]
		[ExternalKey(106)]
		[EquidSpeciesClass(EnumEquidSpecies.Pferd)]
		[EquidWithersClass(EnumEquidWithersClass.GreaterThan148cm)]
		Shire_Horse = 106,
		[Display(Name = "EnumEquidBreed_Slowenisches_Warmblut", ResourceType = typeof(LocalizationForEnumerations))]
		[EnumMember()]
		[ExternalKey(107)]
		[EquidSpeciesClass(EnumEquidSpecies.Pferd)]
		[EquidWithersClass(EnumEquidWithersClass.GreaterThan148cm)]
		Slowenisches_Warmblut = 107,
		[Display(Name = "EnumEquidBreed_Special_Color_Schweiz", ResourceType = typeof(LocalizationForEnumerations))]
		[EnumMember()]
		[ExternalKey(108)]
		[EquidSpeciesClass(EnumEquidSpecies.Pferd)]
		[EquidWithersClass(EnumEquidWithersClass.LessOrEqualThan148cm)]
		Special_Color_Schweiz = 108,
		/// <summary>
		/// Sporthorse_Brasilien (109) and Sporthorse_Mexico (110) are consecutive GreaterThan148cm
		/// members. British_Sporthorse at 25 is a third with the same word.
		/// </summary>
		[Display(Name = "EnumEquidBreed_Sporthorse_Brasilien", ResourceType = typeof(LocalizationForEnumerations))]
		[EnumMember()]
		[ExternalKey(109)]
		[EquidSpeciesClass(EnumEquidSpecies.Pferd)]
		[EquidWithersClass(EnumEquidWithersClass.GreaterThan148cm)]
		Sporthorse_Brasilien = 109,
		[Display(Name = "EnumEquidBreed_Sporthorse_Mexico", ResourceType = typeof(LocalizationForEnumerations))]
		[EnumMember()]
		[ExternalKey(110)]
		[EquidSpeciesClass(EnumEquidSpecies.Pferd)]
		[EquidWithersClass(EnumEquidWithersClass.GreaterThan148cm)]
		Sporthorse_Mexico = 110,
		[Display(Name = "EnumEquidBreed_Tennessee_Walking_Horse", ResourceType = typeof(LocalizationForEnumerations))]
		[EnumMember()]
		[ExternalKey(111)]
		[EquidSpeciesClass(EnumEquidSpecies.Pferd)]
		[EquidWithersClass(EnumEquidWithersClass.GreaterThan148cm)]
		Tennessee_Walking_Horse = 111,
		[Display(Name = "EnumEquidBreed_Thueringer", ResourceType = typeof(LocalizationForEnumerations))]
		[EnumMember()]
		[ExternalKey(112)]
		[EquidSpeciesClass(EnumEquidSpecies.Pferd)]
		[EquidWithersClass(EnumEquidWithersClass.GreaterThan148cm)]
		Thueringer = 112,
		[Display(Name = "EnumEquidBreed_Tinker", ResourceType = typeof(LocalizationForEnumerations))]
		[EnumMember()]
		[ExternalKey(113)]
		[EquidSpeciesClass(EnumEquidSpecies.Pferd)]
		[EquidWithersClass(EnumEquidWithersClass.LessOrEqualThan148cm)]
		Tinker = 113,
		/// <summary>
		/// Traber (114) and Trait_Comtois (115) both take LessOrEqualThan148cm, while Trakehner at
		/// 116 takes GreaterThan148cm.
		/// </summary>
		[Display(Name = "EnumEquidBreed_Traber", ResourceType = typeof(LocalizationForEnumerations))]
		[EnumMember()]
		[ExternalKey(114)]
		[EquidSpeciesClass(EnumEquidSpecies.Pferd)]
		[EquidWithersClass(EnumEquidWithersClass.LessOrEqualThan148cm)]
		Traber = 114,
		[Display(Name = "EnumEquidBreed_Trait_Comtois", ResourceType = typeof(LocalizationForEnumerations))]
		[EnumMember()]
		[ExternalKey(115)]
		[EquidSpeciesClass(EnumEquidSpecies.Pferd)]
		[EquidWithersClass(EnumEquidWithersClass.LessOrEqualThan148cm)]
		Trait_Comtois = 115,
		[Display(Name = "EnumEquidBreed_Trakehner", ResourceType = typeof(LocalizationForEnumerations))]
		[EnumMember()]
		[ExternalKey(116)]
		[EquidSpeciesClass(EnumEquidSpecies.Pferd)]
		[EquidWithersClass(EnumEquidWithersClass.GreaterThan148cm)]
		Trakehner = 116,
		[Display(Name = "EnumEquidBreed_Warmblut_Rheinland_Pfalz_Saar", ResourceType = typeof(LocalizationForEnumerations))]
		[EnumMember()]
		[ExternalKey(117)]
		[EquidSpeciesClass(EnumEquidSpecies.Pferd)]
		[EquidWithersClass(EnumEquidWithersClass.GreaterThan148cm)]
		Warmblut_Rheinland_Pfalz_Saar = 117,
		/// <summary>
		/// Welsh at 118 is followed by five Welsh_ members at 119 through 123, all
		/// LessOrEqualThan148cm. Their suffixes are part of each serialized member name and
		/// resource key.
		/// </summary>
		[Display(Name = "EnumEquidBreed_Welsh", ResourceType = typeof(LocalizationForEnumerations))]
		[EnumMember()]
		[ExternalKey(118)]
		[EquidSpeciesClass(EnumEquidSpecies.Pferd)]
		[EquidWithersClass(EnumEquidWithersClass.LessOrEqualThan148cm)]
		Welsh = 118,
		[Display(Name = "EnumEquidBreed_Welsh_Cob_Sektion_D_WD", ResourceType = typeof(LocalizationForEnumerations))]
		[EnumMember()]
		[ExternalKey(119)]
		[EquidSpeciesClass(EnumEquidSpecies.Pferd)]
		[EquidWithersClass(EnumEquidWithersClass.LessOrEqualThan148cm)]
		Welsh_Cob_Sektion_D_WD = 119,
		[Display(Name = "EnumEquidBreed_Welsh_Mountain_Pony_WA", ResourceType = typeof(LocalizationForEnumerations))]
		[EnumMember()]
		[ExternalKey(120)]
		[EquidSpeciesClass(EnumEquidSpecies.Pferd)]
		[EquidWithersClass(EnumEquidWithersClass.LessOrEqualThan148cm)]
		Welsh_Mountain_Pony_WA = 120,
		[Display(Name = "EnumEquidBreed_Welsh_Partbred_WK", ResourceType = typeof(LocalizationForEnumerations))]
		[EnumMember()]
		[ExternalKey(121)]
		[EquidSpeciesClass(EnumEquidSpecies.Pferd)]
		[EquidWithersClass(EnumEquidWithersClass.LessOrEqualThan148cm)]
		Welsh_Partbred_WK = 121,
		[Display(Name = "EnumEquidBreed_Welsh_Pony_Cob_Typ_WC", ResourceType = typeof(LocalizationForEnumerations))]
		[EnumMember()]
		[ExternalKey(122)]
		[EquidSpeciesClass(EnumEquidSpecies.Pferd)]
		[EquidWithersClass(EnumEquidWithersClass.LessOrEqualThan148cm)]
		Welsh_Pony_Cob_Typ_WC = 122,
		[Display(Name = "EnumEquidBreed_Welsh_Riding_Pony_WB", ResourceType = typeof(LocalizationForEnumerations))]
		[EnumMember()]
		[ExternalKey(123)]
		[EquidSpeciesClass(EnumEquidSpecies.Pferd)]
		[EquidWithersClass(EnumEquidWithersClass.LessOrEqualThan148cm)]
		Welsh_Riding_Pony_WB = 123,
		[Display(Name = "EnumEquidBreed_Westfale", ResourceType = typeof(LocalizationForEnumerations))]
		[EnumMember()]
		[ExternalKey(124)]
		[EquidSpeciesClass(EnumEquidSpecies.Pferd)]
		[EquidWithersClass(EnumEquidWithersClass.GreaterThan148cm)]
		Westfale = 124,
		[Display(Name = "EnumEquidBreed_Wuerttemberger", ResourceType = typeof(LocalizationForEnumerations))]
		[EnumMember()]
		[ExternalKey(125)]
		[EquidSpeciesClass(EnumEquidSpecies.Pferd)]
		[EquidWithersClass(EnumEquidWithersClass.GreaterThan148cm)]
		Wuerttemberger = 125,
		/// <summary>
		/// Zangersheide at 126 is followed by Zweibruecken at 128, so 127 names no member. A cast
		/// of 127 behaves like the unnamed 35: ToString gives "127" and data-contract serialization
		/// fails.
		/// </summary>
		[Display(Name = "EnumEquidBreed_Zangersheide", ResourceType = typeof(LocalizationForEnumerations))]
		[EnumMember()]
		[ExternalKey(126)]
		[EquidSpeciesClass(EnumEquidSpecies.Pferd)]
		[EquidWithersClass(EnumEquidWithersClass.GreaterThan148cm)]
		Zangersheide = 126,
		[Display(Name = "EnumEquidBreed_Zweibruecken", ResourceType = typeof(LocalizationForEnumerations))]
		[EnumMember()]
		[ExternalKey(128)]
		[EquidSpeciesClass(EnumEquidSpecies.Pferd)]
		[EquidWithersClass(EnumEquidWithersClass.GreaterThan148cm)]
		Zweibruecken = 128,
		/// <summary>
		/// Values 1 to 128 run mostly in alphabetical name order, but from 129 on members such as
		/// Freiberger, Haflinger, Schweizer_Warmblut and Araber follow no such order. A list that
		/// must be alphabetical has to sort by name or label, not by value.
		/// </summary>
		[Display(Name = "EnumEquidBreed_Freiberger", ResourceType = typeof(LocalizationForEnumerations))]
		[EnumMember()]
		[ExternalKey(129)]
		[EquidSpeciesClass(EnumEquidSpecies.Pferd)]
		[EquidWithersClass(EnumEquidWithersClass.GreaterThan148cm)]
		Freiberger = 129,
		/// <summary>
		/// Haflinger here at 130 is distinct from Haflinger_Mischrasse at 49, and both take
		/// LessOrEqualThan148cm.
		/// </summary>
		[Display(Name = "EnumEquidBreed_Haflinger", ResourceType = typeof(LocalizationForEnumerations))]
		[EnumMember()]
		[ExternalKey(130)]
		[EquidSpeciesClass(EnumEquidSpecies.Pferd)]
		[EquidWithersClass(EnumEquidWithersClass.LessOrEqualThan148cm)]
		Haflinger = 130,
		/// <summary>
		/// Schweizer_Warmblut (131) is GreaterThan148cm while Schweizer_Zuchtpferd (193) is
		/// LessOrEqualThan148cm.
		/// </summary>
		[Display(Name = "EnumEquidBreed_Schweizer_Warmblut", ResourceType = typeof(LocalizationForEnumerations))]
		[EnumMember()]
		[ExternalKey(131)]
		[EquidSpeciesClass(EnumEquidSpecies.Pferd)]
		[EquidWithersClass(EnumEquidWithersClass.GreaterThan148cm)]
		Schweizer_Warmblut = 131,
		/// <summary>
		/// Araber at 132 is LessOrEqualThan148cm, the same as Arabisches_Vollblut at 16, whereas
		/// Araber_Berber at 15 is GreaterThan148cm.
		/// </summary>
		[Display(Name = "EnumEquidBreed_Araber", ResourceType = typeof(LocalizationForEnumerations))]
		[EnumMember()]
		[ExternalKey(132)]
		[EquidSpeciesClass(EnumEquidSpecies.Pferd)]
		[EquidWithersClass(EnumEquidWithersClass.LessOrEqualThan148cm)]
		Araber = 132,
		/// <summary>
		/// Pony, Warmblut, Vollblut, Kaltblut, Kreuzung and Andere each hold their own value from
		/// 133 through 138. Warmblut and Kaltblut take GreaterThan148cm, while Pony, Vollblut,
		/// Kreuzung and Andere take LessOrEqualThan148cm.
		/// </summary>
		[Display(Name = "EnumEquidBreed_Pony", ResourceType = typeof(LocalizationForEnumerations))]
		[EnumMember()]
		[ExternalKey(133)]
		[EquidSpeciesClass(EnumEquidSpecies.Pferd)]
		[EquidWithersClass(EnumEquidWithersClass.LessOrEqualThan148cm)]
		Pony = 133,
		[Display(Name = "EnumEquidBreed_Warmblut", ResourceType = typeof(LocalizationForEnumerations))]
		[EnumMember()]
		[ExternalKey(134)]
		[EquidSpeciesClass(EnumEquidSpecies.Pferd)]
		[EquidWithersClass(EnumEquidWithersClass.GreaterThan148cm)]
		Warmblut = 134,
		[Display(Name = "EnumEquidBreed_Vollblut", ResourceType = typeof(LocalizationForEnumerations))]
		[EnumMember()]
		[ExternalKey(135)]
		[EquidSpeciesClass(EnumEquidSpecies.Pferd)]
		[EquidWithersClass(EnumEquidWithersClass.LessOrEqualThan148cm)]
		Vollblut = 135,
		[Display(Name = "EnumEquidBreed_Kaltblut", ResourceType = typeof(LocalizationForEnumerations))]
		[EnumMember()]
		[ExternalKey(136)]
		[EquidSpeciesClass(EnumEquidSpecies.Pferd)]
		[EquidWithersClass(EnumEquidWithersClass.GreaterThan148cm)]
		Kaltblut = 136,
		[Display(Name = "EnumEquidBreed_Kreuzung", ResourceType = typeof(LocalizationForEnumerations))]
		[EnumMember()]
		[ExternalKey(137)]
		[EquidSpeciesClass(EnumEquidSpecies.Pferd)]
		[EquidWithersClass(EnumEquidWithersClass.LessOrEqualThan148cm)]
		Kreuzung = 137,
		/// <summary>
		/// Andere (138) is species Pferd, whereas Andere_Eselrasse (43) is species Esel, so the two
		/// are not interchangeable when a species has to match.
		/// </summary>
		[Display(Name = "EnumEquidBreed_Andere", ResourceType = typeof(LocalizationForEnumerations))]
		[EnumMember()]
		[ExternalKey(138)]
		[EquidSpeciesClass(EnumEquidSpecies.Pferd)]
		[EquidWithersClass(EnumEquidWithersClass.LessOrEqualThan148cm)]
		Andere = 138,
		/// <summary>
		/// The trailing KWPN is part of the member name and therefore of the serialized text and
		/// the resource key.
		/// </summary>
		[Display(Name = "EnumEquidBreed_Hollaendisches_Warmblut_KWPN", ResourceType = typeof(LocalizationForEnumerations))]
		[EnumMember()]
		[ExternalKey(139)]
		[EquidSpeciesClass(EnumEquidSpecies.Pferd)]
		[EquidWithersClass(EnumEquidWithersClass.GreaterThan148cm)]
		Hollaendisches_Warmblut_KWPN = 139,
		/// <summary>
		/// The values 140 through 144 form a run of Warmblut members that all take
		/// GreaterThan148cm.
		/// </summary>
		[Display(Name = "EnumEquidBreed_Daenisches_Warmblut", ResourceType = typeof(LocalizationForEnumerations))]
		[EnumMember()]
		[ExternalKey(140)]
		[EquidSpeciesClass(EnumEquidSpecies.Pferd)]
		[EquidWithersClass(EnumEquidWithersClass.GreaterThan148cm)]
		Daenisches_Warmblut = 140,
		[Display(Name = "EnumEquidBreed_Polnisches_Warmblut", ResourceType = typeof(LocalizationForEnumerations))]
		[EnumMember()]
		[ExternalKey(141)]
		[EquidSpeciesClass(EnumEquidSpecies.Pferd)]
		[EquidWithersClass(EnumEquidWithersClass.GreaterThan148cm)]
		Polnisches_Warmblut = 141,
		[Display(Name = "EnumEquidBreed_Ungarisches_Warmblut", ResourceType = typeof(LocalizationForEnumerations))]
		[EnumMember()]
		[ExternalKey(142)]
		[EquidSpeciesClass(EnumEquidSpecies.Pferd)]
		[EquidWithersClass(EnumEquidWithersClass.GreaterThan148cm)]
		Ungarisches_Warmblut = 142,
		[Display(Name = "EnumEquidBreed_Tschechisches_Warmblut", ResourceType = typeof(LocalizationForEnumerations))]
		[EnumMember()]
		[ExternalKey(143)]
		[EquidSpeciesClass(EnumEquidSpecies.Pferd)]
		[EquidWithersClass(EnumEquidWithersClass.GreaterThan148cm)]
		Tschechisches_Warmblut = 143,
		[Display(Name = "EnumEquidBreed_Italienisches_Warmblut", ResourceType = typeof(LocalizationForEnumerations))]
		[EnumMember()]
		[ExternalKey(144)]
		[EquidSpeciesClass(EnumEquidSpecies.Pferd)]
		[EquidWithersClass(EnumEquidWithersClass.GreaterThan148cm)]
		Italienisches_Warmblut = 144,
		[Display(Name = "EnumEquidBreed_CH_Sportpferd", ResourceType = typeof(LocalizationForEnumerations))]
		[EnumMember()]
		[ExternalKey(145)]
		[EquidSpeciesClass(EnumEquidSpecies.Pferd)]
		[EquidWithersClass(EnumEquidWithersClass.GreaterThan148cm)]
		CH_Sportpferd = 145,
		/// <summary>
		/// Halbblut (146) is LessOrEqualThan148cm while Schwedisches_Halbblut (147), one value
		/// later, is GreaterThan148cm.
		/// </summary>
		[Display(Name = "EnumEquidBreed_Halbblut", ResourceType = typeof(LocalizationForEnumerations))]
		[EnumMember()]
		[ExternalKey(146)]
		[EquidSpeciesClass(EnumEquidSpecies.Pferd)]
		[EquidWithersClass(EnumEquidWithersClass.LessOrEqualThan148cm)]
		Halbblut = 146,
		[Display(Name = "EnumEquidBreed_Schwedisches_Halbblut", ResourceType = typeof(LocalizationForEnumerations))]
		[EnumMember()]
		[ExternalKey(147)]
		[EquidSpeciesClass(EnumEquidSpecies.Pferd)]
		[EquidWithersClass(EnumEquidWithersClass.GreaterThan148cm)]
		Schwedisches_Halbblut = 147,
		/// <summary>
		/// Daenisches_Reitpony (148) is LessOrEqualThan148cm and Daenisches_Warmblut (140) is
		/// GreaterThan148cm, so members sharing a name prefix can differ in class.
		/// </summary>
		[Display(Name = "EnumEquidBreed_Daenisches_Reitpony", ResourceType = typeof(LocalizationForEnumerations))]
		[EnumMember()]
		[ExternalKey(148)]
		[EquidSpeciesClass(EnumEquidSpecies.Pferd)]
		[EquidWithersClass(EnumEquidWithersClass.LessOrEqualThan148cm)]
		Daenisches_Reitpony = 148,
		[Display(Name = "EnumEquidBreed_Bardigiano", ResourceType = typeof(LocalizationForEnumerations))]
		[EnumMember()]
		[ExternalKey(149)]
		[EquidSpeciesClass(EnumEquidSpecies.Pferd)]
		[EquidWithersClass(EnumEquidWithersClass.LessOrEqualThan148cm)]
		Bardigiano = 149,
		[Display(Name = "EnumEquidBreed_Kabardiner", ResourceType = typeof(LocalizationForEnumerations))]
		[EnumMember()]
		[ExternalKey(150)]
		[EquidSpeciesClass(EnumEquidSpecies.Pferd)]
		[EquidWithersClass(EnumEquidWithersClass.GreaterThan148cm)]
		Kabardiner = 150,
		/// <summary>
		/// Although the name contains Polopony, this member is GreaterThan148cm. Code must use the
		/// attribute, not the presence of "pony" in the name.
		/// </summary>
		[Display(Name = "EnumEquidBreed_Argentinisches_Polopony", ResourceType = typeof(LocalizationForEnumerations))]
		[EnumMember()]
		[ExternalKey(151)]
		[EquidSpeciesClass(EnumEquidSpecies.Pferd)]
		[EquidWithersClass(EnumEquidWithersClass.GreaterThan148cm)]
		Argentinisches_Polopony = 151,
		/// <summary>
		/// Ungarisches_Vollblut (152) is LessOrEqualThan148cm, while Ungarisches_Warmblut (142) is
		/// GreaterThan148cm.
		/// </summary>
		[Display(Name = "EnumEquidBreed_Ungarisches_Vollblut", ResourceType = typeof(LocalizationForEnumerations))]
		[EnumMember()]
		[ExternalKey(152)]
		[EquidSpeciesClass(EnumEquidSpecies.Pferd)]
		[EquidWithersClass(EnumEquidWithersClass.LessOrEqualThan148cm)]
		Ungarisches_Vollblut = 152,
		[Display(Name = "EnumEquidBreed_Half_Saddlebred", ResourceType = typeof(LocalizationForEnumerations))]
		[EnumMember()]
		[ExternalKey(153)]
		[EquidSpeciesClass(EnumEquidSpecies.Pferd)]
		[EquidWithersClass(EnumEquidWithersClass.GreaterThan148cm)]
		Half_Saddlebred = 153,
		/// <summary>
		/// Tigerscheck (154), Tigerscheck_Shetlandtyp (155) and Mini_Shetlandpony (156) form a
		/// consecutive run, all LessOrEqualThan148cm.
		/// </summary>
		[Display(Name = "EnumEquidBreed_Tigerscheck", ResourceType = typeof(LocalizationForEnumerations))]
		[EnumMember()]
		[ExternalKey(154)]
		[EquidSpeciesClass(EnumEquidSpecies.Pferd)]
		[EquidWithersClass(EnumEquidWithersClass.LessOrEqualThan148cm)]
		Tigerscheck = 154,
		[Display(Name = "EnumEquidBreed_Tigerscheck_Shetlandtyp", ResourceType = typeof(LocalizationForEnumerations))]
		[EnumMember()]
		[ExternalKey(155)]
		[EquidSpeciesClass(EnumEquidSpecies.Pferd)]
		[EquidWithersClass(EnumEquidWithersClass.LessOrEqualThan148cm)]
		Tigerscheck_Shetlandtyp = 155,
		[Display(Name = "EnumEquidBreed_Mini_Shetlandpony", ResourceType = typeof(LocalizationForEnumerations))]
		[EnumMember()]
		[ExternalKey(156)]
		[EquidSpeciesClass(EnumEquidSpecies.Pferd)]
		[EquidWithersClass(EnumEquidWithersClass.LessOrEqualThan148cm)]
		Mini_Shetlandpony = 156,
		[Display(Name = "EnumEquidBreed_Irish_Cob", ResourceType = typeof(LocalizationForEnumerations))]
		[EnumMember()]
		[ExternalKey(157)]
		[EquidSpeciesClass(EnumEquidSpecies.Pferd)]
		[EquidWithersClass(EnumEquidWithersClass.LessOrEqualThan148cm)]
		Irish_Cob = 157,
		/// <summary>
		/// Curly_Horse (158) and American_Bashkir_Curly_Horse (194) are separate members with
		/// identical classes.
		/// </summary>
		[Display(Name = "EnumEquidBreed_Curly_Horse", ResourceType = typeof(LocalizationForEnumerations))]
		[EnumMember()]
		[ExternalKey(158)]
		[EquidSpeciesClass(EnumEquidSpecies.Pferd)]
		[EquidWithersClass(EnumEquidWithersClass.LessOrEqualThan148cm)]
		Curly_Horse = 158,
		[Display(Name = "EnumEquidBreed_Cruzado_Iberico", ResourceType = typeof(LocalizationForEnumerations))]
		[EnumMember()]
		[ExternalKey(159)]
		[EquidSpeciesClass(EnumEquidSpecies.Pferd)]
		[EquidWithersClass(EnumEquidWithersClass.LessOrEqualThan148cm)]
		Cruzado_Iberico = 159,
		[Display(Name = "EnumEquidBreed_Dales_Pony", ResourceType = typeof(LocalizationForEnumerations))]
		[EnumMember()]
		[ExternalKey(160)]
		[EquidSpeciesClass(EnumEquidSpecies.Pferd)]
		[EquidWithersClass(EnumEquidWithersClass.LessOrEqualThan148cm)]
		Dales_Pony = 160,
		/// <summary>
		/// Deutsches_Partbred_Shetland_Pony (161) is LessOrEqualThan148cm and Deutsches_Sportpferd
		/// (162) is GreaterThan148cm, so adjacent values differ again.
		/// </summary>
		[Display(Name = "EnumEquidBreed_Deutsches_Partbred_Shetland_Pony", ResourceType = typeof(LocalizationForEnumerations))]
		[EnumMember()]
		[ExternalKey(161)]
		[EquidSpeciesClass(EnumEquidSpecies.Pferd)]
		[EquidWithersClass(EnumEquidWithersClass.LessOrEqualThan148cm)]
		Deutsches_Partbred_Shetland_Pony = 161,
		[Display(Name = "EnumEquidBreed_Deutsches_Sportpferd", ResourceType = typeof(LocalizationForEnumerations))]
		[EnumMember()]
		[ExternalKey(162)]
		[EquidSpeciesClass(EnumEquidSpecies.Pferd)]
		[EquidWithersClass(EnumEquidWithersClass.GreaterThan148cm)]
		Deutsches_Sportpferd = 162,
		/// <summary>
		/// Englisches_Reitpony (163) takes LessOrEqualThan148cm, unlike Englisches_Vollblut (42),
		/// which takes GreaterThan148cm.
		/// </summary>
		[Display(Name = "EnumEquidBreed_Englisches_Reitpony", ResourceType = typeof(LocalizationForEnumerations))]
		[EnumMember()]
		[ExternalKey(163)]
		[EquidSpeciesClass(EnumEquidSpecies.Pferd)]
		[EquidWithersClass(EnumEquidWithersClass.LessOrEqualThan148cm)]
		Englisches_Reitpony = 163,
		[Display(Name = "EnumEquidBreed_Hannoverschers_Halbblut", ResourceType = typeof(LocalizationForEnumerations))]
		[EnumMember()]
		[ExternalKey(164)]
		[EquidSpeciesClass(EnumEquidSpecies.Pferd)]
		[EquidWithersClass(EnumEquidWithersClass.GreaterThan148cm)]
		Hannoverschers_Halbblut = 164,
		[Display(Name = "EnumEquidBreed_Internationales_Oldenburger_Springpferd", ResourceType = typeof(LocalizationForEnumerations))]
		[EnumMember()]
		[ExternalKey(165)]
		[EquidSpeciesClass(EnumEquidSpecies.Pferd)]
		[EquidWithersClass(EnumEquidWithersClass.GreaterThan148cm)]
		Internationales_Oldenburger_Springpferd = 165,
		[Display(Name = "EnumEquidBreed_Kiger_Mustang", ResourceType = typeof(LocalizationForEnumerations))]
		[EnumMember()]
		[ExternalKey(166)]
		[EquidSpeciesClass(EnumEquidSpecies.Pferd)]
		[EquidWithersClass(EnumEquidWithersClass.GreaterThan148cm)]
		Kiger_Mustang = 166,
		/// <summary>
		/// Kleines_Deutsches_Pony (167) is LessOrEqualThan148cm and Kleines_Deutsches_Reitpferd
		/// (168) is GreaterThan148cm, despite the shared prefix.
		/// </summary>
		[Display(Name = "EnumEquidBreed_Kleines_Deutsches_Pony", ResourceType = typeof(LocalizationForEnumerations))]
		[EnumMember()]
		[ExternalKey(167)]
		[EquidSpeciesClass(EnumEquidSpecies.Pferd)]
		[EquidWithersClass(EnumEquidWithersClass.LessOrEqualThan148cm)]
		Kleines_Deutsches_Pony = 167,
		[Display(Name = "EnumEquidBreed_Kleines_Deutsches_Reitpferd", ResourceType = typeof(LocalizationForEnumerations))]
		[EnumMember()]
		[ExternalKey(168)]
		[EquidSpeciesClass(EnumEquidSpecies.Pferd)]
		[EquidWithersClass(EnumEquidWithersClass.GreaterThan148cm)]
		Kleines_Deutsches_Reitpferd = 168,
		[Display(Name = "EnumEquidBreed_Leonharder", ResourceType = typeof(LocalizationForEnumerations))]
		[EnumMember()]
		[ExternalKey(169)]
		[EquidSpeciesClass(EnumEquidSpecies.Pferd)]
		[EquidWithersClass(EnumEquidWithersClass.LessOrEqualThan148cm)]
		Leonharder = 169,
		[Display(Name = "EnumEquidBreed_Leutstettener_Pferd", ResourceType = typeof(LocalizationForEnumerations))]
		[EnumMember()]
		[ExternalKey(170)]
		[EquidSpeciesClass(EnumEquidSpecies.Pferd)]
		[EquidWithersClass(EnumEquidWithersClass.GreaterThan148cm)]
		Leutstettener_Pferd = 170,
		[Display(Name = "EnumEquidBreed_Mangalarga_Marchadores", ResourceType = typeof(LocalizationForEnumerations))]
		[EnumMember()]
		[ExternalKey(171)]
		[EquidSpeciesClass(EnumEquidSpecies.Pferd)]
		[EquidWithersClass(EnumEquidWithersClass.LessOrEqualThan148cm)]
		Mangalarga_Marchadores = 171,
		[Display(Name = "EnumEquidBreed_NRW_Reitpferd", ResourceType = typeof(LocalizationForEnumerations))]
		[EnumMember()]
		[ExternalKey(172)]
		[EquidSpeciesClass(EnumEquidSpecies.Pferd)]
		[EquidWithersClass(EnumEquidWithersClass.GreaterThan148cm)]
		NRW_Reitpferd = 172,
		[Display(Name = "EnumEquidBreed_Ostfriese_Alt_Oldenburger", ResourceType = typeof(LocalizationForEnumerations))]
		[EnumMember()]
		[ExternalKey(173)]
		[EquidSpeciesClass(EnumEquidSpecies.Pferd)]
		[EquidWithersClass(EnumEquidWithersClass.GreaterThan148cm)]
		Ostfriese_Alt_Oldenburger = 173,
		/// <summary>
		/// This Paso member sits at 174, apart from the run at 87 to 90. A range test over 87 to 90
		/// misses it.
		/// </summary>
		[Display(Name = "EnumEquidBreed_Paso_Iberoamericano", ResourceType = typeof(LocalizationForEnumerations))]
		[EnumMember()]
		[ExternalKey(174)]
		[EquidSpeciesClass(EnumEquidSpecies.Pferd)]
		[EquidWithersClass(EnumEquidWithersClass.LessOrEqualThan148cm)]
		Paso_Iberoamericano = 174,
		/// <summary>
		/// The underscore inside Sport_pferd is part of the member name and resource key, so the
		/// serialized text is exactly "Portugiesisches_Sport_pferd".
		/// </summary>
		[Display(Name = "EnumEquidBreed_Portugiesisches_Sport_pferd", ResourceType = typeof(LocalizationForEnumerations))]
		[EnumMember()]
		[ExternalKey(175)]
		[EquidSpeciesClass(EnumEquidSpecies.Pferd)]
		[EquidWithersClass(EnumEquidWithersClass.GreaterThan148cm)]
		Portugiesisches_Sport_pferd = 175,
		/// <summary>
		/// Rheinisch_Deutsches_Kaltblut (176), Schwarzwaelder_Kaltblut (178) and
		/// Sueddeutsches_Kaltblut (180) all take GreaterThan148cm, like Kaltblut at 136.
		/// </summary>
		[Display(Name = "EnumEquidBreed_Rheinisch_Deutsches_Kaltblut", ResourceType = typeof(LocalizationForEnumerations))]
		[EnumMember()]
		[ExternalKey(176)]
		[EquidSpeciesClass(EnumEquidSpecies.Pferd)]
		[EquidWithersClass(EnumEquidWithersClass.GreaterThan148cm)]
		Rheinisch_Deutsches_Kaltblut = 176,
		[Display(Name = "EnumEquidBreed_Rottaler", ResourceType = typeof(LocalizationForEnumerations))]
		[EnumMember()]
		[ExternalKey(177)]
		[EquidSpeciesClass(EnumEquidSpecies.Pferd)]
		[EquidWithersClass(EnumEquidWithersClass.GreaterThan148cm)]
		Rottaler = 177,
		[Display(Name = "EnumEquidBreed_Schwarzwaelder_Kaltblut", ResourceType = typeof(LocalizationForEnumerations))]
		[EnumMember()]
		[ExternalKey(178)]
		[EquidSpeciesClass(EnumEquidSpecies.Pferd)]
		[EquidWithersClass(EnumEquidWithersClass.GreaterThan148cm)]
		Schwarzwaelder_Kaltblut = 178,
		[Display(Name = "EnumEquidBreed_Spanisches_Sportpferd", ResourceType = typeof(LocalizationForEnumerations))]
		[EnumMember()]
		[ExternalKey(179)]
		[EquidSpeciesClass(EnumEquidSpecies.Pferd)]
		[EquidWithersClass(EnumEquidWithersClass.GreaterThan148cm)]
		Spanisches_Sportpferd = 179,
		[Display(Name = "EnumEquidBreed_Sueddeutsches_Kaltblut", ResourceType = typeof(LocalizationForEnumerations))]
		[EnumMember()]
		[ExternalKey(180)]
		[EquidSpeciesClass(EnumEquidSpecies.Pferd)]
		[EquidWithersClass(EnumEquidWithersClass.GreaterThan148cm)]
		Sueddeutsches_Kaltblut = 180,
		/// <summary>
		/// Warlander at 181 is the last Pferd member before the contiguous Esel run that starts at
		/// 182.
		/// </summary>
		[Display(Name = "EnumEquidBreed_Warlander", ResourceType = typeof(LocalizationForEnumerations))]
		[EnumMember()]
		[ExternalKey(181)]
		[EquidSpeciesClass(EnumEquidSpecies.Pferd)]
		[EquidWithersClass(EnumEquidWithersClass.GreaterThan148cm)]
		Warlander = 181,
		/// <summary>
		/// This starts a contiguous run of EnumEquidSpecies.Esel members from 182 through 192, all
		/// LessOrEqualThan148cm. Esel also appears at 43, so the run does not cover every Esel
		/// member.
		/// </summary>
		[Display(Name = "EnumEquidBreed_Poitou_Esel", ResourceType = typeof(LocalizationForEnumerations))]
		[EnumMember()]
		[ExternalKey(182)]
		[EquidSpeciesClass(EnumEquidSpecies.Esel)]
		[EquidWithersClass(EnumEquidWithersClass.LessOrEqualThan148cm)]
		Poitou_Esel = 182,
		[Display(Name = "EnumEquidBreed_Grand_Noir_du_Berry", ResourceType = typeof(LocalizationForEnumerations))]
		[EnumMember()]
		[ExternalKey(183)]
		[EquidSpeciesClass(EnumEquidSpecies.Esel)]
		[EquidWithersClass(EnumEquidWithersClass.LessOrEqualThan148cm)]
		Grand_Noir_du_Berry = 183,
		[Display(Name = "EnumEquidBreed_Andalusischer_Riesenesel", ResourceType = typeof(LocalizationForEnumerations))]
		[EnumMember()]
		[ExternalKey(184)]
		[EquidSpeciesClass(EnumEquidSpecies.Esel)]
		[EquidWithersClass(EnumEquidWithersClass.LessOrEqualThan148cm)]
		Andalusischer_Riesenesel = 184,
		[Display(Name = "EnumEquidBreed_Katalanischer_Riesenesel", ResourceType = typeof(LocalizationForEnumerations))]
		[EnumMember()]
		[ExternalKey(185)]
		[EquidSpeciesClass(EnumEquidSpecies.Esel)]
		[EquidWithersClass(EnumEquidWithersClass.LessOrEqualThan148cm)]
		Katalanischer_Riesenesel = 185,
		/// <summary>
		/// American_Miniatur_Esel (186, Esel) and American_Miniature_Horse (4, Pferd) differ in
		/// spelling as well as species. Their resource keys are distinct properties.
		/// </summary>
		[Display(Name = "EnumEquidBreed_American_Miniatur_Esel", ResourceType = typeof(LocalizationForEnumerations))]
		[EnumMember()]
		[ExternalKey(186)]
		[EquidSpeciesClass(EnumEquidSpecies.Esel)]
		[EquidWithersClass(EnumEquidWithersClass.LessOrEqualThan148cm)]
		American_Miniatur_Esel = 186,
		[Display(Name = "EnumEquidBreed_Ragusana", ResourceType = typeof(LocalizationForEnumerations))]
		[EnumMember()]
		[ExternalKey(187)]
		[EquidSpeciesClass(EnumEquidSpecies.Esel)]
		[EquidWithersClass(EnumEquidWithersClass.LessOrEqualThan148cm)]
		Ragusana = 187,
		[Display(Name = "EnumEquidBreed_Amiata_Esel", ResourceType = typeof(LocalizationForEnumerations))]
		[EnumMember()]
		[ExternalKey(188)]
		[EquidSpeciesClass(EnumEquidSpecies.Esel)]
		[EquidWithersClass(EnumEquidWithersClass.LessOrEqualThan148cm)]
		Amiata_Esel = 188,
		[Display(Name = "EnumEquidBreed_Martina_Franca_Esel", ResourceType = typeof(LocalizationForEnumerations))]
		[EnumMember()]
		[ExternalKey(189)]
		[EquidSpeciesClass(EnumEquidSpecies.Esel)]
		[EquidWithersClass(EnumEquidWithersClass.LessOrEqualThan148cm)]
		Martina_Franca_Esel = 189,
		[Display(Name = "EnumEquidBreed_Contentin_Esel", ResourceType = typeof(LocalizationForEnumerations))]
		[EnumMember()]
		[ExternalKey(190)]
		[EquidSpeciesClass(EnumEquidSpecies.Esel)]
		[EquidWithersClass(EnumEquidWithersClass.LessOrEqualThan148cm)]
		Contentin_Esel = 190,
		[Display(Name = "EnumEquidBreed_Normandie_Esel", ResourceType = typeof(LocalizationForEnumerations))]
		[EnumMember()]
		[ExternalKey(191)]
		[EquidSpeciesClass(EnumEquidSpecies.Esel)]
		[EquidWithersClass(EnumEquidWithersClass.LessOrEqualThan148cm)]
		Normandie_Esel = 191,
		/// <summary>
		/// Hausesel at 192 ends the Esel run, and the next value, 193, is species Pferd again.
		/// </summary>
		[Display(Name = "EnumEquidBreed_Hausesel", ResourceType = typeof(LocalizationForEnumerations))]
		[EnumMember()]
		[ExternalKey(192)]
		[EquidSpeciesClass(EnumEquidSpecies.Esel)]
		[EquidWithersClass(EnumEquidWithersClass.LessOrEqualThan148cm)]
		Hausesel = 192,
		/// <summary>
		/// Schweizer_Zuchtpferd (193) is LessOrEqualThan148cm, unlike Schweizer_Warmblut (131).
		/// </summary>
		[Display(Name = "EnumEquidBreed_Schweizer_Zuchtpferd", ResourceType = typeof(LocalizationForEnumerations))]
		[EnumMember()]
		[ExternalKey(193)]
		[EquidSpeciesClass(EnumEquidSpecies.Pferd)]
		[EquidWithersClass(EnumEquidWithersClass.LessOrEqualThan148cm)]
		Schweizer_Zuchtpferd = 193,
		/// <summary>
		/// American_Bashkir_Curly_Horse is a separate value from Curly_Horse (158), with the same
		/// species and withers class.
		/// </summary>
		[Display(Name = "EnumEquidBreed_American_Bashkir_Curly_Horse", ResourceType = typeof(LocalizationForEnumerations))]
		[EnumMember()]
		[ExternalKey(194)]
		[EquidSpeciesClass(EnumEquidSpecies.Pferd)]
		[EquidWithersClass(EnumEquidWithersClass.LessOrEqualThan148cm)]
		American_Bashkir_Curly_Horse = 194,
		/// <summary>
		/// At 195 this is the highest value. The byte underlying type leaves 196 through 255 free,
		/// and a member above 255 fails to compile because the constant cannot be converted to
		/// byte. Changing the underlying type would change the size of every stored value.
		/// </summary>
		[Display(Name = "EnumEquidBreed_Poney_Suisse", ResourceType = typeof(LocalizationForEnumerations))]
		[EnumMember()]
		[ExternalKey(195)]
		[EquidSpeciesClass(EnumEquidSpecies.Pferd)]
		[EquidWithersClass(EnumEquidWithersClass.LessOrEqualThan148cm)]
		Poney_Suisse = 195,
	}
}
