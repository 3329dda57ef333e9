/*
 * Wraps a REST service for breeding, estrus and animal-health records. The service call methods
 * build a relative path and resolve it against Configuration.HostBaseURI. Each sends the result
 * through the inherited GetHttpResponseMessage with Configuration.AccessToken and a RequestMethod,
 * records an analytics event, and passes the HttpResponseMessage to the injected parser, which
 * turns it into response contracts. Request bodies go the other way, through the parser's
 * CreateHttpContent. These call methods read Configuration without a null check, so
 * SetConfiguration has to run first. The token itself comes from GetAccessTokenRequestAsync, which
 * posts a password grant to a separately supplied base URI, validates the JSON reply in
 * GetFromPasswordGrantAsync and keeps the result in _authorization.
 */
using System;
using System.Collections.Generic;
using System.Json;
using System.Linq;
using System.Net;
using System.Net.Http;
using System.Threading;
using System.Threading.Tasks;
using Taldara.Components.Exceptions;
using Newtonsoft.Json;
using IxnoVan.Common.Interfaces;
using IxnoVan.Webservice.Exceptions;
using IxnoVan.Webservice.Interfaces;
using IxnoVan.Webservice.Requests;
using IxnoVan.Webservice.Responses;
using IxnoVan.Webservice.Values;
using VALMELIN.AnimalTracing;
using AuthorizationResponse = VALMELIN.AnimalTracing.AuthorizationResponse;
using Authorization = IxnoVan.Webservice.Values.Authorization;

namespace IxnoVan.Webservice.Application
{
    /// <summary>
    /// Sending, the timeout value and exception mapping come from the base class. This class adds
    /// the URI layout, the analytics events and the token grant, and members marked virtual can be
    /// overridden one by one.
    /// </summary>
    public class IxnoVanWS : VALMELINRestWebserviceBase, IIxnoVanWS
    {
        #region Fields
        /// <summary>
        /// The same header name is used twice: by SetLanguageHeader on the clients the base class
        /// supplies, and by GetFromPasswordGrantAsync on the short-lived client it creates for the
        /// token request.
        /// </summary>
        private const string AcceptLanguage = "Accept-Language";
        private readonly IWebserviceEventAnalytics _webserviceEventAnalytics;
        /// <summary>
        /// Holds the result of the most recent token grant. GetAccessTokenRequestAsync overwrites
        /// it and copies AccessToken and ExpiresIn from it into the response it returns.
        /// </summary>
        private Authorization _authorization;
        /// <summary>
        /// This is the same parser instance that the constructor hands to the base class. Here it
        /// serializes request contracts and converts replies.
        /// </summary>
        private readonly IIxnoVanWSParser _ixnoVanWsParser;
        #endregion

        /// <summary>
        /// Field names of an OAuth2 token exchange. GetFromPasswordGrantAsync uses GrantType for
        /// the form, and the others to read and validate the JSON reply.
        /// </summary>
        private static class Parameter
        {
            public const string GrantType = "grant_type";
            public const string Scope = "scope";
            public const string AccessToken = "access_token";
            public const string TokenType = "token_type";
            public const string ExpiresIn = "expires_in";
            public const string RefreshToken = "refresh_token";
            public const string Error = "error";
        }

        /// <summary>
        /// Value for grant_type. It is added only when the caller's parameters lack that key, so a
        /// caller-supplied grant type wins.
        /// </summary>
        private const string Password = "password";

        #region Constructor
        /// <summary>
        /// The parser is passed to the base constructor as well, so the base and derived code
        /// convert with one shared instance.
        /// </summary>
        public IxnoVanWS(IIxnoVanWSParser ixnoVanWsParser, IWebserviceEventAnalytics webserviceEventAnalytics)
            : base(ixnoVanWsParser)
        {
            _webserviceEventAnalytics = webserviceEventAnalytics;
            _ixnoVanWsParser = ixnoVanWsParser;
        }
        #endregion
        #region Implementation

        /// <summary>
        /// SetConfiguration is the only writer. Until it runs, the value stays null:
        /// SetLanguageHeader then leaves Accept-Language unset, and the call methods cannot build a
        /// URI.
        /// </summary>
        protected virtual IIxnoVanWSConfiguration Configuration { get; private set; }

        /// <summary>
        /// HttpHeaders.Add appends to an existing header instead of replacing it. The removal first
        /// keeps repeated calls on the same client from sending several Accept-Language values.
        /// </summary>
        protected override void SetLanguageHeader(HttpClient httpClient)
        {
            if (httpClient.DefaultRequestHeaders.Contains(AcceptLanguage))
                httpClient.DefaultRequestHeaders.Remove(AcceptLanguage);
            // With no configuration, the header stays removed and requests go out without any
            // language.
            if (Configuration != null)
                httpClient.DefaultRequestHeaders.Add(AcceptLanguage, Configuration.AcceptLanguage);
        }

        /// <summary>
        /// Uses the configuration's number as the path key. The bool is interpolated with its
        /// default string form, so passing true sends updateEstrusData=True.
        /// </summary>
        public async Task<ActionCalendarResponseV2> GetActionCalendarList(bool mustUpdateEstrusData)
        {
            var sWsConfiguration = Configuration;
            var specificUri = $"api/estrusdata/{sWsConfiguration.VALMELINNumber}/actioncalendarV2?updateEstrusData={mustUpdateEstrusData}";
            Uri requestUri = new Uri(sWsConfiguration.HostBaseURI, specificUri);
            // The analytics event is recorded only after the awaited request returns. If
            // GetHttpResponseMessage throws, no event is logged and the parser is never reached.
            HttpResponseMessage httpResponseMessage = await GetHttpResponseMessage(requestUri, Configuration.AccessToken, RequestMethod.Get);
            // The event name is the request method's string form followed by a fixed suffix, and
            // most methods below follow the same pattern.
            _webserviceEventAnalytics.WebserviceEventLog(RequestMethod.Get + "ActionCalendarListV2");
            return await _ixnoVanWsParser.ConvertToActionCalendarResponseV2(httpResponseMessage);
        }

        /// <summary>
        /// Same flow as the calendar call, but the path is keyed by the ear tag passed in rather
        /// than by the configured number.
        /// </summary>
        public async Task<EstrusHistoryResponse> GetEstrusHistoryAsync(string earTagNumber)
        {
            var sWsConfiguration = Configuration;
            var specificUri = $"api/estrusdata/{earTagNumber}/estrushistory";
            var requestUri = new Uri(sWsConfiguration.HostBaseURI, specificUri);
            HttpResponseMessage httpResponseMessage = await GetHttpResponseMessage(requestUri, Configuration.AccessToken, RequestMethod.Get);
            _webserviceEventAnalytics.WebserviceEventLog(RequestMethod.Get + "EstrusHistory");
            return await _ixnoVanWsParser.ConvertToEstrusHistoryContractAsync(httpResponseMessage);
        }

