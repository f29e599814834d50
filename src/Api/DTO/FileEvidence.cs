/*
 * Maps one file reference: fileId may be absent but not null, and a null FileId is omitted when
 * written.
 */
namespace TradePlatformIntegration.Ebay.Api
{
    public class FileEvidence
    {
        [Newtonsoft.Json.JsonProperty("fileId", Required = Newtonsoft.Json.Required.DisallowNull, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public string FileId { get; set; }
    }
}
