namespace IxnoVan.Domain.Event_Messages
{
    /// <summary>
    /// VALMELIN number may be null while the agate number is still given.
    /// </summary>
    public class BreedingOrganizationChanged
    {
        public BreedingOrganizationChanged(
            string agateNumber,
            int? valmelinNumber)
        {
            AgateNumber = agateNumber;
            ValmelinNumber = valmelinNumber;
        }

        public string AgateNumber { get; }
        public int? ValmelinNumber { get; }
    }
}
