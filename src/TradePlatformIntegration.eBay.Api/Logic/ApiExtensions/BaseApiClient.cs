/*
 * Shared request and response hooks for API clients. Before sending, a request gets a bearer
 * Authorization header built from Token and a fixed marketplace header, and is logged under
 * LogicProcessID. After receiving, a successful response body is read as text and passed to the
 * optional handler registered through SetProcessResponseAction. Token, LogicProcessID and Logger
 * are protected so derived clients can supply them.
 */
using Microsoft.Extensions.Logging;
using Microsoft.Extensions.Logging.Abstractions;
using System;
using System.Net.Http;
using System.Net.Http.Headers;

namespace TradePlatformIntegration.eBay.Api.ApiExtensions
{
    public abstract class BaseApiClient
    {
        private Action<string> _processResponseHandler;

        protected string Token = "";
        protected Guid LogicProcessID { get; set; }

        private ILogger _logger;
        protected ILogger Logger
        {
            // Falls back to a no-op logger when none was assigned, so the Log calls below need no
            // null check.
            get => _logger ?? NullLogger.Instance;
            set => _logger = value;
        }

        /// <summary>
        /// Returns this so the call can be chained; a later call replaces the earlier handler.
        /// </summary>
        public BaseApiClient SetProcessResponseAction(
            Action<string> handler)
        {
            _processResponseHandler = handler;

            return this;
        }

        protected void PrepareRequestBase(HttpClient client, HttpRequestMessage request, string urlBuilder)
        {
            request.Headers.Authorization = new AuthenticationHeaderValue("Bearer", Token);
            request.Headers.Add("X-EBAY-C-MARKETPLACE-ID", "EBAY-US");

            Logger.LogDebug($"Request for process {{{LogicProcessID}}}. Url: {urlBuilder}. Request: {request.Method} {request.RequestUri}");
        }

        protected void ProcessResponseBase(HttpClient client, HttpResponseMessage response)
        {
            Logger.LogDebug($"Responce for process {{{LogicProcessID}}}. Response: {response}");

            // Non-success responses are only logged: the body is not read and the handler is not
            // called.
            if (response.IsSuccessStatusCode)
            {
                string responseData = response.Content.ReadAsStringAsync().GetAwaiter().GetResult();

                _processResponseHandler?.Invoke(responseData);
            }
        }
    }
}
