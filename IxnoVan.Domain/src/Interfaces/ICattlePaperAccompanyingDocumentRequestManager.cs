/*
 * Asynchronously creates an accompanying document value from a single request parameter object.
 */
using System.Threading.Tasks;
using IxnoVan.Domain.ValueObjects;

namespace IxnoVan.Domain.Interfaces
{
    public interface ICattlePaperAccompanyingDocumentRequestManager
    {
        Task<AccompanyingDocumentValue> CreateAsync(AccompanyingDocumentRequestParam requestParam);
    }
}
