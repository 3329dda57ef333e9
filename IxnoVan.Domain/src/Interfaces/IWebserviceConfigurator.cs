using IxnoVan.Domain.DataObjects;
using System.Threading.Tasks;

namespace IxnoVan.Domain.Interfaces
{
    /// <summary>
    /// Concerns about the configuration of the web services
    /// </summary>
    public interface IWebserviceConfigurator
    {
        /// <summary>
        /// Sets the web service config
        /// </summary>
        /// <param name="param">Config setting request param</param>
        /// <returns>Returns the task</returns>
        Task SetConfigAsync(ConfigSettingRequestParam param);

        /// <summary>
        /// Sets the label base service config
        /// </summary>
        /// <param name="param">Config setting request param</param>
        /// <returns>Returns the task</returns>
        Task SetLabelBaseConfigAsync(ConfigSettingRequestParam param);

        /// <summary>
        /// Resets the web service config to its default
        /// </summary>
        /// <param name="isHusbandrySelectedValmelinNumberRespected">Whether the valmelin number selected for the husbandry is respected</param>
        /// <returns>Returns the task</returns>
        Task ResetDefaultConfigAsync(bool isHusbandrySelectedValmelinNumberRespected = false);

        /// <summary>
        /// Resets the label base service config
        /// </summary>
        /// <param name="isHusbandrySelectedValmelinNumberRespected">Whether the valmelin number selected for the husbandry is respected</param>
        /// <returns>Returns the task</returns>
        Task ResetLabelBaseConfigAsync(bool isHusbandrySelectedValmelinNumberRespected);
    }
}
