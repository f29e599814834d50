/*
 * Maps one line item by itemId and lineItemId; with no extension dictionary, other JSON fields are
 * not kept, and null properties are omitted when written.
 */
namespace TradePlatformIntegration.Ebay.Api
{
    public class OrderLineItems
    {
        [Newtonsoft.Json.JsonProperty("itemId", Required = Newtonsoft.Json.Required.DisallowNull, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public string ItemId { get; set; }

        [Newtonsoft.Json.JsonProperty("lineItemId", Required = Newtonsoft.Json.Required.DisallowNull, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public string LineItemId { get; set; }
    }
}
