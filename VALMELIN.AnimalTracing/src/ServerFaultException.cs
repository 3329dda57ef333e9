using System;

namespace VALMELIN.AnimalTracing
{
	/// <summary>
	/// represents that a request could not be processed and the client side has to handle the errors
	/// </summary>
	public class ServerFaultException : Exception
	{
		/// <summary>
		/// Keeps the service fault object so callers can inspect it rather than parse the message.
		/// </summary>
		public ServerFaultException(string message, Exception innerException, Fault fault)
			: base(message, innerException)
		{
			this.Fault = fault;

		}
		public Fault Fault { get; private set; }
	}
}
