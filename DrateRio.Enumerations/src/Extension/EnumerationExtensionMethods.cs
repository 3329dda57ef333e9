/*
 * Turns metadata on enum members into display text, integer values, external keys, ZoCodes, ISO
 * codes and equid or cattle lookups. Most methods find the member's FieldInfo with GetField on the
 * value's ToString name and read the first attribute of one type. They return its data, or throw
 * MissingMemberException when it is missing. Reverse lookups walk Enum.GetValues in value order
 * and run the forward conversion on each member, so every member checked before a match must carry
 * the attribute.
 */
using DrateRio.Enumerations.ResourceFiles;
using DrateRio.Enumerations.UsedForDatabase;
using DrateRio.Enumerations.UsedForLogic;
using System;
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;
using System.Linq;
using System.Reflection;
using System.Resources;

namespace DrateRio.Enumerations.Extension
{
    public static class EnumerationExtensionMethods
    {
        /// <summary>
        /// Uses the member's DisplayAttribute. With a ResourceType, it reads that type's static
        /// ResourceManager and looks up Name as a key. Without a ResourceType, it returns Name.
        /// With no attribute, it returns the member name. Any exception falls back to ToString. For
        /// example, Ok | Overlapping prints as "Ok, Overlapping"; no field has that name, the null
        /// field throws, and the catch returns that text.
        /// </summary>
        public static string GetDisplayValue(this Enum value)
        {
            try
            {
                if (value == null)
                    return string.Empty;

                var field = value.GetType().GetField(value.ToString());

                DisplayAttribute[] attributes = field.GetCustomAttributes(typeof(DisplayAttribute), false) as DisplayAttribute[];

                if (attributes == null || attributes.Length == 0)
                {
                    return value.ToString();
                }
                else
                {
                    if (attributes[0].ResourceType != null)
                    {
                        return (attributes[0].ResourceType.GetProperty("ResourceManager").GetValue(null) as ResourceManager).GetString(attributes[0].Name);
                    }
                    else
                    {
                        return attributes[0].Name;
                    }
                }
            }
            catch
            {
                return value.ToString();
            }
        }

        /// <summary>
        /// Unboxes to the enum's underlying type, so only byte- and int-backed enums succeed. Any
        /// other underlying type, such as long or short, reaches the InvalidCastException.
        /// </summary>
        public static int GetIntValue(this Enum enumValue)
        {
            TypeCode enumTypeCode = enumValue.GetTypeCode();

            switch (enumTypeCode)
            {
                case TypeCode.Byte:
                    return (byte)(object)enumValue;
                case TypeCode.Int32:
                    return (int)(object)enumValue;
            }

            throw new InvalidCastException($"The value {enumValue} can not converted into type of integer.");
        }

        /// <summary>
        /// Take a flagged enum (e.g. EnumAnimalHistoryStayStatus) and return the single enums in a collection
        /// </summary>
        /// <typeparam name="TEnum">Flagged enum</typeparam>
        /// <param name="flaggedEnum"></param>
        /// <returns>Collection of single enums out of one flagged enum</returns>
        public static IEnumerable<TEnum> GetFlaggedEnumAsEnumCollection<TEnum>(this TEnum flaggedEnum) where TEnum : Enum
        {
            // Collects each defined member whose bits are all set in the input. The zero member is
            // skipped, because HasFlag with zero is always true. Composite members count as well:
            // EquidDataResolutionDepth.EQNWithSubNotif (7) yields EQ, EQN and EQNWithSubNotif.
            var translatedFlaggedEnums = new List<TEnum>();

            foreach (var currentFlaggedEnum in Enum.GetValues(typeof(TEnum)).OfType<TEnum>())
            {
                if (flaggedEnum.HasFlag(currentFlaggedEnum) && !currentFlaggedEnum.Equals(default(TEnum)))
                {
                    translatedFlaggedEnums.Add(currentFlaggedEnum);
                }
            }

            // An input that matches no set member, such as None, yields the single default value,
            // so the result is never empty.
            if (!translatedFlaggedEnums.Any())
            {
                translatedFlaggedEnums.Add(default(TEnum));
            }

            return translatedFlaggedEnums;
        }

        /// <summary>
        /// Joins the display text of each member that GetFlaggedEnumAsEnumCollection returns.
        /// Overlapping | MissingLeaving gives two translations around the separator, and a zero
        /// value gives the zero member's own text.
        /// </summary>
        public static string GetFlaggedEnumTranslationAsString<TEnum>(this TEnum flaggedEnum, string separator) where TEnum : Enum
        {
            return string.Join(separator, flaggedEnum.GetFlaggedEnumAsEnumCollection().Select(x => x.GetDisplayValue()));
        }

        public static string GetName(this Enum enumValue)
        {
            return enumValue.ToString();
        }

