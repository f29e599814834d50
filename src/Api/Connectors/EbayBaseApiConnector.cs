/*
 * Base for connectors that picks the API base URL from the "eBay" configuration section. The
 * config starts as sandbox and switches to production only when "environment" equals the
 * production constant exactly, case included. Subclasses pass the result to the API clients they
 * create.
 */
using Microsoft.Extensions.Configuration;
using Microsoft.Extensions.Logging;
using TradePlatformIntegration.Ebay.Api.Configs;

namespace TradePlatformIntegration.Ebay.Api.Connectors
{
    public abstract class EbayBaseApiConnector
    {
        protected readonly ILogger Logger;
        protected readonly EbayConnectionConfig EbayConnectionConfig = EbayConnectionConfig.SandboxConfig;

        protected EbayBaseApiConnector(ILogger logger, IConfiguration configuration)
        {
            Logger = logger;

            var section = configuration.GetSection("eBay");
            if (!(section is null))
            {
                var environment = section["environment"];
                if (!string.IsNullOrEmpty(environment) && environment.Equals(Constants.PRODUCTION_ENVIRONMENT))
                {
                    EbayConnectionConfig = EbayConnectionConfig.ProductionConfig;
                }

                // Checked after the environment, so an explicit URL wins even over production.
                var baseUrl = section["baseUrl"];
                if (!string.IsNullOrEmpty(baseUrl))
                {
                    EbayConnectionConfig = EbayConnectionConfig.ForBaseUrl(baseUrl);
                }
            }

            Logger.LogInformation($"Initialize Api Connector. Environment: {EbayConnectionConfig.BaseUrl}");
        }
    }
}
