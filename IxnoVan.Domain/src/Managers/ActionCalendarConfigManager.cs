/*
 * Reads and updates the action calendar configuration through its repository. After an update
 * completes, it publishes an ActionCalendarConfigUpdated message on the message hub.
 */
using Taldara.Components.ComponentMessaging;
using IxnoVan.Domain.DataObjects;
using IxnoVan.Domain.Event_Messages;
using IxnoVan.Domain.Interfaces;
using System;
using System.Threading.Tasks;

namespace IxnoVan.Domain.Managers
{
    public class ActionCalendarConfigManager : IActionCalendarConfigManager
    {
        private readonly IMessageHub _messageHub;
        private readonly IActionCalendarConfigRepository _actionCalendarConfigRepository;

        public ActionCalendarConfigManager(IMessageHub messageHub, IActionCalendarConfigRepository actionCalendarConfigRepository)
        {
            _messageHub = messageHub ?? throw new ArgumentNullException(nameof(messageHub));
            _actionCalendarConfigRepository = actionCalendarConfigRepository ?? throw new ArgumentNullException(nameof(actionCalendarConfigRepository));
        }

        public virtual Task<IActionCalendarConfig> GetAsync()
        { 
            // Returns the repository's task directly, without awaiting or adding anything.
            return _actionCalendarConfigRepository.GetAsync();
        }

        public virtual async Task UpdateAsync(IActionCalendarConfig config)
        {
            // The message is sent only after the repository update finishes; if the update throws,
            // no message is published.
            await _actionCalendarConfigRepository.UpdateAsync(config);
            await _messageHub.SendAsync(new ActionCalendarConfigUpdated());
        }
    }
}
