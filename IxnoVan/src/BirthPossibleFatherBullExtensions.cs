/*
 * Builds the main picker text for a possible father bull from its ear tag, name and bracketed
 * breed code, each trimmed, with blank parts left empty.
 */
using IxnoVan.Domain.DataObjects;

namespace IxnoVan
{
    public static class BirthPossibleFatherBullExtensions
    {
        public static string DefinePickerItemMainText(this IBirthPossibleFatherBull father)
        {
            var earTag = father.EarTagNumber.IsValidString() ? father.EarTagNumber.Trim() : string.Empty;
            var name = father.Name.IsValidString() ? father.Name.Trim() : string.Empty;
            var breedCode = father.BreedCode.IsValidString() ? "(" + father.BreedCode.Trim() + ")" : string.Empty;

            // Blank parts keep their separating spaces, so a name of only "Bo" gives " Bo ".
            return $"{earTag} {name} {breedCode}";
        }
    }
}
