using Newtonsoft.Json;
using System;

namespace IxnoVan.Webservice.Requests
{
	/// <summary>
	/// Represents the mating quality.
	/// </summary>
	public class MatingQualityRequest
	{
        private string _earTagNumber;

        private string _bullEarTagNumber;

		/// <summary>
		/// Gets or sets the ear tag number.
		/// </summary>
		[JsonProperty("cow_eartag_number", Required = Required.Always)]
		public string EarTagNumber
        {
            get => _earTagNumber;
            // Null is rejected when the value is set, but a new instance still holds null until
            // assigned.
            set => _earTagNumber = value ?? throw new ArgumentNullException(nameof(value));
        }

        /// <summary>
        /// Gets or sets the bull eartag number.
        /// </summary>
        [JsonProperty("bull_eartag_number", Required = Required.Always)]
        public string BullEarTagNumber
        {
            get => _bullEarTagNumber;
            // Same rule: set it before serialising, or Required.Always fails on the null value.
            set => _bullEarTagNumber = value ?? throw new ArgumentNullException(nameof(value));
        }
    }
}
