using System.ComponentModel;

namespace IxnoVan.Domain.Enums
{
    /// <summary>
    /// Source a bull is chosen from, with German Descriptions; values after the explicit 1 continue
    /// implicitly, so ManualEntry is 4.
    /// </summary>
    public enum BullType
    {
        [Description("Besamungsstationen")] FromSeedStock = 0,
        [Description("Natursprung-Stier im SHB")] FromShbBreedingBullList = 1,
        [Description("Natursprung-Stier BVCH")] FromBreedingBullListBvch,
        [Description("Nationale Stierenliste")] FromTheBullList,
        [Description("Manuell eingeben")] ManualEntry
    }
}
