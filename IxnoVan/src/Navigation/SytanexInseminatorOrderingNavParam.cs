/*
 * Immutable parameter set for an inseminator ordering page: an ear tag number, a name, a breeding
 * status already rendered as text, and an optional transponder number that is null when none is
 * given.
 */
namespace IxnoVan.Navigation
{
    public class SytanexInseminatorOrderingNavParam
    {
        public SytanexInseminatorOrderingNavParam(string earTagNumber,
                                                        string name,
                                                        string breedingStatusText,
                                                        int? transponderNumber)
        {
            EarTagNumber = earTagNumber;
            Name = name;
            BreedingStatusText = breedingStatusText;
            TransponderNumber = transponderNumber;
        }

        public string EarTagNumber { get; }

        public string Name { get; }

        public string BreedingStatusText { get; }

        public int? TransponderNumber { get; }
    }
}
