namespace Taldara.Components.ComponentMessaging
{
	/// <summary>
	/// The name the IxnoVan module creates its hub under; it is the DefaultMessageHub.
	/// </summary>
	public class MessageHub : DefaultMessageHub
	{
	}
}
