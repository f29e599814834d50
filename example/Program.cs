// A caller of the library: reads the seller's payouts, transactions and orders through the connectors and prints them.
// Settings come from the command line: --eBay:environment, --eBay:baseUrl, --token, --since (optional) and --orderId.
using Microsoft.Extensions.Configuration;
using Microsoft.Extensions.Logging;
using System;
using System.Globalization;
using System.Linq;
using TradePlatformIntegration.Ebay.Api.Connectors;
using TradePlatformIntegration.Ebay.Api.Services;

// AddCommandLine turns '--eBay:environment X' into the key eBay:environment, so the colons build
// the section path that this one configuration object carries into the service and both connectors
// below.
var configuration = new ConfigurationBuilder().AddCommandLine(args).Build();
using var loggerFactory = LoggerFactory.Create(logging => logging.AddSimpleConsole());

var ebaySettings = new EbayConfigurationService(configuration).GetEbaySettings();
Console.WriteLine($"eBay settings: environment={ebaySettings["environment"]}, baseUrl={ebaySettings["baseUrl"]}");

var token = configuration["token"];
// Without --since the value stays null and is passed as such to both finance reads; a date given
// without an offset is read as UTC and kept in UTC.
var since = configuration["since"] is string date
    ? DateTime.Parse(date, CultureInfo.InvariantCulture, DateTimeStyles.AssumeUniversal | DateTimeStyles.AdjustToUniversal)
    : (DateTime?)null;

var finance = new EbayFinanceApiConnector(loggerFactory.CreateLogger<EbayFinanceApiConnector>(), configuration);
var fulfillment = new EbayFulfillmentApiConnector(loggerFactory.CreateLogger<EbayFulfillmentApiConnector>(), configuration);

// JsonResponses holds one entry per page read, so the count printed is the number of requests
// made.
var payouts = await finance.GetPayouts(token, since);
Console.WriteLine($"Payouts since {since:u}: {payouts.Entities.Count} [{string.Join(", ", payouts.Entities.Select(p => p.PayoutId))}] in {payouts.JsonResponses.Count} JSON page(s)");

var transactions = await finance.GetTransactions(token, since);
Console.WriteLine($"Transactions since {since:u}: {transactions.Entities.Count} [{string.Join(", ", transactions.Entities.Select(t => t.TransactionId))}] in {transactions.JsonResponses.Count} JSON page(s)");

var orders = await fulfillment.GetOrders(token);
// GetOrders takes no date; ConnectorTests shows it returning only orders created within the last
// 60 days.
Console.WriteLine($"Orders of the last 60 days: {orders.Count} [{string.Join(", ", orders.Select(o => o.OrderId))}]");

var order = await fulfillment.GetOrder(token, configuration["orderId"]);
// AdditionalProperties holds every field of the order's JSON other than orderId.
Console.WriteLine($"Order {order.OrderId}: {string.Join(", ", order.AdditionalProperties.Select(p => $"{p.Key}={p.Value}"))}");
