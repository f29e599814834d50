/*
 * Fetches all payouts or all transactions for a token from the sell finances API, page by page,
 * optionally limited to records from a given date on. Each method creates a short-lived
 * SellFinancesApiClient and registers a handler that stores every raw JSON body. It then loops
 * until the number of collected entities reaches the total reported by the service. Results come
 * back as a ResponseInfo holding both the parsed entities and the raw responses.
 */
using Microsoft.Extensions.Configuration;
using Microsoft.Extensions.Logging;
using System;
using System.Collections.Generic;
using System.Threading.Tasks;
using TradePlatformIntegration.Ebay.Api.DTO;
using TradePlatformIntegration.Ebay.Api.Interfaces;

namespace TradePlatformIntegration.Ebay.Api.Connectors
{
    public class EbayFinanceApiConnector : EbayBaseApiConnector
    {
        public EbayFinanceApiConnector(ILogger<EbayFinanceApiConnector> logger, IConfiguration configuration)
            : base(logger, configuration)
        { }

        public async Task<ResponseInfo<Payout>> GetPayouts(string token, DateTime? lastPayoutDate = null, Guid? processId = null)
        {
            // Logs only the first 10 characters of the token; Substring throws for a token shorter
            // than that.
            Logger.LogDebug($"Get Payouts. Parametrs: Token={token.Substring(0, 10)}...; LastPayoutDate={lastPayoutDate}");
            var payoutsResult = new ResponseInfo<Payout>();

            // A null processId becomes Guid.Empty; the client is disposed when the using block
            // ends, after all pages are fetched.
            using (var apiClient = new SellFinancesApiClient(Logger, processId ?? Guid.Empty, token, EbayConnectionConfig))
            {
                apiClient.SetProcessResponseAction(t => payoutsResult.JsonResponses.Add(t));

                var limit = 100;
                var offset = 0;

                var filter = string.Empty;

                if (lastPayoutDate != null)
                {
                    // Builds an open-ended range starting at the given date; with no date the
                    // filter stays empty.
                    filter += $"payoutDate:[{lastPayoutDate:yyyy-MM-ddTHH:mm:ss.fffZ}..]";
                }

                Payouts payouts;
                do
                {
                    payouts = await apiClient.GetPayoutsAsync(filter, string.Empty, limit.ToString(), offset.ToString());

                    Logger.LogInformation($"Get part payouts: RowCount {payouts.Payouts1.Count}; TotalRowCount {payouts.Total} ");
                    payoutsResult.Entities.AddRange(payouts.Payouts1);

                    // The offset moves by the rows actually returned. For example, a total of 250
                    // with limit 100 gives offsets 0, 100 and 200; the last page returns 50 rows,
                    // and the loop ends at 250.
                    offset += payouts.Payouts1.Count;
                }
                while (payouts.Total > payoutsResult.Entities.Count);

                return payoutsResult;
            }
        }

        public async Task<ResponseInfo<Transaction>> GetTransactions(string token, DateTime? lastTransactionDate = null, Guid? processId = null)
        {
            Logger.LogDebug($"Get Transactions. Parametrs: Token={token.Substring(0, 10)}...; LastTransactionDate={lastTransactionDate}");
            var transactionResult = new ResponseInfo<Transaction>();

            using (var apiClient = new SellFinancesApiClient(Logger, processId ?? Guid.Empty, token, EbayConnectionConfig))
            {
                apiClient.SetProcessResponseAction(t => transactionResult.JsonResponses.Add(t));

                string filter = string.Empty;

                if (lastTransactionDate != null)
                {
                    filter += $"transactionDate:[{lastTransactionDate:yyyy-MM-ddTHH:mm:ss.fffZ}..]";
                }

                // Same paging scheme as GetPayouts, but with pages of 200 rows.
                var limit = 200;
                var offset = 0;

                Transactions transactions;
                do
                {
                    transactions = await apiClient.GetTransactionsAsync(filter, string.Empty, limit.ToString(), offset.ToString());

                    Logger.LogInformation($"Get part transactions: RowCount {transactions.Transactions1.Count}; TotalRowCount {transactions.Total} ");
                    transactionResult.Entities.AddRange(transactions.Transactions1);

                    offset += transactions.Transactions1.Count;
                }
                while (transactions.Total > transactionResult.Entities.Count);

                return transactionResult;
            }
        }
    }
}
