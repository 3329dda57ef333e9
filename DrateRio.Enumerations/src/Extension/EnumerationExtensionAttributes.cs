/*
 * Declares attributes that attach fixed lookup data to enum members, such as keys, codes and
 * classifications. Each one stores its constructor argument in a read-only field or in a property
 * with no public setter. EnumerationExtensionMethods reads them back by reflection on the member's
 * field.
 */
using System;
using System.Collections.Generic;
using DrateRio.Enumerations.UsedForDatabase;
using System.Linq;

namespace DrateRio.Enumerations.Extension
{
    public class EquidSpeciesClassAttribute : Attribute
    {
        public EnumEquidSpecies EquidSpeciesClass { get; private set; }

        public EquidSpeciesClassAttribute(EnumEquidSpecies p_EquidSpeciesClass)
        {
            EquidSpeciesClass = p_EquidSpeciesClass;
        }
    }

    public class EquidWithersClassAttribute : Attribute
    {
        public EnumEquidWithersClass EquidWithersClass { get; private set; }

        public EquidWithersClassAttribute(EnumEquidWithersClass p_EquidWithersClass)
        {
            EquidWithersClass = p_EquidWithersClass;
        }
    }

    /// <summary>
    /// ToExternalKey and TryGetExternalKey read this key. ToEnumOverExternalKey compares it with
    /// the key it searches for, so if two members share a key, the first one in value order wins.
    /// </summary>
    public class ExternalKeyAttribute : Attribute
    {
        readonly int m_externalKey;

        public ExternalKeyAttribute(int p_externalKey)
        {
            m_externalKey = p_externalKey;
        }

        public int ExternalKey
        {
            get { return m_externalKey; }
        }
    }

    /// <summary>
    /// ForbiddenCattleColorsAttribute to define breeds that exclude certain colors.
    /// </summary>
    public class ForbiddenCattleColorsAttribute : Attribute
    {
        public List<EnumCattleColor> ForbiddenCattleColors { get; }
        /// <summary>
        /// ToList copies the array, so later changes to the passed array do not reach the stored
        /// list. GetAllAllowedCattleColors removes these colors from the full color list.
        /// </summary>
        public ForbiddenCattleColorsAttribute(EnumCattleColor[] p_ForbiddenCattleColors)
        {
            ForbiddenCattleColors = p_ForbiddenCattleColors.ToList();
        }
    }

    /// <summary>
    /// Defines the attribute IsoCodeAlpha2 which contains the ISO alpha-2 codes.
    /// </summary>
    public class IsoCodeAlpha2Attribute : Attribute
    {
        readonly string m_IsoCodeAlpha2;

        public IsoCodeAlpha2Attribute(string p_IsoCodeAlpha2)
        {
            m_IsoCodeAlpha2 = p_IsoCodeAlpha2;
        }

        public string IsoCodeAlpha2
        {
            get { return m_IsoCodeAlpha2; }
        }
    }

    /// <summary>
    /// Defines the attribute Zo-Code, only for cattle races
    /// </summary>
    public class ZoCodeAttribute : Attribute
    {
        readonly string m_ZoCode;

        public ZoCodeAttribute(string p_ZoCode)
        {
            m_ZoCode = p_ZoCode;
        }

        public string ZoCode
        {
            get { return m_ZoCode; }
        }
    }
}
