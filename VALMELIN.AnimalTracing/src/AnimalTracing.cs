/*
 * Client for a SOAP 1.2 livestock tracing web service. Most public methods check the shared
 * configuration, build a request data object from configuration values and caller arguments, and
 * pass it with an operation name to GetResponseAsync. GetResponseAsync wraps that object in a
 * WS-Addressing message and posts it over HTTP. It authenticates with network credentials or a
 * bearer token, depending on the configured version, and deserializes the SOAP body into the
 * requested response type. SOAP faults, HTTP 401 and other web failures become
 * ServerFaultException, UnauthorizedException and NetworkException. The configuration lives in a
 * static property, so SetConfiguration has to run before any request and applies to every
 * instance.
 */
using Taldara.Components.Exceptions;
using System;
using System.IO;
using System.Net;
using System.Security.Cryptography.X509Certificates;
using System.Text;
using System.Threading.Tasks;
using System.Xml;
using VALMELIN.AnimalTracing.AnimalTracingDataObjects;
using VALMELIN.AnimalTracing.DeformationDataObjects;
using DrateRio.Enumerations.UsedForDatabase;
using System.ServiceModel.Channels;
using System.Net.Security;

namespace VALMELIN.AnimalTracing
{
	public class AnimalTracing : IAnimalTracing
	{
		/// <summary>
		/// Used both as HttpWebRequest.Timeout and as the limit handed to TimeoutAfter on the
		/// response, via TimeOutInMilliSeconds (60 becomes 60000 ms).
		/// </summary>
		private const int DefaultTimeOutInSeconds = 60;
		/// <summary>
		/// Static, so a SetConfiguration call on any instance replaces the configuration that every
		/// instance reads.
		/// </summary>
		private static IWebserviceConfiguration Configuration { get; set; }

		/// <summary>
		/// Stores the reference without checking it; a null or incomplete configuration surfaces
		/// only when a request method calls EnsureValidConfiguration, or as a
		/// NullReferenceException in the methods that skip it.
		/// </summary>
		public void SetConfiguration(IWebserviceConfiguration configuration)
		{
			Configuration = configuration;
		}

		/// <summary>
		/// Sends 0 as the holding number if VALMELINNumber is null, although the validation call
		/// below already rejects a null number.
		/// </summary>
		public virtual async Task<WriteCattleDeformationNotificationResponse> WriteCattleDeformationNotificationAsync(string eartagNumber, int key)
		{
            EnsureValidConfiguration(true);
            var parameter = new WriteCattleDeformationNotification
            {
                p_ManufacturerKey = Configuration.ManufacturerKey,
                p_LCID = Configuration.LCID,
                p_VALMELINNumber = Configuration.VALMELINNumber ?? 0,
                p_EarTagNumber = eartagNumber,
                p_DeformationType = key
            };

            return await GetResponseAsync<WriteCattleDeformationNotificationResponse>("WriteCattleDeformationNotification", parameter);
        }

		/// <summary>
		/// A null type is sent as a null p_Type. Validation still demands the VALMELIN number,
		/// although this request does not carry it.
		/// </summary>
		public virtual async Task<GetCodesResponse> GetCodesAsync(string type = null)
		{
			EnsureValidConfiguration(true);
			var parameter = new GetCodes
			{
				p_ManufacturerKey = Configuration.ManufacturerKey,
				p_LCID = Configuration.LCID,
				p_Type = type
			};

			return await GetResponseAsync<GetCodesResponse>("GetCodes", parameter);
		}

		/// <summary>
		/// Needs no configured VALMELIN number; the working focus and the mother's ear tag number
		/// are passed through unchanged.
		/// </summary>
		public virtual async Task<GetCattleOffspringsResponse> GetCattleOffspringsAsync(WorkingFocusArray workingFocus, string earTagNumberMother)
		{
			EnsureValidConfiguration();
			var parameter = new GetCattleOffsprings
			{
				p_ManufacturerKey = Configuration.ManufacturerKey,
				p_LCID = Configuration.LCID,
				p_WorkingFocus = workingFocus,
				p_EarTagNumberMother = earTagNumberMother
			};

			return await GetResponseAsync<GetCattleOffspringsResponse>("GetCattleOffsprings", parameter);
		}

