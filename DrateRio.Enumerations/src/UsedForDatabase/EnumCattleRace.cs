/*
 * Defines the cattle races as an int-backed enum, where each member carries, through attributes, a
 * localized display name, an integer external key, a short code string and a list of cattle colors
 * it forbids. Nothing here computes anything. All data lives in attribute arguments, which other
 * code reads back through reflection. Members serialize by name under a fixed data contract, so
 * the member name, the numeric value, the external key and the code are four separate identifiers
 * that must be kept in step when a member is added or changed.
 */
using DrateRio.Enumerations.Extension;
using DrateRio.Enumerations.ResourceFiles;
using System.ComponentModel.DataAnnotations;
using System.Runtime.Serialization;

namespace DrateRio.Enumerations.UsedForDatabase
{
  /// <summary>
  /// The contract name and namespace are set explicitly, so the serialized type identity does not
  /// change if the C# type or its namespace is renamed. Every member has EnumMember without a
  /// Value, so DataContractSerializer writes each member by its C# name. Renaming a member changes
  /// its wire form, and an incoming name with no matching member fails to deserialize.
  /// </summary>
  [DataContract(
    Name = "EnumCattleRace",
    Namespace = "http://www.registry.example/enumerations")]
  public enum EnumCattleRace
  {
    /// <summary>
    /// undefined
    /// </summary>
    [EnumMember,
    Display(Name = nameof(LocalizationForEnumerations.EnumCattleRace_Undefined), ResourceType = typeof(LocalizationForEnumerations)),
    ExternalKey(100),
    ZoCode("$$"),
    ForbiddenCattleColors(new EnumCattleColor[] { })]
    Undefined = 0,

    /// <summary>
    /// For most members the external key equals the numeric value, here 1. The exceptions are
    /// Undefined (0, key 100), Kreuzung (8, key 0), Bordelaise (100, key 102), LowLine (102, key
    /// 103) and Welsh_Black (103, key 104). Holstein forbids only BlackBrown, so both belted
    /// Mutterkuh colors are allowed for it.
    /// </summary>
    [EnumMember,
    Display(Name = nameof(LocalizationForEnumerations.EnumCattleRace_Holstein), ResourceType = typeof(LocalizationForEnumerations)),
    ExternalKey(1),
    ZoCode("HO"),
    ForbiddenCattleColors(
      new EnumCattleColor[] { EnumCattleColor.BlackBrown })]
    Holstein = 1,

    /// <summary>
    /// The code "RH" is also used by Red_Holstein, so a lookup from code to member finds two
    /// candidates. Only the external key (2 here, 7 there) and the numeric value tell the two
    /// apart. The forbidden list is the three-color set most races share: BlackBelted_Mutterkuh,
    /// RedBelted_Mutterkuh and BlackBrown.
    /// </summary>
    [EnumMember,
    Display(Name = nameof(LocalizationForEnumerations.EnumCattleRace_Rotfleckvieh), ResourceType = typeof(LocalizationForEnumerations)),
    ExternalKey(2),
    ZoCode("RH"),
    ForbiddenCattleColors(
      new EnumCattleColor[] { EnumCattleColor.BlackBelted_Mutterkuh,
      EnumCattleColor.RedBelted_Mutterkuh,
      EnumCattleColor.BlackBrown })]
    Rotfleckvieh = 2,

    /// <summary>
    /// Each ForbiddenCattleColors argument is its own array literal, with no shared constant.
    /// Changing one race's list leaves the others untouched even where their contents are the same,
    /// and a rule meant for all races must be edited in every member.
    /// </summary>
    [EnumMember,
    Display(Name = nameof(LocalizationForEnumerations.EnumCattleRace_Jersey), ResourceType = typeof(LocalizationForEnumerations)),
    ExternalKey(3),
    ZoCode("JE"),
    ForbiddenCattleColors(
      new EnumCattleColor[] { EnumCattleColor.BlackBelted_Mutterkuh,
      EnumCattleColor.RedBelted_Mutterkuh,
      EnumCattleColor.BlackBrown })]
    Jersey = 3,

    /// <summary>
    /// Braunvieh and Original_Braunvieh are separate members with their own keys (4 and 6) and
    /// codes ("BV" and "OB"). Related names do not make them share any attribute data.
    /// </summary>
    [EnumMember,
    Display(Name = nameof(LocalizationForEnumerations.EnumCattleRace_Braunvieh), ResourceType = typeof(LocalizationForEnumerations)),
    ExternalKey(4),
    ZoCode("BV"),
    ForbiddenCattleColors(
      new EnumCattleColor[] { EnumCattleColor.BlackBelted_Mutterkuh,
      EnumCattleColor.RedBelted_Mutterkuh,
      EnumCattleColor.BlackBrown })]
    Braunvieh = 4,

    /// <summary>
    /// The code "RE" is not built from the member name. Codes are independent values, so converting
    /// between member and code must read the ZoCode attribute and cannot derive it from the name.
    /// </summary>
    [EnumMember,
    Display(Name = nameof(LocalizationForEnumerations.EnumCattleRace_Angler), ResourceType = typeof(LocalizationForEnumerations)),
    ExternalKey(5),
    ZoCode("RE"),
    ForbiddenCattleColors(
      new EnumCattleColor[] { EnumCattleColor.BlackBelted_Mutterkuh,
      EnumCattleColor.RedBelted_Mutterkuh,
      EnumCattleColor.BlackBrown })]
    Angler = 5,

