/*
 * Reads orders from the sell fulfillment API through a SellFulfillmentApiClient created and
 * disposed per call. GetOrder fetches one order by id. GetOrders collects every order created
 * within the last 60 days, requesting pages of 100 until the collected count reaches the reported
 * total.
 */
using Microsoft.Extensions.Configuration;
using Microsoft.Extensions.Logging;
using System;
using System.Collections.Generic;
using System.Threading.Tasks;
using TradePlatformIntegration.Ebay.Api.Configs;

namespace TradePlatformIntegration.Ebay.Api.Connectors
{
    public class EbayFulfillmentApiConnector : EbayBaseApiConnector
    {
        public EbayFulfillmentApiConnector(ILogger<EbayFulfillmentApiConnector> logger, IConfiguration configuration)
            : base(logger, configuration)
        { }

        public async Task<Order> GetOrder(string token, string orderId)
        {
            using (var apiClient = new SellFulfillmentApiClient(Logger, Guid.Empty, token, EbayConnectionConfig))
            {
                return await apiClient.GetOrderAsync(null, orderId);
            }
        }

        public async Task<List<Order>> GetOrders(string token)
        {
            // Requires a token of at least 10 characters, as only that prefix is logged.
            Logger.LogDebug($"Get Payouts. Parametrs: Token={token.Substring(0, 10)}...;");

            using (var apiClient = new SellFulfillmentApiClient(Logger, Guid.Empty, token, EbayConnectionConfig))
            {
                var limit = 100;
                var retVal = new List<Order>();

                OrderSearchPagedCollection orders;
                // Starts at local midnight 60 days before today and has no upper bound.
                var filter = $"creationdate:[{DateTime.Now.Date.AddDays(-60):yyyy-MM-ddTHH:mm:ss.fffZ}..]";
                
                do
                {
                    // The offset is the number of orders already collected, so each request
                    // continues where the previous page ended.
                    orders = await apiClient.GetOrdersAsync(null, filter, limit.ToString(), retVal.Count.ToString(), null);

                    Logger.LogInformation($"Get part payouts: RowCount {orders.Orders.Count}; TotalRowCount {orders.Total} ");
                    retVal.AddRange(orders.Orders);
                }
                while (orders.Total > retVal.Count);

                return retVal;
            }
        }
    }
}
