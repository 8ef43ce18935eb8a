using System;
using System.IO;

namespace GenesisToolBox.Tests
{
    /// <summary>
    /// A fresh %APPDATA% for the test run (Mono reads it from XDG_CONFIG_HOME), whose Genesis
    /// folder holds the sample SerialConfig.json; the working directory is the program's.
    /// </summary>
    internal static class AppData
    {
        private static readonly Lazy<string> Folder = new Lazy<string>(() =>
        {
            var root = Path.Combine(Path.GetTempPath(), "appdata" + Guid.NewGuid().ToString("N"));
            Environment.SetEnvironmentVariable("XDG_CONFIG_HOME", root);
            var genesis = Path.Combine(root, "Genesis");
            Directory.CreateDirectory(genesis);
            File.Copy(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "SerialConfig.json"), Path.Combine(genesis, "SerialConfig.json"));
            // As when the program is started from its own folder, beside configuration.json.
            Environment.CurrentDirectory = AppDomain.CurrentDomain.BaseDirectory;
            return genesis;
        });

        public static string Genesis => Folder.Value;
    }
}
