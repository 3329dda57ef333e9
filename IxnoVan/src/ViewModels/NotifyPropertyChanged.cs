namespace IxnoVan.ViewModels
{
    /// <summary>Base of the small bindable models: property change notice through <see cref="ViewModelAbs.Set{T}"/>.</summary>
    public abstract class NotifyPropertyChanged : ViewModelAbs
    {
    }
}
