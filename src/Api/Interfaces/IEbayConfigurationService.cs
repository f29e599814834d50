/*
 * Gives access to eBay configuration sections, either for a named environment or without one.
 */
using Microsoft.Extensions.Configuration;
using System;

namespace TradePlatformIntegration.Ebay.Api.Interfaces
{
    public interface IEbayConfigurationService
    {
        /// <exception cref="InvalidOperationException">Thrown when section not found</exception>
        IConfigurationSection GetEbaySettings(string environment);

        IConfigurationSection GetEbaySettings();
    }
}
