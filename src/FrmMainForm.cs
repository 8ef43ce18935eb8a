/*
 * Serves as the toolbox's launcher window: each button opens one tool form, hides this window, and
 * shows it again when that tool form closes. Which buttons are usable comes from a role check:
 * SetSoftwareFunctions tags each button with a SoftwareFunctions value, and
 * ShowAvailableSoftwareFunctions enables a tagged button when Software.IsEnabled allows it or a
 * debugger is attached. InitializeFormState is the single rebuild path. It runs from the
 * constructor and again after logout or when a login, change-password or registration control
 * ends. It first strips identity controls and hides the group boxes, then shows either the
 * registration control or the tool view. On Load, a license check through Access.HasAccess may
 * close the form, and CheckConfigs prepares the per-user config folder and disables tools whose
 * serial configuration is missing.
 */
using NLog;
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using Jaltelio.Common.Logic.SoftwareAccessHelper;
using Jaltelio.Common.Ui.GenesisToolBox.Infrastructure;
using Jaltelio.Common.Utils.Logging;

namespace Jaltelio.Common.Ui.GenesisToolBox {
#pragma warning disable CS0183 // 'is' expression's given expression is always of the provided type
#pragma warning disable CS0184 // 'is' expression's given expression is never of the provided type
    public partial class FrmMainForm : Form {
        /// <summary>
        /// InitializeComponent has to run first, because InitializeFormState reads and changes the
        /// designer-created buttons, group boxes and menu items.
        /// </summary>
        public FrmMainForm() {
            InitializeComponent();

            InitializeFormState();

            // The Options menu title is replaced by the current user name;
            // ShowAvailableSoftwareFunctions sets it again on each rebuild, so it follows login
            // and logout.
            this.menuItemOptions.Text = $"{Software.UserName}";
            // Appends the version to the caption set in the designer, giving "Genesis ToolBox"
            // followed by a space and the version string.
            this.Text += $" {SoftwareVersion.Current.VersionString}";

            NLogHelper.CreateOrGetLogger("GenesisToolBox").Info($"GenesisToolBox {SoftwareVersion.Current}");
        }

        /// <summary>
        /// The override only passes through to Form.Text; because it is sealed, the Text += in the
        /// constructor cannot run code from a derived class.
        /// </summary>
        public override sealed string Text {
            get {
                return base.Text;
            }

            set {
                base.Text = value;
            }
        }

        /// <summary>
        /// Same pattern as every tool button below: a new form instance on each click, shown
        /// modelessly, with Form_Closed subscribed so this window comes back, then this window
        /// hidden. While it is hidden its buttons cannot be clicked again, so a second copy cannot
        /// be opened from here until the tool form closes.
        /// </summary>
        private void btnSetup_Click(object sender, EventArgs e)
        {
            FrmSetup objNewForm = new FrmSetup();
            objNewForm.Show();
            objNewForm.Closed += Form_Closed;
            this.Hide();
        }

        /// <summary>
        /// Handling Form after Closed event of new form window
        /// to show again when closing the old form window.
        /// </summary>
        void Form_Closed(object sender, EventArgs e)
        {
            // Shared by every tool form opened here; it only reshows this window and does not
            // rebuild the role-based button states.
            this.Show();
        }

        private void btnPassword_Click(object sender, EventArgs e)
        {
            FrmPassword objNewForm = new FrmPassword();
            objNewForm.Show();
            objNewForm.Closed += Form_Closed;
            this.Hide();
        }

        private void btnRegisterStore_Click(object sender, EventArgs e)
        {
            FrmRegisterStore objNewForm = new FrmRegisterStore();
            objNewForm.Show();
            objNewForm.Closed += Form_Closed;
            this.Hide();
        }

