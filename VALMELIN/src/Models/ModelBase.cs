namespace VALMELIN.Models
{
    /// <summary>
    /// Base of the bindable models: notifies bound views of changed properties.
    /// </summary>
    public class ModelBase : Taldara.Components.XamarinForms.ViewModel.ViewModelBase
    {
    }
}
