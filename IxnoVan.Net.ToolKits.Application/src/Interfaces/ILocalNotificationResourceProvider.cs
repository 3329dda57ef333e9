using System.Collections.Generic;

namespace IxnoVan.Net.ToolKits.Interfaces
{
    public enum ResourceId
    {
        ChannelId,
        ImageResourceFileName
    }

    /// <summary>
    /// The texts that local notifications need, looked up by key.
    /// </summary>
    public interface ILocalNotificationResourceProvider
    {
        IDictionary<ResourceId, string> StringResources { get; }
    }
}