    /// <summary>
    /// The display resource key is always EnumCattleRace_ followed by the member name. Because it
    /// is written with nameof, a missing resource property is a compile error rather than a blank
    /// label at runtime.
    /// </summary>
    [EnumMember,
    Display(Name = nameof(LocalizationForEnumerations.EnumCattleRace_Original_Braunvieh), ResourceType = typeof(LocalizationForEnumerations)),
    ExternalKey(6),
    ZoCode("OB"),
    ForbiddenCattleColors(
      new EnumCattleColor[] { EnumCattleColor.BlackBelted_Mutterkuh,
      EnumCattleColor.RedBelted_Mutterkuh,
      EnumCattleColor.BlackBrown })]
    Original_Braunvieh = 6,

    /// <summary>
    /// This member repeats the code "RH" from Rotfleckvieh. Any code written for a single result
    /// must expect two matches, while the external key 7 stays unique.
    /// </summary>
    [EnumMember,
    Display(Name = nameof(LocalizationForEnumerations.EnumCattleRace_Red_Holstein), ResourceType = typeof(LocalizationForEnumerations)),
    ExternalKey(7),
    ZoCode("RH"),
    ForbiddenCattleColors(
      new EnumCattleColor[] { EnumCattleColor.BlackBelted_Mutterkuh,
      EnumCattleColor.RedBelted_Mutterkuh,
      EnumCattleColor.BlackBrown })]
    Red_Holstein = 7,

    /// <summary>
    /// The external key 0 is also the numeric value of Undefined. Casting external key 0 straight
    /// to the enum therefore gives Undefined, not Kreuzung, so conversion from keys must go through
    /// the ExternalKey attribute. The empty array means no color is excluded for this race.
    /// </summary>
    [EnumMember,
    Display(Name = nameof(LocalizationForEnumerations.EnumCattleRace_Kreuzung), ResourceType = typeof(LocalizationForEnumerations)),
    ExternalKey(0),
    ZoCode("KR"),
    ForbiddenCattleColors(new EnumCattleColor[] { })]
    Kreuzung = 8,

    /// <summary>
    /// Values jump from 8 to 14. The integers 9 to 13 name no member, so Enum.IsDefined returns
    /// false for them, and a cast produces an unnamed value whose Display and other attributes
    /// cannot be found.
    /// </summary>
    [EnumMember,
    Display(Name = nameof(LocalizationForEnumerations.EnumCattleRace_Hinterwaelder), ResourceType = typeof(LocalizationForEnumerations)),
    ExternalKey(14),
    ZoCode("HW"),
    ForbiddenCattleColors(
      new EnumCattleColor[] { EnumCattleColor.BlackBelted_Mutterkuh,
      EnumCattleColor.RedBelted_Mutterkuh,
      EnumCattleColor.BlackBrown })]
    Hinterwaelder = 14,

    /// <summary>
    /// Values 21 to 29 form a run with no gaps, and in it each external key equals its value.
    /// </summary>
    [EnumMember,
    Display(Name = nameof(LocalizationForEnumerations.EnumCattleRace_Charolais), ResourceType = typeof(LocalizationForEnumerations)),
    ExternalKey(21),
    ZoCode("CH"),
    ForbiddenCattleColors(
      new EnumCattleColor[] { EnumCattleColor.BlackBelted_Mutterkuh,
      EnumCattleColor.RedBelted_Mutterkuh,
      EnumCattleColor.BlackBrown })]
    Charolais = 21,

    /// <summary>
    /// Uses the standard three-color forbidden list and the code "LM".
    /// </summary>
    [EnumMember,
    Display(Name = nameof(LocalizationForEnumerations.EnumCattleRace_Limousin), ResourceType = typeof(LocalizationForEnumerations)),
    ExternalKey(22),
    ZoCode("LM"),
    ForbiddenCattleColors(
      new EnumCattleColor[] { EnumCattleColor.BlackBelted_Mutterkuh,
      EnumCattleColor.RedBelted_Mutterkuh,
      EnumCattleColor.BlackBrown })]
    Limousin = 22,

    /// <summary>
    /// The code "BB" shares no letters with the member name, another case where the code must be
    /// read from the attribute.
    /// </summary>
    [EnumMember,
    Display(Name = nameof(LocalizationForEnumerations.EnumCattleRace_Weissblaue_Belgier), ResourceType = typeof(LocalizationForEnumerations)),
    ExternalKey(23),
    ZoCode("BB"),
    ForbiddenCattleColors(
      new EnumCattleColor[] { EnumCattleColor.BlackBelted_Mutterkuh,
      EnumCattleColor.RedBelted_Mutterkuh,
      EnumCattleColor.BlackBrown })]
    Weissblaue_Belgier = 23,

    /// <summary>
    /// The member name keeps the underscores, so the resource key is
    /// EnumCattleRace_Blonde_d_Aquitaine, and the resource property must carry that exact name.
    /// </summary>
    [EnumMember,
    Display(Name = nameof(LocalizationForEnumerations.EnumCattleRace_Blonde_d_Aquitaine), ResourceType = typeof(LocalizationForEnumerations)),
    ExternalKey(24),
    ZoCode("BD"),
    ForbiddenCattleColors(
      new EnumCattleColor[] { EnumCattleColor.BlackBelted_Mutterkuh,
      EnumCattleColor.RedBelted_Mutterkuh,
      EnumCattleColor.BlackBrown })]
    Blonde_d_Aquitaine = 24,

