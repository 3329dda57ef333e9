/*
 * Stored user setting that holds the selected animal husbandry code metadata.
 */
using VALMELIN.AnimalTracing;

namespace IxnoVan.User_Settings
{
    public interface IAnimalHusbandryCodeSetting
    {
        AnimalHusbandryCodeMetaData AnimalHusbandryCode { get; set; }
    }
}
