/*
 * Downloads production sectors from the label-base service and replaces the local
 * production-sector store, which CattleLabelBaseDataQueryManager joins against label
 * notifications. Each sector is stored with the current user's AgateNumber and VALMELIN number, a
 * name chosen by the UI language, and a logo reduced to raw base64. A null or failed response
 * leaves the stored sectors as they were.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using Taldara.Components.Database;
using IxnoVan.Common.Interfaces;
using IxnoVan.Domain.DataObjects;
using IxnoVan.Domain.Interfaces;
using IxnoVan.LabelBaseService.Interfaces;
using IxnoVan.LabelBaseService.Responses;
using VALMELIN.Domain.Managers;
using VALMELIN.Localizations;

namespace IxnoVan.Domain.Managers
{
    public class LabelBaseProductionSectorListRequestManager : ILabelBaseProductionSectorListRequestManager
    {
        private readonly ICurrentLoginUserInfo _currentLoginUserInfo;
        private readonly IValmelinNumberSelectionStatus _valmelinNumberSelectionStatus;
        private readonly IWebserviceConfigurator _webserviceConfigurator;
        private readonly IProductionSectorService _productionSectorService;
        private readonly IRepository<ProductionSectorEntity> _productionSectorRepo;

        public LabelBaseProductionSectorListRequestManager(
            ICurrentLoginUserInfo currentLoginUserInfo,
            IValmelinNumberSelectionStatus valmelinNumberSelectionStatus,
            IWebserviceConfigurator webserviceConfigurator,
            IProductionSectorService productionSectorService,
            IRepository<ProductionSectorEntity> productionSectorRepo)
        {
            _currentLoginUserInfo = currentLoginUserInfo ?? throw new ArgumentNullException(nameof(currentLoginUserInfo));
            _valmelinNumberSelectionStatus = valmelinNumberSelectionStatus ?? throw new ArgumentNullException(nameof(valmelinNumberSelectionStatus));
            _webserviceConfigurator = webserviceConfigurator ?? throw new ArgumentNullException(nameof(webserviceConfigurator));
            _productionSectorService = productionSectorService ?? throw new ArgumentNullException(nameof(productionSectorService));
            _productionSectorRepo = productionSectorRepo ?? throw new ArgumentNullException(nameof(productionSectorRepo));
        }

        /// <summary>
        /// Fetching happens before caching, and only the cache step decides whether the response is
        /// usable.
        /// </summary>
        public virtual async Task RequestProductionSectorListAsync()
        {
            var productionSectorResponse = await GetProductionSectorsAsync();
            await CacheProductionSectorsAsync(productionSectorResponse);
        }

        internal async Task<ProductionSectorResponse> GetProductionSectorsAsync()
        {
            await _webserviceConfigurator.ResetLabelBaseConfigAsync(true);
            return
                await IxnoVanWSExceptionHandler.HandleRequestTaskAsync(
                    _productionSectorService.GetProductionSectorsAsync(1000000100));
        }

        internal async Task CacheProductionSectorsAsync(ProductionSectorResponse productionSectorResponse)
        {
            if (productionSectorResponse == null || !productionSectorResponse.Success)
            {
                return;
            }

            var productionSectorEntities = GetProductionSectorEntities(productionSectorResponse);

            // Entities are built into a list before the delete, so a failure while mapping leaves
            // the old sectors in place.
            await _productionSectorRepo.DeleteAllAsync();
            await _productionSectorRepo.CreateAsync(productionSectorEntities.Cast<ProductionSectorEntity>());
        }

        private IEnumerable<IProductionSectorEntity> GetProductionSectorEntities(ProductionSectorResponse productionSectorResponse)
        {
            // ToList runs the mapping once, so names use the culture that is current at caching
            // time, not the culture when the entities are read.
            return productionSectorResponse.Collection.Select(productionSector
                    => ProductionSectorEntity.CreateInstance(
                        _currentLoginUserInfo.CurrentUser.AgateNumber,
                        _valmelinNumberSelectionStatus.CurrentValmelinNumber,
                        productionSector.Key,
                        GetProductionSectorName(productionSector.Name),
                        TakeBase64String(productionSector.Logo),
                        productionSector.Genus,
                        productionSector.AllowLabelRegistrations))
                .ToList();
        }

        internal static string GetProductionSectorName(Name productionSectorName)
        {
            // The language comes from Localized.Culture in lower case. French and Italian get
            // their own names, and any other language, German included, falls back to De. For
            // example, it-CH gives It and en-US gives De.
            switch (Localized.Culture.TwoLetterISOLanguageName.ToLower())
            {
                case "fr":
                    return productionSectorName.Fr;
                case "it":
                    return productionSectorName.It;
                default:
                    return productionSectorName.De;
            }
        }

        internal static string TakeBase64String(string logoContract)
        {
            // Null and empty logos both become empty strings, so a stored logo is never null.
            if (string.IsNullOrEmpty(logoContract))
            {
                return string.Empty;
            }

            // A value with the PNG data-URI prefix has that prefix removed, and only then is the
            // JPEG prefix checked. Any other value, such as plain base64 or another image type,
            // passes through unchanged.
            if (logoContract.Contains("data:image/png;base64,"))
            {
                return logoContract.Replace("data:image/png;base64,", string.Empty);
            }

            if (logoContract.Contains("data:image/jpeg;base64,"))
            {
                return logoContract.Replace("data:image/jpeg;base64,", string.Empty);
            }

            return logoContract;
        }
    }
}
