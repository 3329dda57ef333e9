/*
 * One row of the estrus calendar per animal, mapped from keys with the aT_ prefix. Every date is a
 * non-nullable DateTime with no converter. A missing key therefore leaves DateTime.MinValue, and a
 * JSON null makes Json.NET throw.
 */
using Newtonsoft.Json;
using System;

namespace IxnoVan.Webservice.Responses
{
	public class EstrusCalendarResponse
	{
		[JsonProperty("aT_eartag_nr")]
		public string EarTagNumber { get; set; }

		[JsonProperty("aT_name")]
		public string AnimalName { get; set; }

		/// <summary>
		/// An int status code, 0 when the key is missing.
		/// </summary>
		[JsonProperty("aT_status_animal_ctf")]
		public int CurrentStatus { get; set; }

		[JsonProperty("aT_date_last_calving")]
		public DateTime LatestCalvingDate { get; set; }

		[JsonProperty("aT_date_next_heat")]
		public DateTime NextBeginningOfHeatDetectionDate { get; set; }

		[JsonProperty("aT_date_minest_waitingtime")]
		public DateTime MinimalWaitingTime { get; set; }

		[JsonProperty("aT_estrus_date")]
		public DateTime LatestEstrusDate { get; set; }

		[JsonProperty("aT_first_insemination_date")]
		public DateTime LatestInseminationDate { get; set; }

		/// <summary>
		/// Bound from aT_date_last_estrus. The JSON key, not the property name, decides which value
		/// lands here, as with the other date fields.
		/// </summary>
		[JsonProperty("aT_date_last_estrus")]
		public DateTime NextEstrusDate { get; set; }

		[JsonProperty("aT_date_next_est_ex")]
		public DateTime NextPregnancyControlDate { get; set; }

		[JsonProperty("aT_date_last_est_ex")]
		public DateTime LatestPregnancyControlDate { get; set; }

		[JsonProperty("aT_date_next_drainer")]
		public DateTime NextDryOffDate { get; set; }

		[JsonProperty("aT_date_last_drainer")]
		public DateTime LatestDryOffDate { get; set; }

		[JsonProperty("aT_date_next_calving")]
		public DateTime NextCalvingDate { get; set; }

		[JsonProperty("aT_date_est_calving")]
		public DateTime EstimatedCalvingDate { get; set; }

		[JsonProperty("aT_bull_name")]
		public string BullName { get; set; }
	}
}
