/*
 * Generic contract for the four HTTP verbs; TRequest is contravariant, so an implementation for a
 * base request type also serves derived requests.
 */
using System.Threading.Tasks;

namespace IxnoVan.LabelBaseService.Interfaces
{
  public interface IServiceMethods<in TRequest, TResponse>
  {
    Task<TResponse> PostAsync(TRequest request);
    Task<TResponse> GetAsync(TRequest request);
    Task<TResponse> PutAsync(TRequest request);
    Task<TResponse> DeleteAsync(TRequest request);
  }
}
