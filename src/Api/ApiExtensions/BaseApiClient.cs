/*
 * Base for HTTP API clients that send authenticated GET requests to one base address and turn JSON
 * bodies into typed results. A subclass calls GetAsync. GetAsync adds the Accept header, lets
 * PrepareRequestBase add the bearer-token and marketplace headers, sends the request, and passes
 * the response to ProcessResponseBase before checking the status and deserializing. A caller can
 * register a handler with SetProcessResponseAction to receive each successful raw body. The client
 * owns its HttpClient and releases it in Dispose.
 */
using Microsoft.Extensions.Logging;
using Microsoft.Extensions.Logging.Abstractions;
using Newtonsoft.Json;
using System;
using System.Linq;
using System.Net.Http;
using System.Net.Http.Headers;
using System.Threading.Tasks;

namespace TradePlatformIntegration.Ebay.Api.ApiExtensions
{
    public abstract class BaseApiClient : IDisposable
    {
        protected Guid LogicProcessID { get; set; }
        /// <summary>
        /// Optional; when it is null, response bodies are simply not forwarded.
        /// </summary>
        private Action<string> _processResponseHandler;
        private ILogger _logger;
        private readonly HttpClient _httpClient;

        protected BaseApiClient(ILogger logger, Guid processId, string token, string baseUrl)
        {
            Logger = logger;
            LogicProcessID = processId;
            Token = token;
            _httpClient = new HttpClient { BaseAddress = new Uri(baseUrl) };
        }

        /// <summary>
        /// Never returns null: an unset or null logger falls back to NullLogger, so logging calls
        /// need no null checks.
        /// </summary>
        protected ILogger Logger
        {
            get
            {
                return _logger
                    ?? NullLogger.Instance;
            }
            set
            {
                _logger = value;
            }
        }

        /// <summary>
        /// Returns the same instance so the call can be chained after construction; a later call
        /// replaces the earlier handler.
        /// </summary>
        public BaseApiClient SetProcessResponseAction(Action<string> handler)
        {
            _processResponseHandler = handler;
            return this;
        }

        protected void PrepareRequestBase(HttpClient client, HttpRequestMessage request, string urlBuilder)
        {
            request.Headers.Authorization = new AuthenticationHeaderValue("Bearer", this.Token);
            request.Headers.Add(Constants.BUSINESS_CONTEXT_HEADER_NAME, Constants.BUSINESS_CONTEXT_HEADER_VALUE);

            Logger.LogDebug($"Request for process {{{LogicProcessID}}}. Url: {urlBuilder}. Request: {request.Method} {request.RequestUri}");
        }

        /// <summary>
        /// Runs before EnsureSuccessStatusCode in GetAsync, so the handler sees every successful
        /// body, while failed responses are only logged here.
        /// </summary>
        protected void ProcessResponseBase(HttpClient client, HttpResponseMessage response)
        {
            Logger.LogDebug($"Responce for process {{{LogicProcessID}}}. Response: {response}");
            if (response.IsSuccessStatusCode)
            {
                var responseData = response.Content.ReadAsStringAsync().GetAwaiter().GetResult();
                _processResponseHandler?.Invoke(responseData);
            }
        }

        /// <summary>GET of path with the query values that are not null; a success body is read as T, any other status throws.</summary>
        protected async Task<T> GetAsync<T>(string path, params (string Name, string Value)[] query)
        {
            // Pairs whose Value is null are dropped and values are URI-escaped, so ("limit","100")
            // and ("sort",null) give path?limit=100; with no remaining pairs the bare path is
            // used.
            var queryString = string.Join("&", query.Where(q => q.Value != null).Select(q => $"{q.Name}={Uri.EscapeDataString(q.Value)}"));
            var url = queryString.Length == 0 ? path : $"{path}?{queryString}";

            using (var request = new HttpRequestMessage(HttpMethod.Get, url))
            {
                request.Headers.Add(Constants.ACCEPT_HEADER_NAME, Constants.ACCEPT_HEADER_VALUE);
                PrepareRequestBase(_httpClient, request, url);

                using (var response = await _httpClient.SendAsync(request))
                {
                    ProcessResponseBase(_httpClient, response);
                    response.EnsureSuccessStatusCode();
                    return JsonConvert.DeserializeObject<T>(await response.Content.ReadAsStringAsync());
                }
            }
        }

        public void Dispose()
        {
            _httpClient.Dispose();
        }

        protected string Token = "";
    }
}