    /// <summary>
    /// The code "MA" is taken from the two parts of the member name, but this is not a rule the
    /// code relies on.
    /// </summary>
    [EnumMember,
    Display(Name = nameof(LocalizationForEnumerations.EnumCattleRace_Maine_Anjou), ResourceType = typeof(LocalizationForEnumerations)),
    ExternalKey(25),
    ZoCode("MA"),
    ForbiddenCattleColors(
      new EnumCattleColor[] { EnumCattleColor.BlackBelted_Mutterkuh,
      EnumCattleColor.RedBelted_Mutterkuh,
      EnumCattleColor.BlackBrown })]
    Maine_Anjou = 25,

    /// <summary>
    /// Standard three-color forbidden list, external key 26.
    /// </summary>
    [EnumMember,
    Display(Name = nameof(LocalizationForEnumerations.EnumCattleRace_Salers), ResourceType = typeof(LocalizationForEnumerations)),
    ExternalKey(26),
    ZoCode("SL"),
    ForbiddenCattleColors(
      new EnumCattleColor[] { EnumCattleColor.BlackBelted_Mutterkuh,
      EnumCattleColor.RedBelted_Mutterkuh,
      EnumCattleColor.BlackBrown })]
    Salers = 26,

    /// <summary>
    /// Code "MO", key 26 plus one. The run of matching keys continues.
    /// </summary>
    [EnumMember,
    Display(Name = nameof(LocalizationForEnumerations.EnumCattleRace_Montbeliard), ResourceType = typeof(LocalizationForEnumerations)),
    ExternalKey(27),
    ZoCode("MO"),
    ForbiddenCattleColors(
      new EnumCattleColor[] { EnumCattleColor.BlackBelted_Mutterkuh,
      EnumCattleColor.RedBelted_Mutterkuh,
      EnumCattleColor.BlackBrown })]
    Montbeliard = 27,

    /// <summary>
    /// Code "AU", with the usual three excluded colors.
    /// </summary>
    [EnumMember,
    Display(Name = nameof(LocalizationForEnumerations.EnumCattleRace_Aubrac), ResourceType = typeof(LocalizationForEnumerations)),
    ExternalKey(28),
    ZoCode("AU"),
    ForbiddenCattleColors(
      new EnumCattleColor[] { EnumCattleColor.BlackBelted_Mutterkuh,
      EnumCattleColor.RedBelted_Mutterkuh,
      EnumCattleColor.BlackBrown })]
    Aubrac = 28,

    /// <summary>
    /// This is the last member before the gap at 30, which has no member.
    /// </summary>
    [EnumMember,
    Display(Name = nameof(LocalizationForEnumerations.EnumCattleRace_Gasconne), ResourceType = typeof(LocalizationForEnumerations)),
    ExternalKey(29),
    ZoCode("GC"),
    ForbiddenCattleColors(
      new EnumCattleColor[] { EnumCattleColor.BlackBelted_Mutterkuh,
      EnumCattleColor.RedBelted_Mutterkuh,
      EnumCattleColor.BlackBrown })]
    Gasconne = 29,

    /// <summary>
    /// The value 31 follows the unused 30. External key and numeric value still match.
    /// </summary>
    [EnumMember,
    Display(Name = nameof(LocalizationForEnumerations.EnumCattleRace_Piemontese), ResourceType = typeof(LocalizationForEnumerations)),
    ExternalKey(31),
    ZoCode("PI"),
    ForbiddenCattleColors(
      new EnumCattleColor[] { EnumCattleColor.BlackBelted_Mutterkuh,
      EnumCattleColor.RedBelted_Mutterkuh,
      EnumCattleColor.BlackBrown })]
    Piemontese = 31,

    /// <summary>
    /// Code "CA", not from the first two letters of the name "Chianina".
    /// </summary>
    [EnumMember,
    Display(Name = nameof(LocalizationForEnumerations.EnumCattleRace_Chianina), ResourceType = typeof(LocalizationForEnumerations)),
    ExternalKey(32),
    ZoCode("CA"),
    ForbiddenCattleColors(
      new EnumCattleColor[] { EnumCattleColor.BlackBelted_Mutterkuh,
      EnumCattleColor.RedBelted_Mutterkuh,
      EnumCattleColor.BlackBrown })]
    Chianina = 32,

    /// <summary>
    /// Code "RN", standard forbidden list.
    /// </summary>
    [EnumMember,
    Display(Name = nameof(LocalizationForEnumerations.EnumCattleRace_Romagnola), ResourceType = typeof(LocalizationForEnumerations)),
    ExternalKey(33),
    ZoCode("RN"),
    ForbiddenCattleColors(
      new EnumCattleColor[] { EnumCattleColor.BlackBelted_Mutterkuh,
      EnumCattleColor.RedBelted_Mutterkuh,
      EnumCattleColor.BlackBrown })]
    Romagnola = 33,

    /// <summary>
    /// Code "MR", which differs from Maine_Anjou's "MA" despite the shared initial.
    /// </summary>
    [EnumMember,
    Display(Name = nameof(LocalizationForEnumerations.EnumCattleRace_Marchigiana), ResourceType = typeof(LocalizationForEnumerations)),
    ExternalKey(34),
    ZoCode("MR"),
    ForbiddenCattleColors(
      new EnumCattleColor[] { EnumCattleColor.BlackBelted_Mutterkuh,
      EnumCattleColor.RedBelted_Mutterkuh,
      EnumCattleColor.BlackBrown })]
    Marchigiana = 34,

