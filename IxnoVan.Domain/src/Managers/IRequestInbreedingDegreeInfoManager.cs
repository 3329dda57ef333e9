using IxnoVan.Domain.DataObjects;
using System.Threading.Tasks;

namespace IxnoVan.Domain.Managers
{
    /// <summary>
    /// Requests the inbreeding degree info for a pair described by the request param.
    /// </summary>
    public interface IRequestInbreedingDegreeInfoManager
    {
        /// <summary>
        /// Request the inbreeding degree info.
        /// </summary>
        /// <param name="requestParam">Param to pass</param>
        /// <returns>The inbreeding degree info of the pair</returns>
        Task<InbreedingDegreeInfo> RequestInfoAsync(InbreedingDegreeInfoRequestParam requestParam);
    }
}
