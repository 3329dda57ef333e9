/*
 * Turns IxnoVan service replies into typed response contracts, and turns contracts into JSON
 * request bodies. Most converters follow the same path: optionally check that the reply's media
 * type is application/json, read the body as text through the inherited GetStreamedJson, stop with
 * null if no text came back, then hand the text to the injected IJsonParser as a single object or
 * a collection. The checks differ per method: some skip the media type test, two verify that the
 * top-level JSON is an object, and one scans for an outdated medicine code. Two build a contract
 * for non-JSON replies instead of returning null. The parser instance is the only state and is
 * shared by all calls.
 */
using System;
using System.Threading.Tasks;
using System.Net.Http;
using IxnoVan.Webservice.Responses;
using System.Json;
using System.Collections.Generic;
using IxnoVan.Webservice.Requests;
using IxnoVan.Webservice.Exceptions;


namespace IxnoVan.Webservice.Application
{
    /// <summary>
    /// GetStreamedJson is inherited from RestWebserviceParserBase; each converter treats a null
    /// return from it as a reply with nothing to parse.
    /// </summary>
    public class IxnoVanWSParser : RestWebserviceParserBase, IIxnoVanWSParser
    {
        /// <summary>
        /// Handles all serialization and deserialization here; only EnsureValidJsonResponse parses
        /// with System.Json instead.
        /// </summary>
        private readonly IJsonParser _jsonParser;

        public IxnoVanWSParser(IJsonParser jsonParser)
        {
            _jsonParser = jsonParser;
        }

        public HttpContent CreateHttpContent (object contract)
        {
            // The serialized text goes into DefaultJsonContent, so the request is labelled
            // application/json rather than StringContent's default text/plain.
            return new DefaultJsonContent (_jsonParser.SerializeObject (contract));           
        }
        /// <summary>
        /// A StringContent whose media type is switched to application/json. Only MediaType is
        /// changed, so the charset parameter set by the base constructor stays on the header.
        /// </summary>
        public class DefaultJsonContent : StringContent 
        {
            public DefaultJsonContent (string json) : base (json)
            {
                this.Headers.ContentType.MediaType = "application/json";
            }
        }

        public async Task<EstrusHistoryResponse> ConvertToEstrusHistoryContractAsync (HttpResponseMessage httpResponse)
        {
            var jsonContent = default (string);
            // There is no media type check here, so a non-JSON body is passed straight to the
            // deserializer.
            jsonContent = await GetStreamedJson (httpResponse);
            if (jsonContent == null) return null;
            var contract = _jsonParser.DeserializeObject<Responses.EstrusHistoryResponse> (jsonContent);
            if (contract == null) return default (EstrusHistoryResponse);
            return contract;
        }

        /// <summary>
        /// Used by ConvertToSwissGenZoFathers and ConvertToActionCalendarResponseV2 to reject a
        /// top-level value that is not a JSON object before deserializing. For example, a body of
        /// [] parses to an array and raises InvalidOperationException.
        /// </summary>
        private void EnsureValidJsonResponse (string jsonString)
        {
            var jsonValue = JsonValue.Parse (jsonString);
            if (jsonValue == null || jsonValue.JsonType != JsonType.Object)
                throw new InvalidOperationException ("Authorization end point did not return a json object.");
        }

        public async Task<EstrusMasterDataResponse> ConvertToMasterDataContractAsync (HttpResponseMessage httpResponse)
        {
            var jsonContent = default (string);
            jsonContent = await GetStreamedJson (httpResponse);
            if (jsonContent == null) return null;
            return _jsonParser.DeserializeObject<Responses.EstrusMasterDataResponse> (jsonContent);
        }

        public async Task<EstrusCalendarResponse> ConvertToEstrusCalendarContractAsync (HttpResponseMessage httpResponse)
        {
            var jsonContent = default (string);
            jsonContent = await GetStreamedJson (httpResponse);
            if (jsonContent == null) return null;
            return _jsonParser.DeserializeObject<Responses.EstrusCalendarResponse> (jsonContent);
        }

