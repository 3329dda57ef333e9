/*
 * Extends the base birth notification manager to report a calf's birth to the animal tracing
 * service and, optionally, a malformation and breeding attributes, joining the service's
 * descriptions into one message. Every web call is passed through
 * IxnoVanWSExceptionHandler.HandleRequestTaskAsync, and the birth and malformation steps turn an
 * error status from the service into a DomainException. The web service configuration is reset to
 * its default before a birth submission and before each possible-father lookup. The father lookups
 * forward to the injected IPossibleFathersProvider, although this class implements that interface
 * itself. VALMELINNotificationSent is published on the message hub only after all submissions have
 * returned.
 */
using System;
using System.Text;
using System.Threading.Tasks;
using Taldara.Components.ComponentMessaging;
using Taldara.Components.Exceptions;
using IxnoVan.Domain.Common;
using IxnoVan.Domain.DataObjects;
using IxnoVan.Domain.Interfaces;
using IxnoVan.Localizations;
using VALMELIN.AnimalTracing;
using VALMELIN.AnimalTracing.DeformationDataObjects;
using VALMELIN.Domain;
using VALMELIN.Domain.DataObjects;
using VALMELIN.Domain.Managers;
using VALMELIN.Domain.Utilities;
using VALMELIN.Localizations;

namespace IxnoVan.Domain.Managers
{
	public class SCBirthNotificationManager : VALMELIN.Domain.Managers.BirthNotificationManager, IxnoVan.Domain.Interfaces.IBirthNotificationManager, VALMELIN.Domain.Managers.IBirthNotificationManager, IxnoVan.Domain.Interfaces.IPossibleFathersProvider
	{
		/// <summary>
		/// Also handed to the base constructor; this copy is used to publish
		/// VALMELINNotificationSent once the submissions succeed.
		/// </summary>
		private readonly Taldara.Components.ComponentMessaging.IMessageHub _messageHub;

		private readonly IxnoVan.Domain.Interfaces.IPossibleFathersProvider _possibleFathersProvider;

		private readonly IxnoVan.Domain.Interfaces.IWebserviceConfigurator _webserviceConfigurator;

		/// <summary>
		/// Also handed to the base constructor; used here for the birth, malformation and
		/// breeding-attribute writes.
		/// </summary>
		private readonly VALMELIN.AnimalTracing.IAnimalTracing _animalTracing;

		/// <summary>
		/// The base constructor runs before the null checks below, so it receives the arguments
		/// first; deformationManager is only passed on to the base and is not checked here.
		/// </summary>
		public SCBirthNotificationManager(Taldara.Components.ComponentMessaging.IMessageHub messageHub, VALMELIN.AnimalTracing.IAnimalTracing animalTracing, VALMELIN.Domain.Managers.IDeformationManager deformationManager, IxnoVan.Domain.Interfaces.IPossibleFathersProvider possibleFathersProvider, IxnoVan.Domain.Interfaces.IWebserviceConfigurator webserviceConfigurator)
			: base(messageHub, animalTracing, deformationManager)
		{
			if (messageHub == null)
			{
				throw new System.ArgumentNullException("messageHub");
			}
			if (animalTracing == null)
			{
				throw new System.ArgumentNullException("animalTracing");
			}
			if (possibleFathersProvider == null)
			{
				throw new System.ArgumentNullException("possibleFathersProvider");
			}
			if (webserviceConfigurator == null)
			{
				throw new System.ArgumentNullException("webserviceConfigurator");
			}
			_messageHub = messageHub;
			_animalTracing = animalTracing;
			_possibleFathersProvider = possibleFathersProvider;
			_webserviceConfigurator = webserviceConfigurator;
		}