		/// <summary>
		/// Checks the shared configuration before a request is built. Credentials are demanded only
		/// for Version1, and the access token is never checked here. Pass true for operations that
		/// send the configured VALMELIN number.
		/// </summary>
		private void EnsureValidConfiguration(bool valmelinNumberIsRequired = false)
		{
			// The checks run in a fixed order: configuration, URL, version 1 credentials,
			// manufacturer key, then number. When several settings are missing, the caller sees
			// only the first message.
			if (Configuration == null) throw new InvalidOperationException("Configuration is not set.");

			if (string.IsNullOrWhiteSpace(Configuration.URL)) throw new InvalidOperationException("URL must not be empty .");
			if (Configuration.AnimalTracingVersion == AnimalTracingVersion.Version1)
			{
				if (string.IsNullOrWhiteSpace(Configuration.AgateNumber)) throw new InvalidOperationException("AgateNumber must not be empty.");
				if (string.IsNullOrWhiteSpace(Configuration.AgatePassword)) throw new InvalidOperationException("AgatePassword must not be empty.");
			}
			if (string.IsNullOrWhiteSpace(Configuration.ManufacturerKey)) throw new InvalidOperationException("Manufacturer key must not be empty.");
			if (valmelinNumberIsRequired)
			{
				if (Configuration.VALMELINNumber == null) throw new InvalidOperationException("VALMELIN Number is required.");
			}
		}

		/// <summary>
		/// Sends only the manufacturer key, with no LCID or holding number.
		/// </summary>
		public async Task<VersionResponse> VersionAsync()
		{
			EnsureValidConfiguration();
			var parameter = new Version
			{
				p_ManufacturerKey = Configuration.ManufacturerKey
			};

			return await GetResponseAsync<VersionResponse>("Version", parameter);
		}

		/// <summary>
		/// Validation requires the VALMELIN number, so the .Value read below cannot throw.
		/// </summary>
		public async Task<GetAnimalHusbandryAddressResponse> GetAnimalHusbandryAddressAsync()
		{
			EnsureValidConfiguration(true);
			var parameter = new GetAnimalHusbandryAddress
			{
				p_ManufacturerKey = Configuration.ManufacturerKey,
				p_LCID = Configuration.LCID,
				p_VALMELINNumber = Configuration.VALMELINNumber.Value
			};

			return await GetResponseAsync<GetAnimalHusbandryAddressResponse>("GetAnimalHusbandryAddress", parameter);
		}

		public virtual async Task<GetAnimalHusbandryMembershipsResponse> GetAnimalHusbandryMembershipsAsync()
		{
			EnsureValidConfiguration(true);
			var parameter = new GetAnimalHusbandryMemberships
			{
				p_ManufacturerKey = Configuration.ManufacturerKey,
				p_LCID = Configuration.LCID,
				p_VALMELINNumber = Configuration.VALMELINNumber.Value
			};

			return await GetResponseAsync<GetAnimalHusbandryMembershipsResponse>("GetAnimalHusbandryMemberships", parameter);
		}

		/// <summary>
		/// Validation here does not require the VALMELIN number, so .Value below throws
		/// InvalidOperationException when it is null.
		/// </summary>
		public async Task<GetRegisteredGeneraResponse> GetRegisteredGeneraAsync()
		{
			EnsureValidConfiguration();
			var parameter = new GetRegisteredGenera
			{
				p_ManufacturerKey = Configuration.ManufacturerKey,
				p_LCID = Configuration.LCID,
				p_VALMELINNumber = Configuration.VALMELINNumber.Value
			};

			return await GetResponseAsync<GetRegisteredGeneraResponse>("GetRegisteredGenera", parameter);
		}

