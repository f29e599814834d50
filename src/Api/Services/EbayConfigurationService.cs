/*
 * Resolves the eBay configuration section, optionally nested under an environment name. The
 * environment is appended as a child key, so "SANDBOX" reads "eBay:SANDBOX", while null or empty
 * reads "eBay" itself. A section that does not exist raises InvalidOperationException instead of
 * returning an empty section. The parameterless overload passes an empty string and so checks only
 * "eBay".
 */
using Microsoft.Extensions.Configuration;
using System;
using TradePlatformIntegration.Ebay.Api.Interfaces;

namespace TradePlatformIntegration.Ebay.Api.Services
{
    public class EbayConfigurationService : IEbayConfigurationService
    {
        private readonly IConfiguration _configuration;

        public EbayConfigurationService(IConfiguration configuration)
        {
            _configuration = configuration;
        }

        /// <exception cref="InvalidOperationException">Thrown when section not found</exception>
        public virtual IConfigurationSection GetEbaySettings(string environment)
        {
            var configPath = "eBay";
            if (!string.IsNullOrEmpty(environment))
            {
                configPath += $":{environment}";
            }

            var ebaySection = _configuration.GetSection(configPath);
            if (ebaySection is null || !ebaySection.Exists())
            {
                throw new InvalidOperationException($"Not found ebay configuration for Environment='{environment}'.");
            }

            return ebaySection;
        }

        public virtual IConfigurationSection GetEbaySettings()
        {
            return GetEbaySettings(string.Empty);
        }
    }
}
