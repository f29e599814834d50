namespace TradePlatformIntegration.Ebay.Api.Configs
{
    public class EbayConnectionConfig
    {
        public string BaseUrl { get; private set; }

        public static EbayConnectionConfig SandboxConfig = new EbayConnectionConfig()
        {
            BaseUrl = "https://api.sandbox.ebay.com"
        };

        public static EbayConnectionConfig ProductionConfig = new EbayConnectionConfig()
        {
            BaseUrl = "https://api.ebay.com"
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
