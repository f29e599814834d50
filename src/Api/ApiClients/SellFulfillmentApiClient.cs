/*
 * Reads single orders and order searches from the Sell Fulfillment API, picking the relative path
 * and query pairs and leaving the request itself to the inherited GetAsync.
 */
using Microsoft.Extensions.Logging;
using System;
using System.Threading.Tasks;
using TradePlatformIntegration.Ebay.Api.ApiExtensions;
using TradePlatformIntegration.Ebay.Api.Configs;

namespace TradePlatformIntegration.Ebay.Api
{
    /// <summary>Client of eBay's Sell Fulfillment API (orders).</summary>
    public class SellFulfillmentApiClient : BaseApiClient
    {
        public SellFulfillmentApiClient(ILogger logger, Guid processId, string token, EbayConnectionConfig config)
            : base(logger, processId, token, config.BaseUrl + Constants.PATH_SELL_FULFILLMENT_BASE_PATH)
        { }

        public Task<Order> GetOrderAsync(string fieldGroups, string orderId)
        {
            // The id is percent-encoded so a character such as '/' or '?' stays inside the one
            // path segment instead of changing the route.
            return GetAsync<Order>($"order/{Uri.EscapeDataString(orderId)}", ("fieldGroups", fieldGroups));
        }

        public Task<OrderSearchPagedCollection> GetOrdersAsync(string fieldGroups, string filter, string limit, string offset, string orderIds)
        {
            return GetAsync<OrderSearchPagedCollection>("order", ("fieldGroups", fieldGroups), ("filter", filter), ("limit", limit), ("offset", offset), ("orderIds", orderIds));
        }
    }
}
