using System;

namespace Taldara.Components.Exceptions
{
	/// <summary>
	/// A failure that the user is shown: ShortDescription is the title, Message the text.
	/// </summary>
	public class DomainException : Exception
	{
		public DomainException(string shortDescription, string message, Exception innerException = null)
			: base(message, innerException)
		{
			ShortDescription = shortDescription;
		}

		public string ShortDescription { get; }
	}
}
