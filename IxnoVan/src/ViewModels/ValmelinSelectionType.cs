/*
 * Four selection modes with explicit values from zero to three.
 */
namespace IxnoVan.ViewModels
{
    public enum ValmelinSelectionType
    {
        SelectAutomaticFarmer = 0,
        SelectMultipleFarmer =1,
        SelectGuest = 2,
        SelectNoGuestRole = 3 
    }
}
