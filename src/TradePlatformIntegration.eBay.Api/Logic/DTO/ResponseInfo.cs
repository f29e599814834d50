/*
 * Holds parsed entities and raw JSON bodies; both lists start empty and cannot be replaced from
 * outside.
 */
using System.Collections.Generic;

namespace TradePlatformIntegration.eBay.Api.DTO
{
    public class ResponseInfo<T>
    {
        public List<T> Entities { get; private set; } = new List<T>();

        public List<string> JsonResponses { get; private set; } = new List<string>();
    }
}