    /// <summary>
    /// The code "95" holds only digits, so any code parser or validator must accept digits as well
    /// as letters.
    /// </summary>
    [EnumMember,
    Display(Name = nameof(LocalizationForEnumerations.EnumCattleRace_INRA95), ResourceType = typeof(LocalizationForEnumerations)),
    ExternalKey(35),
    ZoCode("95"),
    ForbiddenCattleColors(
      new EnumCattleColor[] { EnumCattleColor.BlackBelted_Mutterkuh,
      EnumCattleColor.RedBelted_Mutterkuh,
      EnumCattleColor.BlackBrown })]
    INRA95 = 35,

    /// <summary>
    /// The value 42 follows a gap. Integers 36 to 41 name no member.
    /// </summary>
    [EnumMember,
    Display(Name = nameof(LocalizationForEnumerations.EnumCattleRace_Angus), ResourceType = typeof(LocalizationForEnumerations)),
    ExternalKey(42),
    ZoCode("AN"),
    ForbiddenCattleColors(
      new EnumCattleColor[] { EnumCattleColor.BlackBelted_Mutterkuh,
      EnumCattleColor.RedBelted_Mutterkuh,
      EnumCattleColor.BlackBrown })]
    Angus = 42,

    /// <summary>
    /// Code "HH", which differs from Holstein's "HO".
    /// </summary>
    [EnumMember,
    Display(Name = nameof(LocalizationForEnumerations.EnumCattleRace_Hereford), ResourceType = typeof(LocalizationForEnumerations)),
    ExternalKey(43),
    ZoCode("HH"),
    ForbiddenCattleColors(
      new EnumCattleColor[] { EnumCattleColor.BlackBelted_Mutterkuh,
      EnumCattleColor.RedBelted_Mutterkuh,
      EnumCattleColor.BlackBrown })]
    Hereford = 43,

    /// <summary>
    /// The value 45 leaves 44 unused. The key matches the value.
    /// </summary>
    [EnumMember,
    Display(Name = nameof(LocalizationForEnumerations.EnumCattleRace_Highland_Cattle), ResourceType = typeof(LocalizationForEnumerations)),
    ExternalKey(45),
    ZoCode("HI"),
    ForbiddenCattleColors(
      new EnumCattleColor[] { EnumCattleColor.BlackBelted_Mutterkuh,
      EnumCattleColor.RedBelted_Mutterkuh,
      EnumCattleColor.BlackBrown })]
    Highland_Cattle = 45,

    /// <summary>
    /// Like Holstein and Murnau_Werdenfelser, Galloway forbids only BlackBrown, so both belted
    /// Mutterkuh colors are allowed.
    /// </summary>
    [EnumMember,
    Display(Name = nameof(LocalizationForEnumerations.EnumCattleRace_Galloway), ResourceType = typeof(LocalizationForEnumerations)),
    ExternalKey(47),
    ZoCode("GA"),
    ForbiddenCattleColors(
      new EnumCattleColor[] { EnumCattleColor.BlackBrown })]
    Galloway = 47,

    /// <summary>
    /// Guernsey adds Grey to the three-color set, giving four forbidden colors, the same list as
    /// Daenische_Rotbunte.
    /// </summary>
    [EnumMember,
    Display(Name = nameof(LocalizationForEnumerations.EnumCattleRace_Guernsey), ResourceType = typeof(LocalizationForEnumerations)),
    ExternalKey(48),
    ZoCode("GU"),
    ForbiddenCattleColors(
      new EnumCattleColor[] { EnumCattleColor.Grey,
      EnumCattleColor.BlackBelted_Mutterkuh,
      EnumCattleColor.RedBelted_Mutterkuh,
      EnumCattleColor.BlackBrown })]
    Guernsey = 48,

    /// <summary>
    /// Code "SF", kept distinct from Simmental's "SI".
    /// </summary>
    [EnumMember,
    Display(Name = nameof(LocalizationForEnumerations.EnumCattleRace_Swiss_Fleckvieh), ResourceType = typeof(LocalizationForEnumerations)),
    ExternalKey(49),
    ZoCode("SF"),
    ForbiddenCattleColors(
      new EnumCattleColor[] { EnumCattleColor.BlackBelted_Mutterkuh,
      EnumCattleColor.RedBelted_Mutterkuh,
      EnumCattleColor.BlackBrown })]
    Swiss_Fleckvieh = 49,

    /// <summary>
    /// Code "LG", standard forbidden list.
    /// </summary>
    [EnumMember,
    Display(Name = nameof(LocalizationForEnumerations.EnumCattleRace_Luing), ResourceType = typeof(LocalizationForEnumerations)),
    ExternalKey(50),
    ZoCode("LG"),
    ForbiddenCattleColors(
      new EnumCattleColor[] { EnumCattleColor.BlackBelted_Mutterkuh,
      EnumCattleColor.RedBelted_Mutterkuh,
      EnumCattleColor.BlackBrown })]
    Luing = 50,

    /// <summary>
    /// Kiwicross is the only member that forbids both belted Mutterkuh colors but not BlackBrown,
    /// so BlackBrown is allowed here.
    /// </summary>
    [EnumMember,
    Display(Name = nameof(LocalizationForEnumerations.EnumCattleRace_Kiwicross), ResourceType = typeof(LocalizationForEnumerations)),
    ExternalKey(51),
    ZoCode("KC"),
    ForbiddenCattleColors(
      new EnumCattleColor[] { EnumCattleColor.BlackBelted_Mutterkuh,
      EnumCattleColor.RedBelted_Mutterkuh })]
    Kiwicross = 51,

