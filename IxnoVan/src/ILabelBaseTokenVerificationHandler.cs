/*
 * Declares token verification; the caller says at which moment it runs.
 */
using System.Threading.Tasks;

namespace IxnoVan
{
    public interface ILabelBaseTokenVerificationHandler
    {
        Task VerifyLabelBaseTokenAsync(LabelBaseVerificationMethod verificationMethod);
    }
}
