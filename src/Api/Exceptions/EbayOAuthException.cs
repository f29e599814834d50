/*
 * Exception for OAuth failures. It passes the message, the optional service error text and the
 * inner exception to TpiExceptionBase, leaving the business process error and error details null.
 */
using System;
using TradePlatformIntegration.Core.Common.Exceptions;

namespace TradePlatformIntegration.Ebay.Api.Exceptions
{
    public class EbayOAuthException : TpiExceptionBase
    {
        public EbayOAuthException(string message, string ebayError = null, Exception innerException = null)
            : base(
                  businessProcessError: null,
                  errorMessage: message,
                  errorDetails: null,
                  externalSystemErrorMessage: ebayError,
                  innerException: innerException)
        {

        }
    }
}
