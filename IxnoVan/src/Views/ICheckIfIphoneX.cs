namespace IxnoVan.Views
{
    /// <summary>
    /// Platform service (DependencyService) telling whether the phone has the iPhone X screen, for
    /// which ZoMembershipLogosView shows its own splash image; Android registers none.
    /// </summary>
    public interface ICheckIfIphoneX
    {
        bool IsIphoneX();
    }
}
