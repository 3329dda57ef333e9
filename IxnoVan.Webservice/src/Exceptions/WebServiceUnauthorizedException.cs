using System;

namespace IxnoVan.Webservice.Exceptions
{
	/// <summary>
	/// Exception that is thrown if the app is unauthorized.
	/// </summary>
	public class WebServiceUnauthorizedException : Exception
	{
		/// <summary>
		/// Carries only a message.
		/// </summary>
		public WebServiceUnauthorizedException(string message) : base(message) { }
	}
}
