/*
 * Exception for OAuth failures that carries the service's error text. ToString puts that text
 * ahead of the standard exception text when it is not blank.
 */
using System;

namespace TradePlatformIntegration.eBay.Api.Exceptions
{
    public class EBayOAuthException : Exception
    {
        public string EBayError { get; set; }

        public EBayOAuthException(string message, string eBayError = default(string), Exception innerException = default(Exception)) : base(message, innerException)
        {
            EBayError = eBayError;
        }

        public override string ToString()
        {
            string info = base.ToString();

            if (!string.IsNullOrWhiteSpace(EBayError))
                info = $"EBayError: {EBayError}{info}";

            return info;
        }
    }
}
