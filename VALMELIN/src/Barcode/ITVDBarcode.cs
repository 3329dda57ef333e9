using System.Threading.Tasks;

namespace VALMELIN
{
    /// <summary>
    /// Reads an ear tag or husbandry barcode and holds the parts of the last code read.
    /// </summary>
    public interface ITVDBarcode
    {
        string CountryCode { get; }

        string Identifier { get; }

        string HusbandryCode { get; }

        bool IsValidBarcode { get; }

        bool IsValidHusbandryCode { get; }

        Task ReadBarcode();
    }
}
