/*
 * Contract for listing the production sectors of a label organization; callers may omit the key to
 * use the default.
 */
using System.Threading.Tasks;
using IxnoVan.LabelBaseService.Responses;

namespace IxnoVan.LabelBaseService.Interfaces
{
  public interface IProductionSectorService{
    Task<ProductionSectorResponse> GetProductionSectorsAsync(int labelOrgKey = 1000000100);
  }
}
