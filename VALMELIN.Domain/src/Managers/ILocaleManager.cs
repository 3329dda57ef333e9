using Taldara.Components.Globalization;

namespace VALMELIN.Domain.Managers
{
    /// <summary>
    /// Interface of locale manager
    /// </summary>
    public interface ILocaleManager
    {
        #region Public Methods

        /// <summary>
        /// Gets the available lcoale from a given lcoales.
        /// </summary>
        ILocale GetAvailableLocale();
        #endregion Public Methods
    }
}
