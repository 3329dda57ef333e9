/*
 * Immutable message naming the server environment that has been set.
 */
using VALMELIN.Domain;

namespace IxnoVan.Domain.Event_Messages
{    
    public class ServerEnvironmentSetMessage
    {
        public ServerEnvironmentSetMessage(ServerEnvironment environment)
        {
            Environment = environment;
        }

        public ServerEnvironment Environment { get; }
    }
}
