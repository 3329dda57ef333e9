namespace IxnoVan.Domain.Event_Messages
{
    /// <summary>
    /// Carries the newly selected VALMELIN number and whether it is the primary one.
    /// </summary>
    public class AnimalListValmelinNumberChanged
    {
        public int SelectedValmelinNumber { get; set; }
        public bool IsPrimary { get; set; }
    }
}
