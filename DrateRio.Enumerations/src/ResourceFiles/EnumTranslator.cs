/*
 * Translates enum members and named text keys into a language by looking them up in two resource
 * tables. Each public method either takes an explicit language or uses the one reported by the
 * injected provider, which defaults to German. Enum lookups pass through one private helper that
 * builds keys of the form TypeName_MemberName and maps each parsed member to its resource string.
 * A missing entry throws instead of falling back.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Reflection;

using DrateRio.Enumerations.Extension;
using DrateRio.Enumerations.UsedForLogic;

namespace DrateRio.Enumerations.ResourceFiles
{
  public class EnumTranslator : IEnumTranslator
  {
    #region fields

    /// <summary>
    /// Never null after construction, since the constructor substitutes the default provider.
    /// </summary>
    private readonly ILanguageProvider m_LanguageProvider;

    #endregion fields

    #region ctors

    public EnumTranslator(ILanguageProvider p_LanguageProvider)
    {
      m_LanguageProvider = (p_LanguageProvider ?? new DefaultLanguageProvider());
    }

    #endregion ctors


    #region methods

    public string GetSingleTranslationForGenericEnum(Enum p_EnumValue)
    {
      return this.GetSingleTranslationForGenericEnum(p_EnumValue, m_LanguageProvider.SessionLanguage);
    }

    public string GetSingleTranslationForGenericEnum(Enum p_EnumValue, EnumLanguage p_Language)
    {
      if (p_EnumValue == null)
      {
        throw new ArgumentNullException("p_EnumValue cannot be null!");
      }

      Type type = p_EnumValue.GetType();
      // ToString gives the member name, so Color.Red becomes 'Red'; a value without a name gives
      // its number, and that key is then missing.
      string[] found = new[] { p_EnumValue.ToString() };

      // The helper returns exactly one entry here, so First picks its translation.
      return this.GetEnumTranslation(type, found, p_Language).First().Value;
    }

    public Dictionary<T, string> GetCompleteTranslationForGenericEnum<T>()
    {
      return this.GetCompleteTranslationForGenericEnum<T>(m_LanguageProvider.SessionLanguage);
    }

    public Dictionary<T, string> GetCompleteTranslationForGenericEnum<T>(EnumLanguage p_Language)
    {
      // The helper's keys are boxed enum values, so casting each back to T is valid.
      return this.GetEnumTranslation(typeof(T), GetEnumStrings<T>(), p_Language).ToDictionary(key => (T)key.Key, value => value.Value);
    }

    public string GetMiscellaneousText(string p_Key)
    {
      return GetMiscellaneousText(p_Key, m_LanguageProvider.SessionLanguage);
    }

    public string GetMiscellaneousText(string p_Key, EnumLanguage p_Language)
    {
      // ResourceManager falls back to neutral resources when this culture lacks the key; null
      // means no table has it.
      var culture = new CultureInfo(p_Language.ToIsoCodeAlpha2());
      string retVal = LocalizationForMiscellaneousTexts.ResourceManager.GetString(p_Key, culture);

      if (retVal == null)
      {
        throw new ArgumentException(string.Format("Key '{0}' not found in LocalizationForMiscellaneousTexts-RESX-File!", p_Key));
      }

      return retVal;
    }

    #endregion methods

    #region private

    /// <summary>
    /// Holt sich alle Werte der Übergebenen Klasse vom Typ T als string[], damit keine Reflections in der Retourmethode erforderlich sind
    /// </summary>
    /// <typeparam name="T">Enum-Typ</typeparam>
    private string[] GetEnumStrings<T>()
    {
      // Public static literal fields of an enum are exactly its declared member names.
      Type type = typeof(T);

      //prüfung, ob es ein Enum ist
      if (!type.GetTypeInfo().IsEnum)
      {
        throw new ArgumentException("Type '" + type.Name + "' is not an enum");
      }

      // alle enum-namen holen und zurückliefern.
      return type
        .GetTypeInfo()
        .GetFields(BindingFlags.Public | BindingFlags.Static)
        .Where(field => field.IsLiteral)
        .Select(field => field.Name)
        .ToArray();
    }

    /// <summary>
    /// Expects a Type object, e.g. type Color with name 'Red' gives key 'Color_Red' and value
    /// Color.Red.
    /// </summary>
    private Dictionary<object, string> GetEnumTranslation<T>(T p_SupposedEnumType, string[] enumStringValues, EnumLanguage p_Language)
    {
      Dictionary<object, string> ausgabe = new Dictionary<object, string>();

      var culture = new CultureInfo(p_Language.ToIsoCodeAlpha2());
      Type type = p_SupposedEnumType as Type;
      if (type.GetTypeInfo().IsEnum)
      {
        string enumType = type.Name;

        foreach (string actEnumName in enumStringValues)
        {
          // Namen des EnumNamens für Translation-Key + EnumName
          string key = enumType + "_" + actEnumName;
          // Das Enum-Element
          object element = Enum.Parse(type, actEnumName, true);

          // Holt sich die Übersetzung aus der LocalizationForEnumerations.resx
          string translation = LocalizationForEnumerations.ResourceManager.GetString(key, culture);
          if (translation == null)
          {
            throw new KeyNotFoundException(string.Format("Translation missing in RESX-File (LocalizationForEnumerations.resx)!\nSearched in RESX-File for Key '{0}'\nEnumType: '{1}'\nEnum-Key: '{2}'", key, enumType, actEnumName));
          }

          // Keyed by the boxed enum value, so two member names sharing one value make Add throw on
          // the second.
          ausgabe.Add(element, translation);
        }
      }
      else
      {
        throw new ArgumentException("There are only enum types supported!");
      }

      return ausgabe;
    }

    #endregion private
  }
}