        /// <summary>
        /// The public name has no V3 suffix, but it calls the GetCattleHistoryV3 operation and
        /// returns that response type.
        /// </summary>
        public async Task<GetCattleHistoryV3Response> GetCattleHistoryAsync(WorkingFocusArray workingFocus, string earTagNumber)
        {
            EnsureValidConfiguration();
            var parameter = new GetCattleHistoryV3
            {
                p_ManufacturerKey = Configuration.ManufacturerKey,
                p_LCID = Configuration.LCID,
                p_WorkingFocus = workingFocus,
                p_EarTagNumber = earTagNumber
            };

            return await GetResponseAsync<GetCattleHistoryV3Response>("GetCattleHistoryV3", parameter);
        }

        /// <summary>
        /// Calls the V2 operation with the configured holding number; both search dates are passed
        /// as given, with no check that from precedes to.
        /// </summary>
        public async Task<GetCattleLivestockV2Response> GetCattleLivestockAsync(WorkingFocusArray workingFocus, DateTime searchDateFrom, DateTime searchDateTo)
		{
			EnsureValidConfiguration(true);
			var parameter = new GetCattleLivestockV2
			{
				p_ManufacturerKey = Configuration.ManufacturerKey,
				p_LCID = Configuration.LCID,
				p_WorkingFocus = workingFocus,
				p_VALMELINNumber = Configuration.VALMELINNumber.Value,
				p_SearchDateFrom = searchDateFrom,
				p_SearchDateTo = searchDateTo
			};

			return await GetResponseAsync<GetCattleLivestockV2Response>("GetCattleLivestockV2", parameter);
		}

        /// <summary>
        /// Takes the same arguments as GetCattleDetailV3Async and differs from it only in operation
        /// name and response type.
        /// </summary>
        public async Task<GetCattleDetailResponse> GetCattleDetailAsync(WorkingFocusArray workingFocus, string earTagNumber)
        {
            EnsureValidConfiguration();
            var parameter = new GetCattleDetail
            {
                p_ManufacturerKey = Configuration.ManufacturerKey,
                p_LCID = Configuration.LCID,
                p_WorkingFocus = workingFocus,
                p_EarTagNumber = earTagNumber
            };

            return await GetResponseAsync<GetCattleDetailResponse>("GetCattleDetail", parameter);
        }

        public async Task<GetCattleDetailV3Response> GetCattleDetailV3Async(WorkingFocusArray workingFocus, string earTagNumber)
        {
            EnsureValidConfiguration();
            var parameter = new GetCattleDetailV3
            {
                p_ManufacturerKey = Configuration.ManufacturerKey,
                p_LCID = Configuration.LCID,
                p_WorkingFocus = workingFocus,
                p_EarTagNumber = earTagNumber
            };

            return await GetResponseAsync<GetCattleDetailV3Response>("GetCattleDetailV3", parameter);
        }

        public async Task<GetWorkingFocusListResponse> GetWorkingFocusListAsync()
        {
            EnsureValidConfiguration();
            var parameter = new GetWorkingFocusList
            {
                p_ManufacturerKey = Configuration.ManufacturerKey,
                p_LCID = Configuration.LCID,
            };

            return await GetResponseAsync<GetWorkingFocusListResponse>("GetWorkingFocusList", parameter);
        }

        /// <summary>
        /// The caller's request object is embedded unchanged; only key and LCID come from the
        /// configuration.
        /// </summary>
        public async Task<GetEquidDetailResponse> GetEquidDetailAsync(EquidDetailRequest request)
        {
            EnsureValidConfiguration();
            var parameter = new GetEquidDetail
            {
                p_ManufacturerKey = Configuration.ManufacturerKey,
                p_LCID = Configuration.LCID,
                p_EquidDetailRequest = request
            };

            return await GetResponseAsync<GetEquidDetailResponse>("GetEquidDetail", parameter);
        }

