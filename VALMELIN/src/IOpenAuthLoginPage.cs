namespace VALMELIN
{
    /// <summary>
    /// The sign-in page.
    /// </summary>
    public interface IOpenAuthLoginPage
    {
    }
}
