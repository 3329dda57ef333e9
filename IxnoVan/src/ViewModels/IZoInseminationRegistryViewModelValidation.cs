/*
 * Holds one settable flag telling whether a gender must be given.
 */
namespace IxnoVan.ViewModels
{
    public interface IZoInseminationRegistryViewModelValidation
    {
        bool IsGenderMandated { get; set; }
    }
}