        /// <summary>
        /// Calls the V2 status operation by ear tag number alone, so the configured holding number
        /// is not required.
        /// </summary>
        public async Task<GetCattleStatusV2Response> GetCattleStatusAsync(string earTagNumber)
		{
			EnsureValidConfiguration();
			var parameter = new GetCattleStatusV2
			{
				p_ManufacturerKey = Configuration.ManufacturerKey,
				p_LCID = Configuration.LCID,
				p_EarTagNumber = earTagNumber
			};

			return await GetResponseAsync<GetCattleStatusV2Response>("GetCattleStatusV2", parameter);
		}

		/// <summary>
		/// Lists ear tags for the configured holding; onStock is forwarded unchanged.
		/// </summary>
		public async Task<GetCattleEarTagsResponse> GetCattleEarTagsAsync(bool onStock)
		{
			EnsureValidConfiguration(true);
			var parameter = new GetCattleEarTags
			{
				p_ManufacturerKey = Configuration.ManufacturerKey,
				p_LCID = Configuration.LCID,
				p_VALMELINNumber = Configuration.VALMELINNumber.Value,
				p_OnStock = onStock
			};

			return await GetResponseAsync<GetCattleEarTagsResponse>("GetCattleEarTags", parameter);
		}

		/// <summary>
		/// The configured holding number is sent once for the whole arrival batch, not per entry.
		/// </summary>
		public async Task<WriteCattleArrivalBatchNotificationResponse> WriteCattleArrivalBatchNotificationAsync(CattleArrivalDataArray arrivalData)
		{
			EnsureValidConfiguration(true);
			var parameter = new WriteCattleArrivalBatchNotification
			{
				p_ManufacturerKey = Configuration.ManufacturerKey,
				p_LCID = Configuration.LCID,
				p_VALMELINNumber = Configuration.VALMELINNumber.Value,
				p_ArrivalData = arrivalData
			};

			return await GetResponseAsync<WriteCattleArrivalBatchNotificationResponse>("WriteCattleArrivalBatchNotification", parameter);
		}

		/// <summary>
		/// Has no Async suffix, unlike its neighbours. The configured number is sent as the
		/// reporting holding and originHusbandry as the source holding.
		/// </summary>
		public async Task<WritePigEntryMovementResponse> WritePigEntryMovement(int originHusbandry, int numberOfAnimals, DateTime eventDate)
		{
			EnsureValidConfiguration(true);
			var parameter = new WritePigEntryMovement
			{
				p_ManufacturerKey = Configuration.ManufacturerKey,
				p_LCID = Configuration.LCID,
				p_ReportingValmelinNumber = Configuration.VALMELINNumber.Value,
				p_SourceHusbandryValmelinNumber = originHusbandry,
				p_NumberOfAnimals = numberOfAnimals,
				p_EventDate = eventDate
			};

			return await GetResponseAsync<WritePigEntryMovementResponse>("WritePigEntryMovement", parameter);
		}

		/// <summary>
		/// Both holding numbers come from the caller, nested in Model with unprefixed property
		/// names. The configured number is required by validation but is not sent.
		/// </summary>
		public virtual async Task<WritePigEntryMovementV2Response> WritePigEntryMovementV2Async(DateTime eventDate, int numberOfAnimals, EnumPigCategory pigCategory, int reportingValmelinNumber, int sourceHusbandryValmelinNumber)
        {
			EnsureValidConfiguration(true);
			var parameter = new WritePigEntryMovementV2()
            {
				Model = new WritePigEntryMovementV2Request()
				{
					ManufacturerKey = Configuration.ManufacturerKey,
					LCID = Configuration.LCID,
					EventDate = eventDate,
					NumberOfAnimals = numberOfAnimals,
					PigCategory = pigCategory,
					ReportingVALMELINNumber = reportingValmelinNumber,
					SourceHusbandryVALMELINNumber = sourceHusbandryValmelinNumber
				}
			};

			return await GetResponseAsync<WritePigEntryMovementV2Response>("WritePigEntryMovementV2", parameter);
		}

