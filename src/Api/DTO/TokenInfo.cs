/*
 * Carries a token string and its expiry time as a DateTime.
 */
using System;

namespace TradePlatformIntegration.Ebay.Api.DTO
{
    public class TokenInfo
    {
        public string Token { get; set; }
        public DateTime ExpiresOn { get; set; }
    }
}
