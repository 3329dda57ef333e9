/*
 * Checks DefaultMessageHub's delivery: a handler subscribed for a message type gets each message
 * sent until it is unsubscribed, and a message of a derived type does not reach subscribers of its
 * base.
 */
using System.Collections.Generic;
using System.Threading.Tasks;
using Taldara.Components.ComponentMessaging;
using Xunit;

namespace IxnoVan.Tests.Components
{
    public class DefaultMessageHubTests
    {
        private class Sent { }
        private class SentAgain : Sent { }

        private readonly List<object> _received = new List<object>();

        /// <summary>
        /// Records each delivery in _received; xUnit makes a new instance for each test, so each
        /// assertion sees only its own test's messages.
        /// </summary>
        private Task OnSentAsync(Sent message)
        {
            _received.Add(message);
            return Task.CompletedTask;
        }

        [Fact]
        public async Task DeliversToSubscriberUntilItUnsubscribes()
        {
            var hub = new DefaultMessageHub();
            hub.Subscribe<Sent>(OnSentAsync);
            var message = new Sent();

            await hub.SendAsync(message);
            // Unsubscribes by this, the instance whose method was subscribed; the second send must
            // then reach nobody.
            hub.Unsubscribe<Sent>(this);
            await hub.SendAsync(new Sent());

            Assert.Equal(new object[] { message }, _received);
        }

        [Fact]
        public async Task DerivedMessageDoesNotReachSubscribersOfItsBase()
        {
            // A handler of the base message sends the derived one; it must not receive it again.
            var hub = new DefaultMessageHub();
            hub.Subscribe<Sent>(OnSentAsync);

            await hub.SendAsync(new SentAgain());

            Assert.Empty(_received);
        }
    }
}
