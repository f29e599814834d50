/*
 * Base for the library's exceptions: the message and inner exception go to Exception, and three
 * read-only texts set once here carry the process, detail and external-system errors; LibraryTests
 * reads ExternalSystemErrorMessage from EbayOAuthException.
 */
using System;

namespace TradePlatformIntegration.Core.Common.Exceptions
{
    public abstract class TpiExceptionBase : Exception
    {
        public string BusinessProcessError { get; }
        public string ErrorDetails { get; }
        public string ExternalSystemErrorMessage { get; }

        protected TpiExceptionBase(string businessProcessError, string errorMessage, string errorDetails, string externalSystemErrorMessage, Exception innerException)
            : base(errorMessage, innerException)
        {
            BusinessProcessError = businessProcessError;
            ErrorDetails = errorDetails;
            ExternalSystemErrorMessage = externalSystemErrorMessage;
        }
    }
}
