// Stand-in for the maker's common core: status codes and the services' base URLs.
using System.Configuration;

namespace Jaltelio.Common.CommonCore
{
    public static class Consts
    {
        public enum StatusReturn
        {
            STATUS_OK,
            STATUS_ERROR,
            STATUS_RANGE_ERROR,
            STATUS_ACCESS_DENIED
        }
    }
}

namespace Jaltelio.Common.CommonCore.Configuration
{
    /// <summary>The services' URLs, each read from the appSettings key of its method's name.</summary>
    public static class ServiceUrls
    {
        public static string GenesisFinalCheckServiceUrl() => ConfigurationManager.AppSettings[nameof(GenesisFinalCheckServiceUrl)];
        public static string PostGenesisCalibrationResultUrl() => ConfigurationManager.AppSettings[nameof(PostGenesisCalibrationResultUrl)];
        public static string RegisterWatchServiceUrl() => ConfigurationManager.AppSettings[nameof(RegisterWatchServiceUrl)];
    }
}
