/*
 * Checks that Appsettings.SaveSettings keeps GMHPort and MessurementStep both in the static
 * properties and in the executable's configuration file, and that the string TryParse extension
 * reads a dot or a comma as the decimal mark under German and US cultures alike.
 */
using System.Configuration;
using System.Windows.Forms;
using Jaltelio.Common.Ui.GenesisToolBox.Infrastructure;
using Xunit;

namespace GenesisToolBox.Tests
{
    public class AppsettingsTests
    {
        [Fact]
        public void SaveSettings_WritesTheExeConfigAndLaterReadsSeeTheValue()
        {
            Appsettings.GMHPort = 7;
            Appsettings.MessurementStep = 30;
            Appsettings.SaveSettings();

            Assert.Equal(7, Appsettings.GMHPort);
            Assert.Equal(30, Appsettings.MessurementStep);
            // The configuration is opened anew from the executable's path rather than read through
            // Appsettings, so these asserts see what reached the file.
            var saved = ConfigurationManager.OpenExeConfiguration(Application.ExecutablePath).AppSettings.Settings;
            Assert.Equal("7", saved["GMHPort"].Value);
            Assert.Equal("30", saved["MessurementStep"].Value);
        }

        [Fact]
        public void ParseExtensions_TakesEitherDecimalMark_AndNoThousandsSeparator()
        {
            // The thread culture is saved and restored in finally, so the cultures set below do
            // not leak into other tests on this thread.
            var culture = System.Threading.Thread.CurrentThread.CurrentCulture;
            try
            {
                foreach (var name in new[] { "de-DE", "en-US" })
                {
                    System.Threading.Thread.CurrentThread.CurrentCulture = new System.Globalization.CultureInfo(name);
                    Assert.True("1.5".TryParse(out double dot));
                    Assert.True("1,5".TryParse(out double comma));
                    Assert.Equal(new[] { 1.5, 1.5 }, new[] { dot, comma });
                }
            }
            finally
            {
                System.Threading.Thread.CurrentThread.CurrentCulture = culture;
            }
        }
    }
}