        /// <summary>
        /// The returned message is discarded, so this method adds no status handling of its own
        /// beyond what GetHttpResponseMessage does.
        /// </summary>
        public async Task DeleteEstrusAsync(long id)
        {
            IIxnoVanWSConfiguration sWsConfiguration = Configuration;
            var specificUri = $"api/estrusdata/{id}";
            var uri = new Uri(sWsConfiguration.HostBaseURI, specificUri);
            await GetHttpResponseMessage(uri, Configuration.AccessToken, RequestMethod.Delete);
            _webserviceEventAnalytics.WebserviceEventLog(RequestMethod.Delete + "DeleteEstrus");
        }

        public async Task RegisterEstrusAsync(string earTagNumber, DateTime eventDate, int estrusCategory)
        {
            var sWsConfiguration = Configuration;
            var specificUri = $"api/estrusdata/{earTagNumber}/estrus";
            var uri = new Uri(sWsConfiguration.HostBaseURI, specificUri);
            // Strips the time of day by formatting the date with the current culture's short date
            // pattern and parsing it back with that culture. For example, an event at 14:30
            // becomes midnight of the same day, and the parsed value has Kind Unspecified.
            RegisterEstrusRequest contract = new RegisterEstrusRequest
            {
                EventDate = DateTime.Parse(eventDate.Date.ToShortDateString()),
                EstrusCategory = estrusCategory
            };
            HttpContent httpContent = _ixnoVanWsParser.CreateHttpContent(contract);
            await GetHttpResponseMessage(uri, sWsConfiguration.AccessToken, RequestMethod.Post, httpContent);
            _webserviceEventAnalytics.WebserviceEventLog(RequestMethod.Post + "RegisterEstrus");
        }

        /// <summary>
        /// Same date truncation and body shape as RegisterEstrusAsync, posted to the insemination
        /// segment of the ear tag's path instead.
        /// </summary>
        public async Task RegisterInseminationAsync(string earTagNumber, DateTime eventDate, int estrusCategory)
        {
            var sWsConfiguration = Configuration;
            var specificUri = $"api/estrusdata/{earTagNumber}/insemination";
            var uri = new Uri(sWsConfiguration.HostBaseURI, specificUri);
            RegisterInseminationRequest contract = new RegisterInseminationRequest
            {
                EventDate = DateTime.Parse(eventDate.Date.ToShortDateString()),
                EstrusCategory = estrusCategory
            };
            HttpContent httpContent = _ixnoVanWsParser.CreateHttpContent(contract);
            await GetHttpResponseMessage(uri, sWsConfiguration.AccessToken, RequestMethod.Post, httpContent);
            _webserviceEventAnalytics.WebserviceEventLog(RequestMethod.Post + "RegisterInsemination");
        }

        public async Task RegisterDryOffAsync(string earTagNumber, DateTime eventDate)
        {
            var sWsConfiguration = Configuration;
            var specificUri = $"api/estrusdata/{earTagNumber}/dryoff";
            var uri = new Uri(sWsConfiguration.HostBaseURI, specificUri);
            // Only the truncated date is sent; this contract carries no category.
            RegisterDryOffRequest contract = new RegisterDryOffRequest
            {
                EventDate = DateTime.Parse(eventDate.Date.ToShortDateString())
            };
            HttpContent httpContent = _ixnoVanWsParser.CreateHttpContent(contract);
            await GetHttpResponseMessage(uri, sWsConfiguration.AccessToken, RequestMethod.Post, httpContent);
            _webserviceEventAnalytics.WebserviceEventLog(RequestMethod.Post + "RegisterDryOff");
        }

        public async Task RegisterPregnancyControlAsync(string earTagNumber, DateTime eventDate, int pregnancyState)
        {
            var sWsConfiguration = Configuration;
            var specificUri = $"api/estrusdata/{earTagNumber}/pregnancycontrol";
            var uri = new Uri(sWsConfiguration.HostBaseURI, specificUri);
            // Unlike the other register calls, the event date is passed unchanged, with its time
            // of day and Kind kept.
            RegisterPregnancyRequest contract = new RegisterPregnancyRequest
            {
                EventDate = eventDate,
                PregnancyState = pregnancyState
            };
            HttpContent httpContent = _ixnoVanWsParser.CreateHttpContent(contract);
            await GetHttpResponseMessage(uri, sWsConfiguration.AccessToken, RequestMethod.Post, httpContent);
            _webserviceEventAnalytics.WebserviceEventLog(RequestMethod.Post + "RegisterPregnancyControl");
        }

        public async Task<EstrusMasterDataResponse> GetEstrusMasterDataAsync()
        {
            var sWsConfiguration = Configuration;
            var specificUri = $"api/estrusdata/{sWsConfiguration.VALMELINNumber}/masterdata";
            Uri requestUri = new Uri(sWsConfiguration.HostBaseURI, specificUri);
            HttpResponseMessage httpResponseMessage = await GetHttpResponseMessage(requestUri, Configuration.AccessToken, RequestMethod.Get);
            // Here the parse comes before the event log. A conversion failure therefore suppresses
            // the analytics event, unlike the methods that log first.
            EstrusMasterDataResponse contract = await _ixnoVanWsParser.ConvertToMasterDataContractAsync(httpResponseMessage);
            _webserviceEventAnalytics.WebserviceEventLog(RequestMethod.Get + "EstrusMasterData");
            return contract;

        }

        /// <summary>
        /// Builds the master-data body by reflection from a loose dictionary instead of a typed
        /// contract, then PUTs it to the same path that GetEstrusMasterDataAsync reads.
        /// </summary>
        public async Task SaveEstrusMasterDataAsync(Dictionary<string, object> param)
        {
            var sWsConfiguration = Configuration;
            var specificUri = $"api/estrusdata/{sWsConfiguration.VALMELINNumber}/masterdata";
            Uri uri = new Uri(sWsConfiguration.HostBaseURI, specificUri);

            EstrusMasterDataResponse contract = new EstrusMasterDataResponse();
            // Loops over every public property of the contract. Each one is assigned, so a key
            // missing from the dictionary still overwrites the property's default.
            foreach (var info in (typeof(EstrusMasterDataResponse)).GetProperties())
            {
                // Keys must match property names exactly, case included. A missing key yields a
                // default pair whose Value is null; Convert.ChangeType keeps null for reference
                // types but throws InvalidCastException for a non-nullable value type. A present
                // value is converted through IConvertible, so the string "5" for an int property
                // becomes 5.
                var value = Convert.ChangeType(param.FirstOrDefault(c => c.Key == info.Name).Value, info.PropertyType);
                info.SetValue(contract, value);
            }
            // The filled contract is serialized by the parser in the same way as the typed request
            // contracts.
            HttpContent httpContent = _ixnoVanWsParser.CreateHttpContent(contract);
            await GetHttpResponseMessage(uri, sWsConfiguration.AccessToken, RequestMethod.Put, httpContent);
            _webserviceEventAnalytics.WebserviceEventLog(RequestMethod.Put + "EstrusMasterData");
        }

