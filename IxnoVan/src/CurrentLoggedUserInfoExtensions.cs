/*
 * A user is logged on when the info exists and holds a current user; null info counts as logged
 * off.
 */
using VALMELIN.Domain.Managers;

namespace IxnoVan
{
    internal static class CurrentLoggedUserInfoExtensions
    {
        internal static bool IsUserLoggedOn(this ICurrentLoginUserInfo currentLoginUserInfo)
        {
            return currentLoginUserInfo?.CurrentUser != null;
        }
    }
}
