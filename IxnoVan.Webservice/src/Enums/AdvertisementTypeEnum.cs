/*
 * Numbers six advertisement kinds from 1 to 6, so the default value 0 matches no member.
 */
namespace IxnoVan.Webservice.Enums
{
    public enum AdvertisementTypeEnum
    {
        Time = 1,
        StartHeatDetection = 2,
        NextEstrus = 3,
        PregnancyControl = 4,
        Dryoff = 5,
        Calving = 6
    }
}
