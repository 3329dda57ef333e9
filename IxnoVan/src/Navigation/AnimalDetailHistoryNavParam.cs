/*
 * Immutable pair of an ear tag name and a foreign-animal flag, set only in the constructor and
 * read through get-only properties.
 */
namespace IxnoVan.Navigation
{
    public class AnimalDetailHistoryNavParam
    {
        public AnimalDetailHistoryNavParam(string earTagName, bool isAnimalForeign)
        {
            EarTagName = earTagName;
            IsAnimalForeign = isAnimalForeign;
        }

        public string EarTagName { get; }
        public bool IsAnimalForeign { get; }
    }
}
