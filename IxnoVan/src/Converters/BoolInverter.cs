namespace IxnoVan.Converters
{
    /// <summary>
    /// The app's name for the shared bool inverter: true becomes false and back.
    /// </summary>
    public class BoolInverter : Taldara.Components.XamarinForms.Converters.BoolInverter
    {
    }
}
