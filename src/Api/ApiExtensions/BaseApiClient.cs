using Microsoft.Extensions.Logging;
using Microsoft.Extensions.Logging.Abstractions;
using System;
using System.Net.Http;
using System.Net.Http.Headers;

namespace TradePlatformIntegration.Ebay.Api.ApiExtensions
{
    public abstract class BaseApiClient
    {
        protected Guid LogicProcessID { get; set; }
        private Action<string> _processResponseHandler;
        private ILogger _logger;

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

        public BaseApiClient SetProcessResponseAction(Action<string> handler)
        {
            _processResponseHandler = handler;
            return this;
        }

        protected void PrepareRequestBase(HttpClient client, HttpRequestMessage request, string urlBuilder)
        {
            request.Headers.Authorization = new AuthenticationHeaderValue("Bearer", this.Token);
            request.Headers.Add(Constants.BUSINESS_CONTEXT_HEADER_NAME, Constants.BUSINESS_CONTEXT_HEADER_VALUE);

            Logger.LogDebug($"Request for process {{{LogicProcessID}}}. Url: {urlBuilder}. Request: {request}");
        }

        protected void ProcessResponseBase(HttpClient client, HttpResponseMessage response)
        {
            Logger.LogDebug($"Responce for process {{{LogicProcessID}}}. Response: {response}");
            if (response.IsSuccessStatusCode)
            {
                var responseData = response.Content.ReadAsStringAsync().GetAwaiter().GetResult();
                _processResponseHandler?.Invoke(responseData);
            }
        }

        protected string Token = "";
    }
}
