/*
 * Holds an IpsSuisse profile: a nullable enable flag, a membership flag, a label base token and
 * profile key, an Agate number and a Valmelin number. The static factories hand back new instances
 * behind IIpsSuisseProfile. One copies a concrete profile. Another accepts any object and copies
 * it only if it implements the interface. Default returns an instance with empty strings, nulls
 * and false.
 */
using Taldara.Components.Database;
using IxnoVan.Common;

namespace IxnoVan.Domain.DataObjects
{
    public class IpsSuisseProfile : DataObjectBase, IIpsSuisseProfile
    {
        public virtual bool? IsIpsSuisseFunctionalityEnabled
        {
            get;
            set;
        }

        /// <summary>
        /// Starts as an empty string rather than null, as AgateNumber does, so a fresh or Default
        /// profile never has null text in either one.
        /// </summary>
        public virtual string LabelBaseToken
        {
            get;
            set;
        } = string.Empty;

        public virtual bool IsMembershipActivated
        {
            get;
            set;
        }

        public virtual int? LabelBaseProfileKey
        {
            get;
            set;
        }

        public virtual string AgateNumber
        {
            get;
            set;
        } = string.Empty;

        public virtual int? ValmelinNumber
        {
            get;
            set;
        }

        /// <summary>
        /// Reading members of a null profile throws NullReferenceException here, while the object
        /// overload below turns null into Default().
        /// </summary>
        internal static IIpsSuisseProfile Create(IpsSuisseProfile profile)
        {
            return new IpsSuisseProfile
            {
                IsIpsSuisseFunctionalityEnabled = profile.IsIpsSuisseFunctionalityEnabled,
                IsMembershipActivated = profile.IsMembershipActivated,
                LabelBaseToken = profile.LabelBaseToken,
                LabelBaseProfileKey = profile.LabelBaseProfileKey,
                AgateNumber = profile.AgateNumber,
                ValmelinNumber = profile.ValmelinNumber
            };
        }

        internal static IIpsSuisseProfile Default()
        {
            return new IpsSuisseProfile();
        }

        internal static IIpsSuisseProfile Create(object profile)
        {
            // Null and any object that does not implement IIpsSuisseProfile fail this pattern and
            // fall through to Default().
            if (profile is IIpsSuisseProfile ipsSuisseProfile)
            {
                return new IpsSuisseProfile
                {
                    IsIpsSuisseFunctionalityEnabled = ipsSuisseProfile.IsIpsSuisseFunctionalityEnabled,
                    IsMembershipActivated = ipsSuisseProfile.IsMembershipActivated,
                    LabelBaseToken = ipsSuisseProfile.LabelBaseToken,
                    LabelBaseProfileKey = ipsSuisseProfile.LabelBaseProfileKey,
                    AgateNumber = ipsSuisseProfile.AgateNumber,
                    ValmelinNumber = ipsSuisseProfile.ValmelinNumber
                };
            }
            else
            {
                return Default();
            }
        }
    }
}
