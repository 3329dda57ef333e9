using System;

namespace IxnoVan.Domain
{
    /// <summary>
    /// The label base service could not be configured: its token or the user's profile setting
    /// could not be had.
    /// </summary>
    public class LabelBaseConfigurationException : Exception
    {
    }
}
