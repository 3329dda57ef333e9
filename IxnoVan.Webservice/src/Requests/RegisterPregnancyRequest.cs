/*
 * Sends a pregnancy state code and the status-change date, both required, with the date written
 * through JsonDateConverter.
 */
using System;
using Newtonsoft.Json;

namespace IxnoVan.Webservice.Requests
{
	public class RegisterPregnancyRequest
	{
		[JsonProperty("pregnancy_state", Required = Required.Always)]
		public int PregnancyState { get; set; }

		[JsonProperty("date_of_status_change", Required = Required.Always), JsonConverter(typeof(JsonDateConverter))]
		public DateTime EventDate { get; set; }
	}
}
