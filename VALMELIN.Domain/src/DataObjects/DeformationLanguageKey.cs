namespace VALMELIN.Domain.DataObjects
{
    /// <summary>
    /// Class for language key
    /// </summary>
    public static class DeformationLanguageKey
    {
        #region Public Constants

        /// <summary>
        /// Key for German
        /// </summary>
        public const string KeyDe = "de";

        /// <summary>
        /// Key for French
        /// </summary>
        public const string KeyFr = "fr";

        /// <summary>
        /// Key for Italian
        /// </summary>
        public const string KeyIt = "it";

        #endregion Public Constants
    }
}
