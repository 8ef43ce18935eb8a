// Stand-in for the maker's password library: the offline passwords the Password tool keeps.
using System;
using System.IO;
using System.Linq;
using Newtonsoft.Json.Linq;

namespace Jaltelio.Common.Hardware.WaterMeter.Genesis.GenesisPwd
{
    public static class OfflinePasswords
    {
        /// <summary>A JSON array of { PcbID, Password }.</summary>
        public static string FilePath =>
            Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData), "Genesis", "OfflinePasswords.json");

        /// <summary>The saved password of a board, or null when it has none.</summary>
        public static string Find(string pcbId) =>
            File.Exists(FilePath)
                ? JArray.Parse(File.ReadAllText(FilePath)).FirstOrDefault(e => (string)e["PcbID"] == pcbId)?.Value<string>("Password")
                : null;
    }
}
