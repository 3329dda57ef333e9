/*
 * Converts web service response contracts into domain objects, and domain registration objects
 * back into request contracts, mostly as static extension methods. Collection overloads hand each
 * element to the matching single-item overload. Some of them return lazy Select sequences and
 * others build lists eagerly. The possible-father overloads also stamp each item with its
 * zero-based position. Interface-typed results come from factory delegates supplied by the caller,
 * and three overloads copy same-named properties by reflection through MapObjects. Null handling
 * differs per method: some throw, some return an empty collection, one returns null.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using Autofac;
using DrateRio.Enumerations;
using IxnoVan.Domain.Enums;
using IxnoVan.Domain.Interfaces;
using IxnoVan.Webservice.Requests;
using IxnoVan.Webservice.Responses;
using VALMELIN.AnimalTracing;
using Gender = IxnoVan.Domain.Enums.Gender;
using VALMELIN.Domain.DataObjects;

namespace IxnoVan.Domain.DataObjects
{
    public static class DTOMapper
    {
        /// <summary>
        /// Returns a lazy Select over the memberships, so mapping happens each time the result is
        /// enumerated, not at this call. A null entry in the list therefore throws
        /// ArgumentNullException only during enumeration. A null or empty Memberships gives an
        /// empty array rather than null.
        /// </summary>
        public static IEnumerable<ZoMembership> ToDomainModel(
            this ZoMembershipsResponse zoMembershipsResponse)
        {
            if (zoMembershipsResponse == null)
            {
                throw new ArgumentNullException(nameof(zoMembershipsResponse));
            }

            var memberships = zoMembershipsResponse.Memberships;
            if (memberships != null && memberships.Count > 0)
            {
                return memberships.Select(item => item.ToDomainModel());
            }

            return new ZoMembership[0];
        }

        /// <summary>
        /// Private because it is only reached through the collection overload above. It copies the
        /// four membership fields one to one.
        /// </summary>
        private static ZoMembership ToDomainModel(
            this ZoMembershipResponse zoMembershipResponse)
        {
            if (zoMembershipResponse == null)
            {
                throw new ArgumentNullException(nameof(zoMembershipResponse));
            }

            return new ZoMembership
            {
                MembershipId = zoMembershipResponse.MembershipId,
                MembershipName = zoMembershipResponse.MembershipName,
                IsOwnStockInseminator = zoMembershipResponse.IsOwnStockInseminator,
                IsBioFarm = zoMembershipResponse.IsBioFarm,
            };
        }

        /// <summary>
        /// A null input is treated like an empty one. The input is materialized into an IList
        /// first, reusing it if it already is one, because it is enumerated twice: once by Any and
        /// once by Select. Unlike most collection overloads here, the result is an eager list, so
        /// each element is mapped once at call time.
        /// </summary>
        public static IEnumerable<ICattleEntity> ToDomainModel(
            this IEnumerable<CattleResponse> cattleContracts)
        {
            var contracts = cattleContracts == null
                ? new List<CattleResponse>()
                : cattleContracts as IList<CattleResponse> ?? cattleContracts.ToList();

            if (!contracts.Any())
            {
                // A List<CattleEntity> is returned where an IEnumerable<ICattleEntity> is
                // expected; interface covariance allows this as long as CattleEntity implements
                // ICattleEntity.
                return new List<CattleEntity>();
            }

            return
                new List<ICattleEntity>(
                    contracts.Select(contract => contract.ToDomainModel()));
        }

        /// <summary>
        /// Fills a new CattleEntity by reflection, so only properties whose names match on both
        /// types are carried over. A null response makes MapObjects throw when it calls GetType on
        /// the source.
        /// </summary>
        public static ICattleEntity ToDomainModel(
            this CattleResponse cattleResponse)
        {
            var entity = MapObjects(cattleResponse, new CattleEntity());

            return entity as CattleEntity;
        }

        public static AnimalDetailData ToDomainModel(
            this CattleDetailData data)
        {
            // Only a null data object is guarded. BirthNotificationData is read for many fields,
            // so it must be non-null, or the initializer throws NullReferenceException.
            if (data == null)
            {
                return null;
            }

            // Values come from two levels: the top-level CattleDetailData, and its nested
            // BirthNotificationData for birth, parentage ear tag and identity fields. BtState is
            // stored as BLZState.
            return new AnimalDetailData
            {
                MotherId = data.BirthNotificationData.EarTagNumberMother,
                MotherName = data.NameMother,
                MotherRace = data.RaceMother,
                FatherId = data.BirthNotificationData.EarTagNumberFather,
                FatherName = data.NameFather,
                FatherRace = data.RaceFather,
                IsMultipleBirth = data.BirthNotificationData.IsMultipleBirth,
                BVDState = data.BvdState,
                BLZState = data.BtState,
                DeathDate = data.DeathDate,
                PendulumHusbandry = data.PendulumHusbandry,
                CurrentHusbandry = data.CurrentHusbandry,
                AllYearHusbandry = data.AllYearHusbandry,
                BreedOrganisation = data.BirthNotificationData.BreedingOrganisation,
                BirthProcess = data.BirthNotificationData.BirthProcess,
                BirthWeight = data.BirthNotificationData.BirthWeight,
                IsCastrated = data.BirthNotificationData.IsCastrated,
                IsPassportDesired = data.BirthNotificationData.IsPassportDesired,
                GeneticMotherId = data.BirthNotificationData.EarTagNumberGeneticMother,
                GeneticMotherInseminationDate = data.BirthNotificationData.InseminationDate,
                Name = data.BirthNotificationData.Name,
                EarTagNumber = data.BirthNotificationData.EarTagNumber,
                RaceColor = data.BirthNotificationData.RaceColor,
                Race = data.BirthNotificationData.Race,
                Gender = data.BirthNotificationData.Gender,
                BirthDate = data.BirthNotificationData.BirthDate,
                Beefiness = data.Beefiness,
                CattleTypeOfUse = data.CattleTypeOfUse,
                Deformations = data.Deformations,
                FatTissue = data.FatTissue,
                FirstCalvingDate = data.FirstCalvingDate,
                LongName = data.LongName,
                RaceColorFather = data.RaceColorFather,
                RaceColorMother = data.RaceColorMother,
                SlaughterCategory = data.SlaughterCategory,
                TypeOfUseDate = data.TypeOfUseDate
            };
        }

        /// <summary>
        /// Plain one-to-one copy of the detail fields; there is no null guard, so a null response
        /// throws NullReferenceException.
        /// </summary>
        public static ZoCattleDetailData ToDomainModel(
            this ZoCattleDetailsResponse response)
        {
            return new ZoCattleDetailData
            {
                TransponderCode = response.TransponderCode,
                BreedCode = response.BreedCode,
                BrandState = response.BrandState,
                BrandStateMother = response.BrandStateMother,
                BreedCodeFather = response.BreedCodeFather,
                BreedCodeMother = response.BreedCodeMother,
                EarTagNumberFather = response.EarTagNumberFather,
                EarTagNumberMother = response.EarTagNumberMother,
                FlhbStateCode = response.FlhbStateCode,
                FlhbStateCodeFather = response.FlhbStateCodeFather,
                NameFather = response.NameFather,
                NameMother = response.NameMother
            };
        }

        /// <summary>
        /// Same reflection path as the cattle overload: same-named properties of the response are
        /// copied onto a new InseminationItemData.
        /// </summary>
        public static InseminationItemData ToDomainModel(
            this ZoInseminationResponse response)
        {
            var entity = MapObjects(response, new InseminationItemData());

            return entity as InseminationItemData;
        }

        /// <summary>
        /// A null input yields an empty list; otherwise the result is a lazy Select, re-run on each
        /// enumeration.
        /// </summary>
        public static IEnumerable<InseminationItemData> ToDomainModel(
            this IEnumerable<ZoInseminationResponse> contracts)
        {
            return
                contracts?.Select(contract => contract.ToDomainModel()) ??
                new List<InseminationItemData>();
        }

        /// <summary>
        /// The factory supplies the instance, so its concrete type and any defaults it sets are
        /// decided by the caller. Every listed property is then overwritten from the response.
        /// </summary>
        public static IZoInseminationById ToDomain(
            this ZoInseminationByIdResponse response,
            Func<IZoInseminationById> factory)
        {
            var inseminationById = factory.Invoke();

            // A null SexingMethod stays null; any other number is cast straight to the enum. The
            // cast does not check that the value is a defined member, so an unknown number passes
            // through unchanged.
            inseminationById.SexingMethod = response.SexingMethod == null ? (SexingMethod?) null : (SexingMethod) response.SexingMethod;
            inseminationById.InseminationDate = response.InseminationDate;
            inseminationById.Sexing = response.Sexing;
            inseminationById.InseminationDateTo = response.InseminationDateTo;
            inseminationById.BullSeedId = response.BullSeedId;
            inseminationById.Unobserved = response.Unobserved;
            inseminationById.InseminationHusbandryValmelinNumber = response.InseminationHusbandryValmelinNumber;
            inseminationById.BullEarTagNumber = response.BullEarTagNumber;
            inseminationById.BullName = response.BullName;
            inseminationById.InseminationId = response.InseminationId;
            inseminationById.CowEarTagNumber = response.CowEarTagNumber;
            inseminationById.CreationDate = response.CreationDate;
            inseminationById.IsInsemination = response.IsInsemination;
            inseminationById.InseminationHusbandryName = response.InseminationHusbandryName;
            inseminationById.LactationNumber = response.LactationNumber;

            return inseminationById;
        }

        /// <summary>
        /// Same null-to-empty pattern as the insemination list; the non-null case is a deferred
        /// Select.
        /// </summary>
        public static IEnumerable<OffspringData> ToDomainModel(
            this IEnumerable<ZoOffspringResponse> contracts)
        {
            IEnumerable<OffspringData> result =
                contracts?.Select(contract => contract.ToDomainModel()) ??
                new List<OffspringData>();

            return result;
        }

        /// <summary>
        /// IsSccSource is set to true for every offspring built here, whatever the response holds.
        /// Field names are renamed along the way, for example DateOfBirth to BirthDate and
        /// BreedCode to Breed.
        /// </summary>
        public static OffspringData ToDomainModel(
            this ZoOffspringResponse response)
        {
            return new OffspringData
            {
                EartagNumber = response.EarTagNumber,
                Name = response.Name,
                BirthDate = response.DateOfBirth,
                Breed = response.BreedCode,
                FatherEartagNumber = response.EarTagNumberFather,
                FatherName = response.NameOfFather,
                IsSccSource = true
            };
        }

        /// <summary>
        /// There is no null guard: Enumerable.Select throws ArgumentNullException for a null
        /// source. Mapping is deferred until enumeration.
        /// </summary>
        public static IEnumerable<LabReportListItemData> ToDomainModel(
            this IEnumerable<ZoLabReportDescriptionResponse> contracts)
        {
            return contracts.Select(contract => contract.ToDomainModel());
        }

        public static LabReportListItemData ToDomainModel(
            this ZoLabReportDescriptionResponse response)
        {
            return new LabReportListItemData
            {
                Id = response.Id,
                CreationDate = response.CreationDate,
                Description = response.Description
            };
        }

        /// <summary>
        /// Same as the lab report list: a null source throws from Select, and the mapping runs
        /// lazily.
        /// </summary>
        public static IEnumerable<HealthData> ToDomainModel(
            this IEnumerable<ZoHealthDataResponse> contracts)
        {
            return contracts.Select(contract => contract.ToDomainModel());
        }

        /// <summary>
        /// The three date fields arrive as strings and are parsed with DateTime.TryParse under the
        /// current culture. A null, empty or unparsable string becomes a null DateTime instead of
        /// an exception, so bad input silently drops the date.
        /// </summary>
        public static HealthData ToDomainModel(
            this ZoHealthDataResponse response)
        {
            DateTime? dateOfDiagnosis = DateTime.TryParse(response.DateOfDiagnosis, out DateTime dayOfDiagnosis)
                ? dayOfDiagnosis
                : (DateTime?) null;

            DateTime? relevantMeatClearance = DateTime.TryParse(response.RelevantMeatClearance, out DateTime meatClearance)
                ? meatClearance
                : (DateTime?) null;

            DateTime? relevantMilkClearance = DateTime.TryParse(response.RelevantMilkClearance, out DateTime milkClearance)
                ? milkClearance
                : (DateTime?) null;

            return new HealthData
            {
                Antibiogram = response.Antibiogram,
                DateOfDiagnosis = dateOfDiagnosis,
                DiagnosisId = response.DiagnosisId,
                Medicines = response.Medicines,
                OrganSystemCode = response.OrganSystemCode,
                RelevantMeatClearance = relevantMeatClearance,
                RelevantMilkClearance = relevantMilkClearance,
            };
        }

        /// <summary>
        /// Straight field copy. The two flags are renamed: CriticalAntibiotics to
        /// IsCriticalAntibiotics and DoubleWithdrawalTime to IsDoubleWithdrawalTime.
        /// </summary>
        public static MedicationListItemData ToDomainModel(
            this GetZoMedicationResponse contract)
        {
            return new MedicationListItemData
            {
                DiagnosisId = contract.DiagnosisId,
                InjectionPointWithdrawalTime = contract.InjectionPointWithdrawalTime,
                IsCriticalAntibiotics = contract.CriticalAntibiotics,
                IsDoubleWithdrawalTime = contract.DoubleWithdrawalTime,
                MeatWithdrawalTime = contract.MeatWithdrawalTime,
                MedicationId = contract.MedicationId,
                MedicineName = contract.MedicineName,
                MilkWithdrawalTime = contract.MilkWithdrawalTime,
                Remarks = contract.Remarks,
                OrganWithdrawalTime = contract.OrganWithdrawalTime,
                StartDateOfMedication = contract.StartDateOfMedication,
                MedicineAmount = contract.MedicineAmount,
                MedicineCode = contract.MedicineCode,
                NumberOfTreatments = contract.NumberOfTreatments,
                TreatmentInterval = contract.TreatmentInterval,
                EndDateOfMedication = contract.EndDateOfMedication,
                MedicineDose = contract.MedicineDose,
                MedicineSource = contract.MedicineSource
            };
        }

        /// <summary>
        /// Walks every runtime property of the source and looks up a target property with the same
        /// name, rescanning the target's properties for each source property. Where a match passes
        /// the check, the source value is written into the target with SetValue, and the same
        /// target instance is returned. SetValue throws if the target property has no setter or
        /// cannot accept the value's type. Properties with no same-named counterpart are left at
        /// the target's defaults.
        /// </summary>
        private static object MapObjects(
            object source,
            object target)
        {
            foreach (PropertyInfo sourceProp in source.GetType().GetRuntimeProperties())
            {
                PropertyInfo targetProp = target.GetType().GetRuntimeProperties().FirstOrDefault(p => p.Name == sourceProp.Name);
                if (targetProp != null && targetProp.GetType().Name == sourceProp.GetType().Name)
                {
                    targetProp.SetValue(target, sourceProp.GetValue(source));
                }
            }

            return target;
        }

        public static StockMedicationListItemData ToDomainModel(ZoStockMedResponse response)
        {
            var entity = MapObjects(response, new StockMedicationListItemData());

            return entity as StockMedicationListItemData;
        }

        /// <summary>
        /// A null response or a null Compendium both give an empty list. Otherwise each medicine
        /// becomes one CompendiumData.
        /// </summary>
        public static IEnumerable<CompendiumData> ToDomainModel(this ZoCompendiumResponse response)
        {
            var resultList = new List<CompendiumData>();
            if (response?.Compendium == null)
            {
                return resultList;
            }

            // LastModification belongs to the whole response and is copied onto every item, so all
            // items from one response share the same value.
            resultList.AddRange(response.Compendium.Select(med => new CompendiumData
            {
                LastModification = response.LastModification,
                MedicineCode = med.MedicineCode,
                MedicineName = med.MedicineName,
                WithdrawalTime = med.WithdrawalTime,
                InjectionPointWithdrawalTime = med.InjectionPointWithdrawalTime,
                IsSwissMedic = med.IsSwissMedic,
                MeatWithdrawalTime = med.MeatWithdrawalTime,
                MedicineAmountCalculationBase = med.MedicineAmountCalculationBase,
                MedicineUnit = med.MedicineUnit,
                MilkWithdrawalTime = med.MilkWithdrawalTime,
                OrganWithdrawalTime = med.OrganWithdrawalTime,
                RecommendedBaseAmount = med.RecommendedBaseAmount,
                RecommendedHourInterval = med.RecommendedHourInterval,
                RecommendedNumberOfTreatments = med.RecommendedNumberOfTreatments
            }));

            return resultList;
        }

        /// <summary>
        /// Builds an insemination request: IsInsemination is true, and the mating-only fields
        /// InseminationDateTo and Unobserved are sent as null.
        /// </summary>
        public static InseminationRequest ToWebServiceContract(
            this IZoInseminationRegistry zoInseminationRegistry)
        {
            if (zoInseminationRegistry == null)
            {
                throw new ArgumentNullException(nameof(zoInseminationRegistry));
            }

            return new InseminationRequest
            {
                IsInsemination = true,
                InseminationDate = zoInseminationRegistry.InseminationDate,
                BullSeedId = zoInseminationRegistry.BullIdentity,
                SexingMethod = zoInseminationRegistry.SexingMethod == null ? (int?)null : (int)zoInseminationRegistry.SexingMethod,
                Sexing = zoInseminationRegistry.Gender == null
                    ? null
                    : zoInseminationRegistry.Gender == Gender.Female
                        ? "X"
                        : "Y",
                BullEarTagNumber = zoInseminationRegistry.SelectedBullEartagNumber,
                InseminationHusbandryValmelinNumber = zoInseminationRegistry.ValmelinNumber,
                InseminationDateTo = null,
                Unobserved = null
            };
        }

        /// <summary>
        /// Builds the same request type as the insemination overload, but with IsInsemination
        /// false, and the seed and sexing fields explicitly null.
        /// </summary>
        public static InseminationRequest ToWebServiceContract(
            this IZoMatingRegistry zoMatingRegistry )
        {
            if (zoMatingRegistry == null)
            {
                throw new ArgumentNullException(nameof(zoMatingRegistry));
            }

            return new InseminationRequest
            {
                IsInsemination = false,
                InseminationDate = zoMatingRegistry.InseminationDate != null
                    ? zoMatingRegistry.InseminationDate.GetValueOrDefault()
                    : DateTime.Now,
                InseminationHusbandryValmelinNumber = zoMatingRegistry.ValmelinNumber,
                Unobserved = zoMatingRegistry.IsUnobserved,
                InseminationDateTo = zoMatingRegistry.InseminationDateTo,
                BullEarTagNumber = zoMatingRegistry.BullEartagNumber,
                BullSeedId = null,
                SexingMethod = null,
                Sexing = null,
            };
        }

        /// <summary>
        /// Of the three seed-info overloads, only this one sets BullSeedId, Sexing and
        /// SexingMethod. The other two set ear tag, breed code and name only, leaving the rest as
        /// the factory created them.
        /// </summary>
        public static ISeedInfo ToSeedInfoDomain(
            this SeedInfoResponse response,
            Func<ISeedInfo> factory)
        {
            var seedInfo = factory.Invoke();

            seedInfo.BullSeedId = response.BullSeedId;
            seedInfo.Sexing = response.Sexing;
            // Same unchecked enum cast as in the insemination-by-id mapping: null stays null, and
            // any number is accepted.
            seedInfo.SexingMethod = response.SexingMethod == null ? (SexingMethod?) null : (SexingMethod) response.SexingMethod;
            seedInfo.EarTagNumber = response.BullEartagNumber;
            seedInfo.Code = response.BullBreedCode;
            seedInfo.Name = response.BullName;

            return seedInfo;
        }

        /// <summary>
        /// The source property is BullEarTagNumber here but BullEartagNumber in the
        /// BreedingBullResponse overload below, which is why two near-identical overloads exist.
        /// </summary>
        public static ISeedInfo ToSeedInfoDomain(
            this ZoBreedingBullResponse response,
            Func<ISeedInfo> factory)
        {
            var seedInfo = factory.Invoke();

            seedInfo.EarTagNumber = response.BullEarTagNumber;
            seedInfo.Code = response.BullBreedCode;
            seedInfo.Name = response.BullName;

            return seedInfo;
        }

        public static ISeedInfo ToSeedInfoDomain(
            this BreedingBullResponse contract,
            Func<ISeedInfo> factory)
        {
            var seedInfo = factory.Invoke();

            seedInfo.EarTagNumber = contract.BullEartagNumber;
            seedInfo.Code = contract.BullBreedCode;
            seedInfo.Name = contract.BullName;

            return seedInfo;
        }

        /// <summary>
        /// InseminatorServiceRegion must be non-null, because its PhoneNumber is read directly. The
        /// secondary bull article id is sent as BullArticleId2.
        /// </summary>
        public static OrderInseminatorRequest ToContract(this IInseminatorOrdering inseminatorOrdering)
        {
            return new OrderInseminatorRequest
            {
                EartagNumber = inseminatorOrdering.EarTagNumber,
                RegistrationOfficePhoneNumber = inseminatorOrdering.InseminatorServiceRegion.PhoneNumber,
                CustomerPhoneNumber = inseminatorOrdering.MobileNumber,
                Base64EncodedVoiceMessage = inseminatorOrdering.Base64EncodedVoiceMessage,
                BullArticleId = inseminatorOrdering.BullArticleId,
                RegistrationPointName = inseminatorOrdering.RegistrationPointName,
                BullArticleId2 = inseminatorOrdering.SecondaryBullArticleId
            };
        }

        /// <summary>
        /// Creates the bull through the factory and fills only ear tag, breed code and name.
        /// </summary>
        public static IBreedingBull ToDomain(
            this ZoBreedingBullResponse response,
            Func<IBreedingBull> factory)
        {
            var breedingBull = factory.Invoke();

            breedingBull.EarTagNumber = response.BullEarTagNumber;
            breedingBull.Code = response.BullBreedCode;
            breedingBull.Name = response.BullName;

            return breedingBull;
        }

        public static IBreedingBull ToDomain(
            this BreedingBullResponse contract,
            Func<IBreedingBull> factory)
        {
            var breedingBull = factory.Invoke();

            breedingBull.EarTagNumber = contract.BullEartagNumber;
            breedingBull.Code = contract.BullBreedCode;
            breedingBull.Name = contract.BullName;

            return breedingBull;
        }

        /// <summary>
        /// Each mapped father gets Id set to its zero-based position in enumeration order; three
        /// contracts produce Ids 0, 1 and 2. A null source throws NullReferenceException at the
        /// foreach. The result is built eagerly.
        /// </summary>
        public static IEnumerable<BirthPossibleFather> ToDomain(
            this IEnumerable<PossibleFatherResponse> possibleFatherContracts)
        {
            var resultList = new List<BirthPossibleFather>();

            var index = 0;
            foreach (var contract in possibleFatherContracts)
            {
                var item = contract.ToDomain();
                // Post-increment: the current index is assigned first, then the counter moves on,
                // so numbering starts at zero.
                item.Id = index++;

                resultList.Add(item);
            }

            return resultList;
        }

        /// <summary>
        /// The only possible-father mapping that carries a real InseminationDate. It leaves Id
        /// unset, so it defaults to zero unless the list overload assigns it.
        /// </summary>
        public static BirthPossibleFather ToDomain(
            this PossibleFatherResponse contract)
        {
            return new BirthPossibleFather
            {
                EarTagNumber = contract.FatherEarTagNumber,
                Name = contract.FatherName,
                BreedCode = contract.FatherRaceCode,
                InseminationDate = contract.InseminationDate
            };
        }

        /// <summary>
        /// Same positional numbering as the PossibleFatherResponse list, applied to breeding bulls.
        /// </summary>
        public static IEnumerable<BirthPossibleFather> ToDomain(
            this IEnumerable<BreedingBullResponse> breedingBullContracts)
        {
            var resultList = new List<BirthPossibleFather>();

            int index = 0;
            foreach (var contract in breedingBullContracts)
            {
                var item = contract.ToDomain();
                item.Id = index++;

                resultList.Add(item);
            }

            return resultList;

        }

        /// <summary>
        /// Breeding bull responses have no insemination date, so InseminationDate is set to the
        /// default DateTime value, which equals DateTime.MinValue.
        /// </summary>
        public static BirthPossibleFather ToDomain(
            this BreedingBullResponse contract)
        {
            return new BirthPossibleFather
            {
                EarTagNumber = contract.BullEartagNumber,
                Name = contract.BullName,
                BreedCode = contract.BullBreedCode,
                InseminationDate = new DateTime()
            };
        }

        /// <summary>
        /// Same positional Id numbering, applied to seed info responses.
        /// </summary>
        public static IEnumerable<BirthPossibleFather> ToDomain(
            this IEnumerable<SeedInfoResponse> seedInfoContracts)
        {
            var resultList = new List<BirthPossibleFather>();

            int index = 0;
            foreach (var contract in seedInfoContracts)
            {
                var item = contract.ToDomain();
                item.Id = index++;

                resultList.Add(item);
            }

            return resultList;

        }

        /// <summary>
        /// Like the breeding-bull overload: InseminationDate is DateTime.MinValue, because the seed
        /// info has no date.
        /// </summary>
        public static BirthPossibleFather ToDomain(
            this SeedInfoResponse response)
        {
            return new BirthPossibleFather
            {
                EarTagNumber = response.BullEartagNumber,
                Name = response.BullName,
                BreedCode = response.BullBreedCode,
                InseminationDate = new DateTime()
            };
        }

        /// <summary>
        /// Same positional Id numbering for ZoBreedingBullResponse. The parameter name says seed
        /// info, but the elements are breeding bull responses.
        /// </summary>
        public static IEnumerable<BirthPossibleFather> ToDomain(
            this IEnumerable<ZoBreedingBullResponse> seedInfoContracts)
        {
            var resultList = new List<BirthPossibleFather>();

            int index = 0;
            foreach (var contract in seedInfoContracts)
            {
                var item = contract.ToDomain();
                item.Id = index++;

                resultList.Add(item);
            }

            return resultList;

        }

        /// <summary>
        /// Uses BullEarTagNumber, with a capital T, from the Zo response. InseminationDate is
        /// DateTime.MinValue, as in the other bull-based fathers.
        /// </summary>
        public static BirthPossibleFather ToDomain(
            this ZoBreedingBullResponse response)
        {
            return new BirthPossibleFather
            {
                EarTagNumber = response.BullEarTagNumber,
                Name = response.BullName,
                BreedCode = response.BullBreedCode,
                InseminationDate = new DateTime()
            };
        }

        /// <summary>
        /// A null input gives an empty list. An array input is reused as is, and anything else is
        /// copied to an array so it can be indexed. Each position i is passed on as the selection
        /// index, so the first favorite gets Index 0. A null element throws ArgumentNullException
        /// and aborts the whole list.
        /// </summary>
        public static IEnumerable<IFavoriteTreatmentSelection> ToDomainModel(
            this IEnumerable<FavoriteTreatmentResponse> favoriteTreatmentContracts)
        {
            if (favoriteTreatmentContracts == null)
            {
                return new List<IFavoriteTreatmentSelection>();
            }

            List<IFavoriteTreatmentSelection> result = new List<IFavoriteTreatmentSelection>();
            var contracts = favoriteTreatmentContracts as FavoriteTreatmentResponse[] ?? favoriteTreatmentContracts.ToArray();
            for (var i = 0; i < contracts.Length; i++)
            {
                result.Add(contracts[i].ToDomainModel(i));
            }

            return result;
        }

        /// <summary>
        /// Description joins the medicine names with a comma and a space, so names A and B become
        /// "A, B". string.Join throws ArgumentNullException if MedicineNames is null.
        /// </summary>
        public static IFavoriteTreatmentSelection ToDomainModel(
            this FavoriteTreatmentResponse response,
            int selectionIndex)
        {
            if (response == null)
            {
                throw new ArgumentNullException(nameof(response));
            }

            return new FavoriteTreatmentSelection
            {
                Index = selectionIndex,
                FavoriteId  = response.FavoriteId,
                FavoriteName = response.FavoriteName,
                Description = string.Join(", ", response.MedicineNames)
            };
        }

        /// <summary>
        /// The diagnosis date is sent as text in year-month-day form with dashes; the time of day
        /// is dropped.
        /// </summary>
        public static TreatmentFromFavoriteRequest ToContract(
            this ITreatmentFromFavorites treatmentFromFavorites)
        {
            return new TreatmentFromFavoriteRequest
            {
                DateOfTreatment = treatmentFromFavorites.DiagnosisDate.ToString("yyyy-MM-dd"),
                FavoriteId = treatmentFromFavorites.FavoriteId,
                Remarks = treatmentFromFavorites.Remarks
            };
        }

        /// <summary>
        /// The history factory is invoked before the null check, so a null contract yields a fresh,
        /// empty history from the factory rather than null.
        /// </summary>
        public static ICombinedEstrusHistory ToDomainModel(
            this EstrusHistoryContractV2 estrusHistoryContract,
            Func<ICombinedEstrusHistory> combinedEstrusHistory,
            Func<ICombinedEvent> combinedEvent)
        {
            var result = combinedEstrusHistory.Invoke();

            if (estrusHistoryContract == null)
            {
                return result;
            }

            result.EarTagNumber = estrusHistoryContract.EarTagNumber;
            result.CattleName = estrusHistoryContract.AnimalName;
            result.LastCalvingDate = estrusHistoryContract.LastCalvingDate;

            List<ICombinedEvent> combinedEvents = new List<ICombinedEvent>();
            
            // Events must be non-null, as must each event's EstrusCategory, NotificationType and
            // PregnancyState, because their LocalizedName and Value are read without guards.
            foreach (var notificationEvent in estrusHistoryContract.Events)
            {
                // The event factory is called once per event, so it must return a new instance on
                // each call; if it returned a shared object, every list entry would be that same
                // object holding the last event's values.
                var item = combinedEvent.Invoke();

                item.BullName = notificationEvent.BullName;
                item.DaysSincePreviousEstrus = notificationEvent.DaysSincePreviousEstrus;
                item.EstrusCategory = new LocalizedListItem
                {
                    ItemText = notificationEvent.EstrusCategory.LocalizedName,
                    ItemValue = notificationEvent.EstrusCategory.Value
                };
                item.NotificationType = new LocalizedListItem
                {
                    ItemText = notificationEvent.NotificationType.LocalizedName,
                    ItemValue = notificationEvent.NotificationType.Value
                };
                item.EventDate = notificationEvent.EventDate;
                item.NotificationId = notificationEvent.NotificationId;
                item.PregnancyState = new LocalizedListItem
                {
                    ItemText = notificationEvent.PregnancyState.LocalizedName,
                    ItemValue = notificationEvent.PregnancyState.Value
                };
                item.Unobserved = notificationEvent.Unobserved;
                item.BullEartagNumber = notificationEvent.BullEartagNumber;
                item.InseminationDateTo = notificationEvent.InseminationDateTo;
                item.InseminationHusbandryName = notificationEvent.InseminationHusbandryName;
                item.InseminationNumber = notificationEvent.InseminationNumber;
                item.LactationNumber = notificationEvent.LactationNumber;
                item.Sexing = notificationEvent.Sexing;
                item.DataSource = notificationEvent.DataSource;

                combinedEvents.Add(item);
            }

            // The list is assigned only after the loop, so the history never exposes a half-filled
            // event list.
            result.CombinedEvents = combinedEvents;

            return result;
        }

        /// <summary>
        /// Unlike the other factory-based mappers, this one throws ArgumentNullException for a null
        /// input. VALMELINNumber is stored as ValmelinNumber.
        /// </summary>
        public static IAnimalHusbandryAddress ToDomainModel(
            this HusbandryResult husbandryResult,
            Func<IAnimalHusbandryAddress> animalHusbandryAddressFactory)
        {
            if (husbandryResult == null)
            {
                throw new ArgumentNullException(nameof(husbandryResult));
            }

            var husbandryAddress = animalHusbandryAddressFactory.Invoke();

            husbandryAddress.ValmelinNumber = husbandryResult.VALMELINNumber;
            husbandryAddress.Street = husbandryResult.Street;
            husbandryAddress.City = husbandryResult.City;
            husbandryAddress.PostCode = husbandryResult.PostCode;
            husbandryAddress.Name = husbandryResult.Name;
            
            return husbandryAddress;
        }

        /// <summary>
        /// The Select is deferred, so every enumeration of the result calls the factory again and
        /// yields new model instances. A null source throws ArgumentNullException from Select.
        /// </summary>
        public static IEnumerable<IActionCalendar> ToDomainModels(
            this IEnumerable<ActionCalendarContract> actionCalendarContracts,
            Func<IActionCalendar> actionCalendarFunc)
        {
            return actionCalendarContracts.Select(x => x.ToDomainModel(actionCalendarFunc));
        }

        public static IActionCalendar ToDomainModel(this ActionCalendarContract contract, Func<IActionCalendar> actionCalendarFunc)
        {
            IActionCalendar model = actionCalendarFunc();

            model.ActionCalendarId = contract.Id;
            model.AnimalName = contract.AnimalName;
            model.EarTagNumber = contract.EarTagNumber;
            // The raw event number is cast to BreedingNotificationEventType without range
            // checking, so a value with no enum member is kept as an unnamed enum value.
            model.NextUpcomingEventTypeId = (BreedingNotificationEventType)contract.NextUpcomingEvent_ET;
            model.UpcomingEventDate = contract.UpcomingEventDate;

            return model;
        }
    }
}