    /// <summary>
    /// Code "NO", standard forbidden list.
    /// </summary>
    [EnumMember,
    Display(Name = nameof(LocalizationForEnumerations.EnumCattleRace_Normande), ResourceType = typeof(LocalizationForEnumerations)),
    ExternalKey(52),
    ZoCode("NO"),
    ForbiddenCattleColors(
      new EnumCattleColor[] { EnumCattleColor.BlackBelted_Mutterkuh,
      EnumCattleColor.RedBelted_Mutterkuh,
      EnumCattleColor.BlackBrown })]
    Normande = 52,

    /// <summary>
    /// Code "AY", external key 53.
    /// </summary>
    [EnumMember,
    Display(Name = nameof(LocalizationForEnumerations.EnumCattleRace_Ayrshire), ResourceType = typeof(LocalizationForEnumerations)),
    ExternalKey(53),
    ZoCode("AY"),
    ForbiddenCattleColors(
      new EnumCattleColor[] { EnumCattleColor.BlackBelted_Mutterkuh,
      EnumCattleColor.RedBelted_Mutterkuh,
      EnumCattleColor.BlackBrown })]
    Ayrshire = 53,

    /// <summary>
    /// Code "AB", standard three excluded colors.
    /// </summary>
    [EnumMember,
    Display(Name = nameof(LocalizationForEnumerations.EnumCattleRace_Abondance), ResourceType = typeof(LocalizationForEnumerations)),
    ExternalKey(54),
    ZoCode("AB"),
    ForbiddenCattleColors(
      new EnumCattleColor[] { EnumCattleColor.BlackBelted_Mutterkuh,
      EnumCattleColor.RedBelted_Mutterkuh,
      EnumCattleColor.BlackBrown })]
    Abondance = 54,

    /// <summary>
    /// The code "AL" is not taken from the member name, so it must be read from the attribute.
    /// </summary>
    [EnumMember,
    Display(Name = nameof(LocalizationForEnumerations.EnumCattleRace_Grauvieh), ResourceType = typeof(LocalizationForEnumerations)),
    ExternalKey(55),
    ZoCode("AL"),
    ForbiddenCattleColors(
      new EnumCattleColor[] { EnumCattleColor.BlackBelted_Mutterkuh,
      EnumCattleColor.RedBelted_Mutterkuh,
      EnumCattleColor.BlackBrown })]
    Grauvieh = 55,

    /// <summary>
    /// Code "DR", external key 56.
    /// </summary>
    [EnumMember,
    Display(Name = nameof(LocalizationForEnumerations.EnumCattleRace_Dexter), ResourceType = typeof(LocalizationForEnumerations)),
    ExternalKey(56),
    ZoCode("DR"),
    ForbiddenCattleColors(
      new EnumCattleColor[] { EnumCattleColor.BlackBelted_Mutterkuh,
      EnumCattleColor.RedBelted_Mutterkuh,
      EnumCattleColor.BlackBrown })]
    Dexter = 56,

    /// <summary>
    /// Code "BZ", standard forbidden list.
    /// </summary>
    [EnumMember,
    Display(Name = nameof(LocalizationForEnumerations.EnumCattleRace_Bazadaise), ResourceType = typeof(LocalizationForEnumerations)),
    ExternalKey(57),
    ZoCode("BZ"),
    ForbiddenCattleColors(
      new EnumCattleColor[] { EnumCattleColor.BlackBelted_Mutterkuh,
      EnumCattleColor.RedBelted_Mutterkuh,
      EnumCattleColor.BlackBrown })]
    Bazadaise = 57,

    /// <summary>
    /// Code "TX", standard forbidden list.
    /// </summary>
    [EnumMember,
    Display(Name = nameof(LocalizationForEnumerations.EnumCattleRace_Tuxer), ResourceType = typeof(LocalizationForEnumerations)),
    ExternalKey(58),
    ZoCode("TX"),
    ForbiddenCattleColors(
      new EnumCattleColor[] { EnumCattleColor.BlackBelted_Mutterkuh,
      EnumCattleColor.RedBelted_Mutterkuh,
      EnumCattleColor.BlackBrown })]
    Tuxer = 58,

    /// <summary>
    /// Forbids only BlackBrown, the same as Holstein and Galloway.
    /// </summary>
    [EnumMember,
    Display(Name = nameof(LocalizationForEnumerations.EnumCattleRace_Murnau_Werdenfelser), ResourceType = typeof(LocalizationForEnumerations)),
    ExternalKey(59),
    ZoCode("MW"),
    ForbiddenCattleColors(
      new EnumCattleColor[] { EnumCattleColor.BlackBrown })]
    Murnau_Werdenfelser = 59,

    /// <summary>
    /// The value 71 follows the unused range 60 to 70. The code "RDM" has three characters, so
    /// codes are not fixed at two. Grey is forbidden on top of the standard three.
    /// </summary>
    [EnumMember,
    Display(Name = nameof(LocalizationForEnumerations.EnumCattleRace_Daenische_Rotbunte), ResourceType = typeof(LocalizationForEnumerations)),
    ExternalKey(71),
    ZoCode("RDM"),
    ForbiddenCattleColors(
      new EnumCattleColor[] { EnumCattleColor.Grey,
      EnumCattleColor.BlackBelted_Mutterkuh,
      EnumCattleColor.RedBelted_Mutterkuh,
      EnumCattleColor.BlackBrown })]
    Daenische_Rotbunte = 71,

