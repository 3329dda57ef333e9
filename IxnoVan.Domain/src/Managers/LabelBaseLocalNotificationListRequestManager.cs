/*
 * Downloads the label notification history for the current user's label-base profile and replaces
 * the local notification store with it. The profile key comes from the SeldaDex profile setting
 * for the logged-in user's AgateNumber and the current VALMELIN number; without a key the request
 * is refused. The label-base webservice configuration is reset before the service call. A response
 * that is null or not successful leaves the store untouched.
 */
using System;
using System.Linq;
using System.Threading.Tasks;
using Taldara.Components.Database;
using IxnoVan.Common.Interfaces;
using IxnoVan.Domain.DataObjects;
using IxnoVan.Domain.Interfaces;
using IxnoVan.LabelBaseService.Interfaces;
using IxnoVan.LabelBaseService.Responses;
using VALMELIN.Domain.Managers;

namespace IxnoVan.Domain.Managers
{
	public class LabelBaseLocalNotificationListRequestManager : ILabelBaseLocalNotificationListRequestManager
	{
		private readonly ICurrentLoginUserInfo _currentLoginUserInfo;
		private readonly IValmelinNumberSelectionStatus _valmelinNumberSelectionStatus;
		private readonly IWebserviceConfigurator _webserviceConfigurator;
		private readonly INotificationHistoryService _notificationHistoryService;
		private readonly IRepository<LabelNotificationEntity> _labelNotificationRepo;
		private readonly ISeldaDexProfileSettingFacadeManager _seldaDexProfileSettingFacadeManager;

		public LabelBaseLocalNotificationListRequestManager(
			ICurrentLoginUserInfo currentLoginUserInfo,
			IValmelinNumberSelectionStatus valmelinNumberSelectionStatus,
			IWebserviceConfigurator webserviceConfigurator,
			INotificationHistoryService notificationHistoryService,
			IRepository<LabelNotificationEntity> labelNotificationRepo,
			ISeldaDexProfileSettingFacadeManager seldaDexProfileSettingFacadeManager)
		{
			_currentLoginUserInfo = currentLoginUserInfo ?? throw new ArgumentNullException(nameof(currentLoginUserInfo));
			_valmelinNumberSelectionStatus = valmelinNumberSelectionStatus ?? throw new ArgumentNullException(nameof(valmelinNumberSelectionStatus));
			_webserviceConfigurator = webserviceConfigurator ?? throw new ArgumentNullException(nameof(webserviceConfigurator));
			_notificationHistoryService = notificationHistoryService ?? throw new ArgumentNullException(nameof(notificationHistoryService));
			_labelNotificationRepo = labelNotificationRepo ?? throw new ArgumentNullException(nameof(labelNotificationRepo));
			_seldaDexProfileSettingFacadeManager =
				seldaDexProfileSettingFacadeManager ?? throw new ArgumentNullException(nameof(seldaDexProfileSettingFacadeManager));
		}

		public virtual async Task RequestLabelNotificationListAsync()
		{
			// The null-conditional operator makes a missing profile setting and a setting without
			// a key end in the same exception.
			var labelBaseProfileKey =
				(await _seldaDexProfileSettingFacadeManager.GetSeldaDexProfileSettingAsync(
					_currentLoginUserInfo.CurrentUser.AgateNumber,
					_valmelinNumberSelectionStatus.CurrentValmelinNumber))?.LabelBaseProfileKey;
			if (!labelBaseProfileKey.HasValue)
			{
				throw new InvalidOperationException("Label base profile key is not set.");
			}

			var notificationHistoryResponse = await GetNotificationHistoryAsync(labelBaseProfileKey.Value);
			await CacheLocalNotificationHistoryAsync(notificationHistoryResponse);
		}

		internal async Task<NotificationHistoryResponse> GetNotificationHistoryAsync(int labelBaseProfileKey)
		{
			// Switches the webservice configuration to label base before this call; failures of
			// the request are handled by IxnoVanWSExceptionHandler.
			await _webserviceConfigurator.ResetLabelBaseConfigAsync(true);
			return
				await IxnoVanWSExceptionHandler.HandleRequestTaskAsync(
					_notificationHistoryService.GetLabelNotificationHistoryAsync(labelBaseProfileKey));
		}

		internal async Task CacheLocalNotificationHistoryAsync(
			NotificationHistoryResponse notificationHistoryResponse)
		{
			// Returning here keeps the previously cached notifications instead of clearing them
			// when the service fails.
			if (notificationHistoryResponse == null || !notificationHistoryResponse.Success)
			{
				return;
			}

			// Every entity is stamped with the current AgateNumber and VALMELIN number. ToList
			// builds all entities before the delete, so nothing is removed if creating an entity
			// throws.
			var labelNotificationEntities = notificationHistoryResponse.Collection.Select(
				labelNotification => LabelNotificationEntity.CreateInstance(_currentLoginUserInfo.CurrentUser.AgateNumber,
					_valmelinNumberSelectionStatus.CurrentValmelinNumber, labelNotification.EarTagNumber,
					labelNotification.ProductionSectorKey)).ToList();
			await _labelNotificationRepo.DeleteAllAsync();
			// Each created item is cast to LabelNotificationEntity for the repository; the store
			// is replaced as a whole, with no merging by ear tag.
			await _labelNotificationRepo.CreateAsync(labelNotificationEntities.Cast<LabelNotificationEntity>());
		}
	}
}
