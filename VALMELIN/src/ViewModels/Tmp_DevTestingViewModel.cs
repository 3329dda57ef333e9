namespace VALMELIN.ViewModels
{
    /// <summary>
    /// View model of the developers' placeholder page.
    /// </summary>
    public class Tmp_DevTestingViewModel : ViewModelBase
    {
    }
}
