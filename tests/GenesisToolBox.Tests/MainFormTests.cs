/*
 * FrmMainForm and FrmLowLevelTools are driven here without user input. FormDriver reaches private
 * controls and fields by name, calls event handlers by name and returns the texts of the messages
 * they raise, which tests compare in order. The signed-in session lives in the static Software
 * class, and files under AppData.Genesis stay between tests. So each test sets up the session it
 * needs with Logout, RegisterDirectoryUser or Login before it builds a form, and a test that moves
 * a file puts it back in a finally block.
 */
using System;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Jaltelio.Common.Ui.GenesisToolBox;
using Jaltelio.Common.Ui.GenesisToolBox.Ctls;
using Jaltelio.Common.Ui.GenesisToolBox.Infrastructure;
using Xunit;

namespace GenesisToolBox.Tests
{
    public class MainFormTests : StandIn
    {
        /// <summary>
        /// Compared for exact equality with what Load raises, so the version, the blank line made
        /// by the two newlines and every word must match the form's text.
        /// </summary>
        private const string OutOfSupport = "The GTB Version: 1.0.0 is out of support!\n\nPlease check for versions on the SharePoint location.";

        /// <summary>
        /// Finds the named Button field and reads Enabled, which is how the tests see what the
        /// signed-in user's functions grant.
        /// </summary>
        private static bool Enabled(FrmMainForm form, string button) => FormDriver.Get<Button>(form, button).Enabled;

        /// <summary>
        /// The menu caption carries the signed-in user's full name, and the plain word Options when
        /// nobody is signed in.
        /// </summary>
        private static string Options(FrmMainForm form) => FormDriver.Get<ToolStripMenuItem>(form, "menuItemOptions").Text;

        /// <summary>Registers the directory's employee 0, who is then signed in at start with no functions.</summary>
        private static void RegisterDirectoryUser()
        {
            // Initialize runs first so that PendingUser holds a user object to fill in.
            Software.Initialize();
            var user = Software.PendingUser;
            user.FirstName = "Dora";
            user.LastName = "Directory";
            user.Username = "directory";
            // Both fields get the same hash, made the same way as the hashes passed to Login, so
            // password and confirmation match.
            user.Password = user.ConfirmPassword = Software.ComputeBase64Hash("pw");
            // The out message is dropped; a false result fails the test here, before any form is
            // built.
            Assert.True(Software.Register(user, out _));
        }

        [Fact]
        public void Start_ShowsRegistrationWhilePending_AndButtonsAsGranted()
        {
            // Logout clears any session left by an earlier test; the form then opens on a single
            // RegisterLDAPUser control.
            Software.Logout();
            using (var form = new FrmMainForm())
            {
                var register = form.Controls.OfType<RegisterLDAPUser>().Single();
                // The title ends in the same version, 1.0.0, that the out-of-support text names.
                Assert.EndsWith(" 1.0.0", form.Text);
                // Cancel starts the still pending registration afresh.
                typeof(Button).GetMethod("OnClick", System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic)
                    .Invoke(FormDriver.Get<Button>(register, "cancelBtn"), new object[] { EventArgs.Empty });
                // OnClick is protected, hence the reflection call; Single succeeding again shows
                // the old control was replaced, not joined by a second one.
                Assert.NotSame(register, form.Controls.OfType<RegisterLDAPUser>().Single());
            }

            RegisterDirectoryUser();
            // The operator logs in with the hash of the plain text, the way the directory user's
            // password was stored.
            Assert.True(Software.Login("operator", Software.ComputeBase64Hash("operator"), out _));
            using (var form = new FrmMainForm())
            {
                Assert.Empty(form.Controls.OfType<RegisterLDAPUser>());
                Assert.Equal("Otto Operator", Options(form));
                // The operator's functions grant setup, register store and pulse config, but not
                // low-level tools or the QS tool.
                Assert.True(Enabled(form, "btnSetup") && Enabled(form, "btnRegisterStore") && Enabled(form, "btnPulseConfig"));
                Assert.False(Enabled(form, "btnLowLevelTools") || Enabled(form, "btnQsTool"));
                // With a user signed in, logout is offered and login stays disabled.
                Assert.True(FormDriver.Get<ToolStripMenuItem>(form, "menuItemLogout").Enabled);
                Assert.False(FormDriver.Get<ToolStripMenuItem>(form, "menuItemLogin").Enabled);
            }

            // Without the sign-in service nobody is signed in and nothing is granted.
            Dispose();
            // Logging out again leaves no session, so the caption falls back to Options.
            Software.Logout();
            using (var form = new FrmMainForm())
            {
                Assert.Equal("Options", Options(form));
                Assert.False(Enabled(form, "btnSetup") || Enabled(form, "btnRegisterStore"));
                Assert.True(FormDriver.Get<ToolStripMenuItem>(form, "menuItemLogin").Enabled);
            }
        }

