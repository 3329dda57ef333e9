namespace VALMELIN.Domain
{
    /// <summary>
    /// Define a target environment
    /// </summary>
    public enum ServerEnvironment
    {
        /// <summary>
        /// In Quality Service Environment
        /// </summary>
        Qs,
        /// <summary>
        /// In Test Service Environment
        /// </summary>
        Test,
        /// <summary>
        /// In Production Service Environment
        /// </summary>
        Prod
    }
}
