/*
 * Message with no payload that signals label base membership activation, built through Create.
 */
namespace IxnoVan.Domain.Event_Messages
{
    public class LabelBaseMembershipActivatedMessage
    {
        public static LabelBaseMembershipActivatedMessage Create()
        {
            return new LabelBaseMembershipActivatedMessage();
        }
    }
}