        public static string GetTypeName(this Enum enumValue)
        {
            return enumValue.GetType().Name;
        }

        /// <summary>
        /// Returns null instead of throwing in three cases: the value is null, the value is no
        /// defined member name so GetField finds no field, or the member has no ExternalKey.
        /// </summary>
        public static int? TryGetExternalKey(this Enum enumValue)
        {
            if (enumValue == null)
                return null;

            var memInfo = enumValue.GetType().GetTypeInfo().GetField(enumValue.ToString());
            ExternalKeyAttribute[] attributes = memInfo?.GetCustomAttributes(typeof(ExternalKeyAttribute), false) as ExternalKeyAttribute[];

            if (attributes != null && attributes.Length > 0)
                return attributes[0].ExternalKey;
            else
                return null;
        }

        /// <summary>
        /// Throwing counterpart of TryGetExternalKey. An undefined value leaves the attribute array
        /// null, so it ends in MissingMemberException just like a member without ExternalKey.
        /// </summary>
        public static int ToExternalKey(this Enum p_enumValue)
        {
            if (p_enumValue == null)
            {
                throw new ArgumentNullException("p_enumValue cannot be null");
            }
            int l_externalKey;

            var l_type = p_enumValue.GetType();
            var memInfo = l_type.GetTypeInfo().GetField(p_enumValue.ToString());
            ExternalKeyAttribute[] l_attributes = memInfo?.GetCustomAttributes(typeof(ExternalKeyAttribute), false) as ExternalKeyAttribute[];

            if (l_attributes != null && l_attributes.Length > 0)
                l_externalKey = l_attributes[0].ExternalKey;
            else
                throw new MissingMemberException(string.Format("There is no [ExternalKey] defined for {0}:{1}.", l_type, p_enumValue));

            return l_externalKey;
        }

        /// <summary>
        /// Maps an external key back to a member of TEnum. TEnum may be an enum or a nullable enum;
        /// for a nullable one, the underlying enum is searched. Each member goes through
        /// ToExternalKey until one matches, so every member up to the match needs ExternalKey. With
        /// EnumAddressType, key 1 gives InvoiceAddress.
        /// </summary>
        public static TEnum ToEnumOverExternalKey<TEnum>(this int p_externalKey)
        {
            Enum l_tmp_Enum = null;

            Type l_CheckedType = typeof(TEnum);

            Boolean isNullable = false;
            if (l_CheckedType.GetTypeInfo().IsGenericType)
            {
                isNullable = l_CheckedType.GetGenericTypeDefinition() == typeof(Nullable<>);
                if (isNullable)
                {
                    l_CheckedType = Nullable.GetUnderlyingType(l_CheckedType);
                }
            }
            
            if (!l_CheckedType.GetTypeInfo().IsEnum)
                throw new ArgumentException("Type '" + l_CheckedType.Name + "' is not an enum");

            var l_enumList = Enum.GetValues(l_CheckedType).Cast<Enum>().ToList();

            foreach (var l_enumValue in l_enumList)
            {
                if (l_enumValue.ToExternalKey() == p_externalKey)
                {
                    l_tmp_Enum = l_enumValue;
                    break;
                }
            }
            // An unknown key throws for a plain enum. For a nullable target, the null unboxes to
            // an empty Nullable.
            if (l_tmp_Enum == null && !isNullable)
            {
                throw new ArgumentException(string.Format("Problem converting ExternalKey {0} into EnumType {1}.", p_externalKey, typeof(TEnum)));
            }
            return (TEnum)(object)l_tmp_Enum;
        }

