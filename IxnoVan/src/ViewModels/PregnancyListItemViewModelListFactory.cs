/*
 * Builds pregnancy list items for the cattle on an accompanying document by asking the potential
 * pregnancy request manager which of them may be pregnant. An empty list is returned when there is
 * no current VALMELIN number or no cattle. Otherwise one request parameter is built per female
 * animal, the parameters are sent, and each returned cow is wrapped in a new list item from the
 * injected factory. All parameters in a call share the transport date, VALMELIN number, app and
 * device details, and one manufacturer key.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using IxnoVan.Domain.Enums;
using IxnoVan.Domain.Interfaces;
using IxnoVan.Domain.ValueObjects;
using Xamarin.Essentials.Interfaces;
using Localized = IxnoVan.Localizations.Localized;

namespace IxnoVan.ViewModels
{
	public class PregnancyListItemViewModelListFactory : IPregnancyListItemViewModelListFactory
	{
		private readonly Func<ICattlePregnancyListItemViewModel> _cattlePregnancyListItemViewModelFactory;
		private readonly IAppInfo _appInfo;
		private readonly IDeviceInfo _deviceInfo;
		private readonly IValmelinNumberSelectionStatus _valmelinNumberSelectionStatus;
		private readonly ICattlePotentialPregnancyRequestManager _potentialPregnancyRequestManager;
		private readonly IManufacturerKeyProvider _manufacturerKeyProvider;

		public PregnancyListItemViewModelListFactory(
			Func<ICattlePregnancyListItemViewModel> cattlePregnancyListItemViewModelFactory,
			IAppInfo appInfo,
			IDeviceInfo deviceInfo,
			IValmelinNumberSelectionStatus valmelinNumberSelectionStatus,
			ICattlePotentialPregnancyRequestManager potentialPregnancyRequestManager,
			IManufacturerKeyProvider manufacturerKeyProvider
		)
		{
			_cattlePregnancyListItemViewModelFactory = cattlePregnancyListItemViewModelFactory;
			_appInfo = appInfo;
			_deviceInfo = deviceInfo;
			_valmelinNumberSelectionStatus = valmelinNumberSelectionStatus;
			_potentialPregnancyRequestManager = potentialPregnancyRequestManager;
			_manufacturerKeyProvider = manufacturerKeyProvider;
		}

		/// <summary>
		/// A null cattleListItems is treated like an empty list. The items come back in the order
		/// the request manager returns its cows.
		/// </summary>
		public virtual async Task<IEnumerable<ICattlePregnancyListItemViewModel>> CreateCattlePregnancyListItemViewModelListAsync(
			IEnumerable<AccompanyingDocumentCattleListItemViewModel>? cattleListItems,
			DateTime leavingDate)
		{
			// Without a current VALMELIN number no request can be built, so an empty list is returned.
			if (_valmelinNumberSelectionStatus.CurrentValmelinNumber == null)
			{
				return new List<CattlePregnancyListItemViewModel>();
			}

			// The items are materialized once, so the emptiness check and the request building see
			// the same items.
			var cattleListItemDescriptors = cattleListItems?.ToList() ?? new List<AccompanyingDocumentCattleListItemViewModel>();

			if (cattleListItemDescriptors.Any() == false)
			{
				return new List<CattlePregnancyListItemViewModel>();
			}

			var potentialPregnantCowRequestParams = await CreatePotentialPregnantCowRequestParamsAsync(
				cattleListItemDescriptors.ToList(), leavingDate, _valmelinNumberSelectionStatus.CurrentValmelinNumber.Value);

			// Each cow in the response gets its own list item instance from the factory,
			// initialized with its ear tag number and name.
			return (await _potentialPregnancyRequestManager.GetPotentialPregnantCattleAsync(potentialPregnantCowRequestParams))
				.Select(cow =>
				{
					var listItem = _cattlePregnancyListItemViewModelFactory.Invoke();
					listItem.Initialize(cow.EarTagNumber, cow.Name);

					return listItem;
				})
				.ToList();
		}

		protected virtual async Task<List<PotentialPregnantCowRequestParam>> CreatePotentialPregnantCowRequestParamsAsync(IEnumerable<AccompanyingDocumentCattleListItemViewModel> cattleListItems, DateTime leavingDate, int valmelinNumber)
		{
			// The key is fetched once per call and before filtering, so it is requested even when
			// none of the items are female.
			var manufacturerKey = (await _manufacturerKeyProvider.ProvideAsync()).Key!;

			return cattleListItems
				.Where(c => c.Gender == Gender.Female)
				.Select(listItem => new PotentialPregnantCowRequestParam
				{
					EartagNumber = listItem.EarTagNumber!,
					Name = listItem.Name!,
					TransportDate = leavingDate,
					ValmelinNumber = valmelinNumber,
					AppName = Localized.applicationName,
					AppVersion = _appInfo.VersionString,
					Lcid = (ushort)Localized.Culture.LCID,
					OperatingSystem = _deviceInfo.Platform.ToString(),
					ManufacturerKey = manufacturerKey
				})
				.ToList();
		}
	}
}
