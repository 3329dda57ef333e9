/*
 * Obtains a label-base token in three steps. It awaits the manufacturer key, sends a TokenRequest
 * built from that key and the currently selected valmelin number, and maps the response onto a
 * factory-created token object. The two awaits run one after the other because the request needs
 * the key. The response's Success flag is inverted into IsError on the returned object.
 */
using System;
using System.Threading.Tasks;
using IxnoVan.LabelBaseService.Interfaces;
using IxnoVan.LabelBaseService.Requests;
using IxnoVan.LabelBaseService.Responses;
using IxnoVan.Domain.DataObjects;
using IxnoVan.Domain.Interfaces;

namespace IxnoVan.Domain.Managers
{
    public class LabelBaseTokenManager : ILabelBaseTokenManager
    {
        readonly ILabelBaseTokenService _labelBaseTokenService;
        readonly IManufacturerKeyProvider _manufacturerKeyProvider;
        readonly IValmelinNumberSelectionStatus _valmelinNumberSelectionStatus;
        /// <summary>
        /// Invoked once per mapping to obtain the object that receives the token and error flag.
        /// </summary>
        readonly Func<ILabelBaseToken> _labelBaseTokenFactory;

        public LabelBaseTokenManager( 
            ILabelBaseTokenService labelBaseTokenService, 
            IManufacturerKeyProvider manufacturerKeyProvider,
            IValmelinNumberSelectionStatus valmelinNumberSelectionStatus,
            Func<ILabelBaseToken> labelBaseTokenFactory )
        {
            _labelBaseTokenService = labelBaseTokenService ?? throw new ArgumentNullException( nameof( labelBaseTokenService ) );
            _manufacturerKeyProvider = manufacturerKeyProvider ?? throw new ArgumentNullException( nameof( manufacturerKeyProvider ) );
            _valmelinNumberSelectionStatus = valmelinNumberSelectionStatus ?? throw new ArgumentNullException( nameof( valmelinNumberSelectionStatus ) );
            _labelBaseTokenFactory = labelBaseTokenFactory ?? throw new ArgumentNullException( nameof( labelBaseTokenFactory ) );
        }

        public virtual async Task<ILabelBaseToken> GetTokenAsync()
        {
            var manufactureKey = await _manufacturerKeyProvider.ProvideAsync();
            // The first TokenRequest argument is the fixed value 3. The valmelin number is read
            // when the request is built, so it follows the current selection state.
            var tokenResponse = await IxnoVanWSExceptionHandler.HandleRequestTaskAsync( 
                _labelBaseTokenService.GetTokenAsync( 
                    new TokenRequest( 
                        3, manufactureKey.Key, _valmelinNumberSelectionStatus.CurrentValmelinNumber ) ) );
            return MapToLabelBaseToken( tokenResponse, _labelBaseTokenFactory );
        }

        /// <summary>
        /// Static, so the result depends only on its arguments and it can be called without a
        /// manager instance.
        /// </summary>
        internal static ILabelBaseToken MapToLabelBaseToken( TokenResponse tokenResponse, Func<ILabelBaseToken> labelBaseTokenFactory )
        {
            var result = labelBaseTokenFactory();
            // Token is copied even when Success is false, so an error result can still carry the
            // returned token value.
            result.Token = tokenResponse.Token;
            result.IsError = !tokenResponse.Success;
            return result;
        }
    }
}