		/// <summary>
		/// appDeviceInfo is read without a null check. LCID is narrowed to ushort by an explicit
		/// cast; in the default unchecked context, a value outside 0 to 65535 wraps, for example
		/// 65537 becomes 1.
		/// </summary>
		public virtual async Task<WriteNewLabelEartagOrderV2Response> WriteNewLabelEarTagOrderV2Async(AppDeviceInfoMetadata appDeviceInfo, WorkingFocus workingFocus, int labelEarTagType, int amount, int? labelOrganizationKey)
        {
			EnsureValidConfiguration(true);
			var parameter = new WriteNewLabelEartagOrderV2()
			{
				WriteNewLabelEartagOrderRequestV2 = new WriteNewLabelEartagOrderRequestV2()
				{
					RequestMetadata = new RequestMetadata()
					{
						AppName = appDeviceInfo.AppName,
						AppVersion = appDeviceInfo.AppVersion,
						ManufacturerKey = Configuration.ManufacturerKey,
						LCID = (ushort)Configuration.LCID,
						OperatingSystem = appDeviceInfo.OperatingSystem
					},
					WorkingFocus = workingFocus,
					LabelEartagType = labelEarTagType,
					Amount = amount,
					LabelOrganizationKey = labelOrganizationKey,
					VALMELINNumber = Configuration.VALMELINNumber.Value
				}
			};

			return await GetResponseAsync<WriteNewLabelEartagOrderV2Response>("WriteNewLabelEartagOrderV2", parameter);
		}

		/// <summary>
		/// Does not call EnsureValidConfiguration, so a null configuration throws
		/// NullReferenceException here. The holding number comes from the argument, not from the
		/// configuration.
		/// </summary>
		public virtual async Task<GetCattlesPerLeavingDateResponse> GetCattlesPerLeavingDateAsync(int valmelinNumber, DateTime leavingDate)
        {
			var parameter = new GetCattlesPerLeavingDate()
			{
				p_ManufacturerKey = Configuration.ManufacturerKey,
				p_LCID = Configuration.LCID,
				p_GetCattlesPerLeavingDateRequest = new GetCattlesPerLeavingDateRequest()
				{
					LeavingDate = leavingDate,
					VALMELINNumber = valmelinNumber
				}
			};

			return await GetResponseAsync<GetCattlesPerLeavingDateResponse>("GetCattlesPerLeavingDate", parameter);
		}


		/// <summary>
		/// The configured holding number is sent once for the whole leaving batch.
		/// </summary>
		public async Task<WriteCattleLeavingBatchNotificationResponse> WriteCattleLeavingBatchNotificationAsync(CattleLeavingDataArray leavingData)
		{
			EnsureValidConfiguration(true);
			var parameter = new WriteCattleLeavingBatchNotification
			{
				p_ManufacturerKey = Configuration.ManufacturerKey,
				p_LCID = Configuration.LCID,
				p_VALMELINNumber = Configuration.VALMELINNumber.Value,
				p_LeavingData = leavingData
			};

			return await GetResponseAsync<WriteCattleLeavingBatchNotificationResponse>("WriteCattleLeavingBatchNotification", parameter);
		}

		/// <summary>
		/// Both side flags are nullable and forwarded unchanged, together with genus and ear tag
		/// number.
		/// </summary>
		public async Task<WriteReplacementEarTagOrderResponse> WriteReplacementEarTagOrderAsync(int genus, string earTagNumber, bool? leftEarTag, bool? rightEarTag)
		{
			EnsureValidConfiguration(true);
			var parameter = new WriteReplacementEarTagOrder
			{
				p_ManufacturerKey = Configuration.ManufacturerKey,
				p_LCID = Configuration.LCID,
				p_VALMELINNumber = Configuration.VALMELINNumber.Value,
				p_Genus = genus,
				p_EarTagNumber = earTagNumber,
				p_LeftEarTag = leftEarTag,
				p_RightEarTag = rightEarTag
			};

			return await GetResponseAsync<WriteReplacementEarTagOrderResponse>("WriteReplacementEarTagOrder", parameter);
		}

