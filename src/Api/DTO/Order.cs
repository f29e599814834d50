/*
 * Maps an order: only orderId has its own property, and every other JSON field goes into
 * AdditionalProperties on reading and back out on writing.
 */
namespace TradePlatformIntegration.Ebay.Api
{
    using System = global::System;

    public class Order
    {
        [Newtonsoft.Json.JsonProperty("orderId", Required = Newtonsoft.Json.Required.DisallowNull, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public string OrderId { get; set; }

        [Newtonsoft.Json.JsonExtensionData]
        public System.Collections.Generic.IDictionary<string, object> AdditionalProperties { get; set; } = new System.Collections.Generic.Dictionary<string, object>();
    }
}
