/*
 * Exposes read-only client settings: token, Agate credentials, language code, manufacturer key,
 * target URL and service version. All of these are getters only, so a consumer cannot change them
 * through this interface.
 */
namespace VALMELIN.AnimalTracing
{
    using System;

    public interface IWebserviceConfiguration
    {
        #region Properties

        String AccessToken { get; }

        AnimalTracingVersion AnimalTracingVersion { get; }

        String AgateNumber { get; }

        String AgatePassword { get; }

        /// <summary>
        /// A Windows locale identifier held as an Int32.
        /// </summary>
        Int32 LCID { get; }

        String ManufacturerKey { get; }

        /// <summary>
        /// Nullable: a configuration may have no VALMELIN number.
        /// </summary>
        Int32? VALMELINNumber { get; }

        String URL { get; }

        #endregion
    }
}