    /// <summary>
    /// Code "SR", standard forbidden list.
    /// </summary>
    [EnumMember,
    Display(Name = nameof(LocalizationForEnumerations.EnumCattleRace_Schwedische_Rotbunte), ResourceType = typeof(LocalizationForEnumerations)),
    ExternalKey(72),
    ZoCode("SR"),
    ForbiddenCattleColors(
      new EnumCattleColor[] { EnumCattleColor.BlackBelted_Mutterkuh,
      EnumCattleColor.RedBelted_Mutterkuh,
      EnumCattleColor.BlackBrown })]
    Schwedische_Rotbunte = 72,

    /// <summary>
    /// Code "NR", standard forbidden list.
    /// </summary>
    [EnumMember,
    Display(Name = nameof(LocalizationForEnumerations.EnumCattleRace_Norwegische_Rotbunte), ResourceType = typeof(LocalizationForEnumerations)),
    ExternalKey(73),
    ZoCode("NR"),
    ForbiddenCattleColors(
      new EnumCattleColor[] { EnumCattleColor.BlackBelted_Mutterkuh,
      EnumCattleColor.RedBelted_Mutterkuh,
      EnumCattleColor.BlackBrown })]
    Norwegische_Rotbunte = 73,

    /// <summary>
    /// Code "PZ", external key 74.
    /// </summary>
    [EnumMember,
    Display(Name = nameof(LocalizationForEnumerations.EnumCattleRace_Pinzgauer), ResourceType = typeof(LocalizationForEnumerations)),
    ExternalKey(74),
    ZoCode("PZ"),
    ForbiddenCattleColors(
      new EnumCattleColor[] { EnumCattleColor.BlackBelted_Mutterkuh,
      EnumCattleColor.RedBelted_Mutterkuh,
      EnumCattleColor.BlackBrown })]
    Pinzgauer = 74,

    /// <summary>
    /// The value 78 skips 75 to 77, which name no member.
    /// </summary>
    [EnumMember,
    Display(Name = nameof(LocalizationForEnumerations.EnumCattleRace_Simmental), ResourceType = typeof(LocalizationForEnumerations)),
    ExternalKey(78),
    ZoCode("SI"),
    ForbiddenCattleColors(
      new EnumCattleColor[] { EnumCattleColor.BlackBelted_Mutterkuh,
      EnumCattleColor.RedBelted_Mutterkuh,
      EnumCattleColor.BlackBrown })]
    Simmental = 78,

    /// <summary>
    /// The value 80 skips 79.
    /// </summary>
    [EnumMember,
    Display(Name = nameof(LocalizationForEnumerations.EnumCattleRace_Dahomey), ResourceType = typeof(LocalizationForEnumerations)),
    ExternalKey(80),
    ZoCode("DA"),
    ForbiddenCattleColors(
      new EnumCattleColor[] { EnumCattleColor.BlackBelted_Mutterkuh,
      EnumCattleColor.RedBelted_Mutterkuh,
      EnumCattleColor.BlackBrown })]
    Dahomey = 80,

    /// <summary>
    /// Code "TA", standard forbidden list.
    /// </summary>
    [EnumMember,
    Display(Name = nameof(LocalizationForEnumerations.EnumCattleRace_Tarentaise), ResourceType = typeof(LocalizationForEnumerations)),
    ExternalKey(81),
    ZoCode("TA"),
    ForbiddenCattleColors(
      new EnumCattleColor[] { EnumCattleColor.BlackBelted_Mutterkuh,
      EnumCattleColor.RedBelted_Mutterkuh,
      EnumCattleColor.BlackBrown })]
    Tarentaise = 81,

    /// <summary>
    /// Code "VS", standard forbidden list.
    /// </summary>
    [EnumMember,
    Display(Name = nameof(LocalizationForEnumerations.EnumCattleRace_Vosgienne), ResourceType = typeof(LocalizationForEnumerations)),
    ExternalKey(82),
    ZoCode("VS"),
    ForbiddenCattleColors(
      new EnumCattleColor[] { EnumCattleColor.BlackBelted_Mutterkuh,
      EnumCattleColor.RedBelted_Mutterkuh,
      EnumCattleColor.BlackBrown })]
    Vosgienne = 82,

    /// <summary>
    /// Texas_Longhorn adds White to the standard three, giving four forbidden colors.
    /// </summary>
    [EnumMember,
    Display(Name = nameof(LocalizationForEnumerations.EnumCattleRace_Texas_Longhorn), ResourceType = typeof(LocalizationForEnumerations)),
    ExternalKey(83),
    ZoCode("TL"),
    ForbiddenCattleColors(
      new EnumCattleColor[] { EnumCattleColor.White,
      EnumCattleColor.BlackBelted_Mutterkuh,
      EnumCattleColor.RedBelted_Mutterkuh,
      EnumCattleColor.BlackBrown })]
    Texas_Longhorn = 83,

    /// <summary>
    /// Code "GV", external key 84.
    /// </summary>
    [EnumMember,
    Display(Name = nameof(LocalizationForEnumerations.EnumCattleRace_Gelbvieh), ResourceType = typeof(LocalizationForEnumerations)),
    ExternalKey(84),
    ZoCode("GV"),
    ForbiddenCattleColors(
      new EnumCattleColor[] { EnumCattleColor.BlackBelted_Mutterkuh,
      EnumCattleColor.RedBelted_Mutterkuh,
      EnumCattleColor.BlackBrown })]
    Gelbvieh = 84,

