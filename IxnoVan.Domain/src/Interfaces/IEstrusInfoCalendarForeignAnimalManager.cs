namespace IxnoVan.Domain.Interfaces
{
    /// <summary>
    /// Lists the breeding bulls for the estrus info calendar of a foreign animal.
    /// </summary>
    public interface IEstrusInfoCalendarForeignAnimalManager : IBreedingBullsProvider
    {
    }
}
