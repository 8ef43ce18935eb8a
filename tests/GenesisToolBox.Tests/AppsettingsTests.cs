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
            var saved = ConfigurationManager.OpenExeConfiguration(Application.ExecutablePath).AppSettings.Settings;
            Assert.Equal("7", saved["GMHPort"].Value);
            Assert.Equal("30", saved["MessurementStep"].Value);
        }
    }
}