        /// <summary>
        /// Requires a ZoCode attribute on the race and throws MissingMemberException without one.
        /// For an undefined race value, GetField returns null, so reading attributes fails.
        /// </summary>
        public static string ToZoCode(this EnumCattleRace p_enumValue)
        {
            string l_zoCode;

            var l_type = p_enumValue.GetType();
            var memInfo = l_type.GetTypeInfo().GetField(p_enumValue.ToString());
            ZoCodeAttribute[] l_attributes = memInfo.GetCustomAttributes(typeof(ZoCodeAttribute), false) as ZoCodeAttribute[];

            if (l_attributes.Length > 0)
                l_zoCode = l_attributes[0].ZoCode;
            else
                throw new MissingMemberException(string.Format("There is no [ZoCode] defined for {0}:{1}.", l_type, p_enumValue));

            return l_zoCode;
        }
        /// <summary>
        /// Case-insensitive reverse lookup that returns null when no race matches. It calls
        /// ToZoCode on every race checked, so each of them needs a ZoCode. The argument must not be
        /// null, because ToLower is called on it.
        /// </summary>
        public static EnumCattleRace? ToEnumCattleRaceOverZoCode(this string p_ZoCode)
        {
            EnumCattleRace? l_tmp_EnumCattleRace = null;
            var l_EnumCattleRaceList = Enum.GetValues(typeof(EnumCattleRace)).Cast<EnumCattleRace>().ToList();

            foreach (var l_EnumCattleRace in l_EnumCattleRaceList)
            {
                if (l_EnumCattleRace.ToZoCode().ToLower().Equals(p_ZoCode.ToLower()))
                {
                    l_tmp_EnumCattleRace = l_EnumCattleRace;
                    break;
                }
            }

            return l_tmp_EnumCattleRace;
        }
        /// <summary>
        /// Works for any enum whose members carry IsoCodeAlpha2, as EnumCountry and EnumLanguage do
        /// in the lookups below. A member without the attribute throws MissingMemberException.
        /// </summary>
        public static string ToIsoCodeAlpha2(this Enum p_enumValue)
        {
            string l_isoCodeAlpha2;

            Type l_type = p_enumValue.GetType();
            var memInfo = l_type.GetTypeInfo().GetField(p_enumValue.ToString());

            IsoCodeAlpha2Attribute[] l_attributes = memInfo.GetCustomAttributes(typeof(IsoCodeAlpha2Attribute), false) as IsoCodeAlpha2Attribute[];

            if (l_attributes.Length > 0)
                l_isoCodeAlpha2 = l_attributes[0].IsoCodeAlpha2;
            else
                throw new MissingMemberException(string.Format("There is no [IsoCodeAlpha2] defined for {0}:{1}.", l_type, p_enumValue));

            return l_isoCodeAlpha2;
        }

        /// <summary>
        /// Builds the alpha-3 code from the member name, not from an attribute: a member named abc
        /// becomes ABC. Undefined maps to the fixed "$$$" marker.
        /// </summary>
        public static string ToIsoCodeAlpha3(this EnumCountry p_EnumCountry)
        {
            if(p_EnumCountry == EnumCountry.Undefined)
                return "$$$";
                
            return p_EnumCountry.ToString().ToUpper();
        }

        /// <summary>
        /// Matches each country's IsoCodeAlpha2 without regard to case and returns null when
        /// nothing matches. Every country compared before the match must carry the attribute.
        /// </summary>
        public static EnumCountry? ToEnumCountryOverIsoCodeAlpha2(this string p_IsoCodeAlpha2)
        {
            EnumCountry? l_tmp_EnumCountry = null;
            var l_EnumCountryList = Enum.GetValues(typeof(EnumCountry)).Cast<EnumCountry>().ToList();

            foreach (var l_EnumCountry in l_EnumCountryList)
            {
                if (l_EnumCountry.ToIsoCodeAlpha2().ToLower().Equals(p_IsoCodeAlpha2.ToLower()))
                {
                    l_tmp_EnumCountry = l_EnumCountry;
                    break;
                }
            }

            return l_tmp_EnumCountry;
        }
        
        /// <summary>
        /// Inverse of ToIsoCodeAlpha3 for named members, ignoring case. "$$$" is no member name, so
        /// it returns null, not Undefined. Enum.TryParse also accepts numeric text.
        /// </summary>
        public static EnumCountry? ToEnumCountryOverIsoCodeAlpha3(this string p_IsoCodeAlpha3)
        {
            if(Enum.TryParse(p_IsoCodeAlpha3, true, out EnumCountry l_EnumCountry))
                return l_EnumCountry;

            return null;
        }            

        /// <summary>
        /// Language version of the country lookup: it matches IsoCodeAlpha2 without regard to case
        /// and returns null when nothing matches.
        /// </summary>
        public static EnumLanguage? ToEnumLanguageOverIsoCodeAlpha2(this string p_IsoCodeAlpha2)
        {
            EnumLanguage? l_tmp_EnumLanguage = null;
            var l_EnumLanguageList = Enum.GetValues(typeof(EnumLanguage)).Cast<EnumLanguage>().ToList();

            foreach (var l_EnumLanguage in l_EnumLanguageList)
            {
                if (l_EnumLanguage.ToIsoCodeAlpha2().ToLower().Equals(p_IsoCodeAlpha2.ToLower()))
                {
                    l_tmp_EnumLanguage = l_EnumLanguage;
                    break;
                }
            }

            return l_tmp_EnumLanguage;
        }

