/*
 * The contract for a login check result: agate number, credibility flag and token.
 */
namespace VALMELIN.Domain
{
    public interface IConfirmedUserInfo
    {
        string AgateNumber { get; set; }

        bool IsCredibleLogin { get; set; }

        string Token { get; set; }
    }
}