        private void FrmMainForm_Load(object sender, EventArgs e)
        {
            bool enableFunctionality;
            try
            {
                // HasAccess is asked about this assembly's name; any exception is treated as a
                // network failure rather than as a denial.
                enableFunctionality = Access.HasAccess(Jaltelio.Common.Ui.GenesisToolBox.Infrastructure.SoftwareVersion.Current.AssemblyName);
            } catch(Exception ex)
            {
                MessageBox.Show($"Unable to acquire a valid license for this GTB {Jaltelio.Common.Ui.GenesisToolBox.Infrastructure.SoftwareVersion.Current}!\n\n" +
                       $"Network access error! Please connect to the Jaltelio network or establish a VPN connection.\n\n" +
                $"DEVELOPER INFO - Network feedback: {ex.Message}", "GenesisToolBox (GTB)", MessageBoxButtons.OK, MessageBoxIcon.Error);
                // After Close the handler still runs CheckConfigs and adjusts buttons, then
                // returns, so the support check below is skipped.
                Close();
                CheckConfigs();
                // Deactivate all functionality except for ...
                foreach (var control in this.Controls) {
                    if(control is Button button) {
                        // Matching is by Name, so only a button whose Name equals that of btnSetup
                        // or btnRegisterStore keeps Enabled true; every other Button in the
                        // scanned collection is disabled.
                        button.Enabled = button.Name == this.btnSetup.Name || button.Name == this.btnRegisterStore.Name;
                    }
                }
                return;
            }


            // When access is denied the form is closed but the method does not return, so
            // CheckConfigs below still runs.
            if (!enableFunctionality) {
                MessageBox.Show($"The GTB {Jaltelio.Common.Ui.GenesisToolBox.Infrastructure.SoftwareVersion.Current} is out of support!\n\n" +
                       $"Please check for versions on the SharePoint location.", "GenesisToolBox (GTB)", MessageBoxButtons.OK, MessageBoxIcon.Error);
                Close();
            }

            CheckConfigs();
        }

        private void CheckConfigs()
        {
            // CreateDirectory returns the existing folder when it is already there, so this yields
            // the Genesis folder under the user's roaming application data on every start.
            String logAndConifigDir = System.IO.Directory.CreateDirectory(System.IO.Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData), "Genesis")).FullName;

            String absPathNlogconfigXml = System.IO.Path.Combine(logAndConifigDir, "NlogConfig.xml");
            // The logging config is copied only when absent, so a user-edited copy is never
            // overwritten; the source is a relative path, resolved against the current working
            // directory.
            if (System.IO.File.Exists(absPathNlogconfigXml) == false)
            {
                try
                {
                    System.IO.File.Copy("NlogConfig.xml", absPathNlogconfigXml);
                }
                catch (Exception)
                {
                    // A failed copy only shows a message; the method continues with the serial
                    // configuration check.
                    MessageBox.Show("Unable to create log files!");
                }
            }


