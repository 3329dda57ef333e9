/*
 * Same members and values as BullType for 0 to 4, plus NaturalSire at 5; values after
 * FromSeedStock are assigned implicitly.
 */
using System.ComponentModel;

namespace IxnoVan.Domain.Enums
{
    public enum InBreedingDegreeInfoBullType
    {
        [Description("Besamungsstationen")] FromSeedStock = 0,
        [Description("Natursprung-Stier im SHB")] FromShbBreedingBullList,
        [Description("Natursprung-Stier BVCH")] FromBreedingBullListBvch,
        [Description("Nationale Stierenliste")] FromTheBullList,
        [Description("Manuell eingeben")] ManualEntry,
        [Description("Natursprung-Stier")] NaturalSire
    }
}