        [Fact]
        public void Load_RefusesTheLicence_CopiesTheLogConfig_AndNeedsSerialConfig()
        {
            RegisterDirectoryUser();
            Assert.True(Software.Login("admin", Software.ComputeBase64Hash("admin"), out _));
            // Deleting the NLog configuration makes Load create it anew, which the check after the
            // form closes confirms.
            var nlog = Path.Combine(AppData.Genesis, "NlogConfig.xml");
            File.Delete(nlog);
            using (var form = new FrmMainForm())
            {
                // Load, called by handler name, raises just the licence refusal and still leaves
                // the admin's buttons enabled.
                Assert.Equal(new[] { OutOfSupport }, FormDriver.Click(form, "FrmMainForm_Load"));
                Assert.True(Enabled(form, "btnRegisterStore") && Enabled(form, "btnPassword"));
            }
            Assert.True(File.Exists(nlog));

            var serialConfig = Path.Combine(AppData.Genesis, "SerialConfig.json");
            // With the serial configuration moved aside Load cannot find it; the finally block
            // moves it back for later tests.
            File.Move(serialConfig, serialConfig + ".away");
            try
            {
                using (var form = new FrmMainForm())
                {
                    // Messages come in order: licence refusal first, then the
                    // missing-configuration note.
                    Assert.Equal(new[] { OutOfSupport, "Configuration file cannot be found!\nExecute setup." }, FormDriver.Click(form, "FrmMainForm_Load"));
                    // Without the configuration only setup stays usable, so the user can create
                    // the file.
                    Assert.False(Enabled(form, "btnRegisterStore") || Enabled(form, "btnPassword"));
                    Assert.True(Enabled(form, "btnSetup"));
                }
            }
            finally
            {
                File.Move(serialConfig + ".away", serialConfig);
            }
        }

        [Fact]
        public void OptionsMenu_LogsInChangesPasswordAndLogsOut()
        {
            RegisterDirectoryUser();
            using (var form = new FrmMainForm())
            {
                // The registered directory user starts signed in with no functions, so the caption
                // shows a name while setup stays disabled.
                Assert.Equal("Dora Directory", Options(form));
                Assert.False(Enabled(form, "btnSetup"));

                FormDriver.Click(form, "OnLoginClick");
                var login = form.Controls.OfType<LoginForm>().Single();
                FormDriver.Get<TextBox>(login, "username").Text = "admin";
                // The login control takes the plain password, unlike Software.Login, which the
                // tests feed a hash.
                FormDriver.Get<TextBox>(login, "password").Text = "admin";
                FormDriver.Click(login, "LoginBtn_Click");
                // A successful login removes the control and grants the admin's functions within
                // the same form.
                Assert.Empty(form.Controls.OfType<LoginForm>());
                Assert.Equal("Ada Admin", Options(form));
                Assert.True(Enabled(form, "btnSetup") && Enabled(form, "btnLowLevelTools"));

                FormDriver.Click(form, "OnChangePasswordClick");
                var change = form.Controls.OfType<ChangePassword>().Single();
                FormDriver.Click(change, "CancelBtn_Click");
                Assert.Empty(form.Controls.OfType<ChangePassword>());

                // Logging out from the menu resets the caption and takes setup away again without
                // a new form.
                FormDriver.Click(form, "OnLogoutClick");
                Assert.Equal("Options", Options(form));
                Assert.False(Enabled(form, "btnSetup"));
            }
        }