        public async Task<ZoMembershipsResponse> ConvertToZoMembershipsContractAsync (HttpResponseMessage httpResponse)
        {
            // The comparison is exact and case-sensitive on the media type alone. So
            // application/json; charset=utf-8 passes, while text/json or application/problem+json
            // returns null without the body being read.
            if (httpResponse.Content.Headers.ContentType.MediaType != "application/json")   {
                return null;
            }
            var jsonContent = default (string);
            jsonContent = await GetStreamedJson (httpResponse);
            // Unlike the other converters, an empty or whitespace-only body also yields null
            // instead of reaching the deserializer.
            if (string.IsNullOrWhiteSpace (jsonContent)) return null;
            return _jsonParser.DeserializeObject<ZoMembershipsResponse> (jsonContent);
        }

        public async Task<ZoCattleDetailsResponse> ConvertToZoCattleDetailContractAsync (HttpResponseMessage response)
        {
            if (response.Content.Headers.ContentType.MediaType != "application/json")
                return null;
            var jsonContent = default (string);
            jsonContent = await GetStreamedJson (response);
            if (jsonContent == null) return null;
            return _jsonParser.DeserializeObject<ZoCattleDetailsResponse> (jsonContent);
        }

        /// <summary>
        /// Reads whatever body arrives, regardless of its media type.
        /// </summary>
        public async Task<HashedCattleListResponse> ConvertToHashedCattleListAsync (HttpResponseMessage response)
        {
            var jsonContent = default (string);
            jsonContent = await GetStreamedJson (response);
            if (jsonContent == null) return null;
            return _jsonParser.DeserializeObject<HashedCattleListResponse> (jsonContent);
        }

        public async Task<SeedStorageResponse> ConvertToSeedInfoContracts (HttpResponseMessage response)
        {
            if (response.Content.Headers.ContentType.MediaType != "application/json")
                return null;
            var jsonContent = default (string);
            jsonContent = await GetStreamedJson (response);
            return jsonContent == null ? null : _jsonParser.DeserializeObject<Responses.SeedStorageResponse> (jsonContent);
        }

        public async Task<ZoBullsResponse> ConvertToBreedingBullContracts (HttpResponseMessage response)
        {
            if (response.Content.Headers.ContentType.MediaType != "application/json")
                return null;
            var jsonContent = default (string);
            jsonContent = await GetStreamedJson (response);
            return jsonContent == null ? null : _jsonParser.DeserializeObject<Responses.ZoBullsResponse> (jsonContent);
        }

        public async Task<OrderInseminatorResponse> ConvertToOrderInseminatorResponseContractAsync (HttpResponseMessage response)
        {
            if (response.Content.Headers.ContentType.MediaType != "application/json")
                return null;
            var jsonContent = default (string);
            jsonContent = await GetStreamedJson (response);
            return jsonContent == null ? null : _jsonParser.DeserializeObject<Responses.OrderInseminatorResponse> (jsonContent);
        }

        /// <summary>
        /// One of several virtual converters; a subclass can replace the conversion for this reply.
        /// </summary>
        public virtual async Task<BreedingBullsResponse> ConvertToBreedingBullsContract (HttpResponseMessage response)
        {
            if (response.Content.Headers.ContentType.MediaType != "application/json")
                return null;
            var jsonContent = default (string);
            jsonContent = await GetStreamedJson (response);
            return jsonContent == null ? null : _jsonParser.DeserializeObject<Responses.BreedingBullsResponse> (jsonContent);
        }

        public virtual async Task<ZoInseminationByIdResponse> ConvertToZoInseminationByIdContract (HttpResponseMessage response)
        {
            if (response.Content.Headers.ContentType.MediaType != "application/json")
                return null;
            var jsonContent = default (string);
            jsonContent = await GetStreamedJson (response);
            return jsonContent == null ? null : _jsonParser.DeserializeObject<Responses.ZoInseminationByIdResponse> (jsonContent);
        }

