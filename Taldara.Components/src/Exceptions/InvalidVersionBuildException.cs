using System;

namespace Taldara.Components.Exceptions
{
	/// <summary>
	/// The server no longer accepts this version of the app; the user is asked to update it.
	/// </summary>
	public class InvalidVersionBuildException : Exception
	{
		public InvalidVersionBuildException(string message, Exception innerException)
			: base(message, innerException)
		{
		}

		public InvalidVersionBuildException(string shortDescription, string message, Exception innerException)
			: base(message, innerException)
		{
			ShortDescription = shortDescription;
		}

		public string ShortDescription { get; }
	}
}