        public async Task<EstrusCalendarResponse> GetEstrusInfoCalendarAsync(string earTagNumber)
        {
            var sWsConfiguration = Configuration;
            var specificUri = $"api/estrusdata/{earTagNumber}/estruscalendar";
            var requestUri = new Uri(sWsConfiguration.HostBaseURI, specificUri);
            HttpResponseMessage httpResponseMessage = await GetHttpResponseMessage(requestUri, Configuration.AccessToken, RequestMethod.Get);
            // Parses before logging, as GetEstrusMasterDataAsync does.
            EstrusCalendarResponse contract = await _ixnoVanWsParser.ConvertToEstrusCalendarContractAsync(httpResponseMessage);
            _webserviceEventAnalytics.WebserviceEventLog(RequestMethod.Get + "EstrusInfoCalendarData");
            return contract;
        }

        /// <summary>
        /// Replaces the configuration for all later calls, including the host, number, token and
        /// language they read from it.
        /// </summary>
        public virtual void SetConfiguration(IIxnoVanWSConfiguration configuration)
        {
            Configuration = configuration;
        }
        #endregion

        #region ZoWs
        public async Task<ZoMembershipsResponse> GetZoMembershipsAsync()
        {
            var sWsConfiguration = Configuration;
            // A fixed path with no ear tag or configured number in it, so only the host and token
            // vary between calls.
            Uri requestUri = new Uri(sWsConfiguration.HostBaseURI, "api/BreedingData/husbandry/ZOmemberships");
            var response = await GetHttpResponseMessage(requestUri, sWsConfiguration.AccessToken, RequestMethod.Get);
            _webserviceEventAnalytics.WebserviceEventLog(RequestMethod.Get + "ZoMemberships");
            return await _ixnoVanWsParser.ConvertToZoMembershipsContractAsync(response);
        }

        public async Task<ZoCattleDetailsResponse> GetBreedingDetailDataAsync(string earTagNumber)
        {
            var sWsConfiguration = Configuration;
            var specificUri = $"api/BreedingData/animal/{earTagNumber}/detail";
            var requestUri = new Uri(sWsConfiguration.HostBaseURI, specificUri);
            var httpResponseMessage = await GetHttpResponseMessage(requestUri, Configuration.AccessToken, RequestMethod.Get);
            _webserviceEventAnalytics.WebserviceEventLog(RequestMethod.Get + "ZoCattleDetail");
            return await _ixnoVanWsParser.ConvertToZoCattleDetailContractAsync(httpResponseMessage);
        }

        public async Task<byte[]> GetPerformanceDataAsync(string earTagNumber)
        {
            // Rejects a null, empty or whitespace-only ear tag with ArgumentException before any
            // request is sent or any event is logged.
            if (string.IsNullOrWhiteSpace(earTagNumber)) throw new ArgumentException("Eartag number should not be empty.", nameof(earTagNumber));
            var sWsConfiguration = Configuration;
            var specificUri = "api/BreedingData/animal/" + earTagNumber + "/performanceData";
            var requestUri = new Uri(sWsConfiguration.HostBaseURI, specificUri);

            HttpResponseMessage httpResponseMessage = await GetHttpResponseMessage(requestUri, Configuration.AccessToken, RequestMethod.Get);
            _webserviceEventAnalytics.WebserviceEventLog(RequestMethod.Get + "PerformanceData");
            // The parser yields the document as base64 text in Document.
            DocumentResponse contract = await _ixnoVanWsParser.ConvertToDocumentContract(httpResponseMessage);
			// Convert.FromBase64String decodes that text into the raw file bytes, with every four
			// characters giving up to three bytes. Text that is not valid base64 throws
			// FormatException.
			return Convert.FromBase64String(contract.Document);
        }

        public async Task<IEnumerable<ZoInseminationResponse>> GetInseminationListAsync(string earTagNumber)
        {
            // Same early ear-tag guard as GetPerformanceDataAsync.
            if (string.IsNullOrWhiteSpace(earTagNumber)) throw new ArgumentException("Ear tag number should not be empty.", nameof(earTagNumber));
            var sWsConfiguration = Configuration;
            var specificUri = $"api/BreedingData/animal/{earTagNumber}/inseminations";
            var requestUri = new Uri(sWsConfiguration.HostBaseURI, specificUri);
            var httpResponseMessage = await GetHttpResponseMessage(requestUri, Configuration.AccessToken, RequestMethod.Get);
            _webserviceEventAnalytics.WebserviceEventLog(RequestMethod.Get + "InseminationList");
            return await _ixnoVanWsParser.ConvertToZoInseminationList(httpResponseMessage);
        }

        public async Task<IEnumerable<ZoOffspringResponse>> GetOffspringsAsync(string earTagNumber)
        {
            // Same early ear-tag guard; the offspring list is converted by its own parser method.
            if (string.IsNullOrWhiteSpace(earTagNumber)) throw new ArgumentException("Eartag number should not be empty.", nameof(earTagNumber));
            var sWsConfiguration = Configuration;
            var specificUri = $"api/BreedingData/animal/{earTagNumber}/offsprings";
            var requestUri = new Uri(sWsConfiguration.HostBaseURI, specificUri);
            HttpResponseMessage httpResponseMessage = await GetHttpResponseMessage(requestUri, Configuration.AccessToken, RequestMethod.Get);
            _webserviceEventAnalytics.WebserviceEventLog(RequestMethod.Get + "OffSprings");
            return await _ixnoVanWsParser.ConvertToZoOffSprings(httpResponseMessage);
        }

        public async Task<IEnumerable<ZoLabReportDescriptionResponse>> GetLabReportListAsync()
        {
            var sWsConfiguration = Configuration;
            // Returns descriptions only. GetLabReportDocumentAsync fetches one report's content by
            // appending a long id to this same path.
            Uri requestUri = new Uri(sWsConfiguration.HostBaseURI, "api/BreedingData/husbandry/documents/labReport");
            var response = await GetHttpResponseMessage(requestUri, sWsConfiguration.AccessToken, RequestMethod.Get);
            _webserviceEventAnalytics.WebserviceEventLog(RequestMethod.Get + "LabReportList");
            return await _ixnoVanWsParser.ConvertToZoLabReports(response);
        }

