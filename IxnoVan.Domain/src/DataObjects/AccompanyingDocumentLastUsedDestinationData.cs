using System;
using Taldara.Components.Database;

namespace IxnoVan.Domain.DataObjects
{
	/// <summary>
	/// Stored so the last used destination can be filled in again; LastUsed records when it was
	/// last picked.
	/// </summary>
	public class AccompanyingDocumentLastUsedDestinationData : DataObjectBase
	{
		public string Name { get; set; }

		public string Street { get; set; }

		public string StreetNumber { get; set; }

		public string ZipCode { get; set; }

		public string City { get; set; }

		/// <summary>
		/// Kept as a string here, unlike the int VALMELIN number in the token data.
		/// </summary>
		public string ValmelinNumber { get; set; }

		public DateTime LastUsed { get; set; }
	}
}
