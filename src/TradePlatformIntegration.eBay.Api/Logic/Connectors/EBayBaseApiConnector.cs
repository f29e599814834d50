/*
 * Base for connectors that picks the connection settings from configuration and logs the base URL
 * it chose. Sandbox is the default.
 */
using Microsoft.Extensions.Configuration;
using Microsoft.Extensions.Logging;
using TradePlatformIntegration.eBay.Api.Configs;

namespace TradePlatformIntegration.eBay.Api.Connectors
{
    
    public  abstract class EBayBaseApiConnector
    {
        /// <summary>
        /// A readonly field can still be reassigned inside the constructor, which is how the
        /// production switch below overrides this default.
        /// </summary>
        protected readonly EBayConnectionConfig EBayConnectionConfig = EBayConnectionConfig.SandboxConfig;
        protected readonly ILogger Logger;

        protected EBayBaseApiConnector(ILogger logger, IConfiguration configuration)
        {
            Logger = logger;

            var env = configuration
                .GetSection("eBay")?["environment"];
            // The match is exact and case-sensitive: a missing key, an empty value or "production"
            // keeps the sandbox.
            if (!string.IsNullOrEmpty(env) && env.Equals("PRODUCTION"))
            {
                EBayConnectionConfig = EBayConnectionConfig.ProductionConfig;
            }

            logger.LogInformation($"Initialize Api Connector. Environment: {EBayConnectionConfig.BaseUrl}");
        }
    }
}
