/*
 * Stored switch that turns the gathering of diagnostic data on or off.
 */
namespace IxnoVan.User_Settings
{
    public interface IDiagnosticInfoSetting
    {
        bool IsEnabledDiagnosticDataGathering { get; set; }
    }
}
