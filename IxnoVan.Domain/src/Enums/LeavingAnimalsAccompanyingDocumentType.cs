/*
 * Three ways to combine leaving animals with an accompanying document, numbered 0 to 2.
 */
namespace IxnoVan.Domain.Enums
{
    public enum LeavingAnimalsAccompanyingDocumentType
    {
        WithoutAccompanyingDocument,
        WithAccompanyingDocument,
        OnlyAccompanyingDocument
    }
}
