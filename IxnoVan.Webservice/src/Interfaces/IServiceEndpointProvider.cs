using System;

namespace IxnoVan.Webservice.Interfaces
{
	/// <summary>
	/// Represents an interface, that provides the current running webservice's endpoint
	/// </summary>
	public interface IServiceEndpointProvider
	{
		Uri Endpoint { get; }

		/// <summary>
		/// Returns a provider for the chosen environment, not a Uri.
		/// </summary>
		IServiceEndpointProvider GetHostBaseUri(string selectedEnvironment);
	}
}
