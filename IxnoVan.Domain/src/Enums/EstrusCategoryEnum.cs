namespace IxnoVan.Domain.Enums
{
    /// <summary>
    /// Estrus category; 4 exists here but not in the inseminator ordering enum.
    /// </summary>
    public enum EstrusCategoryEnum
    {
        Schwach = 1,//Weak
        Normal = 2,
        Stark = 3,//Strong
        Abbluten = 4,
        DoctorOrder = 5,//Tierarzt Auftrag
    }
}
