/*
 * Two fixed connection settings, sandbox and production, each holding only the API base URL; the
 * private constructor makes these two the only instances.
 */
namespace TradePlatformIntegration.eBay.Api.Configs
{
    public class EBayConnectionConfig
    {
        public string BaseUrl { get; private set; }

        EBayConnectionConfig()
        {

        }
        public static EBayConnectionConfig SandboxConfig = new EBayConnectionConfig
        {
            BaseUrl = "https://api.sandbox.ebay.com"
        };

        public static EBayConnectionConfig ProductionConfig = new EBayConnectionConfig
        {
            BaseUrl = "https://api.ebay.com"
        };
    }
}
