/*
 * Supplies the notification channel id and the icon file name, keyed by ResourceId, for
 * LocalNotificationService to look up on each send.
 */
using System.Collections.Generic;
using IxnoVan.Net.ToolKits.Interfaces;

namespace IxnoVan.Net.ToolKits.Application.LocalNotification
{
    public class LocalNotificationResourceProvider : ILocalNotificationResourceProvider
    {
        private readonly Dictionary<ResourceId, string> _stringResources = new Dictionary<ResourceId, string>();

        public LocalNotificationResourceProvider()
        {
            _stringResources.Add(ResourceId.ChannelId, LocalNotificationConstants.ChannelId);
            _stringResources.Add(ResourceId.ImageResourceFileName, LocalNotificationConstants.IconFileName);
        }

        /// <summary>
        /// Returns the internal dictionary itself rather than a copy, so changes made through this
        /// property alter what later notifications read.
        /// </summary>
        public virtual IDictionary<ResourceId, string> StringResources => _stringResources;
    }
}
