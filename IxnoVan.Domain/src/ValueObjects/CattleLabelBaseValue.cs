/*
 * Immutable value with an ear tag number, sector name and logo, all set only in the constructor;
 * the sectorEntityLogo argument is exposed as Logo.
 */
namespace IxnoVan.Domain.ValueObjects
{
    public class CattleLabelBaseValue : ValueObjectBase<CattleLabelBaseValue>
    {
        public CattleLabelBaseValue(string earTagNumber, string sectorName, string sectorEntityLogo)
        {
            EarTagNumber = earTagNumber;
            SectorName = sectorName;
            Logo = sectorEntityLogo;
        }

        public string EarTagNumber { get; }

        public string SectorName { get; }

        public string Logo { get; }
    }
}
