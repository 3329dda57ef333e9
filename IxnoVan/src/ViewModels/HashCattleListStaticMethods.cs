/*
 * Sorts, builds and configures the item view models of a cattle list. Sort sends each sort type to
 * its own sorter, and each sorter returns a new list. GetPickers labels the sort options through
 * GetSortCaption. CreateHashCattleListItemViewModels fills new items from entities;
 * VerifyDisplayAgeInMonth and TryAppendLabelBaseLogos then set their display flags, each only when
 * the config enables it. The two config helpers compare or copy the same two flags, age-in-months
 * and the label selection, between a config view model and a config.
 */
using IxnoVan.Domain.DataObjects;
using IxnoVan.Domain.ValueObjects;
using IxnoVan.Enums;
using IxnoVan.ItemViewModels;
using System;
using System.Collections.Generic;
using System.Linq;
using Taldara.Components.XamarinForms.ListPicker;
using VALMELIN.Localizations;

namespace IxnoVan.ViewModels
{
    public static class HashCattleListStaticMethods
    {        
        public static IList<IHashCattleListItemViewModel> Sort(this IList<IHashCattleListItemViewModel> list, SortType sortType)
        {
            // An empty input gives a fresh empty list, so, as in every other branch, the caller
            // never gets back the instance it passed in.
            if (!list.Any())
            {
                return new List<IHashCattleListItemViewModel>();
            }

            // An unrecognised sort type returns a copy in the original order.
            return sortType switch
            {
                SortType.MainNumber => SortCattleListByMainNumber(list),
                SortType.Name => SortCattleListByName(list),
                SortType.BirthDate => SortCattleListByBirthDate(list),
                SortType.BreedCode => SortCattleListByBreedCode(list),
                SortType.Transponder => SortCattleListByTransponder(list),
                _ => new List<IHashCattleListItemViewModel>(list)
            };
        }

        /// <summary>
        /// The order comes entirely from EarTagNumberComparer; OrderBy is stable, so items the
        /// comparer counts as equal keep their input order.
        /// </summary>
        public static IList<IHashCattleListItemViewModel> SortCattleListByMainNumber(this IList<IHashCattleListItemViewModel> list)
            => new List<IHashCattleListItemViewModel>(
                list.OrderBy(x => x.EarTagNumber, EarTagNumberComparer.CreateInstance())
            );

        /// <summary>
        /// The first key puts animals with a null or empty name last; the rest order by name, then
        /// birth date, then ear tag. Example: names "Bella", "", "Anna" become "Anna", "Bella", "".
        /// </summary>
        public static IList<IHashCattleListItemViewModel> SortCattleListByName(this IList<IHashCattleListItemViewModel> list)
            => new List<IHashCattleListItemViewModel>(
                list.OrderBy(animal => string.IsNullOrEmpty(animal.Name) ? 1 : 0)
                    .ThenBy(animal => animal.Name)
                    .ThenBy(animal => animal.BirthDate)
                    .ThenBy(animal => animal.EarTagNumber)
            );

        /// <summary>
        /// Stable ordering, so animals with the same birth date keep their input order.
        /// </summary>
        public static IList<IHashCattleListItemViewModel> SortCattleListByBirthDate(this IList<IHashCattleListItemViewModel> list)
            => new List<IHashCattleListItemViewModel>(
                list.OrderBy(x => x.BirthDate)
            );

        /// <summary>
        /// The result holds animals with non-numeric breed codes first, in code order, followed by
        /// animals whose codes are numeric or empty, in numeric order.
        /// </summary>
        public static IList<IHashCattleListItemViewModel> SortCattleListByBreedCode(this IList<IHashCattleListItemViewModel> list)
        {
            var sorted = new List<IHashCattleListItemViewModel>();
            
            sorted.AddRange(GetListItemViewModelsSortedWithAlphaBreedCode(list));
            
            // The Contains check skips any animal the alphabetic pass already added; it is a
            // linear scan of the growing list for each candidate.
            sorted.AddRange(GetItemViewModelsWithBreedCode(list)
                    .Where(itemViewModel => !sorted.Contains(itemViewModel))
                );
            
            return sorted;
        }