        /// <summary>
        /// Resolves the path the list call uses plus the id, then decodes the returned base64
        /// document as GetPerformanceDataAsync does.
        /// </summary>
        public async Task<byte[]> GetLabReportDocumentAsync(long id)
        {
            var sWsConfiguration = Configuration;
            var specificUri = $"api/BreedingData/husbandry/documents/labReport/{id}";
            var requestUri = new Uri(sWsConfiguration.HostBaseURI, specificUri);
            var response = await GetHttpResponseMessage(requestUri, sWsConfiguration.AccessToken, RequestMethod.Get);
            _webserviceEventAnalytics.WebserviceEventLog(RequestMethod.Get + "LabReportDocument");
            DocumentResponse contract = await _ixnoVanWsParser.ConvertToDocumentContract(response);
			return Convert.FromBase64String(contract.Document);
        }

        /// <summary>
        /// The caller supplies the finished contract. This method only places the ear tag in the
        /// path and POSTs the serialized body.
        /// </summary>
        public async Task SubmitTransponderNumberAsync(AddOrUpdateZoTransponderRequest contract, string earTagNumber)
        {
            var sWsConfiguration = Configuration;
            var specificUri = $"api/BreedingData/animal/{earTagNumber}/transponder";
            var requestUri = new Uri(sWsConfiguration.HostBaseURI, specificUri);

            var requestContent = _ixnoVanWsParser.CreateHttpContent(contract);
            await GetHttpResponseMessage(requestUri, sWsConfiguration.AccessToken, RequestMethod.Post, requestContent);
            _webserviceEventAnalytics.WebserviceEventLog(RequestMethod.Post + "SubmitTransponder");
        }

        /// <summary>
        /// A DELETE with no body on the same transponder path that SubmitTransponderNumberAsync
        /// posts to.
        /// </summary>
        public async Task DeleteTransponderNumberAsync(string earTagNumber)
        {
            var sWsConfiguration = Configuration;
            var specificUri = $"api/BreedingData/animal/{earTagNumber}/transponder";
            var requestUri = new Uri(sWsConfiguration.HostBaseURI, specificUri);
            await GetHttpResponseMessage(requestUri, sWsConfiguration.AccessToken, RequestMethod.Delete);
            _webserviceEventAnalytics.WebserviceEventLog(RequestMethod.Delete + "DeleteTransponder");
        }

        public async Task<IEnumerable<ZoHealthDataResponse>> GetHealthListAsync(string earTagNumber)
        {
            var sWsConfiguration = Configuration;
            var specificUri = $"api/BreedingData/animal/{earTagNumber}/healthData";
            var requestUri = new Uri(sWsConfiguration.HostBaseURI, specificUri);
            var httpResponseMessage = await GetHttpResponseMessage(requestUri, Configuration.AccessToken, RequestMethod.Get);
            _webserviceEventAnalytics.WebserviceEventLog(RequestMethod.Get + "HealthDataList");
            return await _ixnoVanWsParser.ConvertToHealthDataContract(httpResponseMessage);
        }

        /// <summary>
        /// Unlike most of the submit calls, this POST keeps the reply and converts it into a
        /// RegisterZoDiagnosisResponse.
        /// </summary>
        public async Task<RegisterZoDiagnosisResponse> SubmitDiagnosticAsync(ZoDiagnosisRequest request, string earTagNumber)
        {
            var sWsConfiguration = Configuration;
            var specificUri = $"api/BreedingData/animal/{earTagNumber}/diagnosis";
            var requestUri = new Uri(sWsConfiguration.HostBaseURI, specificUri);
            var httpContent = _ixnoVanWsParser.CreateHttpContent(request);
            var httpResponseMessage = await GetHttpResponseMessage(requestUri, sWsConfiguration.AccessToken, RequestMethod.Post, httpContent);
            _webserviceEventAnalytics.WebserviceEventLog(RequestMethod.Post + "SubmitDiagnosis");
            return await _ixnoVanWsParser.ConvertToRegisterZoDiagnosisContract(httpResponseMessage);
        }

        /// <summary>
        /// Returns the request contract type, so a fetched diagnosis has the same shape that
        /// UpdateDiagnosticAsync sends back.
        /// </summary>
        public async Task<ZoDiagnosisRequest> GetDiagnosisAsync(string earTagNumber, long diagnosisId)
        {
            var sWsConfiguration = Configuration;
            var specificUri = $"api/BreedingData/animal/{earTagNumber}/diagnosis/{diagnosisId}";
            var requestUri = new Uri(sWsConfiguration.HostBaseURI, specificUri);
            var response = await GetHttpResponseMessage(requestUri, sWsConfiguration.AccessToken, RequestMethod.Get);
            _webserviceEventAnalytics.WebserviceEventLog(RequestMethod.Get + "GetDiagnosis");
            return await _ixnoVanWsParser.ConvertToZoDiagnosisContract(response);
        }

        /// <summary>
        /// GET, DELETE and PUT on a single diagnosis all use the path made of the ear tag plus the
        /// diagnosis id.
        /// </summary>
        public async Task DeleteDiagnosisAsync(string earTagNumber, long diagnosisId)
        {
            var sWsConfiguration = Configuration;
            var specificUri = $"api/BreedingData/animal/{earTagNumber}/diagnosis/{diagnosisId}";
            var requestUri = new Uri(sWsConfiguration.HostBaseURI, specificUri);
            await GetHttpResponseMessage(requestUri, sWsConfiguration.AccessToken, RequestMethod.Delete);
            _webserviceEventAnalytics.WebserviceEventLog(RequestMethod.Delete + "DeleteDiagnosis");
        }

        public async Task UpdateDiagnosticAsync(ZoDiagnosisRequest request, string eartagNumber, long diagnosisId)
        {
            var sWsConfiguration = Configuration;
            var specificUri = $"api/BreedingData/animal/{eartagNumber}/diagnosis/{diagnosisId}";
            var requestUri = new Uri(sWsConfiguration.HostBaseURI, specificUri);
            var httpContent = _ixnoVanWsParser.CreateHttpContent(request);
            await GetHttpResponseMessage(requestUri, sWsConfiguration.AccessToken, RequestMethod.Put, httpContent);
            // The PUT reuses the SubmitDiagnosis suffix, so it differs from the POST event only in
            // the method prefix.
            _webserviceEventAnalytics.WebserviceEventLog(RequestMethod.Put + "SubmitDiagnosis");
        }

        public async Task<IEnumerable<GetZoMedicationResponse>> GetMedicationsAsync(string earTagNumber, long diagnosisId)
        {
            var sWsConfiguration = Configuration;
            // The list call uses a plural medications segment keyed by diagnosis id. The
            // single-medication calls below use medication keyed by medication id.
            var specificUri = $"api/BreedingData/animal/{earTagNumber}/medications/{diagnosisId}";
            var requestUri = new Uri(sWsConfiguration.HostBaseURI, specificUri);
            var httpResponseMessage = await GetHttpResponseMessage(requestUri, Configuration.AccessToken, RequestMethod.Get);
            _webserviceEventAnalytics.WebserviceEventLog(RequestMethod.Get + "Medications");
            return await _ixnoVanWsParser.ConvertToMedicationContract(httpResponseMessage);
        }

