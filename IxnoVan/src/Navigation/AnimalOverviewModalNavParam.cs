/*
 * Read-only pair of an ear tag number and an animal name; unlike several sibling parameters it
 * does not derive from NavParamBase.
 */
namespace IxnoVan.Navigation
{
    public class AnimalOverviewModalNavParam
    {
        public AnimalOverviewModalNavParam(string eartagNumber, string name)
        {
            EartagNumber = eartagNumber;
            Name = name;
        }

        public string EartagNumber { get; }
        public string Name { get; }
    }
}
