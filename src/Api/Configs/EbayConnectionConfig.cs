/*
 * Holds the base URL for API calls in one of three forms: a shared sandbox instance, a shared
 * production instance, or a new instance for any other URL. The private constructor keeps creation
 * to these three routes.
 */
namespace TradePlatformIntegration.Ebay.Api.Configs
{
    public class EbayConnectionConfig
    {
        public string BaseUrl { get; private set; }

        public static EbayConnectionConfig SandboxConfig = new EbayConnectionConfig()
        {
            BaseUrl = Constants.URL_SANDBOX
        };

        public static EbayConnectionConfig ProductionConfig = new EbayConnectionConfig()
        {
            BaseUrl = Constants.URL_PRODUCTION
        };

        public static EbayConnectionConfig ForBaseUrl(string baseUrl) => new EbayConnectionConfig()
        {
            BaseUrl = baseUrl
        };

        private EbayConnectionConfig()
        {

        }
    }
}
