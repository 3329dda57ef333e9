/*
 * Which female animals a herd fertility query covers: all, cows or heifers; AllFemale is 0.
 */
using System.ComponentModel;

namespace IxnoVan.Domain.Enums
{
    public enum HerdFertilityQueryType
    {
        [Description("Alle Kuder")] AllFemale = 0,

        [Description("Milchkühe")] Cows = 1,

        [Description("Rinder")] Heifer = 2
    }
}
