/*
 * Validates husbandry identifiers and barcode checksums; CipherCount is settable.
 */
namespace VALMELIN.Validation
{
    public interface ITVDValidation
    {
        int CipherCount { get; set; }

        bool IsValidHusbandry(string completeIdentifier);

        bool IsValidChecksum(string barcode);
    }
}