		/// <summary>
		/// Nothing validates the configuration first, so a null VALMELIN number throws at .Value
		/// instead of giving the descriptive error.
		/// </summary>
		public async Task<WriteNewEarTagOrderResponse> WriteNewEarTagOrderAsync(int earTagType, int amount)
		{
			var parameter = new WriteNewEarTagOrder
			{
				p_ManufacturerKey = Configuration.ManufacturerKey,
				p_LCID = Configuration.LCID,
				p_VALMELINNumber = Configuration.VALMELINNumber.Value,
				p_EarTagType = earTagType,
				p_Amount = amount
			};
			return await GetResponseAsync<WriteNewEarTagOrderResponse>("WriteNewEarTagOrder", parameter);
		}

		public async Task<WriteCattleBirthNotificationResponse> WriteCattleBirthNotificationAsync(CattleBirthData cattleBirthData)
		{
			EnsureValidConfiguration(true);
			var parameter = new WriteCattleBirthNotification
			{
				p_ManufacturerKey = Configuration.ManufacturerKey,
				p_LCID = Configuration.LCID,
				p_VALMELINNumber = Configuration.VALMELINNumber.Value,
				p_BirthData = cattleBirthData
			};
			return await GetResponseAsync<WriteCattleBirthNotificationResponse>("WriteCattleBirthNotification", parameter);
		}

		/// <summary>
		/// Copies only the holding, ear tag and date from the caller's request into a new object,
		/// with key and LCID taken from the configuration. The configured VALMELIN number is
		/// required but not used.
		/// </summary>
		public virtual async Task<WriteCattleDeceasedNotificationResponse> WriteCattleDeceasedNotificationAsync(CattleNotificationRequest request)
		{
            EnsureValidConfiguration(true);
			var parameter = new WriteCattleDeceasedNotification
			{   
				p_CattleDeceasedRequest = new CattleNotificationRequest
				{
                    ManufacturerKey = Configuration.ManufacturerKey,
                    LCID = Configuration.LCID,
					VALMELINNumber = request.VALMELINNumber,
					EarTagNumber = request.EarTagNumber,
					EventDate = request.EventDate
				}
			};

            return await GetResponseAsync<WriteCattleDeceasedNotificationResponse>("WriteCattleDeceasedNotification", parameter);
        }

		/// <summary>
		/// The caller's request is sent as is, without key or LCID from the configuration;
		/// validation still throws if required settings are missing.
		/// </summary>
		public virtual async Task<WriteCattleBreedingAttributesBatchResponse> WriteCattleBreedingAttributesBatchAsync(WriteCattleBreedingAttributesBatchRequest request)
        {
            EnsureValidConfiguration(true);
			var parameter = new WriteCattleBreedingAttributesBatch
			{
				WriteCattleBreedingAttributesBatchRequest = request
			};

			return await GetResponseAsync<WriteCattleBreedingAttributesBatchResponse>("WriteCattleBreedingAttributesBatch", parameter);
        }

		/// <summary>
		/// Skips EnsureValidConfiguration. The holding number comes from the caller and goes
		/// through ValmelinNumberNullGuard first, so a null number throws before any request is
		/// built.
		/// </summary>
		public async Task<WriteCattleYardSlaughterNotificationResponse> WriteCattleYardSlaughterNotificationAsync(DateTime slaughterDate,string earTagNumber, int? valmelinNumber)
        {
			int valmelinNumberNullGuard = ValmelinNumberNullGuard(valmelinNumber);
			var parameter = new WriteCattleYardSlaughterNotification
			{
				p_CattleYardSlaughteredRequest = new CattleNotificationRequest
				{
					ManufacturerKey = Configuration.ManufacturerKey,
					LCID = Configuration.LCID,
					VALMELINNumber = valmelinNumberNullGuard,
					EarTagNumber = earTagNumber,
					EventDate = slaughterDate
				}
			};

			return await GetResponseAsync<WriteCattleYardSlaughterNotificationResponse>("WriteCattleYardSlaughterNotification", parameter);
		}

