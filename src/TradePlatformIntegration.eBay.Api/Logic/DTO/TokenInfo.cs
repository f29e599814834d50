/*
 * Pairs an access token with the time it expires.
 */
using System;

namespace TradePlatformIntegration.eBay.Api.DTO
{
    public class TokenInfo
    {
        public string Token { get; set; }
        public DateTime ExpiresOn { get; set; }
    }
}
