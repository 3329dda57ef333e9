/*
 * Message telling subscribers that the animal list changed, with a flag for whether the initial
 * list changed. CreateInstance passes its argument straight through to the constructor.
 */
using Taldara.Components.ComponentMessaging;

namespace IxnoVan.Domain.Event_Messages
{
    public class AnimalListChanged
    {
        public AnimalListChanged(bool initialListChanged)
        {
            InitialListChanged = initialListChanged;
        }

        public bool InitialListChanged { get; }

        public static AnimalListChanged CreateInstance(bool isUpdatedList) => new AnimalListChanged(isUpdatedList);
    }
}
