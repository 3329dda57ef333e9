/*
 * Immutable navigation parameter holding an ear tag number and a context string, both accepted
 * without null checks.
 */
namespace IxnoVan.Navigation
{
    public class AnimalHistoryNavParam : NavParamBase
    {
        public AnimalHistoryNavParam(string eartagNumber, string context)
        {
            EartagNumber = eartagNumber;
            Context = context;
        }

        public string EartagNumber { get; }
        public string Context { get; }
    }
}
