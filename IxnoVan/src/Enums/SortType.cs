namespace IxnoVan.Enums
{
    /// <summary>Sort orders of the animal list, stored as the AnimalListSortType setting.</summary>
    public enum SortType
    {
        MainNumber = 0,
        Name = 1,
        BirthDate = 2,
        BreedCode = 3,
        Transponder = 4
    }
}
