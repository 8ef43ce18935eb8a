/*
 * Reads and writes the executable's appSettings entries through one static property per setting,
 * with CallerMemberName supplying the property's own name as the key. The configuration and its
 * settings collection are opened once, when the class is first used, and every property shares
 * them. Getters return an empty string, or 0 for numbers, when a key is missing or cannot be
 * parsed. Setters create a missing key before writing to it. Changes stay in memory until
 * SaveSettings writes the file and reopens it.
 */
using System;
using System.Configuration;
using System.IO;
using System.Linq;
using System.Runtime.CompilerServices;
using System.Windows.Forms;

namespace Jaltelio.Common.Ui.GenesisToolBox.Infrastructure
{
    internal static class Appsettings
    {
        private const string EMPTY = "";
        /// <summary>
        /// Opened once from the running executable's path; SaveSettings replaces both this and
        /// settings, so later reads see the saved file.
        /// </summary>
        private static Configuration configuration = ConfigurationManager.OpenExeConfiguration(Application.ExecutablePath);
        private static KeyValueConfigurationCollection settings = configuration.AppSettings.Settings;
        private const string SETTINGS_SECTION = "appSettings";

        public static string WorkingDirectory
        {
            get
            {
                try
                {
                    // Directory holding the exe's configuration file; any failure resolving it
                    // falls back to the current directory ".".
                    return Directory.GetParent(configuration.FilePath).FullName;
                }
                catch
                {
                    return ".";
                }
            }
        }

        public static short GMHPort
        {
            // Key "GMHPort"; a stored "70000" is outside the short range, so TryParse fails and
            // the getter yields 0.
            get => GetInt16();
            set => SetValue(value);
        }

        

        public static int MessurementDauer
        {
            get => GetInt32();
            set => SetValue(value);
        }

        public static int MessurementStep
        {
            get => GetInt32();
            set => SetValue(value);
        }

        /// <summary>
        /// Base address of the process-state services, e.g. "http://localhost:52822".
        /// </summary>
        public static string ProcessStateServer
        {
            get => GetValue();
            set => SetValue(value);
        }

        /// <summary>
        /// The site's radio encryption key that Register Store programs, 16 hex bytes as
        /// "0A-1B-..."; empty until set.
        /// </summary>
        public static string RadioEncryptionKey
        {
            get => GetValue();
            set => SetValue(value);
        }

        public static string GetKey(string key)
        {
            // The search ignores case, so an existing "gmhport" entry is reused rather than a
            // second "GMHPort" entry being added.
            var keyName = settings.AllKeys.FirstOrDefault(x => x.Equals(key, StringComparison.OrdinalIgnoreCase));
            if (string.IsNullOrWhiteSpace(keyName))
            {
                keyName = key;
                // Adding the key here guarantees that SetValue's indexer lookup finds an element
                // to write into.
                settings.Add(keyName, string.Empty);
            }

            return keyName;
        }

        private static string GetValue([CallerMemberName] string property = "")
        {
            // A missing key makes the indexer yield null, which collapses to an empty string
            // instead of throwing.
            return settings[property]?.Value?.ToString() ?? string.Empty;
        }

        private static short GetInt16([CallerMemberName] string property = "")
        {
            var value = GetValue(property);
            if (short.TryParse(value, out var result))
            {
                return result;
            }

            return 0;
        }

        private static int GetInt32([CallerMemberName] string property = "")
        {
            var value = GetValue(property);
            if (int.TryParse(value, out var result))
            {
                return result;
            }

            return 0;
        }

        private static void SetValue<T>(this T value, [CallerMemberName] string property = "")
        {
            string key = GetKey(property);
            KeyValueConfigurationElement keyValue = settings[key];
            // Values are kept as text; a null value is stored as an empty string.
            keyValue.Value = value?.ToString() ?? EMPTY;
        }

        internal static void SaveSettings()
        {
            // Full mode writes all properties, not only changed ones; the section refresh and
            // reopen that follow make the cached objects match the file.
            configuration.Save(ConfigurationSaveMode.Full);
            ConfigurationManager.RefreshSection(SETTINGS_SECTION);
            configuration = ConfigurationManager.OpenExeConfiguration(Application.ExecutablePath);
            settings = configuration.AppSettings.Settings;
        }

    }
}
