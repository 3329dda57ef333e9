namespace IxnoVan.Domain.DataObjects
{
    /// <summary>
    /// Production sector keys with a meaning of their own.
    /// </summary>
    public static class ProductionSectors
    {
        /// <summary>
        /// No sector: the pseudo-sector that unsubscribes the animals from the label.
        /// </summary>
        public const int NotSet = 0;
    }
}
