namespace IxnoVan.Behaviors
{
    /// <summary>
    /// The app's name for the shared behavior that cuts an entry's text to MaxLength.
    /// </summary>
    public class MaxLengthValidator : Taldara.Components.XamarinForms.Behaviors.MaxLengthValidator
    {
    }
}