        /// <summary>
        /// Like SubmitDiagnosticAsync, this converts the POST reply and returns it.
        /// </summary>
        public async Task<RegisterZoMedicationResponse> SubmitMedicineAsync(RegisterZoMedicationRequest contract, string earTagNumber)
        {
            var sWsConfiguration = Configuration;
            var specificUri = $"api/BreedingData/animal/{earTagNumber}/medication";
            var requestUri = new Uri(sWsConfiguration.HostBaseURI, specificUri);
            var httpContent = _ixnoVanWsParser.CreateHttpContent(contract);
            var httpResponseMessage = await GetHttpResponseMessage(requestUri, sWsConfiguration.AccessToken, RequestMethod.Post, httpContent);
            _webserviceEventAnalytics.WebserviceEventLog(RequestMethod.Post + "Medication");
            return await _ixnoVanWsParser.ConvertToRegisterZoMedicationResponseContract(httpResponseMessage);
        }

        public async Task<IEnumerable<ZoStockMedResponse>> GetStockMedicinesAsync()
        {
            var sWsConfiguration = Configuration;
            // The interpolated true constant formats as True, so the query always reads
            // returnOnlyAvailableMeds=True.
            var specificUri = $"api/BreedingData/husbandry/stockMeds?returnOnlyAvailableMeds={true}";
            var requestUri = new Uri(sWsConfiguration.HostBaseURI, specificUri);
            var httpResponseMessage = await GetHttpResponseMessage(requestUri, Configuration.AccessToken, RequestMethod.Get);
            _webserviceEventAnalytics.WebserviceEventLog(RequestMethod.Get + "StockMeds");
            return await _ixnoVanWsParser.ConvertToStockMedContract(httpResponseMessage);
        }

        public async Task<ZoCompendiumResponse> GetCompendiumAsync(DateTime lastModificationDate)
        {
            var sWsConfiguration = Configuration;
            // The sortable format s writes the date and time with a T separator and whole seconds.
            // It has no fractional part and no offset, so the caller's Kind does not reach the
            // query.
            string formatDateTime = lastModificationDate.ToString("s");
            string specificUri = $"api/BreedingData/compendium?lastModificationDate={formatDateTime}";
            Uri requestUri = new Uri(sWsConfiguration.HostBaseURI, specificUri);
            HttpResponseMessage httpResponseMessage = await GetHttpResponseMessage(requestUri, sWsConfiguration.AccessToken, RequestMethod.Get);
            _webserviceEventAnalytics.WebserviceEventLog(RequestMethod.Get + "Compendium");
            return await _ixnoVanWsParser.ConvertToZoCompendiumContract(httpResponseMessage);
        }

        /// <summary>
        /// A DELETE addressed by ear tag and medication id, logged with the same Medication suffix
        /// as the POST and the PUT.
        /// </summary>
        public async Task DeleteMedicationAsync(string earTagNumber, long medicationId)
        {
            var sWsConfiguration = Configuration;
            var specificUri = $"api/BreedingData/animal/{earTagNumber}/medication/{medicationId}";
            var requestUri = new Uri(sWsConfiguration.HostBaseURI, specificUri);
            await GetHttpResponseMessage(requestUri, sWsConfiguration.AccessToken, RequestMethod.Delete);
            _webserviceEventAnalytics.WebserviceEventLog(RequestMethod.Delete + "Medication");
        }

        public async Task UpdateMedicationAsync(RegisterZoMedicationRequest contract, string earTagNumber, long? selectedMedicationId)
        {
            var sWsConfiguration = Configuration;
            // A null selectedMedicationId interpolates as an empty string, so the path then ends
            // in medication/ with no id.
            var specificUri = $"api/BreedingData/animal/{earTagNumber}/medication/{selectedMedicationId}";
            var requestUri = new Uri(sWsConfiguration.HostBaseURI, specificUri);
            var httpContent = _ixnoVanWsParser.CreateHttpContent(contract);
            await GetHttpResponseMessage(requestUri, sWsConfiguration.AccessToken, RequestMethod.Put, httpContent);
            _webserviceEventAnalytics.WebserviceEventLog(RequestMethod.Put + "Medication");
        }

        public virtual async Task<HashedCattleListResponse> GetHashedCattleListAsync(DateTime? searchDate, bool isZoMember)
        {
            var sWsConfiguration = Configuration;
            // A null searchDate gives a null string, which interpolation writes as nothing,
            // producing searchDate=& in the query. A value is cut to yyyy-MM-dd, so its time is
            // dropped.
            string dateString = searchDate?.ToString("yyyy-MM-dd");
            // isZoMember is written as True or False, and the number comes from the configuration.
            string specificUri = $"api/husbandries/{sWsConfiguration.VALMELINNumber}/livestockV3?searchDate={dateString}&ZoMember={isZoMember}";
            Uri requestUri = new Uri(sWsConfiguration.HostBaseURI, specificUri);
            HttpResponseMessage httpResponseMessage = await GetHttpResponseMessage(requestUri, sWsConfiguration.AccessToken, RequestMethod.Get);
            _webserviceEventAnalytics.WebserviceEventLog(RequestMethod.Get + "HusbandryLivestockZoMemberV3");
            return await _ixnoVanWsParser.ConvertToHashedCattleListAsync(httpResponseMessage);
        }
        #endregion
        public virtual async Task OrderMukuCertificateAsync(string earTagNumber, int trademarkProgram, int broker)
        {
            var sWsConfiguration = Configuration;
            // The ear tag is joined by concatenation, and the request body is built here from the
            // two integers.
            string specificUri = "api/BreedingData/animal/" + earTagNumber + "/certificateMK";
            Uri requestUri = new Uri(sWsConfiguration.HostBaseURI, specificUri);

            var request = new ZoOrderCertificateMkRequest(trademarkProgram, broker);
            var requestContent = _ixnoVanWsParser.CreateHttpContent(request);

            await GetHttpResponseMessage(requestUri, sWsConfiguration.AccessToken, RequestMethod.Post, requestContent);
            _webserviceEventAnalytics.WebserviceEventLog(RequestMethod.Post + "MukuCertificate");
        }

        public virtual async Task RegisterZoInseminationAsync(InseminationRequest inseminationRequest, string earTagNumber)
        {
            var sWsConfiguration = Configuration;
            var requestUri = new Uri(sWsConfiguration.HostBaseURI, $"api/BreedingData/animal/{earTagNumber}/insemination");

            // The body is serialized inline as the POST content, and the reply is not read.
            await GetHttpResponseMessage(requestUri, sWsConfiguration.AccessToken, RequestMethod.Post, _ixnoVanWsParser.CreateHttpContent(inseminationRequest));
            // The event name depends on IsInsemination, so inseminations and matings share this
            // POST path but log differently. Neither name carries a method prefix.
            var webserviceMethod = inseminationRequest.IsInsemination ? "RegisterZoInsemination" : "RegisterZoMating";
            _webserviceEventAnalytics.WebserviceEventLog(webserviceMethod);
        }

