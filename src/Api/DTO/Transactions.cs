/*
 * Maps one page of transactions; the list is named Transactions1 because a member can't share its
 * class's name, while the JSON key stays transactions, and total is nullable.
 */
namespace TradePlatformIntegration.Ebay.Api
{
    using System = global::System;

    public class Transactions
    {
        [Newtonsoft.Json.JsonProperty("transactions", Required = Newtonsoft.Json.Required.DisallowNull, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public System.Collections.Generic.ICollection<Transaction> Transactions1 { get; set; }

        [Newtonsoft.Json.JsonProperty("total", Required = Newtonsoft.Json.Required.DisallowNull, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public int? Total { get; set; }
    }
}
