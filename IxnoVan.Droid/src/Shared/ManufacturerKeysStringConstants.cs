namespace IxnoVan.Shared
{
    /// <summary>
    /// The encrypted manufacturer keys of the app, one per server environment. The key material is
    /// not part of this source; these are placeholders.
    /// </summary>
    public static class ManufacturerKeysStringConstants
    {
        public const string DroidQs = "<QS_MANUFACTURER_KEY>";

        public const string DroidTest = "<TEST_MANUFACTURER_KEY>";

        public const string DroidProd = "<PROD_MANUFACTURER_KEY>";
    }
}