        public virtual async Task<IEnumerable<SeedInfoResponse>> GetZoBullSeedsAsync()
        {
            var sWsConfiguration = Configuration;
            var requestUri = new Uri(sWsConfiguration.HostBaseURI, $"api/BreedingData/husbandry/seedStorage");

            var httpResponseMessage = await GetHttpResponseMessage(requestUri, sWsConfiguration.AccessToken, RequestMethod.Get);
            _webserviceEventAnalytics.WebserviceEventLog(RequestMethod.Get + "ZoBullSeeds");

            var seedStorageResponse = await _ixnoVanWsParser.ConvertToSeedInfoContracts(httpResponseMessage);
            // A null parse result or an empty SeedStorage returns a new empty list, so callers
            // receive a collection rather than null.
            if (seedStorageResponse == null || !seedStorageResponse.SeedStorage.Any()) return new List<SeedInfoResponse>();

            // Each entry is mutated in place before the list is returned.
            foreach (var seedInfoResponse in seedStorageResponse.SeedStorage)
            {
                // A SexingMethod of 0 becomes null; any other value passes through unchanged.
                if (seedInfoResponse.SexingMethod == 0)
                {
                    seedInfoResponse.SexingMethod = null;
                }
            }
            
            return seedStorageResponse.SeedStorage;
        }

        public virtual async Task<IEnumerable<ZoBreedingBullResponse>> GetZoBullsAsync(int bullType)
        {
            var sWsConfiguration = Configuration;
            var requestUri = new Uri(sWsConfiguration.HostBaseURI, $"api/BreedingData/animal/bulls?typeOfBull={bullType}");

            var httpResponseMessage = await GetHttpResponseMessage(requestUri, sWsConfiguration.AccessToken, RequestMethod.Get);
            // The bull type is folded into the event name, so type 2 logs the Get prefix followed
            // by ZoBullsOfType2, giving one event name per type.
            _webserviceEventAnalytics.WebserviceEventLog($"{RequestMethod.Get}ZoBullsOfType{bullType}");

            var zoBreedingBullResponse = await _ixnoVanWsParser.ConvertToBreedingBullContracts(httpResponseMessage);
            // A null response, a null Bulls or an empty list all yield a new empty list.
            if (zoBreedingBullResponse?.Bulls == null || !zoBreedingBullResponse.Bulls.Any()) return new List<ZoBreedingBullResponse>();

            return zoBreedingBullResponse.Bulls;
        }

        public virtual async Task<OrderInseminatorResponse> OrderInseminatorAsync(OrderInseminatorRequest request)
        {
            var sWsConfiguration = Configuration;
            var requestUri = new Uri(sWsConfiguration.HostBaseURI, $"api/Aldero/orderInseminator");

            // Posts the serialized order and converts the reply, unlike the insemination POSTs,
            // which discard it.
            var httpResponseMessage = await GetHttpResponseMessage(requestUri, sWsConfiguration.AccessToken, RequestMethod.Post, _ixnoVanWsParser.CreateHttpContent(request));
            _webserviceEventAnalytics.WebserviceEventLog(RequestMethod.Post + "OrderInseminator");

            return await _ixnoVanWsParser.ConvertToOrderInseminatorResponseContractAsync(httpResponseMessage);
        }

        public virtual async Task<IEnumerable<BreedingBullResponse>> GetBreedingBullsAsync()
        {
            var sWsConfiguration = Configuration;
            var requestUri = new Uri(sWsConfiguration.HostBaseURI, $"api/BreedingData/husbandry/breedingBulls");

            var httpResponseMessage = await GetHttpResponseMessage(requestUri, sWsConfiguration.AccessToken, RequestMethod.Get);
            _webserviceEventAnalytics.WebserviceEventLog(RequestMethod.Get + "BreedingBulls");

            var breedingBullResponse = await _ixnoVanWsParser.ConvertToBreedingBullsContract(httpResponseMessage);
            // Same empty-result handling as GetZoBullsAsync.
            if (breedingBullResponse?.BreedingBulls == null || !breedingBullResponse.BreedingBulls.Any()) return new List<BreedingBullResponse>();

            return breedingBullResponse.BreedingBulls;
        }

        public virtual async Task<ZoInseminationByIdResponse> GetInseminationAsync(long inseminationId)
        {
            var sWsConfiguration = Configuration;
            // A single insemination is addressed by its id alone, without an ear tag in the path.
            var requestUri = new Uri(sWsConfiguration.HostBaseURI, $"api/BreedingData/animal/insemination/{inseminationId}");

            var httpResponseMessage = await GetHttpResponseMessage(requestUri, sWsConfiguration.AccessToken, RequestMethod.Get);
            _webserviceEventAnalytics.WebserviceEventLog(RequestMethod.Get + "ZoInsemination");

            return await _ixnoVanWsParser.ConvertToZoInseminationByIdContract(httpResponseMessage);
        }

        public virtual async Task UpdateZoInseminationAsync(InseminationRequest inseminationRequest, int inseminationId)
        {
            var sWsConfiguration = Configuration;
            var requestUri = new Uri(sWsConfiguration.HostBaseURI, $"api/BreedingData/animal/insemination/{inseminationId}");

            await GetHttpResponseMessage(requestUri, sWsConfiguration.AccessToken, RequestMethod.Put, _ixnoVanWsParser.CreateHttpContent(inseminationRequest));
            // Logged as UpdateZoInsemination, without a method prefix.
            _webserviceEventAnalytics.WebserviceEventLog("UpdateZoInsemination");
        }

        public virtual async Task DeleteZoInseminationAsync(int inseminationId)
        {
            var sWsConfiguration = Configuration;
            // The leading slash makes this path absolute, so it replaces the whole path of
            // HostBaseURI instead of being appended to it. With a base path ending in svc/, api/x
            // resolves under svc/, while /api/x drops svc/.
            var requestUri = new Uri(sWsConfiguration.HostBaseURI, $"/api/BreedingData/animal/insemination/{inseminationId}");

            await GetHttpResponseMessage(requestUri, sWsConfiguration.AccessToken, RequestMethod.Delete);
            _webserviceEventAnalytics.WebserviceEventLog(RequestMethod.Delete + "ZoInsemination");
        }

        /// <summary>
        /// Sends the same DELETE to the same absolute path as DeleteZoInseminationAsync; only the
        /// logged suffix differs.
        /// </summary>
        public virtual async Task DeleteZoMatingAsync(int inseminationId)
        {
            var sWsConfiguration = Configuration;
            var requestUri = new Uri(sWsConfiguration.HostBaseURI, $"/api/BreedingData/animal/insemination/{inseminationId}");

            await GetHttpResponseMessage(requestUri, sWsConfiguration.AccessToken, RequestMethod.Delete);
            _webserviceEventAnalytics.WebserviceEventLog(RequestMethod.Delete + "ZoMating");
        }

