using Taldara.Components.Database;
using System;

namespace VALMELIN.Domain.DataObjects
{
    public class LoginCacheData : DataObjectBase
    { 
        /// <summary>
        /// AgateNumber of current user
        /// </summary>
        public virtual string UserAgateNo { get; set; }

        /// <summary>
        /// Seconds until the access token expires.
        /// </summary>
        public virtual double ExpiresIn { get; set; }

        /// <summary>
        /// Moment when access was granted
        /// </summary>
        public virtual DateTime DateTimeAccessGranted { get; set; }
    }
}