        /// <summary>
        /// Keeps the breeds whose EquidSpeciesClass equals the species, in value order. A breed
        /// without the attribute throws, even after other breeds have matched.
        /// </summary>
        public static List<EnumEquidBreed> GetAllAllowedBreeds(this EnumEquidSpecies p_EquidSpecies)
        {
            List<EnumEquidBreed> l_tmp_allowedBreeds = new List<EnumEquidBreed>();

            var l_list = Enum.GetValues(typeof(EnumEquidBreed)).Cast<EnumEquidBreed>().ToList();

            foreach (var l_breed in l_list)
            {
                var l_type = l_breed.GetType();
                var memInfo = l_type.GetTypeInfo().GetField(l_breed.ToString());
                EquidSpeciesClassAttribute[] l_attributes = memInfo.GetCustomAttributes(typeof(EquidSpeciesClassAttribute), false) as EquidSpeciesClassAttribute[];

                if (l_attributes != null && l_attributes.Length > 0)
                {
                    if (l_attributes[0].EquidSpeciesClass == p_EquidSpecies)
                    {
                        l_tmp_allowedBreeds.Add(l_breed);
                    }
                }
                else
                {
                    throw new MissingMemberException(string.Format("There is no [EquidSpeciesClass] defined for {0}:{1}.", l_type, l_breed));
                }

            }

            return l_tmp_allowedBreeds;
        }

        /// <summary>
        /// Reads the withers class from the breed's attribute and throws MissingMemberException
        /// when the breed has none.
        /// </summary>
        public static EnumEquidWithersClass GetWithersClass(this EnumEquidBreed p_EquidBreed)
        {
            var l_type = p_EquidBreed.GetType();
            var memInfo = l_type.GetTypeInfo().GetField(p_EquidBreed.ToString());
            EquidWithersClassAttribute[] l_attributes = memInfo.GetCustomAttributes(typeof(EquidWithersClassAttribute), false) as EquidWithersClassAttribute[];

            if (l_attributes != null && l_attributes.Length > 0)
                return l_attributes[0].EquidWithersClass;
            else
                throw new MissingMemberException(string.Format("There is no [EquidWithersClass] defined for {0}:{1}.", l_type, p_EquidBreed));
        }

        /// <summary>
        /// Checks one breed without building the GetAllAllowedBreeds list. A breed of another
        /// species gives false, but a breed without EquidSpeciesClass throws.
        /// </summary>
        public static bool BelongsToSpecies(this EnumEquidBreed p_EquidBreed, EnumEquidSpecies p_EquidSpecies)
        {
            var l_type = p_EquidBreed.GetType();
            var memInfo = l_type.GetTypeInfo().GetField(p_EquidBreed.ToString());
            EquidSpeciesClassAttribute[] l_attributes = memInfo.GetCustomAttributes(typeof(EquidSpeciesClassAttribute), false) as EquidSpeciesClassAttribute[];

            if (l_attributes != null && l_attributes.Length > 0)
            {
                if (l_attributes[0].EquidSpeciesClass == p_EquidSpecies)
                {
                    return true;
                }
            }
            else
            {
                throw new MissingMemberException(string.Format("There is no [EquidSpeciesClass] defined for {0}:{1}.", l_type, p_EquidBreed));
            }
            return false;
        }

        /// <summary>
        /// Allowed colors are all EnumCattleColor values minus the first ForbiddenCattleColors
        /// list, in value order. A race must carry the attribute even when it forbids nothing; an
        /// empty array keeps every color.
        /// </summary>
        public static List<EnumCattleColor> GetAllAllowedCattleColors(this EnumCattleRace p_CattleRace)
        {
            List<EnumCattleColor> l_tmp_allowedColors = new List<EnumCattleColor>();

            var l_type = p_CattleRace.GetType();
            var memInfo = l_type.GetTypeInfo().GetField(p_CattleRace.ToString());
            ForbiddenCattleColorsAttribute[] l_attributes = memInfo.GetCustomAttributes(typeof(ForbiddenCattleColorsAttribute), false) as ForbiddenCattleColorsAttribute[];

            if (l_attributes != null && l_attributes.Any())
            {
                var l_list = Enum.GetValues(typeof(EnumCattleColor)).Cast<EnumCattleColor>().ToList();
                var forbiddenColors = l_attributes.First().ForbiddenCattleColors;
                l_list.RemoveAll((cattleColor) => forbiddenColors.Contains(cattleColor));
                l_tmp_allowedColors.AddRange(l_list);
            }
            else
            {
                throw new MissingMemberException(string.Format("There is no [ForbiddenCattleColors] defined for {0}:{1}.", l_type, p_CattleRace));
            }

            return l_tmp_allowedColors;
        }

        /// <summary>
        /// AVIAN, DOG and CAT count as small animals. Every other genus value, defined or not,
        /// gives false.
        /// </summary>
        public static bool IsSmallAnimal(this EnumGenus p_EnumGenus)
        {
            return p_EnumGenus switch 
            {
                EnumGenus.AVIAN => true,
                EnumGenus.DOG => true,
                EnumGenus.CAT => true,
                _ => false
            };
        }

    }
}