		/// <summary>
		/// Sends the birth, then the malformation, then the breeding attributes, one after another.
		/// Each description is added as its own line of the returned text. If any step throws, the
		/// earlier submissions have already been sent and VALMELINNotificationSent is not published.
		/// </summary>
		public virtual async System.Threading.Tasks.Task<string> SubmitBirthNotificationAsync(VALMELIN.Domain.DataObjects.BirthNotificationData birthNotificationData, IxnoVan.Domain.DataObjects.CattleBreedingAttributesWriteRequest cattleBreedingAttributesWriteRequest, int? deformationKey = default(int?))
		{
			// Restores the default configuration before the birth calls.
			await _webserviceConfigurator.ResetDefaultConfigAsync();
			// Gets one line per step, in the order birth, malformation, breeding attributes.
			StringBuilder successMessage = new StringBuilder();
			// If the birth step throws, neither the malformation nor the breeding attributes are
			// sent.
			string status = await SubmitBirthAsync(birthNotificationData);
			successMessage.AppendLine(status);
			// Without a deformation key this is an empty string that still adds a line break; with
			// no key and no breeding request, the result is the birth description followed by two
			// line breaks.
			string text = await SubmitMalformationAsync(birthNotificationData.EarTagNumber, deformationKey);
			successMessage.AppendLine(text);
			// A null request skips the breeding-attribute step without error.
			if (cattleBreedingAttributesWriteRequest != null)
			{
				text = await SubmitCattleBreedingAttributesAsync(cattleBreedingAttributesWriteRequest);
				successMessage.AppendLine(text);
			}
			// Reached only when no earlier step threw.
			await _messageHub.SendAsync(new VALMELIN.Domain.VALMELINNotificationSent());
			return successMessage.ToString();
		}

		protected virtual async System.Threading.Tasks.Task<string> SubmitBirthAsync(VALMELIN.Domain.DataObjects.BirthNotificationData birthNotificationData)
		{
			// The request body is built by CreateCattleBirthData from the given notification data.
			WriteCattleBirthNotificationResponse writeCattleBirthNotificationResponse = await IxnoVanWSExceptionHandler.HandleRequestTaskAsync(_animalTracing.WriteCattleBirthNotificationAsync(CreateCattleBirthData(birthNotificationData)));
			// The null-conditional reads mean a missing result gives a null description and a
			// status comparison that is false, so the method then returns null without throwing.
			string description = writeCattleBirthNotificationResponse.WriteCattleBirthNotificationResult?.Result?.Description;
			// Only the Fehler status throws; any other status value returns the description as
			// success text.
			if (writeCattleBirthNotificationResponse.WriteCattleBirthNotificationResult?.Result?.Status == (int)ProcessingResultStatus.Fehler)
			{
				// The exception title is empty and its message is the service's description.
				throw new Taldara.Components.Exceptions.DomainException(string.Empty, description, null);
			}
			return description;
		}

		internal static CattleBirthData CreateCattleBirthData(VALMELIN.Domain.DataObjects.BirthNotificationData birthNotificationData)
		{
			// A null or empty father ear tag passes through unchanged, and any other value goes
			// through ValidateFatherEarTagNumberFormatIfForeign. The mother and genetic mother
			// tags are sent exactly as given.
			string earTagNumberFather = (string.IsNullOrEmpty(birthNotificationData.EarTagNumberFather) ? birthNotificationData.EarTagNumberFather : ValidateFatherEarTagNumberFormatIfForeign(birthNotificationData.EarTagNumberFather));
			return new CattleBirthData
			{
				EarTagNumber = birthNotificationData.EarTagNumber,
				BirthDate = birthNotificationData.BirthDate,
				IsMultipleBirth = new bool?(birthNotificationData.IsMultipleBirth),
				Race = birthNotificationData.Race,
				RaceColor = birthNotificationData.RaceColor,
				Gender = birthNotificationData.Gender,
				EarTagNumberMother = birthNotificationData.EarTagNumberMother,
				EarTagNumberFather = earTagNumberFather,
				BreedingOrganisation = birthNotificationData.BreedingOrganisation,
				Name = birthNotificationData.Name,
				BirthProcess = birthNotificationData.BirthProcess,
				BirthWeight = birthNotificationData.BirthWeight,
				IsCastrated = birthNotificationData.IsCastrated,
				IsPassportDesired = birthNotificationData.IsPassportDesired,
				InseminationDate = birthNotificationData.InseminationDate,
				EarTagNumberGeneticMother = birthNotificationData.EarTagNumberGeneticMother
			};
		}