    /// <summary>
    /// The value 87 skips 85 and 86.
    /// </summary>
    [EnumMember,
    Display(Name = nameof(LocalizationForEnumerations.EnumCattleRace_Wasserbueffel), ResourceType = typeof(LocalizationForEnumerations)),
    ExternalKey(87),
    ZoCode("BF"),
    ForbiddenCattleColors(
      new EnumCattleColor[] { EnumCattleColor.BlackBelted_Mutterkuh,
      EnumCattleColor.RedBelted_Mutterkuh,
      EnumCattleColor.BlackBrown })]
    Wasserbueffel = 87,

    /// <summary>
    /// Code "BI", standard forbidden list.
    /// </summary>
    [EnumMember,
    Display(Name = nameof(LocalizationForEnumerations.EnumCattleRace_Bison), ResourceType = typeof(LocalizationForEnumerations)),
    ExternalKey(88),
    ZoCode("BI"),
    ForbiddenCattleColors(
      new EnumCattleColor[] { EnumCattleColor.BlackBelted_Mutterkuh,
      EnumCattleColor.RedBelted_Mutterkuh,
      EnumCattleColor.BlackBrown })]
    Bison = 88,

    /// <summary>
    /// Code "YA", standard forbidden list.
    /// </summary>
    [EnumMember,
    Display(Name = nameof(LocalizationForEnumerations.EnumCattleRace_Yak), ResourceType = typeof(LocalizationForEnumerations)),
    ExternalKey(89),
    ZoCode("YA"),
    ForbiddenCattleColors(
      new EnumCattleColor[] { EnumCattleColor.BlackBelted_Mutterkuh,
      EnumCattleColor.RedBelted_Mutterkuh,
      EnumCattleColor.BlackBrown })]
    Yak = 89,

    /// <summary>
    /// The code "HR" does not start with the member's first letter.
    /// </summary>
    [EnumMember,
    Display(Name = nameof(LocalizationForEnumerations.EnumCattleRace_Eringer), ResourceType = typeof(LocalizationForEnumerations)),
    ExternalKey(90),
    ZoCode("HR"),
    ForbiddenCattleColors(
      new EnumCattleColor[] { EnumCattleColor.BlackBelted_Mutterkuh,
      EnumCattleColor.RedBelted_Mutterkuh,
      EnumCattleColor.BlackBrown })]
    Eringer = 90,

    /// <summary>
    /// Code "EV", standard forbidden list.
    /// </summary>
    [EnumMember,
    Display(Name = nameof(LocalizationForEnumerations.EnumCattleRace_Evolene), ResourceType = typeof(LocalizationForEnumerations)),
    ExternalKey(91),
    ZoCode("EV"),
    ForbiddenCattleColors(
      new EnumCattleColor[] { EnumCattleColor.BlackBelted_Mutterkuh,
      EnumCattleColor.RedBelted_Mutterkuh,
      EnumCattleColor.BlackBrown })]
    Evolene = 91,

    /// <summary>
    /// The code "ZE" differs from Zwergzebu's "ZB", although the member names overlap.
    /// </summary>
    [EnumMember,
    Display(Name = nameof(LocalizationForEnumerations.EnumCattleRace_Zebu), ResourceType = typeof(LocalizationForEnumerations)),
    ExternalKey(92),
    ZoCode("ZE"),
    ForbiddenCattleColors(
      new EnumCattleColor[] { EnumCattleColor.BlackBelted_Mutterkuh,
      EnumCattleColor.RedBelted_Mutterkuh,
      EnumCattleColor.BlackBrown })]
    Zebu = 92,

    /// <summary>
    /// Code "WA", standard forbidden list.
    /// </summary>
    [EnumMember,
    Display(Name = nameof(LocalizationForEnumerations.EnumCattleRace_Wagyu), ResourceType = typeof(LocalizationForEnumerations)),
    ExternalKey(93),
    ZoCode("WA"),
    ForbiddenCattleColors(
      new EnumCattleColor[] { EnumCattleColor.BlackBelted_Mutterkuh,
      EnumCattleColor.RedBelted_Mutterkuh,
      EnumCattleColor.BlackBrown })]
    Wagyu = 93,

    /// <summary>
    /// Code "SH", standard forbidden list.
    /// </summary>
    [EnumMember,
    Display(Name = nameof(LocalizationForEnumerations.EnumCattleRace_Shorthorn), ResourceType = typeof(LocalizationForEnumerations)),
    ExternalKey(94),
    ZoCode("SH"),
    ForbiddenCattleColors(
      new EnumCattleColor[] { EnumCattleColor.BlackBelted_Mutterkuh,
      EnumCattleColor.RedBelted_Mutterkuh,
      EnumCattleColor.BlackBrown })]
    Shorthorn = 94,

    /// <summary>
    /// Code "PA", external key 95.
    /// </summary>
    [EnumMember,
    Display(Name = nameof(LocalizationForEnumerations.EnumCattleRace_Parthenaise), ResourceType = typeof(LocalizationForEnumerations)),
    ExternalKey(95),
    ZoCode("PA"),
    ForbiddenCattleColors(
      new EnumCattleColor[] { EnumCattleColor.BlackBelted_Mutterkuh,
      EnumCattleColor.RedBelted_Mutterkuh,
      EnumCattleColor.BlackBrown })]
    Parthenaise = 95,

