/*
 * Maps one page of an order search: the orders on it and total, which is nullable so an absent
 * total reads as null rather than 0.
 */
namespace TradePlatformIntegration.Ebay.Api
{
    using System = global::System;

    public class OrderSearchPagedCollection
    {
        [Newtonsoft.Json.JsonProperty("orders", Required = Newtonsoft.Json.Required.DisallowNull, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public System.Collections.Generic.ICollection<Order> Orders { get; set; }

        [Newtonsoft.Json.JsonProperty("total", Required = Newtonsoft.Json.Required.DisallowNull, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public int? Total { get; set; }
    }
}