		/// <summary>
		/// A local ear tag is returned as it is; any other tag is returned as
		/// EartagUtil.ToValidatedLengthEartagNumber produces it.
		/// </summary>
		internal static string ValidateFatherEarTagNumberFormatIfForeign(string earTagNumber)
		{
			if (!IxnoVan.Domain.Common.EartagUtil.IsLocal(earTagNumber))
			{
				return IxnoVan.Domain.Common.EartagUtil.ToValidatedLengthEartagNumber(earTagNumber);
			}
			return earTagNumber;
		}

		protected virtual async System.Threading.Tasks.Task<string> SubmitMalformationAsync(string earTagNumber, int? deformationKey = default(int?))
		{
			// Without a key, the service is not called and nothing is added to the message.
			if (!deformationKey.HasValue)
			{
				return string.Empty;
			}
			WriteCattleDeformationNotificationResponse writeCattleDeformationNotificationResponse = await IxnoVanWSExceptionHandler.HandleRequestTaskAsync(_animalTracing.WriteCattleDeformationNotificationAsync(earTagNumber, deformationKey.Value));
			// A null response is treated the same as having nothing to report.
			if (writeCattleDeformationNotificationResponse == null)
			{
				return string.Empty;
			}
			string description = writeCattleDeformationNotificationResponse.WriteCattleDeformationNotificationResult.Result.Description;
			// Any status other than OK throws, which is stricter than the birth step, where only
			// Fehler throws; the exception title is the localized notification type text.
			if (writeCattleDeformationNotificationResponse.WriteCattleDeformationNotificationResult.Result.Status != (int)ProcessingResultStatus.OK)
			{
				throw new Taldara.Components.Exceptions.DomainException(VALMELIN.Localizations.Localized.NotificationType40, description, null);
			}
			// The text starts with an empty line, then the localized malformation label with a
			// colon, then the description, each ending in a line break.
			StringBuilder stringBuilder = new StringBuilder();
			stringBuilder.AppendLine();
			stringBuilder.AppendLine(VALMELIN.Localizations.Localized.lblMalformation + ":");
			stringBuilder.AppendLine(description);
			return stringBuilder.ToString();
		}

		protected virtual async System.Threading.Tasks.Task<string> SubmitCattleBreedingAttributesAsync(IxnoVan.Domain.DataObjects.CattleBreedingAttributesWriteRequest cattleBreedingAttributesWriteRequest)
		{
			// The batch request holds exactly one CattleBreedingData entry. The holding number and
			// the request metadata come from the write request, not from any current selection.
			VALMELIN.AnimalTracing.WriteCattleBreedingAttributesBatchRequest writeCattleBreedingAttributesBatchRequest = new VALMELIN.AnimalTracing.WriteCattleBreedingAttributesBatchRequest
			{
				CattleBreedingAttributes = new ArrayOfCattleBreedingData
				{
					new CattleBreedingData
					{
						EartagNumber = cattleBreedingAttributesWriteRequest.EarTagNumber,
						SetBreedingOrganisation = cattleBreedingAttributesWriteRequest.IsBreedingOrganizationSet,
						SetHomeHusbandry = cattleBreedingAttributesWriteRequest.HomeHusbandrySet,
						BreedingOrganisation = cattleBreedingAttributesWriteRequest.BreedingOrganization
					}
				},
				RequestMetadata = new RequestMetadata
				{
					AppName = cattleBreedingAttributesWriteRequest.AppName,
					AppVersion = cattleBreedingAttributesWriteRequest.AppVersion,
					LCID = cattleBreedingAttributesWriteRequest.Lcid,
					ManufacturerKey = cattleBreedingAttributesWriteRequest.ManufacturerKey,
					OperatingSystem = cattleBreedingAttributesWriteRequest.OperatingSystem
				},
				VALMELINNumber = cattleBreedingAttributesWriteRequest.ValmelinNumber
			};
			// No configuration reset happens here; when called from SubmitBirthNotificationAsync,
			// the reset at its start applies.
			VALMELIN.AnimalTracing.WriteCattleBreedingAttributesBatchResponse writeCattleBreedingAttributesBatchResponse = await IxnoVanWSExceptionHandler.HandleRequestTaskAsync(_animalTracing.WriteCattleBreedingAttributesBatchAsync(writeCattleBreedingAttributesBatchRequest));
			// The result is checked by HandleResponseProcessingResult before any text is built, so
			// the description is only read after that check returns.
			VALMELIN.Domain.Utilities.ProcessingResultExtensions.HandleResponseProcessingResult(writeCattleBreedingAttributesBatchResponse.WriteCattleBreedingAttributesBatchResult.Result);
			StringBuilder stringBuilder = new StringBuilder();
			// Produces a localized title line with a colon, followed by the service's description.
			stringBuilder.AppendLine(IxnoVan.Localizations.Localized.titleZoInformation + ":");
			stringBuilder.AppendLine(writeCattleBreedingAttributesBatchResponse.WriteCattleBreedingAttributesBatchResult.Result.Description);
			return stringBuilder.ToString();
		}

