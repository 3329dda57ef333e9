/*
 * Message saying the label base user profile is configured. The private setter means only Create
 * can set the membership-activated flag.
 */
namespace IxnoVan.Domain.Event_Messages
{
    public class LabelBaseUserProfileIsConfiguredMessage
    {
        public bool IsMembershipActivated
        {
            get;
            private set;
        }

        public static LabelBaseUserProfileIsConfiguredMessage Create(bool isMembershipActivated)
        {
            return new LabelBaseUserProfileIsConfiguredMessage { IsMembershipActivated = isMembershipActivated };
        }
    }
}
