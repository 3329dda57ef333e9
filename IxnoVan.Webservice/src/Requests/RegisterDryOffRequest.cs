/*
 * Sends only the dry-off date, written by JsonDateConverter under date_of_status_change.
 */
using System;
using Newtonsoft.Json;

namespace IxnoVan.Webservice.Requests
{
	public class RegisterDryOffRequest
	{
		[JsonProperty("date_of_status_change", Required = Required.Always), JsonConverter(typeof(JsonDateConverter))]
		public DateTime EventDate { get; set; }
	}
}
