/*
 * Fetches orders through SellFulfillmentApiClient, using an access token supplied by the caller
 * and the base URL the base class chose. It fetches either one order by id, or all orders created
 * in about the last 60 days, paged 100 at a time. Each call creates and disposes its own client
 * and passes an empty process id.
 */
using Microsoft.Extensions.Configuration;
using Microsoft.Extensions.Logging;
using System;
using System.Collections.Generic;
using System.Threading.Tasks;
using TradePlatformIntegration.eBay;
using TradePlatformIntegration.eBay.Api.DTO;

namespace TradePlatformIntegration.eBay.Api.Connectors
{
    public class EBayFulfillmentApiConnector : EBayBaseApiConnector
    {
        public EBayFulfillmentApiConnector(ILogger<EBayFulfillmentApiConnector> logger, IConfiguration configuration) 
            : base(logger, configuration)
        {
        }

        public async Task<Order> GetOrder(string token, string orderId)
        {
            var orderResult = new ResponseInfo<Order>();
            using (SellFulfillmentApiClient apiClient = new SellFulfillmentApiClient(Logger, Guid.Empty, token, EBayConnectionConfig))
            {
                var order = await apiClient.GetOrderAsync(null, orderId);
                
                orderResult.Entities.Add(order);

                return order;
            }
        }

        public async Task<List<Order>> GetOrders(string token)
        {
            Logger.LogDebug("Get Payouts. Parametrs: Token=***;");
            
            using (SellFulfillmentApiClient apiClient = new SellFulfillmentApiClient(Logger, Guid.Empty, token, EBayConnectionConfig))
            {
                var limit = 100;
                var orders = new List<Order>();
                // The range has no upper bound, so it runs from local midnight 60 days back up to
                // now.
                var filter = string.Format("creationdate:[{0:yyyy-MM-ddTHH:mm:ss.fffZ}..]", DateTime.Now.Date.AddDays(-60));

                OrderSearchPagedCollection orderSearchPagedCollection;
                // The offset is the number of orders collected so far. For a Total of 250 the
                // requests use offsets 0, 100 and 200. The loop ends once 250 orders are held,
                // because Total is no longer greater than the count.
                do
                {
                    orderSearchPagedCollection = await apiClient.GetOrdersAsync(
                        null, filter, limit.ToString(), orders.Count.ToString(), null);

                    Logger.LogInformation($"Get part payouts: RowCount {orderSearchPagedCollection.Orders.Count}; TotalRowCount {orderSearchPagedCollection.Total} ");
                    orders.AddRange(orderSearchPagedCollection.Orders);

                } while (orderSearchPagedCollection.Total > orders.Count);

                return orders;
            }
        }
    }
}
