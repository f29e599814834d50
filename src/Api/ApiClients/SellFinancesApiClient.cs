/*
 * Reads payouts and transactions from the Sell Finances API: each method only picks a relative
 * path and the DTO type, and passes its four arguments as named query pairs to the inherited
 * GetAsync.
 */
using Microsoft.Extensions.Logging;
using System;
using System.Threading.Tasks;
using TradePlatformIntegration.Ebay.Api.ApiExtensions;
using TradePlatformIntegration.Ebay.Api.Configs;

namespace TradePlatformIntegration.Ebay.Api
{
    /// <summary>Client of eBay's Sell Finances API (payouts and transactions).</summary>
    public class SellFinancesApiClient : BaseApiClient
    {
        /// <summary>
        /// The base address is the configured BaseUrl and the finances path joined by plain
        /// concatenation, so any separating slash must already be in one of them.
        /// </summary>
        public SellFinancesApiClient(ILogger logger, Guid processId, string token, EbayConnectionConfig config)
            : base(logger, processId, token, config.BaseUrl + Constants.PATH_SELL_FINANCES_BASE_PATH)
        { }

        public Task<Payouts> GetPayoutsAsync(string filter, string sort, string limit, string offset)
        {
            return GetAsync<Payouts>("payout", ("filter", filter), ("sort", sort), ("limit", limit), ("offset", offset));
        }

        public Task<Transactions> GetTransactionsAsync(string filter, string sort, string limit, string offset)
        {
            return GetAsync<Transactions>("transaction", ("filter", filter), ("sort", sort), ("limit", limit), ("offset", offset));
        }
    }
}