            String absPathConfigJson = System.IO.Path.Combine(logAndConifigDir, "SerialConfig.json");
            // Without SerialConfig.json the Register Store and Password tools are disabled. A
            // later InitializeFormState, for example after logout, sets Enabled again from the
            // tags, so this holds only until the next rebuild.
            if (System.IO.File.Exists(absPathConfigJson) == false)
            {
                btnRegisterStore.Enabled = false;
                btnPassword.Enabled = false;
                MessageBox.Show("Configuration file cannot be found!\nExecute setup.");
            }
        }
        private void btnAlarm_Click(object sender, EventArgs e)
        {
            FrmAlarmMng objNewForm = new FrmAlarmMng();
            objNewForm.Show();
            objNewForm.Closed += Form_Closed;
            this.Hide();
        }

        private void btnTempLogger_Click(object sender, EventArgs e)
        {
            FrmTempMeter objNewForm = new FrmTempMeter();
            objNewForm.Show();
            objNewForm.Closed += Form_Closed;
            this.Hide();
        }


        private void btnStreamingQuality_Click(object sender, EventArgs e)
        {
            FrmStreamingQuality objNewForm = new FrmStreamingQuality();
            objNewForm.Show();
            objNewForm.Closed += Form_Closed;
            this.Hide();
        }

        private void btnFwUpdate_Click(object sender, EventArgs e)
        {
            FrmFwUpdate objNewForm = new FrmFwUpdate();
            objNewForm.Show();
            objNewForm.Closed += Form_Closed;
            this.Hide();
        }


        /// <summary>
        /// Opens the same FrmConfigurations form that the Pulse Config button opens.
        /// </summary>
        private void btnCustomerText_Click(object sender, EventArgs e)
        {
            FrmConfigurations objNewForm = new FrmConfigurations();
            objNewForm.Show();
            objNewForm.Closed += Form_Closed;
            this.Hide();
        }

        private void btnFiles_Click(object sender, EventArgs e)
        {
            FrmFileCURD objNewForm = new FrmFileCURD();
            objNewForm.Show();
            objNewForm.Closed += Form_Closed;
            this.Hide();
        }

        private void btnRegHistory_Click(object sender, EventArgs e)
        {
            FrmRegisterHistory objNewForm = new FrmRegisterHistory();
            objNewForm.Show();
            objNewForm.Closed += Form_Closed;
            this.Hide();
        }

        private void btnCalibrationResult_Click(object sender, EventArgs e)
        {
            FrmRawDataInterpreter objNewForm = new FrmRawDataInterpreter();
            objNewForm.Show();
            objNewForm.Closed += Form_Closed;
            this.Hide();
        }

        private void BtnFileSplit_Click(object sender, EventArgs e)
        {
            FrmLogSplit objNewForm = new FrmLogSplit();
            objNewForm.Show();
            objNewForm.Closed += Form_Closed;
            this.Hide();
        }


        private void btnLegacyTestApp_Click(object sender, EventArgs e)
        {
            // global:: is needed because, inside Jaltelio.Common.Ui.GenesisToolBox, the plain name
            // GenesisToolBox would resolve to this enclosing namespace instead of the top-level
            // GenesisToolBox namespace.
            global::GenesisToolBox.FrmLegacyTestApp objNewForm = new global::GenesisToolBox.FrmLegacyTestApp();
            objNewForm.Show();
            objNewForm.Closed += Form_Closed;
            this.Hide();
        }

        private void btnPressure_Click(object sender, EventArgs e)
        {
            FrmPressure objNewForm = new FrmPressure();
            objNewForm.Show();
            objNewForm.Closed += Form_Closed;
            this.Hide();
        }


        private void button2_Click(object sender, EventArgs e)
        {

            FrmTempMeter objNewForm = new FrmTempMeter();
            objNewForm.Show();
            objNewForm.Closed += Form_Closed;
            this.Hide();
        }

        private void gbDeveloper_Enter(object sender, EventArgs e)
        {

        }

        private void btnProcessParameter_Click(object sender, EventArgs e)
        {
            FrmProductionData objNewForm = new FrmProductionData();
            objNewForm.Show();
            objNewForm.Closed += Form_Closed;
            this.Hide();
        }

        private void btnLutUpdate_Click(object sender, EventArgs e)
        {
            FrmLutUpdate objNewForm = new FrmLutUpdate();
            objNewForm.Show();
            objNewForm.Closed += Form_Closed;
            this.Hide();
        }

        private void btnLutManagement_Click(object sender, EventArgs e)
        {
            FrmLutManagement objNewForm = new FrmLutManagement();
            objNewForm.Show();
            objNewForm.Closed += Form_Closed;
            this.Hide();
        }

        private void btnMappingNa_Click(object sender, EventArgs e)
        {
            FrmMasterMapping objNewForm = new FrmMasterMapping();
            objNewForm.Show();
            objNewForm.Closed += Form_Closed;
            this.Hide();
        }

        private void btnPulseConfig_Click(object sender, EventArgs e)
        {
            // The Pulse Config button opens FrmConfigurations, not a form named after pulses.
            FrmConfigurations objNewForm = new FrmConfigurations();
            objNewForm.Show();
            objNewForm.Closed += Form_Closed;
            this.Hide();
        }

        private void btnLowLevelTools_Click(object sender, EventArgs e)
        {
            FrmLowLevelTools objNewForm = new FrmLowLevelTools();
            objNewForm.Show();
            objNewForm.Closed += Form_Closed;
            this.Hide();
        }

        /// <summary>
        /// Clears the window for an identity view. Group boxes are hidden, keeping their buttons
        /// and enabled states for the next ShowAvailableSoftwareFunctions, and every control
        /// implementing IIdentityForm is taken off the form; the menu strip and other controls
        /// stay.
        /// </summary>
        private void HideContent() {
            var componentsToBeRemoved = new List<Control>();

            foreach(Control control in this.Controls) {
                if(control is GroupBox groupBox) {
                    groupBox.Hide();
                } else if (control is IIdentityForm)
                {
                    // that is for the login etc.
                    componentsToBeRemoved.Add(control);
                }
            }

            // Removal happens after the scan because changing this.Controls inside the foreach
            // above would alter the collection being enumerated.
            foreach(var componentToBeRemoved in componentsToBeRemoved)
            {
                this.Controls.Remove(componentToBeRemoved);
            }
        }

        /// <summary>
        /// Login and Logout are mutually exclusive by IsAutenticated, and Change Password needs a
        /// session. The tags are reassigned on each rebuild with the same values, so repeated calls
        /// change nothing else.
        /// </summary>
        private void SetSoftwareFunctions() {
            menuItemChangePwd.Enabled = Software.IsAutenticated;
            menuItemLogout.Enabled = Software.IsAutenticated;
            menuItemLogin.Enabled = !Software.IsAutenticated;

            
            // build property to have a defined mapping between existing feature and the Dev Crew functional string representation (sharepoint)
            btnSetup.Tag = SoftwareFunctions.GENERAL_SETUP;
            // Together with btnSetup, these assignments tag all 19 buttons in the three group
            // boxes, so ShowAvailableSoftwareFunctions decides Enabled for each of them.
            btnAlarm.Tag = SoftwareFunctions.GENERAL_ALARM;
            btnRegisterStore.Tag = SoftwareFunctions.GENERAL_REGISTER_STORE;
            btnTempLogger.Tag = SoftwareFunctions.GENERAL_TEMP_METER;
            btnStreamingQuality.Tag = SoftwareFunctions.GENERAL_STREAM_QUALITY;
            btnFwUpdate.Tag = SoftwareFunctions.GENERAL_FIRMWARE_UPDATE;
            btnLutUpdate.Tag = SoftwareFunctions.GENERAL_LUT_UPDATE;
            btnLutManagement.Tag = SoftwareFunctions.GENERAL_LUT_MANAGEMENT;
            btnPressure.Tag = SoftwareFunctions.GENERAL_PRESSURE_LOG;
            btnPulseConfig.Tag = SoftwareFunctions.GENERAL_PULS_CONFIG;
            btnPassword.Tag = SoftwareFunctions.LAA_PASSWORD;
            btnRegHistory.Tag = SoftwareFunctions.LAA_REGISTER_HISTORY;
            btnQsTool.Tag = SoftwareFunctions.LAA_PARAMETERIZATION;
            btnProcessParameter.Tag = SoftwareFunctions.LAA_PROCESS_PARAMETER;
            btnMappingNa.Tag = SoftwareFunctions.LAA_MAPPING_NA;
            btnLegacyTestApp.Tag = SoftwareFunctions.DEV_LEGACY_TEST_APP;
            btnFiles.Tag = SoftwareFunctions.DEV_FILE_CONTROL;
            BtnFileSplit.Tag = SoftwareFunctions.DEV_FILE_SPLIT;
            btnLowLevelTools.Tag = SoftwareFunctions.DEV_LOW_LEVEL_TOOLS;
        }

        /// <summary>
        /// The label fills the whole client area through Dock Fill and centers its text with
        /// padding; it is added alongside the existing controls, which are not removed.
        /// </summary>
        private void UINotAvailable() {
            this.Controls.Add(new Label() { Dock = DockStyle.Fill, Text = "Genesis toolbox is currently not available.", TextAlign = ContentAlignment.MiddleCenter, Font = new System.Drawing.Font (FontFamily.GenericSansSerif, 10, FontStyle.Bold), ForeColor = Color.DarkRed, Padding = new Padding(15) });
        }

        /// <summary>
        /// Only buttons directly inside a GroupBox are checked. With a debugger attached every
        /// tagged button is enabled regardless of rights. Each group box is shown after its buttons
        /// are set, undoing HideContent, and the menu strip is walked through
        /// ShowAvailableMenuItems.
        /// </summary>
        private void ShowAvailableSoftwareFunctions() {
            foreach (var control in this.Controls) {
                if (control is GroupBox groupBox) {
                    foreach(var groupBoxControl in groupBox.Controls) {
                        if(groupBoxControl is Button button) {
                            object objectMappingProperty = button.Tag;
                            if(objectMappingProperty is SoftwareFunctions mappedFunction) {
                                // Example: a user without DEV_FILE_SPLIT gets BtnFileSplit
                                // disabled in a normal run, but the same user sees it enabled
                                // while a debugger is attached.
                                button.Enabled = System.Diagnostics.Debugger.IsAttached || Software.IsEnabled(mappedFunction);
                            }
                        }
                    }
                    groupBox.Show();
                } else if(control is MenuStrip mainMenu) {
                    foreach(var menuItem in mainMenu.Items) {
                        if(menuItem is ToolStripMenuItem toolStripMenuItem) {
                            ShowAvailableMenuItems(toolStripMenuItem);
                        }
                    }
                }
            }

            menuItemOptions.Text = $"{Software.UserName}";
        }

        /// <summary>
        /// Walks the menu tree depth first. An item whose Tag is a SoftwareFunctions value is shown
        /// or hidden by the same rule used for buttons, while untagged items keep their visibility.
        /// Separators and other non-menu items are skipped, and a null item ends the call.
        /// </summary>
        private void ShowAvailableMenuItems(ToolStripMenuItem toolStripMenuItem) {
            if (toolStripMenuItem == null) {
                return;
            }

            {
                var objectMappingProperty = toolStripMenuItem.Tag;
                if (objectMappingProperty is SoftwareFunctions mappedFunction) {
                    toolStripMenuItem.Visible = System.Diagnostics.Debugger.IsAttached || Software.IsEnabled(mappedFunction);
                }
            }

            var subItems = toolStripMenuItem.DropDownItems;
            {
                if(subItems.Count > 0) {
                    foreach(var subItem in subItems) {
                        if(subItem is ToolStripMenuItem toolStripSubMenuItem) {
                            ShowAvailableMenuItems(toolStripSubMenuItem);
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Also passed as a delegate to RegisterLDAPUser; when called with that control,
        /// Software.Initialize runs again and the control is removed before the normal rebuild.
        /// </summary>
        private void InitializeFormState(Ctls.RegisterLDAPUser registerForm = null) {
            if(registerForm != null) {
                Software.Initialize();
                
                this.Controls.Remove(registerForm);
            }

            HideContent();

            // While registration is pending the method stops here with group boxes and menu
            // hidden, so SetSoftwareFunctions is not applied until the registration control calls
            // back.
            if (Software.IsRegistrationPending) {
                registerForm = new Ctls.RegisterLDAPUser(InitializeFormState);
                registerForm.OnCancellation += this.OnControlCancellation;

                this.mainMenu.Hide();

                this.Controls.Add(registerForm);

                return;
            }

            // The menu must be shown again here because the pending-registration path hides it.
            this.mainMenu.Show();

            // SetSoftwareFunctions must come first, because it sets the tags that
            // ShowAvailableSoftwareFunctions reads.
            SetSoftwareFunctions();
            ShowAvailableSoftwareFunctions();
        }

        /// <summary>
        /// Logout is applied before the rebuild, so SetSoftwareFunctions sees IsAutenticated as
        /// false and swaps the Login and Logout items.
        /// </summary>
        private void OnLogoutClick(object sender, EventArgs e) {
            Software.Logout();
            InitializeFormState();
        }

        private void OnLoginClick(object sender, EventArgs args) {
            HideContent();

            // Scans the form so that a second click does not add a second LoginForm.
            bool formAlreadyOpen = false;
            foreach(var control in this.Controls) {
                if(control is Ctls.LoginForm) {
                    formAlreadyOpen = true;
                    break;
                }
            }

            if (formAlreadyOpen == false)
            {
                // The control gets OnControlCancellation as its callback, which rebuilds the form
                // when it ends.
                var loginForm = new Ctls.LoginForm(OnControlCancellation);

                this.Controls.Add(loginForm);
            }
        }

        private void OnChangePasswordClick(object sender, EventArgs _) {
            HideContent();

            // A new ChangePassword control is added on each click; it reports back through
            // OnControlCancellation, like the login control.
            var changePassword = new Ctls.ChangePassword(OnControlCancellation);

            this.Controls.Add(changePassword);
        }

        /// <summary>
        /// Callback for identity controls. With a control given, identity controls are stripped
        /// first; with null only the rebuild runs, which itself calls HideContent, so both routes
        /// end in InitializeFormState.
        /// </summary>
        private void OnControlCancellation(Control control) {
            if(control != null) {
                HideContent();
            }

            InitializeFormState();
        }

        private void btnQsTool_Click(object sender, EventArgs e)
        {
            FrmQsTool objNewForm = new FrmQsTool();
            objNewForm.Show();
            objNewForm.Closed += Form_Closed;
            this.Hide();
        }
    }
#pragma warning restore CS0183 // 'is' expression's given expression is always of the provided type
#pragma warning restore CS0184 // 'is' expression's given expression is never of the provided type
}