        /// <summary>
        /// Same PUT and absolute path as UpdateZoInseminationAsync, logged as UpdateZoMating.
        /// </summary>
        public virtual async Task UpdateZoMatingAsync(InseminationRequest request, int inseminationId)
        {
            var sWsConfiguration = Configuration;
            var requestUri = new Uri(sWsConfiguration.HostBaseURI, $"/api/BreedingData/animal/insemination/{inseminationId}");

            await GetHttpResponseMessage(requestUri, sWsConfiguration.AccessToken, RequestMethod.Put, _ixnoVanWsParser.CreateHttpContent(request));
            _webserviceEventAnalytics.WebserviceEventLog("UpdateZoMating");
        }

        public virtual async Task<IEnumerable<PossibleFatherResponse>> GetSwissGenZoFatherListAsync(DateTime birthDate, string cowEarTagNumber)
        {
            var sWsConfiguration = Configuration;
            // The birth date is cut to yyyy-MM-dd, and both check flags are always sent as true.
            var specificUri = $"api/estrusdata/{cowEarTagNumber}/possiblefathersV2?birthDate={birthDate.ToString("yyyy-MM-dd")}&checkBO=true&checkSG=true";
            var requestUri = new Uri(sWsConfiguration.HostBaseURI, specificUri);
            HttpResponseMessage httpResponseMessage = await GetHttpResponseMessage(requestUri, Configuration.AccessToken, RequestMethod.Get);
            // Parses before logging and returns the PossibleFathers collection of the parsed
            // contract directly.
            var contract = await _ixnoVanWsParser.ConvertToSwissGenZoFathers(httpResponseMessage);
            _webserviceEventAnalytics.WebserviceEventLog(RequestMethod.Get + "SwissGenZoFathers");
            return contract.PossibleFathers;
        }

        public virtual async Task<IEnumerable<FavoriteTreatmentResponse>> GetTreatmentFavoritesAsync()
        {
            var sWsConfiguration = Configuration;
            Uri requestUri = new Uri(sWsConfiguration.HostBaseURI, "api/BreedingData/husbandry/treatmentFavorites");
            var response = await GetHttpResponseMessage(requestUri, sWsConfiguration.AccessToken, RequestMethod.Get);
            _webserviceEventAnalytics.WebserviceEventLog(RequestMethod.Get + "TreatmentFavorites");
            return await _ixnoVanWsParser.ConvertToFavoriteTreatmentContracts(response);
        }

        public virtual async Task SubmitTreatmentFromFavoritesAsync(TreatmentFromFavoriteRequest contract, string earTagNumber)
        {
            var sWsConfiguration = Configuration;
            var requestUri = new Uri(sWsConfiguration.HostBaseURI, "api/BreedingData/animal/" + earTagNumber + "/treatmentFromFavorite");
            var requestContent = _ixnoVanWsParser.CreateHttpContent(contract);
            await GetHttpResponseMessage(requestUri, sWsConfiguration.AccessToken, RequestMethod.Post, requestContent);
            // Logged as RegisterTreatmentFromFavorites, without a method prefix.
            _webserviceEventAnalytics.WebserviceEventLog("RegisterTreatmentFromFavorites");
        }

        /// <summary>
        /// Does not touch Configuration: the host and language are passed in, so this can run
        /// before SetConfiguration has been called.
        /// </summary>
        public virtual async Task<AuthorizationResponse> GetAccessTokenRequestAsync(Dictionary<string, string> parameters, Uri hostUriBase, string language)
        {
            // One source feeds both the grant call's token and TimeoutAfter, so any cancellation
            // of that source reaches the POST in progress.
            CancellationTokenSource cts = new CancellationTokenSource();
            try
            {
                // The relative "token" is resolved against hostUriBase, so a base path without a
                // trailing slash loses its last segment.
                Uri tokenRequestUri = new Uri(hostUriBase, "token");
                _authorization = await GetFromPasswordGrantAsync(tokenRequestUri, language, parameters, cts.Token).TimeoutAfter(TimeOutInMilliSeconds, cts);
                string eventMethod = RequestMethod.Post + "Token";
                _webserviceEventAnalytics.WebserviceEventLog(eventMethod);
            }
            catch (Exception e)
            {
                // Exceptions thrown here, including the typed ones raised by
                // GetFromPasswordGrantAsync, are passed to FindAndThrowSpecificExceptions.
                FindAndThrowSpecificExceptions(e);
            }
            // Only AccessToken and ExpiresIn are copied from the stored Authorization into the
            // returned response.
            return new AuthorizationResponse { AccessToken = _authorization.AccessToken, ExpiresIn = _authorization.ExpiresIn };
        }

        public virtual async Task<EstrusHistoryContractV2> GetEstrusHistory(string earTagNumber, bool isZoMember)
        {
            var sWsConfiguration = Configuration;
            // A versioned history path, with the member flag written as True or False.
            var specificUri = $"api/estrusdata/{earTagNumber}/estrushistoryV2?zoMember={isZoMember}";
            var requestUri = new Uri(sWsConfiguration.HostBaseURI, specificUri);
            var httpResponseMessage = await GetHttpResponseMessage(requestUri, sWsConfiguration.AccessToken, RequestMethod.Get);
            _webserviceEventAnalytics.WebserviceEventLog(RequestMethod.Get + "EstrusHistoryV2");
            return await _ixnoVanWsParser.ConvertToEstrusHistoryContractV2Async(httpResponseMessage);
        }

        public virtual async Task<MatingQualityResponse> GetMatingQualityAsync(MatingQualityRequest matingQualityRequest)
        {
            // Both ear tags come from the request object: the cow's goes in the path and the
            // bull's in the query string.
            var specificUri = $"api/BreedingData/animal/{matingQualityRequest.EarTagNumber}/MatingQuality?eartagNumberBull={matingQualityRequest.BullEarTagNumber}";
            var response = await GetHttpResponseMessage(new Uri(Configuration.HostBaseURI, specificUri), Configuration.AccessToken, RequestMethod.Get);
            _webserviceEventAnalytics.WebserviceEventLog(RequestMethod.Get + "MatingQuality");
            return await _ixnoVanWsParser.ConvertToMatingQualityResponse(response);
        }

        public virtual async Task<HerdFertilityResponse> GetHerdFertilityAsync(int herdFertilityQueryType)
        {
            // herdFertilityQueryType is sent as the cattleType query value, and every value is
            // read from Configuration directly.
            var specificUri = $"api/estrusdata/{Configuration.VALMELINNumber}/herdfertility?cattleType={herdFertilityQueryType}";
            var requestUri = new Uri(Configuration.HostBaseURI, specificUri);
            var httpResponseMessage = await GetHttpResponseMessage(requestUri, Configuration.AccessToken, RequestMethod.Get);
            // Parses before logging, so a conversion failure leaves no event.
            var response = await _ixnoVanWsParser.ConvertToHerdFertilityContract(httpResponseMessage);
            _webserviceEventAnalytics.WebserviceEventLog(RequestMethod.Get + "HerdFertility");
            return response;
        }
        #region Helper

