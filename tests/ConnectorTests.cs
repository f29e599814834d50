/*
 * Runs the finance and fulfillment connectors over HTTP against a server built by EbayApiStub.
 * InitializeAsync writes a temporary data file with 150 daily payouts, 10 daily transactions and
 * two orders on either side of the 60-day mark. It then starts the server on a free loopback port
 * and points eBay:baseUrl at it, and DisposeAsync stops the server and deletes the file. xUnit
 * makes a new instance for each test, so every test gets its own file and server.
 */
using EbayApi;
using Microsoft.AspNetCore.Builder;
using Microsoft.Extensions.Configuration;
using Microsoft.Extensions.Logging.Abstractions;
using Microsoft.Extensions.Logging.Testing;
using Newtonsoft.Json;
using System;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Http;
using System.Threading.Tasks;
using TradePlatformIntegration.Ebay.Api.Connectors;
using Xunit;

namespace TradePlatformIntegration.Ebay.Api.Tests
{
    /// <summary>The connectors as a caller builds them, against the stand-in eBay server on a loopback port.</summary>
    public class ConnectorTests : IAsyncLifetime
    {
        /// <summary>
        /// The server refuses with 401 any request whose Authorization header isn't 'Bearer '
        /// followed by this value; one test also checks that it never appears in a log record.
        /// </summary>
        private const string Token = "test-token-0123456789";
        /// <summary>
        /// Item i is dated Start plus i days, so reading since Start plus k days keeps items k
        /// onward.
        /// </summary>
        private static readonly DateTime Start = new DateTime(2026, 1, 1, 0, 0, 0, DateTimeKind.Utc);

        private readonly string[] _payoutIds = Enumerable.Range(0, 150).Select(i => $"P{i}").ToArray();
        private readonly string[] _transactionIds = Enumerable.Range(0, 10).Select(i => $"T{i}").ToArray();
        private readonly string _dataFile = Path.GetTempFileName();
        private WebApplication _stub;
        private IConfiguration _configuration;

        public async Task InitializeAsync()
        {
            // Order dates are taken from UtcNow at 59 and 61 days back, one day on each side of
            // GetOrders' window.
            File.WriteAllText(_dataFile, JsonConvert.SerializeObject(new
            {
                token = Token,
                payouts = _payoutIds.Select((id, day) => new { payoutId = id, payoutDate = Start.AddDays(day) }),
                transactions = _transactionIds.Select((id, day) => new { transactionId = id, transactionDate = Start.AddDays(day) }),
                orders = new[]
                {
                    new { orderId = "recent", creationDate = DateTime.UtcNow.AddDays(-59) },
                    new { orderId = "old", creationDate = DateTime.UtcNow.AddDays(-61) }
                }
            }));
            // Port 0 lets the system choose a free port; Urls holds the bound address only after
            // StartAsync, so the configuration is built after it.
            _stub = EbayApiStub.Build(new[] { "--urls", "http://127.0.0.1:0", "--data", _dataFile });
            await _stub.StartAsync();
            _configuration = LibraryTests.Configuration(("eBay:baseUrl", _stub.Urls.Single()));
        }

        public async Task DisposeAsync()
        {
            await _stub.DisposeAsync();
            File.Delete(_dataFile);
        }

        [Fact]
        public async Task GetPayouts_ReadsEveryPage_OrThoseSinceTheDate()
        {
            var connector = new EbayFinanceApiConnector(NullLogger<EbayFinanceApiConnector>.Instance, _configuration);

            var all = await connector.GetPayouts(Token);
            var since = await connector.GetPayouts(Token, Start.AddDays(120));

            Assert.Equal(_payoutIds, all.Entities.Select(p => p.PayoutId));
            // (150 + 99) / 100 rounds up in integer division: 249 / 100 gives 2 pages.
            Assert.Equal((_payoutIds.Length + 99) / 100, all.JsonResponses.Count);
            Assert.Equal(_payoutIds.Skip(120), since.Entities.Select(p => p.PayoutId));
        }

        [Fact]
        public async Task GetTransactions_ReadsThoseSinceTheDate_LoggingNoToken()
        {
            var logger = new FakeLogger<EbayFinanceApiConnector>();
            var connector = new EbayFinanceApiConnector(logger, _configuration);

            var since = await connector.GetTransactions(Token, Start.AddDays(4));

            Assert.Equal(_transactionIds.Skip(4), since.Entities.Select(t => t.TransactionId));
            Assert.Contains(logger.Collector.GetSnapshot(), r => r.Message.StartsWith("Request for process"));
            Assert.DoesNotContain(logger.Collector.GetSnapshot(), r => r.Message.Contains(Token));
        }

        [Fact]
        public async Task GetOrders_ReadsTheOrdersOfTheLast60Days()
        {
            var connector = new EbayFulfillmentApiConnector(NullLogger<EbayFulfillmentApiConnector>.Instance, _configuration);

            var orders = await connector.GetOrders(Token);

            Assert.Equal(new[] { "recent" }, orders.Select(o => o.OrderId));
        }

        [Fact]
        public async Task GetOrder_ReadsTheOrderAskedFor_AndThrowsForAnUnknownIdOrAWrongToken()
        {
            var connector = new EbayFulfillmentApiConnector(NullLogger<EbayFulfillmentApiConnector>.Instance, _configuration);

            // 'old' lies outside GetOrders' window yet is found by id, so GetOrder applies no date
            // limit.
            var order = await connector.GetOrder(Token, "old");

            Assert.Equal("old", order.OrderId);
            Assert.True(order.AdditionalProperties.ContainsKey("creationDate"));
            // The server's 404 for an unknown id and 401 for a wrong token both reach the caller
            // as HttpRequestException carrying that status.
            Assert.Equal(HttpStatusCode.NotFound, (await Assert.ThrowsAsync<HttpRequestException>(() => connector.GetOrder(Token, "unknown"))).StatusCode);
            Assert.Equal(HttpStatusCode.Unauthorized, (await Assert.ThrowsAsync<HttpRequestException>(() => connector.GetOrder("wrong-token-0123", "old"))).StatusCode);
        }
    }
}
