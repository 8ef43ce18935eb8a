// Stand-in for the maker's logging helper: NLog loggers configured from the toolbox's own file.
using System;
using System.IO;
using NLog;
using NLog.Config;

namespace Jaltelio.Common.Utils.Logging
{
    public static class NLogHelper
    {
        private static readonly object Sync = new object();
        private static bool configured;

        /// <summary>
        /// The first call loads %APPDATA%\Genesis\NlogConfig.xml when it exists.
        /// </summary>
        public static Logger CreateOrGetLogger(string name)
        {
            lock (Sync)
            {
                if (!configured)
                {
                    var file = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData), "Genesis", "NlogConfig.xml");
                    if (File.Exists(file))
                        LogManager.Configuration = new XmlLoggingConfiguration(file);
                    configured = true;
                }
            }
            return LogManager.GetLogger(name);
        }
    }
}