		/// <summary>
		/// Returns the value, or throws ArgumentNullException naming valmelinNumber when it has
		/// none. The method is virtual, so subclasses can replace this handling.
		/// </summary>
		protected virtual int ValmelinNumberNullGuard(int? valmelinNumber)
		{
			if (!valmelinNumber.HasValue)
			{
				throw new ArgumentNullException(nameof(valmelinNumber));
			}

			return valmelinNumber.Value;
		}

		/// <summary>
		/// Sends 0 as the holding number if VALMELINNumber is null. Validation already rejects a
		/// null number.
		/// </summary>
		public async Task<WriteCattleDeathBirthNotificationResponse> WriteCattleDeathBirthNotificationAsync(CattleDeathBirthData data)
        {
			EnsureValidConfiguration(true);

			var parameter = new WriteCattleDeathBirthNotification()
            {
				p_ManufacturerKey = Configuration.ManufacturerKey,
				p_LCID = Configuration.LCID,
				p_VALMELINNumber = Configuration.VALMELINNumber ?? 0,
				p_DeathBirthData = data
			};


			return await GetResponseAsync<WriteCattleDeathBirthNotificationResponse>("WriteCattleDeathBirthNotification", parameter);
		}

        /// <summary>
        /// Overwrites LCID and ManufacturerKey on the caller's own request object, so the caller
        /// sees those changes afterwards; request must not be null.
        /// </summary>
        public async Task<CreateCattlePaperAccompanyingDocumentResponse> CreateCattlePaperAccompanyingDocumentAsync(CreateCattlePaperAccompanyingDocumentRequest request)
        {
            EnsureValidConfiguration(true);

            request.LCID = Configuration.LCID;
            request.ManufacturerKey = Configuration.ManufacturerKey;

            var parameter = new CreateCattlePaperAccompanyingDocument()
            {
                p_CreateCattlePaperAccompanyingDocumentRequest = request
            };

            return await GetResponseAsync<CreateCattlePaperAccompanyingDocumentResponse>("CreateCattlePaperAccompanyingDocument", parameter);
        }

        /// <summary>
        /// Writes into request.RequestMetadata, so both request and its metadata must be non-null.
        /// LCID is narrowed to ushort as in WriteNewLabelEarTagOrderV2Async.
        /// </summary>
        public async Task<CheckCattlePotentialPregnancyResponse> CheckCattlePotentialPregnancyAsync(CheckCattlePotentialPregnancyRequest request)
        {
            EnsureValidConfiguration(true);

            request.RequestMetadata.ManufacturerKey = Configuration.ManufacturerKey;
            request.RequestMetadata.LCID = (ushort)Configuration.LCID;

            CheckCattlePotentialPregnancy parameter = new CheckCattlePotentialPregnancy
            {
                CheckCattlePotentialPregnancyRequest = request
            };

            return await GetResponseAsync<CheckCattlePotentialPregnancyResponse>("CheckCattlePotentialPregnancy", parameter);
        }


        private static int TimeOutInMilliSeconds => DefaultTimeOutInSeconds * 1000;