        /// <summary>
        /// Keeps animals whose code parses as an int or is null or empty. An empty code gets key 0,
        /// so codes "12", "", "3" come out as "", "3", "12"; a negative code such as "-1" sorts
        /// before the empty ones.
        /// </summary>
        internal static IEnumerable<IHashCattleListItemViewModel> GetItemViewModelsWithBreedCode(
            IEnumerable<IHashCattleListItemViewModel> list)
            => new List<IHashCattleListItemViewModel>(
                list.Where(animal => int.TryParse(animal.BreedCode, out _) || string.IsNullOrEmpty(animal.BreedCode))
                    .OrderBy(animal => int.TryParse(animal.BreedCode, out var numericValues) ? numericValues : 0)
                );

        /// <summary>
        /// A code such as "007" parses as an int and so falls to the numeric group instead of this
        /// one; the codes kept here sort with the default string comparer.
        /// </summary>
        internal static IEnumerable<IHashCattleListItemViewModel> GetListItemViewModelsSortedWithAlphaBreedCode(
            IEnumerable<IHashCattleListItemViewModel> list)
            => new List<IHashCattleListItemViewModel>(
                list.Where(animal => animal.BreedCode.IsValidString() && !int.TryParse(animal.BreedCode, out _))
                    .OrderBy(animal => animal.BreedCode)
            );

        /// <summary>
        /// Animals with a transponder code come first, ordered by that code; animals without one
        /// follow. Ties fall back to birth date, then ear tag.
        /// </summary>
        public static IList<IHashCattleListItemViewModel> SortCattleListByTransponder(this IList<IHashCattleListItemViewModel> list)
            => new List<IHashCattleListItemViewModel>(
                list.OrderBy(animal => animal.TransponderCode.HasValue ? 0 : 1)
                    .ThenBy(animal => animal.TransponderCode.GetValueOrDefault())
                    .ThenBy(animal => animal.BirthDate)
                    .ThenBy(animal => animal.EarTagNumber)
            );

        /// <summary>
        /// Unknown sort types get an empty caption.
        /// </summary>
        public static string GetSortCaption(this SortType sortType)
            => sortType switch
            {
                SortType.MainNumber => Localized.AnimalListSortType0,
                SortType.Name => Localized.AnimalListSortType1,
                SortType.BirthDate => Localized.AnimalListSortType2,
                SortType.BreedCode => Localizations.Localized.AnimalListSortType4,
                SortType.Transponder => Localizations.Localized.AnimalListSortType3,
                _ => string.Empty
            };

        /// <summary>
        /// IndexValue carries the enum's int value, so the picked entry maps straight back to a
        /// SortType. If Transponder is the selected type but the flag is false, no entry is marked
        /// selected.
        /// </summary>
        public static List<SimpleSelectableItemViewModel> GetPickers(SortType selectedSortType, bool hasZoMembership)
        {
            var pickers = new List<SimpleSelectableItemViewModel>
            {
                new SimpleSelectableItemViewModel
                {
                    MainText = GetSortCaption(SortType.MainNumber),
                    IsSelected = selectedSortType == SortType.MainNumber, 
                    IndexValue = (int)SortType.MainNumber
                },
                new SimpleSelectableItemViewModel
                {
                    MainText = GetSortCaption(SortType.Name),
                    IsSelected = selectedSortType == SortType.Name, 
                    IndexValue = (int)SortType.Name
                },
                new SimpleSelectableItemViewModel
                {
                    MainText = GetSortCaption(SortType.BirthDate), 
                    IsSelected = selectedSortType == SortType.BirthDate,
                    IndexValue = (int)SortType.BirthDate
                },
                new SimpleSelectableItemViewModel
                {
                    MainText = GetSortCaption(SortType.BreedCode), 
                    IsSelected = selectedSortType == SortType.BreedCode,
                    IndexValue = (int)SortType.BreedCode
                }
            };

            // The transponder option is offered only with this membership flag.
            if (hasZoMembership)
                pickers.Add(new SimpleSelectableItemViewModel
                {
                    MainText = GetSortCaption(SortType.Transponder),
                    IsSelected = selectedSortType == SortType.Transponder,
                    IndexValue = (int)SortType.Transponder
                });

            return pickers;
        }
        