		/// <summary>
		/// Each father lookup resets the configuration first, then passes the call through
		/// IxnoVanWSExceptionHandler. The remaining lookups below follow the same pattern.
		/// </summary>
		public virtual async System.Threading.Tasks.Task<System.Collections.Generic.IEnumerable<IxnoVan.Domain.DataObjects.IBirthPossibleFatherBull>> GetZoPossibleFathersAsync(System.DateTime birthDate, string cowEarTagNumber)
		{
			await _webserviceConfigurator.ResetDefaultConfigAsync();
			// The birth date and the cow's ear tag are passed on unchanged to the provider.
			return await IxnoVanWSExceptionHandler.HandleRequestTaskAsync(_possibleFathersProvider.GetZoPossibleFathersAsync(birthDate, cowEarTagNumber));
		}

		public virtual async System.Threading.Tasks.Task<System.Collections.Generic.IEnumerable<IxnoVan.Domain.DataObjects.IBirthPossibleFatherBull>> GetNaturalBullsAsPossibleFathersAsync()
		{
			await _webserviceConfigurator.ResetDefaultConfigAsync();
			return await IxnoVanWSExceptionHandler.HandleRequestTaskAsync(_possibleFathersProvider.GetNaturalBullsAsPossibleFathersAsync());
		}

		public virtual async System.Threading.Tasks.Task<System.Collections.Generic.IEnumerable<IxnoVan.Domain.DataObjects.IBirthPossibleFatherBull>> GetSemenBullsAsPossibleFathersAsync()
		{
			await _webserviceConfigurator.ResetDefaultConfigAsync();
			return await IxnoVanWSExceptionHandler.HandleRequestTaskAsync(_possibleFathersProvider.GetSemenBullsAsPossibleFathersAsync());
		}

		public virtual async System.Threading.Tasks.Task<System.Collections.Generic.IEnumerable<IxnoVan.Domain.DataObjects.IBirthPossibleFatherBull>> GetShbBullsAsPossibleFathersAsync()
		{
			await _webserviceConfigurator.ResetDefaultConfigAsync();
			return await IxnoVanWSExceptionHandler.HandleRequestTaskAsync(_possibleFathersProvider.GetShbBullsAsPossibleFathersAsync());
		}

		public virtual async System.Threading.Tasks.Task<System.Collections.Generic.IEnumerable<IxnoVan.Domain.DataObjects.IBirthPossibleFatherBull>> GetBvchBullsAsPossibleFathersAsync()
		{
			await _webserviceConfigurator.ResetDefaultConfigAsync();
			return await IxnoVanWSExceptionHandler.HandleRequestTaskAsync(_possibleFathersProvider.GetBvchBullsAsPossibleFathersAsync());
		}

		public virtual async System.Threading.Tasks.Task<System.Collections.Generic.IEnumerable<IxnoVan.Domain.DataObjects.IBirthPossibleFatherBull>> GetMeatBreedBullsAsPossibleFathersAsync()
		{
			await _webserviceConfigurator.ResetDefaultConfigAsync();
			return await IxnoVanWSExceptionHandler.HandleRequestTaskAsync(_possibleFathersProvider.GetMeatBreedBullsAsPossibleFathersAsync());
		}
	}
}
