/*
 * Declares translation lookups for single enum values, whole enum types and free-text keys, each
 * with and without an explicit EnumLanguage.
 */
using DrateRio.Enumerations.UsedForLogic;
using System.Collections.Generic;

namespace DrateRio.Enumerations.ResourceFiles
{
    public interface IEnumTranslator
    {
        string GetSingleTranslationForGenericEnum(System.Enum p_EnumValue);

        string GetSingleTranslationForGenericEnum(System.Enum p_EnumValue, EnumLanguage p_Language);

        /// <summary>
        /// Maps values of T to their translated text.
        /// </summary>
        Dictionary<T, string> GetCompleteTranslationForGenericEnum<T>();

        Dictionary<T, string> GetCompleteTranslationForGenericEnum<T>(EnumLanguage p_Language);

        string GetMiscellaneousText(string p_Key);

        string GetMiscellaneousText(string p_Key, EnumLanguage p_Language);

    }
}