    /// <summary>
    /// Forbids 17 colors, including Black and Unknown, so an entry with an unknown color is also
    /// excluded for this race. Any EnumCattleColor member not listed here stays allowed. The code
    /// "RHV" has three characters.
    /// </summary>
    [EnumMember,
    Display(Name = nameof(LocalizationForEnumerations.EnumCattleRace_Rotes_Hoehenvieh), ResourceType = typeof(LocalizationForEnumerations)),
    ExternalKey(96),
    ZoCode("RHV"),
    ForbiddenCattleColors(
      new EnumCattleColor[] {
      EnumCattleColor.Grey,
      EnumCattleColor.White,
      EnumCattleColor.Yellow,
      EnumCattleColor.Dun_Mutterkuh,
      EnumCattleColor.Belted_Mutterkuh,
      EnumCattleColor.Brindle_Mutterkuh,
      EnumCattleColor.Riggit_Mutterkuh,
      EnumCattleColor.White_Mutterkuh,
      EnumCattleColor.Black_Mutterkuh,
      EnumCattleColor.Yellow_Mutterkuh,
      EnumCattleColor.Black,
      EnumCattleColor.Blond,
      EnumCattleColor.Red_Mutterkuh,
      EnumCattleColor.BlackBelted_Mutterkuh,
      EnumCattleColor.RedBelted_Mutterkuh,
      EnumCattleColor.BlackBrown,
      EnumCattleColor.Unknown }
      )]
    Rotes_Hoehenvieh = 96,

    /// <summary>
    /// The list matches Rotes_Hoehenvieh except that Black is missing, leaving 16 entries. Black is
    /// therefore allowed for Valdostana but not for Rotes_Hoehenvieh.
    /// </summary>
    [EnumMember,
    Display(Name = nameof(LocalizationForEnumerations.EnumCattleRace_Valdostana), ResourceType = typeof(LocalizationForEnumerations)),
    ExternalKey(97),
    ZoCode("VPC"),
    ForbiddenCattleColors(
      new EnumCattleColor[] {
      EnumCattleColor.Grey,
      EnumCattleColor.White,
      EnumCattleColor.Yellow,
      EnumCattleColor.Dun_Mutterkuh,
      EnumCattleColor.Belted_Mutterkuh,
      EnumCattleColor.Brindle_Mutterkuh,
      EnumCattleColor.Riggit_Mutterkuh,
      EnumCattleColor.White_Mutterkuh,
      EnumCattleColor.Black_Mutterkuh,
      EnumCattleColor.Yellow_Mutterkuh,
      EnumCattleColor.Blond,
      EnumCattleColor.Red_Mutterkuh,
      EnumCattleColor.BlackBelted_Mutterkuh,
      EnumCattleColor.RedBelted_Mutterkuh,
      EnumCattleColor.BlackBrown,
      EnumCattleColor.Unknown }
      )]
    Valdostana = 97,

    /// <summary>
    /// The empty forbidden list excludes no color, like Undefined, Kreuzung, Other and the four
    /// members after Other.
    /// </summary>
    [EnumMember,
    Display(Name = nameof(LocalizationForEnumerations.EnumCattleRace_Zwergzebu), ResourceType = typeof(LocalizationForEnumerations)),
    ExternalKey(98),
    ZoCode("ZB"),
    ForbiddenCattleColors(new EnumCattleColor[] { })]
    Zwergzebu = 98,

    /// <summary>
    /// Value and key 99, with the three-character code "INC" and no forbidden colors.
    /// </summary>
    [EnumMember,
    Display(Name = nameof(LocalizationForEnumerations.EnumCattleRace_Other), ResourceType = typeof(LocalizationForEnumerations)),
    ExternalKey(99),
    ZoCode("INC"),
    ForbiddenCattleColors(new EnumCattleColor[] { })]
    Other = 99,

    /// <summary>
    /// The numeric value is 100 but the external key is 102. External key 100 belongs to Undefined,
    /// and key 102 is also LowLine's numeric value, so values and keys from here on must never be
    /// swapped for each other.
    /// </summary>
    [EnumMember, Display(Name = nameof(LocalizationForEnumerations.EnumCattleRace_Bordelaise), ResourceType = typeof(LocalizationForEnumerations)),
    ExternalKey(102),
    ZoCode("BO"),
    ForbiddenCattleColors(new EnumCattleColor[] { })]
    Bordelaise = 100,
    
    /// <summary>
    /// Value and external key are both 101 here, even though the neighbors on both sides are offset
    /// by one or two.
    /// </summary>
    [EnumMember, Display(Name = nameof(LocalizationForEnumerations.EnumCattleRace_Pustertaler_Sprinzen), ResourceType = typeof(LocalizationForEnumerations)),
    ExternalKey(101),
    ZoCode("PS"),
    ForbiddenCattleColors(new EnumCattleColor[] { })]
    Pustertaler_Sprinzen = 101,

    /// <summary>
    /// Numeric value 102, external key 103. Bordelaise owns external key 102. Putting Display on
    /// the EnumMember line is only layout.
    /// </summary>
    [EnumMember, Display(Name = nameof(LocalizationForEnumerations.EnumCattleRace_LowLine), ResourceType = typeof(LocalizationForEnumerations)),
    ExternalKey(103),
    ZoCode("LC"),
    ForbiddenCattleColors(new EnumCattleColor[] { })]
    LowLine = 102,

    /// <summary>
    /// Numeric value 103, external key 104. The trailing comma lets a new member be appended
    /// without editing this one, and it needs its own unused value, key and code.
    /// </summary>
    [EnumMember,
    Display(Name = nameof(LocalizationForEnumerations.EnumCattleRace_Welsh_Black), ResourceType = typeof(LocalizationForEnumerations)),
    ExternalKey(104),
    ZoCode("WB"),
    ForbiddenCattleColors(new EnumCattleColor[] { })]
    Welsh_Black = 103,
  }
}