        public virtual async Task<PossibleFathersResponseV2> ConvertToSwissGenZoFathers (HttpResponseMessage response)
        {
            var jsonContent = default (string);
            jsonContent = await GetStreamedJson (response);
            if (jsonContent == null) return null;
            // Throws InvalidOperationException when the top-level JSON is not an object, so a
            // list-shaped reply never reaches the deserializer.
            EnsureValidJsonResponse (jsonContent);
            return _jsonParser.DeserializeObject<PossibleFathersResponseV2> (jsonContent);
        }

        public virtual async Task<IEnumerable<FavoriteTreatmentResponse>> ConvertToFavoriteTreatmentContracts (HttpResponseMessage response)
        {
            var jsonContent = default (string);
            jsonContent = await GetStreamedJson (response);
            // There is no media type check: any body text is handed to DeserializeCollection as a
            // collection of treatments.
            return jsonContent == null ? null : _jsonParser.DeserializeCollection<FavoriteTreatmentResponse> (jsonContent);
        }

        public virtual async Task<ActionCalendarResponseV2> ConvertToActionCalendarResponseV2 (HttpResponseMessage response)
        {
            var jsonContent = default (string);
            jsonContent = await GetStreamedJson (response);
            if (jsonContent == null) return null;
            // Applies the same object-only gate as the fathers converter before deserializing the
            // calendar.
            EnsureValidJsonResponse (jsonContent);
            return _jsonParser.DeserializeObject<ActionCalendarResponseV2> (jsonContent);
        }


        public virtual async Task<EstrusHistoryContractV2> ConvertToEstrusHistoryContractV2Async (HttpResponseMessage response)
        {

            var jsonContent = default (string);
            jsonContent = await GetStreamedJson (response);
            return jsonContent == null ? null : _jsonParser.DeserializeObject<Responses.EstrusHistoryContractV2> (jsonContent);
        }

        public virtual async Task<MatingQualityResponse> ConvertToMatingQualityResponse (HttpResponseMessage response)
        {
            // A non-JSON reply gives the contract from DefaultResponse() rather than null, while a
            // JSON reply without body text still gives null.
            if (response.Content.Headers.ContentType.MediaType != "application/json")
                return new MatingQualityResponse ().DefaultResponse ();
            var jsonContent = await GetStreamedJson (response);
            return jsonContent == null ? null : _jsonParser.DeserializeObject<MatingQualityResponse> (jsonContent);
        }

        public async Task<HerdFertilityResponse> ConvertToHerdFertilityContract (HttpResponseMessage response)
        {
            if (response.Content.Headers.ContentType.MediaType != "application/json") {
                // A non-JSON reply gives a freshly constructed contract with its constructor
                // defaults, not null.
                return new  HerdFertilityResponse ();
            }
            var jsonContent = await GetStreamedJson (response);
            return jsonContent == null ? null : _jsonParser.DeserializeObject<HerdFertilityResponse> (jsonContent);
        }

        public  async Task<DocumentResponse> ConvertToDocumentContract (HttpResponseMessage response)
        {
            if (response.Content.Headers.ContentType.MediaType != "application/json")
                return null;
            var jsonContent = await GetStreamedJson (response);
            if (jsonContent == null) return null;
            return _jsonParser.DeserializeObject<DocumentResponse> (jsonContent);
        }

        public async Task<IEnumerable<ZoInseminationResponse>> ConvertToZoInseminationList (HttpResponseMessage response)
        {
            // Collection converters return null, not an empty sequence, for a non-JSON reply or a
            // missing body, so callers must check for null before enumerating.
            if (response.Content.Headers.ContentType.MediaType != "application/json")
                return null;
            var jsonContent = await GetStreamedJson (response);
            if (jsonContent == null) return null;
            return _jsonParser.DeserializeCollection<ZoInseminationResponse> (jsonContent);
        }

        public async Task<IEnumerable<ZoOffspringResponse>> ConvertToZoOffSprings (HttpResponseMessage response)
        {
            if (response.Content.Headers.ContentType.MediaType != "application/json")
                return null;
            var jsonContent = await GetStreamedJson (response);
            if (jsonContent == null) return null;
            return _jsonParser.DeserializeCollection<ZoOffspringResponse> (jsonContent);
        }

