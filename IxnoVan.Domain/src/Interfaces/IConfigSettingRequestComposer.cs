/*
 * Builds a ConfigSettingRequestParam fluently: each setup call returns the composer so calls can
 * chain, and BuildAsync ends the chain. Setup covers OAuth or current-login user info, the
 * VALMELIN number and token renewal.
 */
using System.Threading.Tasks;
using IxnoVan.Domain.DataObjects;
using VALMELIN.Domain;

namespace IxnoVan.Domain.Interfaces
{
    public interface IConfigSettingRequestComposer
    {
        IConfigSettingRequestComposer AddOpenAuthUserInfoAsParameter(IOAuthUserInfo oAuthUserInfo);

        IConfigSettingRequestComposer AddCurrentLoginUserInfoAsParameter();

        /// <summary>
        /// Replaces the VALMELIN number used by the request.
        /// </summary>
        IConfigSettingRequestComposer ResetValmelinNumber(int valmelinNumber);

        IConfigSettingRequestComposer ForceRenewToken();

        Task<ConfigSettingRequestParam> BuildAsync();

        IConfigSettingRequestComposer ForceRenewTokenOnce();
    }
}
