/*
 * A settable implementation of IConfirmedUserInfo holding the agate number, the credibility flag
 * and the token.
 */
using VALMELIN.Domain;
using Taldara.Components.Database;

namespace VALMELIN.Domain.DataObjects
{
    public class ConfirmedUserInfo : IConfirmedUserInfo
    {
        public virtual string AgateNumber { get; set; }

        public virtual bool IsCredibleLogin { get; set; }

        public virtual string Token { get; set; }
    }
}
