namespace IxnoVan.Enums
{
    /// <summary>How the father of a calf is given in the birth notification, in the order the picker lists them.</summary>
    public enum FatherEntryMethod
    {
        FatherValidatedByAldeRo,
        ManualInput,
        SireUnknown,
        NaturalSire,
        FromSemenStore,
        FromBreedingBullListShb,
        FromBreedingBullListBvch,
        FromMeatBreedList
    }
}