        public async Task<IEnumerable<ZoLabReportDescriptionResponse>> ConvertToZoLabReports (HttpResponseMessage response)
        {
            if (response.Content.Headers.ContentType.MediaType != "application/json")
                return null;
            var jsonContent = await GetStreamedJson (response);
            if (jsonContent == null) return null;
            return _jsonParser.DeserializeCollection<ZoLabReportDescriptionResponse> (jsonContent);
        }

        public async Task<IEnumerable<ZoHealthDataResponse>> ConvertToHealthDataContract (HttpResponseMessage response)
        {
            if (response.Content.Headers.ContentType.MediaType != "application/json")
                return null;
            var jsonContent = await GetStreamedJson (response);
            if (jsonContent == null) return null;
			return _jsonParser.DeserializeCollection<ZoHealthDataResponse> (jsonContent);
        }

        public async Task<RegisterZoDiagnosisResponse> ConvertToRegisterZoDiagnosisContract (HttpResponseMessage response)
        {
            if (response.Content.Headers.ContentType.MediaType != "application/json")
                return null;
            var jsonContent = await GetStreamedJson (response);
            if (jsonContent == null) return null;
			return _jsonParser.DeserializeObject<RegisterZoDiagnosisResponse> (jsonContent);
        }


        /// <summary>
        /// Deserializes the reply into the request contract type ZoDiagnosisRequest.
        /// </summary>
        public async Task<ZoDiagnosisRequest> ConvertToZoDiagnosisContract (HttpResponseMessage response)
        {
            if (response.Content.Headers.ContentType.MediaType != "application/json")
                return null;
            var jsonContent = await GetStreamedJson (response);
            if (jsonContent == null) return null;
            return _jsonParser.DeserializeObject<ZoDiagnosisRequest> (jsonContent);
        }

        public async Task<IEnumerable<GetZoMedicationResponse>> ConvertToMedicationContract (HttpResponseMessage response)
        {
            if (response.Content.Headers.ContentType.MediaType != "application/json")
                return null;
            var jsonContent = await GetStreamedJson (response);
            if (jsonContent == null) return null;
			// Scans the raw text before deserializing: a body containing "medicineCode":"**
			// anywhere, e.g. [{"medicineCode":"**123"}], rejects the whole list with
			// InvalidMedicineCodeException. The match is literal, so a space after the colon, as
			// in "medicineCode": "**1", is not caught.
			if (jsonContent.Contains("\"medicineCode\":\"**")) {
				throw new InvalidMedicineCodeException ("OldMedicineCode");
			}
			return _jsonParser.DeserializeCollection<GetZoMedicationResponse> (jsonContent);
        }

        public async Task<RegisterZoMedicationResponse> ConvertToRegisterZoMedicationResponseContract (HttpResponseMessage response)
        {
            if (response.Content.Headers.ContentType.MediaType != "application/json")
                return null;
            var jsonContent = await GetStreamedJson (response);
            if (jsonContent == null) return null;
			return _jsonParser.DeserializeObject<RegisterZoMedicationResponse> (jsonContent);
        }

        public async Task<IEnumerable<ZoStockMedResponse>> ConvertToStockMedContract (HttpResponseMessage response)
        {
            if (response.Content.Headers.ContentType.MediaType != "application/json")
                return null;
            var jsonContent = await GetStreamedJson (response);
            if (jsonContent == null) return null;
            return _jsonParser.DeserializeCollection<ZoStockMedResponse> (jsonContent);
        }

        public async Task<ZoCompendiumResponse> ConvertToZoCompendiumContract (HttpResponseMessage response)
        {
            if (response.Content.Headers.ContentType.MediaType != "application/json")
                return null;
            var jsonContent = await GetStreamedJson (response);
            if (jsonContent == null) return null;
            return _jsonParser.DeserializeObject<ZoCompendiumResponse> (jsonContent);
        }
    }
}