        /// <summary>
        /// Each row pairs a handler name with the Form type it must open; Single fails if the
        /// handler opened none or more than one form of that type.
        /// </summary>
        [Theory]
        [InlineData("btnSetup_Click", typeof(FrmSetup))]
        [InlineData("btnPassword_Click", typeof(FrmPassword))]
        [InlineData("btnRegisterStore_Click", typeof(FrmRegisterStore))]
        [InlineData("btnAlarm_Click", typeof(FrmAlarmMng))]
        [InlineData("btnTempLogger_Click", typeof(FrmTempMeter))]
        [InlineData("btnStreamingQuality_Click", typeof(FrmStreamingQuality))]
        [InlineData("btnFwUpdate_Click", typeof(FrmFwUpdate))]
        [InlineData("btnFiles_Click", typeof(FrmFileCURD))]
        [InlineData("btnRegHistory_Click", typeof(FrmRegisterHistory))]
        [InlineData("BtnFileSplit_Click", typeof(FrmLogSplit))]
        [InlineData("btnLegacyTestApp_Click", typeof(global::GenesisToolBox.FrmLegacyTestApp))]
        [InlineData("btnPressure_Click", typeof(FrmPressure))]
        [InlineData("btnProcessParameter_Click", typeof(FrmProductionData))]
        [InlineData("btnLutUpdate_Click", typeof(FrmLutUpdate))]
        [InlineData("btnLutManagement_Click", typeof(FrmLutManagement))]
        [InlineData("btnMappingNa_Click", typeof(FrmMasterMapping))]
        [InlineData("btnPulseConfig_Click", typeof(FrmConfigurations))]
        [InlineData("btnQsTool_Click", typeof(FrmQsTool))]
        [InlineData("btnLowLevelTools_Click", typeof(FrmLowLevelTools))]
        public void ToolButton_OpensItsForm_AndTheMainFormComesBackWhenItCloses(string handler, Type tool)
        {
            using (var form = new FrmMainForm())
            {
                FormDriver.Click(form, handler);
                var opened = Application.OpenForms.Cast<Form>().Single(f => f.GetType() == tool);
                // Shown again, the main form runs its Load: the licence stand-in says no.
                Assert.Contains(OutOfSupport, FormDriver.Do(opened.Close));
            }
        }

        [Fact]
        public void LowLevelTools_EachButtonOpensItsTool()
        {
            var tools = new[]
            {
                ("btnCustomerText_Click", typeof(FrmCustomerText)), ("btnManCalibration_Click", typeof(FrmManCalibration)),
                ("btnFrozenMeter_Click", typeof(FrmFrozenMeter)), ("btnMultiUpdate_Click", typeof(FrmMultiUpdate)),
                ("btnRawDataArchive_Click", typeof(FrmRawDataArchive)), ("btnRawDataInterpreter_Click", typeof(FrmRawDataInterpreter)),
            };
            using (var form = new FrmLowLevelTools())
            {
                // Show makes the form visible, so the Visible checks can tell that a handler hid
                // it.
                form.Show();
                foreach (var (handler, tool) in tools)
                {
                    FormDriver.Click(form, handler);
                    // The low-level form stays hidden while a tool is open and comes back when the
                    // tool closes, which the loop needs before the next click.
                    Assert.False(form.Visible);
                    Application.OpenForms.Cast<Form>().Single(f => f.GetType() == tool).Close();
                    Assert.True(form.Visible);
                }
            }
        }
    }
}
