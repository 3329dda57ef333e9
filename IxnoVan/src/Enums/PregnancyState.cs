namespace IxnoVan.Enums
{
    /// <summary>Pregnancy answer of a cow in the accompanying document (sent by name).</summary>
    public enum PregnancyState
    {
        NotApplicable,
        NotPregnant,
        PossiblyPregnant,
        Pregnant
    }
}
