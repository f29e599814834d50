/*
 * Maps one page of payouts; the list is named Payouts1 because a member can't share its class's
 * name, while the JSON key stays payouts.
 */
namespace TradePlatformIntegration.Ebay.Api
{
    using System = global::System;

    public class Payouts
    {
        [Newtonsoft.Json.JsonProperty("payouts", Required = Newtonsoft.Json.Required.DisallowNull, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public System.Collections.Generic.ICollection<Payout> Payouts1 { get; set; }

        [Newtonsoft.Json.JsonProperty("total", Required = Newtonsoft.Json.Required.DisallowNull, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public int? Total { get; set; }
    }
}
