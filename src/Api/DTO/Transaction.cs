/*
 * Maps a transaction: transactionId has its own property, and all other JSON fields are kept in
 * AdditionalProperties for reading and writing back.
 */
namespace TradePlatformIntegration.Ebay.Api
{
    using System = global::System;

    public class Transaction
    {
        [Newtonsoft.Json.JsonProperty("transactionId", Required = Newtonsoft.Json.Required.DisallowNull, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public string TransactionId { get; set; }

        [Newtonsoft.Json.JsonExtensionData]
        public System.Collections.Generic.IDictionary<string, object> AdditionalProperties { get; set; } = new System.Collections.Generic.Dictionary<string, object>();
    }
}
