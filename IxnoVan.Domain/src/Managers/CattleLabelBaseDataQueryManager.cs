/*
 * Joins locally stored label notifications with stored production sectors to give, for each ear
 * tag, the sector name and logo used for labels. Notifications are read first, and if there are
 * none the sector store is never queried. Each notification is matched to the first sector whose
 * key equals its sector key. Notifications with no matching sector are dropped from the result.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using Taldara.Components.Database;
using IxnoVan.Domain.DataObjects;
using IxnoVan.Domain.Interfaces;
using IxnoVan.Domain.ValueObjects;

namespace IxnoVan.Domain.Managers
{
	public class CattleLabelBaseDataQueryManager : ICattleLabelBaseDataQueryManager
	{
		private readonly IRepository<ProductionSectorEntity> _productionSectorRepo;
		private readonly IRepository<LabelNotificationEntity> _labelNotificationRepo;

		public CattleLabelBaseDataQueryManager(
			IRepository<ProductionSectorEntity> productionSectorRepo,
			IRepository<LabelNotificationEntity> labelNotificationRepo)
		{
			_productionSectorRepo = productionSectorRepo ?? throw new ArgumentNullException(nameof(productionSectorRepo));
			_labelNotificationRepo = labelNotificationRepo ?? throw new ArgumentNullException(nameof(labelNotificationRepo));
		}

		public virtual async Task<IEnumerable<CattleLabelBaseValue>> GetCattleLabelBaseValueListAsync()
		{
			var labelNotificationEntities =
				(await _labelNotificationRepo.GetAsync(x => true))?.ToList() ?? new List<LabelNotificationEntity>();
			// This early return skips the second repository read when there is nothing to join.
			if (!labelNotificationEntities.Any())
			{
				return Enumerable.Empty<CattleLabelBaseValue>();
			}

			var productionSectorEntities = (await _productionSectorRepo.GetAsync(x => true))?.ToList() ?? new List<ProductionSectorEntity>();

			var list = new List<CattleLabelBaseValue>();
			// The lookup is a linear FirstOrDefault for each notification. For example,
			// notifications with sector keys 3 and 9 checked against sectors 3 and 5 give one
			// value, for the key-3 notification.
			list.AddRange(
				labelNotificationEntities.Select(labelNotificationEntity =>
						new
						{
							labelNotificationEntity,
							sectorEntity = productionSectorEntities.FirstOrDefault(p =>
								p.Key == labelNotificationEntity.ProductionSectorKey)
						})
					.Where(a => a.sectorEntity != null)
					.Select(a => new CattleLabelBaseValue(a.labelNotificationEntity.EarTagNumber, a.sectorEntity.Name,
						a.sectorEntity.Logo)));
			return list;
		}
	}
}
