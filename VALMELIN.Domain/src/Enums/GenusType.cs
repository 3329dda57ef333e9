namespace VALMELIN.Domain.Enums
{
    /// <summary>
    /// Enum defines the different animal types
    /// </summary>
    public enum GenusType
    {
        /// <summary>
        /// Genus is undefined.
        /// </summary>
        Undefined = 0,

        /// <summary>
        /// Animal is cattle type.
        /// </summary>
        Cattle = 1,

        /// <summary>
        /// Animal is pig type.
        /// </summary>
        Pig = 2,

        /// <summary>
        /// Animal is sheep type.
        /// </summary>
        Sheep = 3,

        /// <summary>
        /// Animal is goat type.
        /// </summary>
        Goat = 4,

        /// <summary>
        /// Animal is camelids type.
        /// </summary>
        Camelids = 5,

        /// <summary>
        /// Animal is wild type.
        /// </summary>
        Wild = 6,

        /// <summary>
        /// Animal is equids type.
        /// </summary>
        Equids = 7,

        /// <summary>
        /// Animal is bee type.
        /// </summary>
        Bee = 8,

        /// <summary>
        /// Animal is fish
        /// </summary>
        Fish = 9,

        /// <summary>
        /// Animal is poultry type.
        /// </summary>
        Poultry = 10,

        /// <summary>
        /// Animal is none of above types.
        /// </summary>
        OtherAnimals = 11
    }
}
