using System;
namespace IxnoVan.Domain.Managers
{
    /// <summary>
    /// In order to use String Resources within Enum Definition, the Enum reference of the string id is used.
    /// </summary>
    public enum EarTagTypes
    {
        /// <summary>
        /// The numeric values are the string resource ids, so changing a value changes which
        /// resource is shown.
        /// </summary>
        CattleDoubleEarTag = 2,
        ERingerDoubleEarTagHr = 7,
        ERingerDoubleEarTagEv = 12,
        CattleGenomeEarTags = 65
    }
}