        /// <summary>
        /// The factory is called once per entity, so each entity gets its own view model; entities
        /// are read once and the result is a finished list, not a lazy sequence.
        /// </summary>
        internal static IEnumerable<IHashCattleListItemViewModel> CreateHashCattleListItemViewModels(this IEnumerable<ICattleEntity> entities, IHashCattleListConfig config, Func<IHashCattleListItemViewModel> hashCattleListItemViewModelFunc)
        {
            var viewModels = new List<IHashCattleListItemViewModel>();
            
            foreach (var entity in entities)
            {
                var viewModel = hashCattleListItemViewModelFunc.Invoke();
                
                viewModel.SetItemViewModel(entity, config);
                
                viewModels.Add(viewModel);
            }
            
            return viewModels;
        }

        internal static void AddLabelBaseLogos(this IEnumerable<IHashCattleListItemViewModel> cattleListItemViewModels,
            IEnumerable<CattleLabelBaseValue> cattleLabelBaseValues)
        {
            foreach (var cattleListItemViewModel in cattleListItemViewModels)
            {
                // Lookups happen only when the values are an IList; any other sequence counts as
                // empty, and then no logos are set. When several records share an ear tag, the
                // first one wins.
                var cattleLabelBaseValue = (cattleLabelBaseValues as IList<CattleLabelBaseValue> ?? new List<CattleLabelBaseValue>())
                        .FirstOrDefault(x => x.EarTagNumber == cattleListItemViewModel.EarTagNumber);
                
                // Items without a matching record keep their current logo and flag.
                if (cattleLabelBaseValue == null)
                    continue;
                
                cattleListItemViewModel.LabelBaseLogo = cattleLabelBaseValue.Logo;
                // The logo is displayed only when IsValidString accepts it, even though it is
                // assigned in any case.
                cattleListItemViewModel.IsLabelBaseLogoDisplayed = cattleLabelBaseValue.Logo.IsValidString();
            }
        }
        

        /// <summary>
        /// Returns true when either flag differs; the view model's label flag is named
        /// IsIpsSuisseLabelSelected, while the config's is IsIpsSuisseSelected.
        /// </summary>
        internal static bool IsHashCattleListConfigChanged(this IHashCattleListConfigViewModel viewModel,
            IHashCattleListConfig initialHashCattleListConfig)
            => initialHashCattleListConfig.IsAgeInMonthSelected != viewModel.IsAgeInMonthSelected || 
               initialHashCattleListConfig.IsIpsSuisseSelected != viewModel.IsIpsSuisseLabelSelected;

        /// <summary>
        /// The factory supplies a new config, and only these two flags are copied onto it.
        /// </summary>
        internal static IHashCattleListConfig MapSelectedConfigToHashCattleListConfig(
            this IHashCattleListConfigViewModel viewModel, Func<IHashCattleListConfig> factory)
        {
            var config = factory.Invoke();
            
            config.IsAgeInMonthSelected = viewModel.IsAgeInMonthSelected;
            config.IsIpsSuisseSelected = viewModel.IsIpsSuisseLabelSelected;

            return config;
        }

        internal static void VerifyDisplayAgeInMonth(this IEnumerable<IHashCattleListItemViewModel> hashCattleListItemViewModels,  IHashCattleListConfig hashCattleListConfig)
        {
            // This only switches the flag on; when the option is off, items keep whatever value
            // they already had.
            if (hashCattleListConfig.IsAgeInMonthSelected == false)
                return;

            foreach (var hashCattleListItemViewModel in hashCattleListItemViewModels)
            {
                hashCattleListItemViewModel.IsAgeMonthDisplayed = true;
            }
        }

        internal static void TryAppendLabelBaseLogos(this IEnumerable<IHashCattleListItemViewModel> cattleListItemViewModels,
            IEnumerable<CattleLabelBaseValue> cattleLabelBaseValueList, IHashCattleListConfig config)
        {
            // Logos are applied only when the label option is selected; otherwise the items are
            // left unchanged.
            if (config.IsIpsSuisseSelected == false)
                return;
           
            AddLabelBaseLogos(cattleListItemViewModels, cattleLabelBaseValueList);
        }
    }
}
