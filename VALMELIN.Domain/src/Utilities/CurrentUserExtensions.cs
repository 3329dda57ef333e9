/*
 * Returns the user's VALMELIN number, throwing DomainException with an empty title when none is
 * set; a null userInfo throws NullReferenceException.
 */
using Taldara.Components.Exceptions;

using VALMELIN.Domain.DataObjects;

namespace VALMELIN.Domain.Utilities
{
    public static class CurrentUserExtensions
    {
        public static int HandleValmelinNumberValue(this UserInfo userInfo)
        {
            if (userInfo.VALMELINNumber == null)
                throw new DomainException(string.Empty, $"{nameof(UserInfo.VALMELINNumber)} is not null", null);

            return userInfo.VALMELINNumber.Value;
        }
    }
}
