using System;
using System.Linq;
using System.Threading.Tasks;
using IxnoVan.Common.Interfaces;
using IxnoVan.Domain.Common;
using IxnoVan.Domain.DataObjects;
using IxnoVan.Domain.Interfaces;
using SmartW = IxnoVan.Localizations.Localized;
using VALMELIN.AnimalTracing;
using VALMELIN.Domain.DataObjects;
using VALMELIN.Domain.Managers;


namespace IxnoVan.Domain.Managers
{
    /// <summary>
    /// Manages IxnoVan logic for retrieving animal detail data.
    /// </summary>
    public class ScAnimalDetailManager : AnimalDetailManager, ISCAnimalDetailManager
    {



        /// <summary>
        /// Permission to edit transponder numbers depends on these two collaborators, the ZO
        /// membership status and the current cattle selection.
        /// </summary>
        readonly IValmelinNumberSelectionStatus _valmelinNumberSelectionStatus;
        readonly IWebserviceConfigurator _webserviceConfigurator;
        readonly ICurrentlySelectedCattleList _currentlySelectedCattleList;
        readonly IZoCattleDetailProvider _zoCattleDetailProvider;
        readonly IAnimalDetailProvider _animalDetailProvider;
        

        /// <summary>
        /// Initializes a new instance of the <see cref="ScAnimalDetailManager"/> class. 
        /// </summary>
        public ScAnimalDetailManager(VALMELIN.AnimalTracing.IAnimalTracing animalTracing, 
                                     IZoCattleDetailProvider zoCattleDetailProvider,
                                     IAnimalDetailProvider animalDetailProvider,
                                     IValmelinNumberSelectionStatus valmelinNumberSelectionStatus,
                                     ICurrentLoginUserInfo currentLoginUserInfo,
                                     IWebserviceConfigurator webserviceConfigurator,
                                     ICurrentlySelectedCattleList currentlySelectedCattleList) : base(animalTracing, currentLoginUserInfo)
        {

            _valmelinNumberSelectionStatus = valmelinNumberSelectionStatus ?? throw new ArgumentNullException(nameof(valmelinNumberSelectionStatus));
            _webserviceConfigurator = webserviceConfigurator ?? throw new ArgumentNullException(nameof(webserviceConfigurator));
            _currentlySelectedCattleList = currentlySelectedCattleList ?? throw new ArgumentNullException(nameof(currentlySelectedCattleList));
            _animalDetailProvider = animalDetailProvider ?? throw new ArgumentNullException(nameof(animalDetailProvider));
            _zoCattleDetailProvider = zoCattleDetailProvider ?? throw new ArgumentNullException(nameof(zoCattleDetailProvider));
        }



        /// <summary>
        /// Gets or sets whether this instance is permitted to edit transponder numbers.
        /// </summary>
        public virtual bool IsPermittedToEditTransponderNumber { get; set; }

        /// <summary>
        /// Gets the animal detail for the eartag number asynchronous.
        /// </summary>
        /// <param name="earTagNumber"></param>
        /// <returns></returns>
        public override async Task<AnimalDetailData> GetAnimalDetailAsync(string earTagNumber)
        {

            ParameterCheckHandler.ArgumentNullGuard(earTagNumber);

            AnimalDetailData animalDetailData;

            try
            {

                // Reset the webservice configuration before each request, so a configuration left
                // by an earlier call is not reused for this lookup.
                await _webserviceConfigurator.ResetDefaultConfigAsync(true);

                // Local eartag numbers are passed unchanged. Any other number is normalised to the
                // validated length first, and that normalised number is also used for the
                // permission check.
                var validEartagNumber = (EartagUtil.IsLocal(earTagNumber)) ? earTagNumber : EartagUtil.ToValidatedLengthEartagNumber(earTagNumber);
                var isForeign = IsForeign(validEartagNumber);

                animalDetailData = await IxnoVanWSExceptionHandler.HandleRequestTaskAsync(_animalDetailProvider.GetAsync(validEartagNumber, isForeign));

                // This runs only after the detail fetch succeeds. If the fetch throws, the
                // permission flag keeps its previous value.
                await SetPermissionToEditTransponderNumberAsync(validEartagNumber);

            }
            catch (Exception ex)
            {
                // Every failure is wrapped as a DomainException with the animal detail title. If
                // the inner exception has no message, the generic unknown-error text is used
                // instead.
                throw new Taldara.Components.Exceptions.DomainException(VALMELIN.Localizations.Localized.titleAnimalDetailHead, (string.IsNullOrEmpty(ex.Message) ? VALMELIN.Localizations.Localized.msgUnknownError : ex.Message), ex);
            }
         
            return animalDetailData;

        }


        /// <summary>
        /// Gets the zo cattle detail cattle detail asynchronous.
        /// </summary>
        /// <param name="eartagNumber"></param>
        /// <returns></returns>
        public virtual async Task<ZoCattleDetailData> GetZoCattleDetailAsync(string eartagNumber)
        {

            ParameterCheckHandler.ArgumentNullGuard(eartagNumber);

            await _webserviceConfigurator.ResetDefaultConfigAsync(true);

            return await IxnoVanWSExceptionHandler.HandleRequestTaskAsync(_zoCattleDetailProvider.GetDetailAsync(eartagNumber));
        }

        /// <summary>
        /// Determines if specified animal is foreign
        /// </summary>
        public virtual async Task<bool> IsForeignAnimalAsync(string earTagNumber)
        {
            ParameterCheckHandler.ArgumentNullGuard(earTagNumber);
            var result = IsForeign(earTagNumber);
            return await Task.FromResult(result);
        }



        /// <summary>
        /// Sets the permission to edit transponder number asynchronously.
        /// </summary>
        /// <param name="earTagNumber">The eartag number to check.</param>
        protected virtual async Task SetPermissionToEditTransponderNumberAsync(string earTagNumber)
        {

            var isZOMember = _valmelinNumberSelectionStatus.HasZoMembership;
            // The animal counts as unselected when the current cattle list is empty or does not
            // contain this eartag.
            var notSelectingAnimals = (!_currentlySelectedCattleList.CurrentCattleList.Any() || IsForeign(earTagNumber));

            // Editing is allowed only for ZO members, and only for an animal found in the current
            // selection.
            this.IsPermittedToEditTransponderNumber = (isZOMember && (!notSelectingAnimals));

            await Task.CompletedTask;

        }

        /// <summary>
        /// Whether the specified eartag number is foreign to the current animal list.
        /// </summary>
        /// <returns>If no animal selection then it's likely the cattle to edit is foreign.</returns>
        internal bool IsForeign(string earTagNumber)
        {
            // The match ignores case. With an empty list every eartag counts as foreign, so
            // editing is never permitted then.
            return !_currentlySelectedCattleList.CurrentCattleList.Any(cc => cc.EarTagNumber.Equals(earTagNumber, StringComparison.InvariantCultureIgnoreCase));
        }


    }
}
