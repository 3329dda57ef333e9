/*
 * A label base token string, with a flag that marks an error result.
 */
namespace IxnoVan.Domain.DataObjects
{
    public interface ILabelBaseToken
    {
        string Token { get; set; }

        bool IsError { get; set; }
    }
}
