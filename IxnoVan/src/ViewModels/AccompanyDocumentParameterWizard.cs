/*
 * Builds one AccompanyingDocumentRequestParam across a multi-step wizard. InitializeAsync fills in
 * app, culture, manufacturer and platform data, and each Gather overload copies one step's view
 * model into that same object. Step 1 must be gathered before step 3, because step 3 only updates
 * cows that step 1 placed in CattleList. Gathering step 1 again replaces the list and loses any
 * pregnancy values set since. The origin VALMELIN number is read from the shared selection status,
 * not from a step view model.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using IxnoVan.Domain.Interfaces;
using IxnoVan.Domain.ValueObjects;
using IxnoVan.Enums;
using IxnoVan.Localizations;
using Xamarin.Essentials.Interfaces;

namespace IxnoVan.ViewModels
{
    public class AccompanyDocumentParameterWizard : IAccompanyDocumentParameterWizard
    {
        /// <summary>
        /// Every cow carries this key, with a PregnancyState name as its value, so a cow never goes
        /// without a pregnancy entry.
        /// </summary>
        private const string DocumentCowAdditionalPropertyKey = "EnumPregnancyState";
        
        private readonly IValmelinNumberSelectionStatus _valmelinNumberSelectionStatus;
        private readonly IAppInfo _appInfo;
        private readonly IDeviceInfo _deviceInfo;
        private readonly IManufacturerKeyProvider _manufacturerKeyProvider;

        public AccompanyDocumentParameterWizard(IValmelinNumberSelectionStatus valmelinNumberSelectionStatus, IAppInfo appInfo, IDeviceInfo deviceInfo, IManufacturerKeyProvider manufacturerKeyProvider)
        {
            _valmelinNumberSelectionStatus = valmelinNumberSelectionStatus;
            _appInfo = appInfo;
            _deviceInfo = deviceInfo;
            _manufacturerKeyProvider = manufacturerKeyProvider;
        }

        /// <summary>
        /// Created once with its defaults and never replaced. Every initialize and gather call
        /// writes into this same instance.
        /// </summary>
        public virtual AccompanyingDocumentRequestParam RequestParam { get; } = new AccompanyingDocumentRequestParam().Default();

        public virtual async Task InitializeAsync()
        {
            RequestParam.AppName = Localized.applicationName;
            RequestParam.AppVersion = _appInfo.VersionString;
            RequestParam.LCID = Localized.Culture.LCID;
            // Waits for the provider and keeps only the Key of its result.
            RequestParam.ManufacturerKey = (await _manufacturerKeyProvider.ProvideAsync()).Key;
            RequestParam.OperatingSystem = _deviceInfo.Platform.ToString();
        }

        public virtual void Gather(IAccompanyingDocument1ViewModel step1)
        {
            RequestParam.TransportDate = step1.TransportDate;
            // With no current VALMELIN number selected, this becomes 0.
            RequestParam.ValmelinNumberOrigin = _valmelinNumberSelectionStatus.CurrentValmelinNumber.GetValueOrDefault();
            RequestParam.ShowSGFatherInformationOnDocument = step1.ShowSgFatherInformationOnDocument;
            RequestParam.DestinationIntendedUse = step1.SelectedIntendedUseId;
            // Replaces any earlier list, so each cow starts again at NotApplicable and pregnancy
            // values gathered from step 3 are lost.
            RequestParam.CattleList = new List<AccompanyingDocumentCow>(AccompanyingDocumentCattle(step1));
        }

        public virtual void Gather(IAccompanyingDocument2ViewModel step2)
        {
            RequestParam.DestinationAnimalHusbandryName = step2.Name;
            RequestParam.DestinationAnimalHusbandryStreet = step2.Street;
            RequestParam.DestinationAnimalHusbandryCity = step2.City;
            RequestParam.DestinationAnimalHusbandryZipcode = step2.ZipCode;
            // Only the digits count, as the husbandry control writes the number with its dot:
            // "123456.5" gives 1234565. An entry without digits becomes null instead of failing.
            RequestParam.DestinationVALMELINNumber = int.TryParse(new string(step2.ValmelinNumber?.Where(char.IsNumber).ToArray()), out var valmelinNumber) ? valmelinNumber : default(int?);
        }

        public virtual void Gather(IAccompanyingDocument3ViewModel step3)
        {
            // With no pregnancy entries, the cattle list stays as step 1 built it.
            if (!step3.CattlePregnancyList.Any()) return;
            foreach (var viewModel in step3.CattlePregnancyList)
            {
                // Entries are matched on identification equal to the ear tag text, taking the
                // first match. Entries with no matching cow are skipped without error.
                var accompanyingDocumentCow = RequestParam.CattleList.FirstOrDefault(x => x.Identification == viewModel.EarTagNumberText);
                if (accompanyingDocumentCow == null) continue;
                switch (viewModel.PregnancyState)
                {
                    case PregnancyState.Pregnant:
                        accompanyingDocumentCow.AdditionalPropertyKey = DocumentCowAdditionalPropertyKey;
                        accompanyingDocumentCow.AdditionalPropertyValue = PregnancyState.Pregnant.ToString();
                        break;
                    case PregnancyState.NotPregnant:
                        accompanyingDocumentCow.AdditionalPropertyKey = DocumentCowAdditionalPropertyKey;
                        accompanyingDocumentCow.AdditionalPropertyValue = PregnancyState.NotPregnant.ToString();
                        break;
                    // NotApplicable and PossiblyPregnant are both sent as PossiblyPregnant. A cow
                    // that step 3 does not list keeps the NotApplicable value set by step 1.
                    case PregnancyState.NotApplicable:
                    case PregnancyState.PossiblyPregnant:
                        accompanyingDocumentCow.AdditionalPropertyKey = DocumentCowAdditionalPropertyKey;
                        accompanyingDocumentCow.AdditionalPropertyValue = PregnancyState.PossiblyPregnant.ToString();
                        break;
                    default:
                        // Any other value stops the loop partway, and cows handled before it keep
                        // their new values.
                        throw new ArgumentOutOfRangeException($"Invalid selection {viewModel.PregnancyState}");
                }
            }
        }

        public virtual void Gather(IAccompanyingDocument4ViewModel step4)
        {
            // Each yes/no answer is reduced to its IsPositive flag.
            RequestParam.IsOriginEpidemicFree = step4.IsEpidemicFree.IsPositive;
            RequestParam.AreAnimalsHealthy = step4.AreAllHealthy.IsPositive;
            RequestParam.AreAnimalsUnmedicated = step4.AreAllNotMedicated.IsPositive;
            RequestParam.Remarks = step4.Remarks;
        }
        
        /// <summary>
        /// Maps each leaving cattle item to a cow keyed by its ear tag with the value
        /// NotApplicable. A null list gives an empty result.
        /// </summary>
        internal static IEnumerable<AccompanyingDocumentCow> AccompanyingDocumentCattle(IAccompanyingDocument1ViewModel step1)
        {
            return (step1.LeavingCattleList?.ToList() ?? new List<AccompanyingDocumentCattleListItemViewModel>()).Select(viewModel => new AccompanyingDocumentCow
            {
                Identification = viewModel.EarTagNumber,
                AdditionalPropertyKey = DocumentCowAdditionalPropertyKey,
                AdditionalPropertyValue = PregnancyState.NotApplicable.ToString()
            }).ToList();
        }
    }
}
