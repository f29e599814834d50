/*
 * Tests parts of the library that need no server: the settings lookup, the start-up log line of
 * connectors in both the Ebay- and eBay-cased namespaces, request headers, exception texts and
 * JSON field mapping. Configuration builds an in-memory IConfiguration from key/value pairs, and
 * ConnectorTests uses it as well.
 */
using Microsoft.Extensions.Configuration;
using Microsoft.Extensions.Logging.Abstractions;
using Microsoft.Extensions.Logging.Testing;
using Newtonsoft.Json;
using System;
using System.Linq;
using System.Net;
using TradePlatformIntegration.eBay.Api.Connectors;
using TradePlatformIntegration.eBay.Api.Exceptions;
using TradePlatformIntegration.Ebay.Api.Connectors;
using TradePlatformIntegration.Ebay.Api.Exceptions;
using TradePlatformIntegration.Ebay.Api.Services;
using Xunit;
using OtherVersion = TradePlatformIntegration.eBay.Api;

namespace TradePlatformIntegration.Ebay.Api.Tests
{
    public class LibraryTests
    {
        /// <summary>
        /// ToDictionary throws on a repeated key, so each key may appear once; a null value is kept
        /// as a key with no value.
        /// </summary>
        internal static IConfiguration Configuration(params (string Key, string Value)[] settings)
        {
            return new ConfigurationBuilder().AddInMemoryCollection(settings.ToDictionary(s => s.Key, s => s.Value)).Build();
        }

        [Fact]
        public void GetEbaySettings_ReturnsTheSection_AndThrowsWhereItIsMissing()
        {
            // The key eBay:SANDBOX:clientId puts clientId in a SANDBOX subsection, which
            // GetEbaySettings("SANDBOX") returns; without an argument the eBay section comes back,
            // and naming an environment with no subsection throws InvalidOperationException.
            var service = new EbayConfigurationService(Configuration(("eBay:environment", "SANDBOX"), ("eBay:SANDBOX:clientId", "sandbox-client")));

            Assert.Equal("sandbox-client", service.GetEbaySettings("SANDBOX")["clientId"]);
            Assert.Equal("SANDBOX", service.GetEbaySettings()["environment"]);
            Assert.Throws<InvalidOperationException>(() => service.GetEbaySettings("PRODUCTION"));
        }

        /// <summary>
        /// The null case sets the key with no value, and both connectors are then expected to log
        /// the sandbox URL.
        /// </summary>
        [Theory]
        [InlineData("PRODUCTION", Constants.URL_PRODUCTION)]
        [InlineData(null, Constants.URL_SANDBOX)]
        public void Connectors_TargetTheEnvironmentsAddress(string environment, string expectedUrl)
        {
            var configuration = Configuration(("eBay:environment", environment));
            var logger = new FakeLogger<EbayFinanceApiConnector>();
            var otherVersionLogger = new FakeLogger();

            // Each constructor is called only for the log line it writes; the objects aren't kept.
            new EbayFinanceApiConnector(logger, configuration);
            new EBayHttpApiClient(otherVersionLogger, configuration);

            Assert.Equal($"Initialize Api Connector. Environment: {expectedUrl}", logger.LatestRecord.Message);
            Assert.Equal($"Initialize Api Connector. Environment: {expectedUrl}", otherVersionLogger.LatestRecord.Message);
        }

        [Fact]
        public void ConfigureWebRequest_AsksForJson_WithMarketplaceAndBearerHeaders()
        {
            var client = new EBayHttpApiClient(NullLogger.Instance, Configuration());
#pragma warning disable SYSLIB0014 // RestSharp 106 hands HttpWebRequest to ConfigureWebRequest
            // The request is only a target for ConfigureWebRequest's headers; it is never sent.
            var request = WebRequest.CreateHttp(Constants.URL_SANDBOX);
#pragma warning restore SYSLIB0014

            client.ConfigureWebRequest(request);

            Assert.Equal(Constants.ACCEPT_HEADER_VALUE, request.Accept);
            Assert.Equal(Constants.BUSINESS_CONTEXT_HEADER_VALUE, request.Headers[Constants.BUSINESS_CONTEXT_HEADER_NAME]);
            // Only the Bearer prefix is checked, so the token value doesn't matter here.
            Assert.StartsWith("Bearer", request.Headers[Constants.AUTHORIZATION_HEADER_NAME]);
        }

        [Fact]
        public void OAuthExceptions_KeepEbaysErrorText()
        {
            var inner = new TimeoutException();
            var exception = new EbayOAuthException("Token refresh failed", "invalid_grant", inner);

            Assert.Equal("Token refresh failed", exception.Message);
            Assert.Equal("invalid_grant", exception.ExternalSystemErrorMessage);
            Assert.Same(inner, exception.InnerException);
            // The eBay-cased exception's ToString starts with 'EBayError: ' and the external text
            // when one is given, and with its type's full name when not.
            Assert.StartsWith("EBayError: invalid_grant", new EBayOAuthException("Token refresh failed", "invalid_grant").ToString());
            Assert.StartsWith(typeof(EBayOAuthException).FullName, new EBayOAuthException("Token refresh failed").ToString());
        }

        [Fact]
        public void Contracts_ReadAndWriteEbaysNames_KeepingUnknownFields()
        {
            // note matches no TaxIdentifier property, so it lands in AdditionalProperties and must
            // be written back with the rest.
            var taxJson = "{\"taxpayerId\":\"123\",\"taxIdentifierType\":\"SSN\",\"issuingCountry\":\"US\",\"note\":\"kept\"}";
            var disputeJson = "{\"evidenceId\":\"E1\",\"files\":[{\"fileId\":\"F1\"}],\"lineItems\":[{\"itemId\":\"I1\",\"lineItemId\":\"L1\"}]}";

            var tax = JsonConvert.DeserializeObject<TaxIdentifier>(taxJson);
            var dispute = JsonConvert.DeserializeObject<OtherVersion.UpdateEvidencePaymentDisputeRequest>(disputeJson);

            Assert.Equal(("123", "SSN", "US"), (tax.TaxpayerId, tax.TaxIdentifierType, tax.IssuingCountry));
            Assert.Equal("kept", tax.AdditionalProperties["note"]);
            Assert.Equal(("F1", "L1"), (dispute.Files.Single().FileId, dispute.LineItems.Single().LineItemId));
            // Comparing whole strings means serializing must give back the same fields in the same
            // order and add none.
            Assert.Equal(taxJson, JsonConvert.SerializeObject(tax));
            Assert.Equal(disputeJson, JsonConvert.SerializeObject(dispute));
        }
    }
}
