/*
 * Declares the two parser contracts used around HTTP calls: a base that turns a response into JSON
 * text, and an extension with one converter per service reply that maps an HttpResponseMessage to
 * its typed contract. The request layer holds only the base contract, which it uses to read error
 * bodies. Callers of the service use the full set, which can also build request bodies.
 */
using System.Threading.Tasks;
using System.Net.Http;
using IxnoVan.Webservice.Responses;
using System.Collections.Generic;
using IxnoVan.Webservice.Requests;

namespace IxnoVan.Webservice.Application
{
    /// <summary>
    /// A narrow contract: VALMELINRestWebserviceBase depends only on this to read the body of a
    /// failed response, so any implementation of the full parser can be passed there.
    /// </summary>
    public interface IRestWebserviceParserBase
    {
        /// <summary>
        /// Converters treat a null result as a reply with nothing to parse and return null. The
        /// error path replaces null with an empty string before parsing.
        /// </summary>
        Task<string> GetStreamedJson (HttpResponseMessage response);
    }

    /// <summary>
    /// The IxnoVan converters. Each takes an HttpResponseMessage and returns its typed contract.
    /// Depending on the method, a non-JSON or empty reply gives null or a default contract rather
    /// than an exception.
    /// </summary>
    public interface IIxnoVanWSParser : IRestWebserviceParserBase
    {
        /// <summary>
        /// Builds a request body from any contract; the implementation serializes it through
        /// IJsonParser and labels it application/json.
        /// </summary>
        HttpContent CreateHttpContent (object contract);
        Task<EstrusMasterDataResponse> ConvertToMasterDataContractAsync (HttpResponseMessage httpResponse);
        Task<EstrusHistoryResponse> ConvertToEstrusHistoryContractAsync (HttpResponseMessage httpResponse);
        Task<EstrusCalendarResponse> ConvertToEstrusCalendarContractAsync (HttpResponseMessage httpResponse);
        Task<ZoMembershipsResponse> ConvertToZoMembershipsContractAsync (HttpResponseMessage httpResponse);
        Task<ZoCattleDetailsResponse> ConvertToZoCattleDetailContractAsync (HttpResponseMessage response);
        Task<DocumentResponse> ConvertToDocumentContract (HttpResponseMessage response);
        Task<IEnumerable<ZoInseminationResponse>> ConvertToZoInseminationList (HttpResponseMessage response);
        Task<IEnumerable<ZoOffspringResponse>> ConvertToZoOffSprings (HttpResponseMessage response);
        Task<IEnumerable<ZoLabReportDescriptionResponse>> ConvertToZoLabReports (HttpResponseMessage response);
        Task<IEnumerable<ZoHealthDataResponse>> ConvertToHealthDataContract (HttpResponseMessage response);
        Task<RegisterZoDiagnosisResponse> ConvertToRegisterZoDiagnosisContract (HttpResponseMessage response);
        /// <summary>
        /// Reads a reply into the request type ZoDiagnosisRequest, not a response type.
        /// </summary>
        Task<ZoDiagnosisRequest> ConvertToZoDiagnosisContract (HttpResponseMessage response);
        /// <summary>
        /// May throw InvalidMedicineCodeException instead of returning when the body carries an
        /// outdated medicine code marker.
        /// </summary>
        Task<IEnumerable<GetZoMedicationResponse>> ConvertToMedicationContract (HttpResponseMessage response);
        Task<RegisterZoMedicationResponse> ConvertToRegisterZoMedicationResponseContract (HttpResponseMessage httpResponseMessage);
		Task<IEnumerable<ZoStockMedResponse>> ConvertToStockMedContract (HttpResponseMessage response);
        Task<ZoCompendiumResponse> ConvertToZoCompendiumContract (HttpResponseMessage response);
        Task<HashedCattleListResponse> ConvertToHashedCattleListAsync (HttpResponseMessage response);
        Task<SeedStorageResponse> ConvertToSeedInfoContracts (HttpResponseMessage response);
        Task<ZoBullsResponse> ConvertToBreedingBullContracts (HttpResponseMessage response);
        Task<OrderInseminatorResponse> ConvertToOrderInseminatorResponseContractAsync (HttpResponseMessage response);
        Task<BreedingBullsResponse> ConvertToBreedingBullsContract (HttpResponseMessage response);
        Task<ZoInseminationByIdResponse> ConvertToZoInseminationByIdContract (HttpResponseMessage response);
        /// <summary>
        /// Throws InvalidOperationException for a reply whose top-level JSON is not an object.
        /// </summary>
        Task<PossibleFathersResponseV2> ConvertToSwissGenZoFathers (HttpResponseMessage response);
        Task<IEnumerable<FavoriteTreatmentResponse>> ConvertToFavoriteTreatmentContracts (HttpResponseMessage response);
        Task<ActionCalendarResponseV2> ConvertToActionCalendarResponseV2 (HttpResponseMessage response);
        Task<EstrusHistoryContractV2> ConvertToEstrusHistoryContractV2Async (HttpResponseMessage response);
        Task<MatingQualityResponse> ConvertToMatingQualityResponse (HttpResponseMessage response);
        Task<HerdFertilityResponse> ConvertToHerdFertilityContract (HttpResponseMessage response);
    }
}