        /// <summary>
        /// Runs the password grant in a fixed order: argument checks, a form-encoded POST, then the
        /// content type, JSON shape, error field and required fields. The HTTP status is checked
        /// last.
        /// </summary>
        private async Task<Authorization> GetFromPasswordGrantAsync(
            Uri uri,
            string language,
            Dictionary<string, string> parameters,
            CancellationToken? cancellationToken)
        {
            if (uri == null)
            {
                throw new ArgumentNullException(nameof(uri));
            }
            if (parameters == null)
            {
                throw new ArgumentNullException(nameof(parameters));
            }
            // An empty dictionary is rejected before grant_type could be added, so the caller has
            // to supply at least one entry.
            if (parameters.Count < 1)
            {
                throw new ArgumentException("No parameters provided.");
            }
            if (!parameters.ContainsKey(Parameter.GrantType))
            {
                // Mutates the caller's dictionary. Two entries go in and three remain afterwards,
                // the new one being grant_type=password, and a later call with the same instance
                // finds the key already present.
                parameters.Add(Parameter.GrantType, Password);
            }

            // Build request content.
            var requestContent = new FormUrlEncodedContent(parameters);
            // Make HTTP POST request to token end point.
            HttpResponseMessage response;
            // A fresh client carries only this request's language header. PostAsync buffers the
            // response body by default, so the content can still be read after the client is
            // disposed.
            using (var httpClient = new HttpClient())
            {
                httpClient.DefaultRequestHeaders.Add(AcceptLanguage, language);
                // Cancellation is passed only when a token was supplied.
                response = cancellationToken.HasValue
                    ? await httpClient.PostAsync(uri, requestContent, cancellationToken.Value)
                    : await httpClient.PostAsync(uri, requestContent);
            }

            // Check content type.
            if (response.Content.Headers.ContentType.MediaType != "application/json")
            {
                // MediaType excludes parameters, so application/json; charset=utf-8 passes. Any
                // other media type stops here before the status code is examined.
                throw new InvalidOperationException("Authorization end point did not return a valid content type.");
            }

            // Read response content.
            string json;
            try
            {
                // The body is decoded as UTF-8 regardless of any charset the reply declares.
                using (var responseContentStream = await response.Content.ReadAsStreamAsync())
                {
                    using (var streamReader = new System.IO.StreamReader(responseContentStream, System.Text.Encoding.UTF8))
                    {
                        json = await streamReader.ReadToEndAsync();
                    }
                }
            }
            catch (Exception e)
            {
                throw e;
            }

            // Parse JSON response.
            var authorizationData = JsonValue.Parse(json);
            // JsonValue.Parse throws on malformed text. A parsed array or primitive is rejected
            // here because only an object can carry the token fields.
            if (authorizationData == null || authorizationData.JsonType != JsonType.Object)
            {
                throw new InvalidOperationException("Authorization end point did not return a json object.");
            }
            var authorizationObject = authorizationData as JsonObject;
            // Check for error.
            if (authorizationObject != null && authorizationObject.ContainsKey(Parameter.Error))
            {
                JsonValue error = authorizationObject[Parameter.Error];
                // The error value becomes the exception message through JsonValue's string
                // conversion.
                var exception = new Exception(error);
                // A 401 becomes WebServiceUnauthorizedException and a 412 becomes
                // WebServiceAppVersionException. Any other status, a success code included, falls
                // through to the plain Exception built above.
                switch (response.StatusCode)
                {
                    case HttpStatusCode.Unauthorized:
                        throw new WebServiceUnauthorizedException(error);
                    case HttpStatusCode.PreconditionFailed:
                        throw new WebServiceAppVersionException(error);
                }
                throw exception;
            }

            // Filled only with AccessToken and, when present, ExpiresIn.
            var authorization = new Authorization();
            if (authorizationObject != null)
            {
                // Required.
                if (!authorizationObject.ContainsKey(Parameter.AccessToken))
                {
                    // access_token and token_type must both be present as JSON strings. token_type
                    // is validated but not stored.
                    throw new InvalidOperationException($"Authorization data does not have parameter \"{Parameter.AccessToken}\".");
                }
                if (authorizationObject[Parameter.AccessToken].JsonType != JsonType.String)
                {
                    throw new InvalidOperationException($"Authorization data does not have a valid value for parameter \"{Parameter.AccessToken}\".");
                }
                if (!authorizationObject.ContainsKey(Parameter.TokenType))
                {
                    throw new InvalidOperationException(
                        $"Authorization data does not have parameter \"{Parameter.TokenType}\".");
                }
                if (authorizationObject[Parameter.TokenType].JsonType != JsonType.String)
                {
                    throw new InvalidOperationException($"Authorization data does not have a valid value for parameter \"{Parameter.TokenType}\".");
                }

                // Converted from the JSON string primitive by JsonValue's implicit string
                // conversion.
                authorization.AccessToken = authorizationObject[Parameter.AccessToken];

                // Optional.
                if (authorizationObject.ContainsKey(Parameter.ExpiresIn))
                {
                    // expires_in is optional, but when present it must be a JSON number.
                    if (authorizationObject[Parameter.ExpiresIn].JsonType != JsonType.Number)
                    {
                        throw new InvalidOperationException(
                            $"Authorization data does not have a valid value for parameter \"{Parameter.ExpiresIn}\".");
                    }

                    // Converted to int, so 3600 gives ExpiresIn 3600; an absent key leaves the
                    // property at its default.
                    authorization.ExpiresIn = (int)authorizationObject[Parameter.ExpiresIn];
                }
                // refresh_token and scope are only type-checked, and neither is copied into the
                // result.
                if (authorizationObject.ContainsKey(Parameter.RefreshToken)
                    && authorizationObject[Parameter.RefreshToken].JsonType != JsonType.String)
                {
                    throw new InvalidOperationException(
                        $"Authorization data does not have a valid value for parameter \"{Parameter.RefreshToken}\".");
                }
                if (authorizationObject.ContainsKey(Parameter.Scope)
                    && authorizationObject[Parameter.Scope].JsonType != JsonType.String)
                {
                    throw new InvalidOperationException(
                        $"Authorization data does not have a valid value for parameter \"{Parameter.Scope}\".");
                }
            }
            // The status is checked only after the body has passed every validation above. A
            // non-success reply with a well-formed token object still throws HttpRequestException
            // here, while a non-success reply of another shape fails earlier with one of the
            // exceptions above.
            response.EnsureSuccessStatusCode();
            return authorization;
        }

                #endregion
    }
}
