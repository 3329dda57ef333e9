/*
 * Maps environment names to service base URLs; GetHostBaseUri stores the match in Endpoint and
 * returns this provider so calls can chain.
 */
namespace IxnoVan.Webservice.Application
{
	using System;
	using System.Collections.Generic;
	using System.Linq;
	using IxnoVan.Webservice.Interfaces;

	public class ServiceEndpointProvider : Dictionary<string, string>, IServiceEndpointProvider
	{
		public ServiceEndpointProvider()
		{
			Add("test", "https://test-central-ws.example/");
			Add("qs", "https://qs-central-ws.example/");
			// Braced keys make "{test}" resolve to the same URL as "test".
			Add("{test}", "https://test-central-ws.example/");
			Add("{qs}", "https://qs-central-ws.example/");
			Add("prod", "https://central-ws.example/");
			Add("{prod}", "https://central-ws.example/");
		}

		public virtual Uri Endpoint { get; set; }
		public virtual IServiceEndpointProvider GetHostBaseUri(string selectedEnvironment)
		{
			if (string.IsNullOrEmpty(selectedEnvironment))
			{
				// Null or empty input falls back to production.
				selectedEnvironment = "prod";
			}
			// Keys match case-insensitively, so "QS" finds "qs"; an unknown name gives a null
			// Value, which becomes string.Empty, and new Uri then throws UriFormatException.
			Endpoint = new Uri(this.FirstOrDefault(url => string.Equals(url.Key, selectedEnvironment, StringComparison.InvariantCultureIgnoreCase)).Value ?? string.Empty);
			return this;
		}
	}
}
