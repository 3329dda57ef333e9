/*
 * Carries out HTTP verbs against the label base service using the shared cached client. Every call
 * reads Config at that moment and passes its URL and label base token to HttpClientProvider, so a
 * later Configure call affects the next request. Configure must run first, or Config is null.
 */
namespace IxnoVan.LabelBaseService.Application.Services
{
    using Interfaces;

    using RestSharp;

    using System;
    using System.Threading.Tasks;

    public class ServiceMethods : IServiceMethods<RestRequest, RestResponse>
    {
        private readonly ILabelBaseServiceSettings _settings;

        public ServiceMethods(ILabelBaseServiceSettings settings)
        {
            this._settings = settings ?? throw new ArgumentNullException(nameof(settings));
        }

        /// <summary>
        /// POST goes through the execute delegate with Method.Post, while the other verbs use their
        /// own verb-specific delegates.
        /// </summary>
        public virtual Task<RestResponse> PostAsync(RestRequest request) =>
            HttpClientProvider.GetHttpClient(this._settings.Config.Url, this._settings.Config.LabelBaseToken).IndirectExecuteAsync(request, Method.Post);

        public virtual Task<RestResponse> GetAsync(RestRequest request) =>
            HttpClientProvider.GetHttpClient(this._settings.Config.Url, this._settings.Config.LabelBaseToken).IndirectGetAsync(request);

        public virtual Task<RestResponse> PutAsync(RestRequest request) =>
            HttpClientProvider.GetHttpClient(this._settings.Config.Url, this._settings.Config.LabelBaseToken).IndirectPutAsync(request);

        public virtual Task<RestResponse> DeleteAsync(RestRequest request) =>
            HttpClientProvider.GetHttpClient(this._settings.Config.Url, this._settings.Config.LabelBaseToken).IndirectDeleteAsync(request);
    }
}
