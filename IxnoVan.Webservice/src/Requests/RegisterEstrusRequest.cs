/*
 * Pairs an estrus category code with the event date; both are required, and the date goes through
 * JsonDateConverter.
 */
using System;
using Newtonsoft.Json;

namespace IxnoVan.Webservice.Requests
{
	public class RegisterEstrusRequest
	{
		[JsonProperty("observation_details_ctf", Required = Required.Always)]
		public int EstrusCategory { get; set; }

		[JsonProperty("date_of_status_change", Required = Required.Always), JsonConverter(typeof(JsonDateConverter))]
		public DateTime EventDate { get; set; }
	}
}
