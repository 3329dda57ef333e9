namespace IxnoVan.Localizations
{
    /// <summary>
    /// An organ system of the diagnosis keys, as IDiagnosisUtility hands it out.
    /// </summary>
    public class DiagnoseKeysOrganSystem
    {
        public int Code { get; set; }

        public string Description { get; set; }
    }
}
