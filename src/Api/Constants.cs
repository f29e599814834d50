/*
 * Shared string constants: environment names matched against configuration, the sandbox and
 * production base URLs, header names and values for the JSON Accept type and the US marketplace
 * id, a bearer authorization prefix, and the base paths of the sell finances and fulfillment APIs.
 */
namespace TradePlatformIntegration.Ebay.Api
{
    public static class Constants
    {
        public const string PRODUCTION_ENVIRONMENT = "PRODUCTION";
        public const string SANDBOX_ENVIRONMENT = "SANDBOX";

        public const string URL_SANDBOX = "https://api.sandbox.ebay.com";
        public const string URL_PRODUCTION = "https://api.ebay.com";

        public const string ACCEPT_HEADER_NAME = "Accept";
        public const string ACCEPT_HEADER_VALUE = "application/json";

        public const string BUSINESS_CONTEXT_HEADER_NAME = "X-EBAY-C-MARKETPLACE-ID";
        public const string BUSINESS_CONTEXT_HEADER_VALUE = "EBAY-US";

        public const string AUTHORIZATION_HEADER_NAME = "Authorization";
        public const string AUTHORIZATION_HEADER_VALUE_Bearer = "Bearer ";

        public const string PATH_SELL_FINANCES_BASE_PATH = "/sell/finances/v1/";
        public const string PATH_SELL_FULFILLMENT_BASE_PATH = "/sell/fulfillment/v1/";
    }
}