		/// <summary>
		/// Runs its steps in a fixed order: set the certificate callback, build the message, create
		/// and configure the HTTP request, open the request stream, write the message, await the
		/// response, then parse it. Each step wraps its failures in its own exception or message.
		/// </summary>
		private async Task<T> GetResponseAsync<T>(string action, object parameter)
		{
			// This sets the process-wide ServicePointManager callback again on every call, so it
			// governs every request in the process that uses ServicePointManager, not only this
			// client.
			ServicePointManager.ServerCertificateValidationCallback = Validator;

			// The SOAP action is a fixed namespace prefix followed by the action argument, so each
			// caller's string must match the service operation name exactly.
			var requestMessage = Message.CreateMessage(MessageVersion.Soap12WSAddressing10, "http://www.admin.ch/xmlns/Services/evd/Livestock/AnimalTracing/1/AnimalTracingPortType/" + action, parameter);
			requestMessage.Headers.To = new Uri(Configuration.URL);

			Stream requestStream;
			var webRequest = WebRequest.Create(Configuration.URL) as HttpWebRequest;
			// The as cast yields null when the URL scheme creates a non-HTTP request, for example
			// a file: URI.
			if (webRequest == null) throw new Exception("Cannot create request.", null);
			try
			{
				webRequest.Timeout = TimeOutInMilliSeconds;
				// Version1 and Version2 attach NetworkCredential; Version3 adds a bearer header
				// built from AccessToken. Any other version value adds no authentication at all.
				switch (Configuration.AnimalTracingVersion)
				{
					case AnimalTracingVersion.Version1:
					case AnimalTracingVersion.Version2:
						{
							webRequest.Credentials = new NetworkCredential(Configuration.AgateNumber, Configuration.AgatePassword);
							break;
						}
					case AnimalTracingVersion.Version3:
						{   
							webRequest.Headers.Add("Authorization", $"Bearer {Configuration.AccessToken}");
							break;
						}
				}
				// Each call closes its connection after the response instead of reusing it.
				webRequest.KeepAlive = false;
				webRequest.Method = "POST";
			}
			catch (Exception ex)
			{
				throw new Exception("Cannot create request.", ex);
			}

			requestStream = null;
			try
			{
				// A WebException while connecting, such as a failed name lookup, becomes
				// NetworkException; any other failure gets a generic wrapper.
				requestStream = await webRequest.GetRequestStreamAsync();
			}
			catch (WebException webEx)
			{
				throw new NetworkException(webEx);
			}
			catch (Exception ex2)
			{
				throw new Exception("Cannot create request stream.", ex2);
			}

			try
			{
				// Disposing the writer also closes the request stream, and that completes the
				// request body before GetResponseAsync is awaited.
				using (var writer = new StreamWriter(requestStream, Encoding.UTF8))
				{
					await writer.WriteAsync(requestMessage.ToString());
					await writer.FlushAsync();
				}
			}
			catch (Exception ex3)
			{
				throw new Exception("Cannot write request message to request stream.", ex3);
			}

			try
			{
				// The response task also goes through TimeoutAfter with the same 60000 ms;
				// response, stream and reader are disposed in reverse order.
				using (var response = await webRequest.GetResponseAsync().TimeoutAfter(TimeOutInMilliSeconds))
				using (var responseStream = response.GetResponseStream())
				using (var reader = XmlReader.Create(new StreamReader(responseStream, Encoding.UTF8)))
				{
					// The header size limit is int.MaxValue, so no header size cap applies when
					// reading the reply.
					var responseMessage = Message.CreateMessage(reader, int.MaxValue, MessageVersion.Soap12WSAddressing10);
					if (responseMessage.IsFault)
					{
						// The fault body is read into the Fault contract and thrown. If reading it
						// fails, that error is wrapped in a new ServerFaultException, and the
						// filter keeps the intended one from being wrapped twice.
						try
						{
							var fault = responseMessage.GetBody<Fault>();
							throw new ServerFaultException(null, null, fault);
						}
						catch (Exception ex) when (!(ex is ServerFaultException))
						{
							throw new ServerFaultException(null, ex, null);
						}
					}
					// A body that does not match T throws from GetBody; that exception is not a
					// WebException, so it reaches the caller unwrapped.
					return responseMessage.GetBody<T>();
				}

			}
			catch (WebException webEx)
			{
				// HttpWebRequest throws WebException for error statuses, so a fault sent with such
				// a status ends here rather than in the IsFault branch. Status 401 becomes
				// UnauthorizedException; everything else, including failures with no response,
				// becomes NetworkException.
				var response = webEx.Response as HttpWebResponse;
				if (response != null && response.StatusCode == HttpStatusCode.Unauthorized)
				{
					throw new UnauthorizedException(null, webEx);
				}
				throw new NetworkException(webEx);
			}
		}

		/// <summary>
		/// Accepts the server certificate only when the TLS handshake reported no policy errors,
		/// such as a name mismatch or an untrusted chain.
		/// </summary>
		private static bool Validator(object sender, X509Certificate certificate, X509Chain chain, SslPolicyErrors sslpolicyerrors)
		{
			return (sslpolicyerrors == SslPolicyErrors.None);
		}
	}
}
