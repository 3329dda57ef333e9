/*
 * Holds an access token with its grant time and its lifetime in seconds, and derives from them
 * whether the token has expired.
 */
using System;
using SQLite;
using Taldara.Components.Database;

namespace IxnoVan.Domain.DataObjects
{
    public class AccessTokenDataObject : DataObjectBase
    {
        public string AgateNumber { get; set; }

        public int? ValmelinNumber { get; set; }

        public string Token { get; set; }

        public DateTime DateTimeAccessGranted { get; set; }

        public double ExpireIn { get; set; }

        /// <summary>
        /// Ignore keeps this computed value out of the SQLite table.
        /// </summary>
        [Ignore]
        public bool IsAccessTokenExpired
        {
            get
            {
                var now = DateTime.Now;

                // The check uses local time and a strict comparison, so a token granted at 10:00
                // with ExpireIn 3600 is still valid at exactly 11:00.
                return DateTimeAccessGranted.AddSeconds(ExpireIn) < now;
            }
        }
    }
}
