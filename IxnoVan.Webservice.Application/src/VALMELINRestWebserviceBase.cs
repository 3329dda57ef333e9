/*
 * Sends authenticated HTTP requests through one HttpClient per instance and turns transport
 * failures and unsuccessful status codes into exceptions. GetHttpResponseMessage sets headers on
 * the shared client and dispatches by RequestMethod with a cancellation source and timeout. It
 * routes any thrown exception through FindAndThrowSpecificExceptions, and for a non-success reply
 * it calls ParseAndThrowException, which reads the error body through the injected parser. Headers
 * live on the client's DefaultRequestHeaders, so each call rewrites them before sending.
 */
using System;
using System.Net.Http;
using System.Threading.Tasks;
using System.Threading;
using Taldara.Components.Exceptions;
using System.Net;
using IxnoVan.Webservice.Responses;
using System.Collections.Generic;
using System.Json;

namespace IxnoVan.Webservice.Application
{
    public class VALMELINRestWebserviceBase
    {
        /// <summary>
        /// Used here only to read the body of an unsuccessful response.
        /// </summary>
        private readonly IRestWebserviceParserBase _WSParser;
        private readonly HttpClient _httpClient;
        /// <summary>
        /// Static and not readonly; both the HttpClient timeout set at construction and
        /// TimeOutInMilliSeconds derive from it, so 60 seconds gives 60000 ms.
        /// </summary>
        static int DEFAULT_TIME_OUT_IN_SECONDS = 60;

        public VALMELINRestWebserviceBase(IRestWebserviceParserBase WSParser)
        {
            _WSParser = WSParser;
            _httpClient = new HttpClient() { Timeout = TimeSpan.FromSeconds(DEFAULT_TIME_OUT_IN_SECONDS) };
        }

		class Parameters {
			public const string Error = "error";
			public const string Message = "message";
		}

        protected enum RequestMethod
        {
            Post, Put, Get, Delete
        }

        /// <summary>
        /// An empty hook called before every request; a subclass can add a language header to the
        /// shared client here.
        /// </summary>
        protected virtual void SetLanguageHeader(HttpClient httpClient)
        {
        }

        protected virtual void SetAuthorizationHeader(HttpClient httpClient, string accessToken)
        {
            // Removing first matters because the client is reused: otherwise the previous call's
            // token would remain and Add would put a second value beside it. A null or empty token
            // leaves the request with no Authorization header at all.
            if (httpClient.DefaultRequestHeaders.Contains("Authorization"))
            {
                httpClient.DefaultRequestHeaders.Remove("Authorization");
            }
            if(!string.IsNullOrEmpty(accessToken))
            {
                httpClient.DefaultRequestHeaders.Add("Authorization", "Bearer " + accessToken);
            }
        }

        protected async Task<HttpResponseMessage> GetHttpResponseMessage(Uri requestURI, string accessToken, RequestMethod requestMethod, HttpContent httpContent = null, Dictionary<string, string> additionalParams = null)
        {
            SetLanguageHeader(_httpClient);
            SetAuthorizationHeader(_httpClient, accessToken);

            HttpResponseMessage response = null;
            var cancellation = new CancellationTokenSource ();
            try
            {
                switch (requestMethod)
                {
                    case RequestMethod.Post:
                        // The ArgumentNullException is thrown inside the try, so it goes through
                        // FindAndThrowSpecificExceptions; having no inner exception, it is
                        // rethrown as itself.
                        if (httpContent == null)
                            throw new ArgumentNullException("httpContent");
                        // TimeoutAfter receives TimeOutInMilliSeconds and the same cancellation
                        // source whose token the request uses.
                        response = await _httpClient.PostAsync(requestURI, httpContent, cancellation.Token).TimeoutAfter(TimeOutInMilliSeconds, cancellation);
                        break;

                    case RequestMethod.Put:
                        if (httpContent == null)
                            throw new ArgumentNullException("httpContent");
                        response = await _httpClient.PutAsync(requestURI, httpContent, cancellation.Token).TimeoutAfter(TimeOutInMilliSeconds, cancellation);
                        break;

                    case RequestMethod.Get:
                        response = await _httpClient.GetAsync(requestURI, cancellation.Token).TimeoutAfter(TimeOutInMilliSeconds, cancellation);
                        break;

                    case RequestMethod.Delete:
                        response = await _httpClient.DeleteAsync(requestURI, cancellation.Token).TimeoutAfter(TimeOutInMilliSeconds, cancellation);
                        break;
                }
            }
            catch (Exception ex)
            {
                // Every caught exception is non-null, so this call always throws and response
                // stays unset.
                FindAndThrowSpecificExceptions (ex);
            }
			finally 
			{
				cancellation.Dispose ();
			}

            // A non-success reply whose error body gives ParseAndThrowException nothing to throw,
            // such as a 500 with text/html content, falls through and is returned to the caller.
            if (response != null && (!response.IsSuccessStatusCode))
            {
                await ParseAndThrowException(response, Parameters.Message);
            }
            return response;
        }

        /// <summary>
        /// Walks the exception chain from the outermost exception inward. It throws the first
        /// TimeoutException or NetworkException it finds, wraps the first WebException in a
        /// NetworkException, and otherwise throws the innermost exception. For example, an
        /// exception wrapping an HttpRequestException that wraps a WebException ends as a
        /// NetworkException around that WebException. An exception without an inner one is rethrown
        /// unchanged.
        /// </summary>
        protected void FindAndThrowSpecificExceptions (Exception exception)
        {
            if (exception == null)
                return;

            if (exception.InnerException == null) {
                throw exception;
            }

            var temp = exception;
            while (true) {
                if (temp is System.TimeoutException) {
                    throw temp as System.TimeoutException;
                }

                if (temp is NetworkException) {
                    throw temp as NetworkException;
                }

                var webException = temp as WebException;
                if (webException != null) {
                    throw new NetworkException (webException);
                }

                if (temp.InnerException == null)
                    break;

                temp = temp.InnerException;
            }
            throw temp;
        }

        private async Task ParseAndThrowException(HttpResponseMessage response, string parameter)
        {
            // With no content type there is no body to interpret, so the reason phrase becomes the
            // message.
            if (response.Content.Headers.ContentType == null)
            {
                throw new Exception(response.ReasonPhrase);
            }
            else if (response.Content.Headers.ContentType.MediaType == "application/json")
            {
                // A null body text is replaced by an empty string before parsing.
                var contract = JsonValue.Parse(await _WSParser.GetStreamedJson(response) ?? "");
                if (contract is JsonObject && (contract as JsonObject).ContainsKey(parameter))
                {
                    // Example: {"message":"Not allowed"} throws with the message Not allowed.
                    // {"error":"x"} lacks the key and falls to the next check, which uses the
                    // whole JSON text as the message.
                    throw new Exception((contract as JsonObject)[parameter]);
                }
                if( contract != null)
                {
                    throw new Exception(contract.ToString());
                }
            }
        }
        
        /// <summary>
        /// Overriding this changes only the TimeoutAfter limit. HttpClient.Timeout was fixed from
        /// DEFAULT_TIME_OUT_IN_SECONDS in the constructor, so a value above 60000 is still capped
        /// by the client's own 60 seconds.
        /// </summary>
        protected virtual int TimeOutInMilliSeconds 
        {
            get { return DEFAULT_TIME_OUT_IN_SECONDS * 1000; }
        }

    }
}
