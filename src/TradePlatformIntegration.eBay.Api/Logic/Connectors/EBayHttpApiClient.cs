/*
 * Builds a RestSharp client on the selected base URL. It registers a hook that adds a JSON Accept
 * header, the marketplace header and an Authorization header to each outgoing web request.
 */
using Microsoft.Extensions.Configuration;
using Microsoft.Extensions.Logging;
using RestSharp;
using System.Net;
using TradePlatformIntegration.eBay.Api.Configs;

namespace TradePlatformIntegration.eBay.Api.Connectors
{
    public class EBayHttpApiClient : EBayBaseApiConnector
    {
        private RestClient _restClient;

        public EBayHttpApiClient(ILogger logger, IConfiguration configuration) : base(logger, configuration)
        {
            _restClient = new RestClient(EBayConnectionConfig.BaseUrl);

            // The method is passed as a callback, so RestSharp runs it for each request rather
            // than once here.
            _restClient.ConfigureWebRequest(ConfigureWebRequest);
        }

        public void ConfigureWebRequest(HttpWebRequest request)
        {
            request.Accept = "application/json";

            request.Headers.Add("X-EBAY-C-MARKETPLACE-ID", "EBAY-US");
            request.Headers.Add("Authorization", "Bearer ");
        }
    }
}
