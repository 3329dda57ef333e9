/*
 * Declares the asynchronous operations of a web service, with one Task-returning method per remote
 * action and SetConfiguration as the only synchronous member. Members fall into estrus-data
 * operations and Zo operations, followed by token retrieval and a few more queries. Most
 * operations name an animal by an ear tag number string, and record-level operations add a numeric
 * id. Results come back as typed responses, as byte arrays for documents, or as enumerables for
 * lists.
 */
using System;
using System.Threading.Tasks;
using System.Collections.Generic;

using IxnoVan.Webservice.Requests;
using IxnoVan.Webservice.Responses;

using VALMELIN.AnimalTracing;

namespace IxnoVan.Webservice.Interfaces
{
    public interface IIxnoVanWS
    {
        /// <summary>
        /// Takes the configuration object that carries the host base URI, the accept language and
        /// the OAuth access token, as declared by IIxnoVanWSConfiguration.
        /// </summary>
        void SetConfiguration(IIxnoVanWSConfiguration configuration);

        #region EstrusData
        /// <summary>
        /// Each estrus-data registration pairs an ear tag with an event date. The pregnancy,
        /// insemination and estrus variants add plain int codes whose allowed values are not
        /// defined on this interface.
        /// </summary>
        Task RegisterDryOffAsync(string earTagNumber, DateTime eventDate);

        Task RegisterPregnancyControlAsync(string earTagNumber, DateTime eventDate, int pregnancyState);

        Task RegisterInseminationAsync(string earTagNumber, DateTime eventDate, int estrusCategory);

        Task RegisterEstrusAsync(string earTagNumber, DateTime eventDate, int estrusCategory);

        /// <summary>
        /// Master data is sent as a loosely typed name-to-value dictionary, while
        /// GetEstrusMasterDataAsync returns a typed EstrusMasterDataResponse.
        /// </summary>
        Task SaveEstrusMasterDataAsync(Dictionary<string, object> param);

        Task<EstrusMasterDataResponse> GetEstrusMasterDataAsync();

        Task<ActionCalendarResponseV2> GetActionCalendarList(bool mustUpdateEstrusData);

        Task DeleteEstrusAsync(long id);

        Task<EstrusHistoryResponse> GetEstrusHistoryAsync(string earTagNumber);

        Task<EstrusCalendarResponse> GetEstrusInfoCalendarAsync(string earTagNumber);

        #endregion

		#region Zo

        Task<ZoMembershipsResponse> GetZoMembershipsAsync();

		Task<ZoCattleDetailsResponse> GetBreedingDetailDataAsync(string earTagNumber);

        /// <summary>
        /// Performance data comes back as a raw byte array, as does a lab report document fetched
        /// by its long id below.
        /// </summary>
        Task<byte[]> GetPerformanceDataAsync(string earTagNumber);

        Task<IEnumerable<ZoInseminationResponse>> GetInseminationListAsync(string earTagNumber);

		Task<IEnumerable<ZoOffspringResponse>> GetOffspringsAsync(string earTagNumber);

        Task<IEnumerable<ZoLabReportDescriptionResponse>> GetLabReportListAsync();
        Task<byte[]> GetLabReportDocumentAsync(long id);

        Task SubmitTransponderNumberAsync(AddOrUpdateZoTransponderRequest contract, string earTagNumber);

		Task DeleteTransponderNumberAsync(string earTagNumber);

        Task<IEnumerable<ZoHealthDataResponse>> GetHealthListAsync(string earTagNumber);

        Task<RegisterZoDiagnosisResponse> SubmitDiagnosticAsync(ZoDiagnosisRequest request, string earTagNumber);

        /// <summary>
        /// Returns the same ZoDiagnosisRequest type that SubmitDiagnosticAsync and
        /// UpdateDiagnosticAsync accept, so a fetched diagnosis has the shape needed to send it
        /// back.
        /// </summary>
        Task<ZoDiagnosisRequest> GetDiagnosisAsync(string earTagNumber, long diagnosisId);

        Task DeleteDiagnosisAsync(string earTagNumber, long diagnosisId);

        Task UpdateDiagnosticAsync(ZoDiagnosisRequest request, string eartagNumber, long diagnosisId);

        Task<IEnumerable<GetZoMedicationResponse>> GetMedicationsAsync(string earTagNumber, long diagnosisId);

        Task<RegisterZoMedicationResponse> SubmitMedicineAsync(RegisterZoMedicationRequest contract, string earTagNumber);

        Task<IEnumerable<ZoStockMedResponse>> GetStockMedicinesAsync();
        Task<ZoCompendiumResponse> GetCompendiumAsync(DateTime lastModificationDate);
        Task DeleteMedicationAsync(string earTagNumber, long medicationId);
        /// <summary>
        /// The medication id is nullable here, unlike in DeleteMedicationAsync, which needs a
        /// definite id.
        /// </summary>
        Task UpdateMedicationAsync(RegisterZoMedicationRequest contract, string earTagNumber, long? selectedMedicationId);

        /// <summary>
        /// The search date may be null, while the Zo membership flag is always given.
        /// </summary>
        Task<HashedCattleListResponse> GetHashedCattleListAsync(DateTime? searchDate, bool isZoMember);
        Task OrderMukuCertificateAsync(string earTagNumber, int trademarkProgram, int broker);

        Task RegisterZoInseminationAsync(InseminationRequest inseminationRequest, string earTagNumber);

        Task<IEnumerable<SeedInfoResponse>> GetZoBullSeedsAsync();

        Task<IEnumerable<ZoBreedingBullResponse>> GetZoBullsAsync(int bullType);

        Task<OrderInseminatorResponse> OrderInseminatorAsync(OrderInseminatorRequest request);

        Task<IEnumerable<BreedingBullResponse>> GetBreedingBullsAsync();

        Task<ZoInseminationByIdResponse> GetInseminationAsync(long inseminationId);
        Task UpdateZoInseminationAsync(InseminationRequest inseminationRequest, int inseminationId);

        Task DeleteZoInseminationAsync(int inseminationId);

        Task DeleteZoMatingAsync(int inseminationId);

        Task UpdateZoMatingAsync(InseminationRequest request, int inseminationId);

        Task<IEnumerable<PossibleFatherResponse>> GetSwissGenZoFatherListAsync(DateTime birthDate, string cowEarTagNumber);

        Task<IEnumerable<FavoriteTreatmentResponse>> GetTreatmentFavoritesAsync();

        Task SubmitTreatmentFromFavoritesAsync(TreatmentFromFavoriteRequest contract, string earTagNumber);

        #endregion

        /// <summary>
        /// Unlike the other members, this takes the host URI and the language as arguments instead
        /// of reading them from a configuration. It also takes a string dictionary of request
        /// parameters.
        /// </summary>
        Task<AuthorizationResponse> GetAccessTokenRequestAsync(Dictionary<string, string> parameters, Uri hostUriBase, string language);
        Task<EstrusHistoryContractV2> GetEstrusHistory(string earTagNumber, bool isZoMember);
        Task<MatingQualityResponse> GetMatingQualityAsync(MatingQualityRequest matingQualityRequest);
        Task<HerdFertilityResponse> GetHerdFertilityAsync(int herdFertilityQueryType);
    }
}
