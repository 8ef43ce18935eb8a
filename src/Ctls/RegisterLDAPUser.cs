/*
 * Shows a registration form filled from Software.PendingUser and lets the user set a username and
 * password. On submit it writes those values back into the object returned by
 * Software.PendingUser, hashing both passwords with Software.ComputeBase64Hash, and calls
 * Software.Register. Errors that Register returns are keyed by property name. The fields map
 * routes each key to an error icon beside the matching box, and any other key is appended to
 * errorLbl. Success runs the optional callback, and Cancel raises OnCancellation.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using Jaltelio.Common.Ui.GenesisToolBox.Infrastructure;

namespace Jaltelio.Common.Ui.GenesisToolBox.Ctls
{
    public class RegisterLDAPUser : UserControl, IIdentityForm
    {
        public RegisterLDAPUser()
        {
            InitializeComponent();

            Dock = DockStyle.Fill;

            // Only username and the two password boxes are editable; the designer makes the other
            // boxes ReadOnly.
            LDAPUser user = Software.PendingUser;
            employeeId.Text = user.EmployeeId.ToString();
            firstname.Text = user.FirstName;
            lastname.Text = user.LastName;
            phone.Text = user.Phone;
            email.Text = user.Email;
            username.Text = user.Username;
            password.Text = user.Password;
            confirmPassword.Text = user.ConfirmPassword;

            // Keys are LDAPUser property names, so they must match the keys Register puts in its
            // error dictionary.
            fields = new Dictionary<string, Control>()
            {
                { nameof(LDAPUser.EmployeeId), employeeId },
                { nameof(LDAPUser.FirstName), firstname },
                { nameof(LDAPUser.LastName), lastname },
                { nameof(LDAPUser.Phone), phone },
                { nameof(LDAPUser.Email), email },
                { nameof(LDAPUser.Username), username },
                { nameof(LDAPUser.Password), password },
                { nameof(LDAPUser.ConfirmPassword), confirmPassword },
            };
        }

        /// <summary>
        /// this() runs first, so the controls and the fields map exist before the callback is
        /// stored.
        /// </summary>
        public RegisterLDAPUser(Action<RegisterLDAPUser> initializeFormState) : this()
        {
            this.initializeFormState = initializeFormState;
        }

        private void SubmitBtn_Click(object sender, EventArgs args)
        {
            // Clearing first keeps icons and text from an earlier failed submit from lingering.
            RegisterErrorProvider.Clear();

            errorLbl.Text = null;

            LDAPUser user = Software.PendingUser;

            user.Username = username.Text;
            // Both boxes are hashed, so any match check between them compares hashes, not plain
            // text.
            user.Password = Software.ComputeBase64Hash(password.Text);
            user.ConfirmPassword = Software.ComputeBase64Hash(confirmPassword.Text);

            if (!Software.Register(user, out var errors))
            {
                errorLbl.Text = "Registration failed.";

                // For example, errors {"Email": "bad", "Server": "down"} set an icon on email and
                // make the label "Registration failed. down".
                foreach (var kvp in errors)
                {
                    if (fields.TryGetValue(kvp.Key, out Control field))
                    {
                        RegisterErrorProvider.SetError(field, kvp.Value);
                    }
                    else
                    {
                        errorLbl.Text += " " + kvp.Value;
                    }

                }

            }
            else
            {
                // With no callback, a successful registration changes nothing on screen.
                initializeFormState?.Invoke(this);
            }

        }

        private void OnCancellationClick(object sender, EventArgs args)
        {
            OnCancellation?.Invoke(this);
        }

        public event Action<Control> OnCancellation;

        private readonly Action<RegisterLDAPUser> initializeFormState;

        private readonly IDictionary<string, Control> fields;

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Everything sits in the middle of three columns; 5px spacer rows separate fields, and the
        /// 50% rows above and below centre the block vertically.
        /// </summary>
        private void InitializeComponent()
        {
            components = new Container();
            layout = new TableLayoutPanel();
            employeeIdLbl = new Label();
            employeeId = new TextBox();
            firstnameLbl = new Label();
            lastnameLbl = new Label();
            phoneLbl = new Label();
            emailLbl = new Label();
            usernameLbl = new Label();
            passwordLbl = new Label();
            confirmPasswordLbl = new Label();
            firstname = new TextBox();
            lastname = new TextBox();
            phone = new TextBox();
            email = new TextBox();
            username = new TextBox();
            password = new TextBox();
            confirmPassword = new TextBox();
            errorLbl = new Label();
            RegisterErrorProvider = new ErrorProvider(components);
            submitBtn = new Button();
            cancelBtn = new Button();
            layout.SuspendLayout();
            ((ISupportInitialize)RegisterErrorProvider).BeginInit();
            SuspendLayout();
            // 
            // layout
            // 
            layout.AutoSize = true;
            layout.ColumnCount = 3;
            layout.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 16.66667F));
            layout.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 66.66666F));
            layout.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 16.66667F));
            layout.Controls.Add(employeeIdLbl, 1, 1);
            layout.Controls.Add(employeeId, 1, 2);
            layout.Controls.Add(firstnameLbl, 1, 4);
            layout.Controls.Add(lastnameLbl, 1, 7);
            layout.Controls.Add(phoneLbl, 1, 10);
            layout.Controls.Add(emailLbl, 1, 13);
            layout.Controls.Add(usernameLbl, 1, 16);
            layout.Controls.Add(passwordLbl, 1, 19);
            layout.Controls.Add(confirmPasswordLbl, 1, 22);
            layout.Controls.Add(firstname, 1, 5);
            layout.Controls.Add(lastname, 1, 8);
            layout.Controls.Add(phone, 1, 11);
            layout.Controls.Add(email, 1, 14);
            layout.Controls.Add(username, 1, 17);
            layout.Controls.Add(password, 1, 20);
            layout.Controls.Add(confirmPassword, 1, 23);
            layout.Controls.Add(submitBtn, 1, 25);
            layout.Controls.Add(cancelBtn, 1, 26);
            layout.Controls.Add(errorLbl, 1, 27);
            layout.Dock = DockStyle.Fill;
            layout.Font = new Font("Consolas", 9.75F, FontStyle.Regular, GraphicsUnit.Point, 0);
            layout.Location = new Point(0, 0);
            layout.Margin = new Padding(0);
            layout.Name = "layout";
            layout.RowCount = 29;
            layout.RowStyles.Add(new RowStyle(SizeType.Percent, 50F));
            layout.RowStyles.Add(new RowStyle());
            layout.RowStyles.Add(new RowStyle());
            layout.RowStyles.Add(new RowStyle(SizeType.Absolute, 5F));
            layout.RowStyles.Add(new RowStyle());
            layout.RowStyles.Add(new RowStyle());
            layout.RowStyles.Add(new RowStyle(SizeType.Absolute, 5F));
            layout.RowStyles.Add(new RowStyle());
            layout.RowStyles.Add(new RowStyle());
            layout.RowStyles.Add(new RowStyle(SizeType.Absolute, 5F));
            layout.RowStyles.Add(new RowStyle());
            layout.RowStyles.Add(new RowStyle());
            layout.RowStyles.Add(new RowStyle(SizeType.Absolute, 5F));
            layout.RowStyles.Add(new RowStyle());
            layout.RowStyles.Add(new RowStyle());
            layout.RowStyles.Add(new RowStyle(SizeType.Absolute, 5F));
            layout.RowStyles.Add(new RowStyle());
            layout.RowStyles.Add(new RowStyle());
            layout.RowStyles.Add(new RowStyle(SizeType.Absolute, 5F));
            layout.RowStyles.Add(new RowStyle());
            layout.RowStyles.Add(new RowStyle());
            layout.RowStyles.Add(new RowStyle(SizeType.Absolute, 5F));
            layout.RowStyles.Add(new RowStyle());
            layout.RowStyles.Add(new RowStyle());
            layout.RowStyles.Add(new RowStyle(SizeType.Absolute, 10F));
            layout.RowStyles.Add(new RowStyle());
            layout.RowStyles.Add(new RowStyle());
            layout.RowStyles.Add(new RowStyle());
            layout.RowStyles.Add(new RowStyle(SizeType.Percent, 50F));
            layout.RowStyles.Add(new RowStyle(SizeType.Absolute, 20F));
            layout.Size = new Size(371, 545);
            layout.TabIndex = 1;
            // 
            // employeeIdLbl
            // 
            employeeIdLbl.AutoSize = true;
            employeeIdLbl.Dock = DockStyle.Fill;
            employeeIdLbl.FlatStyle = FlatStyle.Flat;
            employeeIdLbl.Location = new Point(61, 77);
            employeeIdLbl.Margin = new Padding(0);
            employeeIdLbl.Name = "employeeIdLbl";
            employeeIdLbl.Size = new Size(247, 15);
            employeeIdLbl.TabIndex = 0;
            employeeIdLbl.Text = "Employee Id";
            employeeIdLbl.TextAlign = ContentAlignment.BottomLeft;
            // 
            // employeeId
            // 
            employeeId.BorderStyle = BorderStyle.FixedSingle;
            employeeId.Dock = DockStyle.Fill;
            employeeId.Location = new Point(64, 92);
            employeeId.Margin = new Padding(3, 0, 0, 0);
            employeeId.Name = "employeeId";
            employeeId.ReadOnly = true;
            employeeId.Size = new Size(244, 23);
            employeeId.TabIndex = 1;
            // 
            // firstnameLbl
            // 
            firstnameLbl.AutoSize = true;
            firstnameLbl.Dock = DockStyle.Fill;
            firstnameLbl.FlatStyle = FlatStyle.Flat;
            firstnameLbl.Location = new Point(61, 120);
            firstnameLbl.Margin = new Padding(0);
            firstnameLbl.Name = "firstnameLbl";
            firstnameLbl.Size = new Size(247, 15);
            firstnameLbl.TabIndex = 2;
            firstnameLbl.Text = "First name";
            firstnameLbl.TextAlign = ContentAlignment.BottomLeft;
            // 
            // lastnameLbl
            // 
            lastnameLbl.AutoSize = true;
            lastnameLbl.Dock = DockStyle.Fill;
            lastnameLbl.FlatStyle = FlatStyle.Flat;
            lastnameLbl.Location = new Point(61, 163);
            lastnameLbl.Margin = new Padding(0);
            lastnameLbl.Name = "lastnameLbl";
            lastnameLbl.Size = new Size(247, 15);
            lastnameLbl.TabIndex = 3;
            lastnameLbl.Text = "Last name";
            lastnameLbl.TextAlign = ContentAlignment.BottomLeft;
            // 
            // phoneLbl
            // 
            phoneLbl.AutoSize = true;
            phoneLbl.Dock = DockStyle.Fill;
            phoneLbl.FlatStyle = FlatStyle.Flat;
            phoneLbl.Location = new Point(61, 206);
            phoneLbl.Margin = new Padding(0);
            phoneLbl.Name = "phoneLbl";
            phoneLbl.Size = new Size(247, 15);
            phoneLbl.TabIndex = 4;
            phoneLbl.Text = "Phone";
            phoneLbl.TextAlign = ContentAlignment.BottomLeft;
            // 
            // emailLbl
            // 
            emailLbl.AutoSize = true;
            emailLbl.Dock = DockStyle.Fill;
            emailLbl.FlatStyle = FlatStyle.Flat;
            emailLbl.Location = new Point(61, 249);
            emailLbl.Margin = new Padding(0);
            emailLbl.Name = "emailLbl";
            emailLbl.Size = new Size(247, 15);
            emailLbl.TabIndex = 5;
            emailLbl.Text = "Email";
            emailLbl.TextAlign = ContentAlignment.BottomLeft;
            // 
            // usernameLbl
            // 
            usernameLbl.AutoSize = true;
            usernameLbl.Dock = DockStyle.Fill;
            usernameLbl.FlatStyle = FlatStyle.Flat;
            usernameLbl.Location = new Point(61, 292);
            usernameLbl.Margin = new Padding(0);
            usernameLbl.Name = "usernameLbl";
            usernameLbl.Size = new Size(247, 15);
            usernameLbl.TabIndex = 6;
            usernameLbl.Text = "Username";
            usernameLbl.TextAlign = ContentAlignment.BottomLeft;
            // 
            // passwordLbl
            // 
            passwordLbl.AutoSize = true;
            passwordLbl.Dock = DockStyle.Fill;
            passwordLbl.FlatStyle = FlatStyle.Flat;
            passwordLbl.Location = new Point(61, 335);
            passwordLbl.Margin = new Padding(0);
            passwordLbl.Name = "passwordLbl";
            passwordLbl.Size = new Size(247, 15);
            passwordLbl.TabIndex = 7;
            passwordLbl.Text = "Password";
            passwordLbl.TextAlign = ContentAlignment.BottomLeft;
            // 
            // confirmPasswordLbl
            // 
            confirmPasswordLbl.AutoSize = true;
            confirmPasswordLbl.Dock = DockStyle.Fill;
            confirmPasswordLbl.FlatStyle = FlatStyle.Flat;
            confirmPasswordLbl.Location = new Point(61, 378);
            confirmPasswordLbl.Margin = new Padding(0);
            confirmPasswordLbl.Name = "confirmPasswordLbl";
            confirmPasswordLbl.Size = new Size(247, 15);
            confirmPasswordLbl.TabIndex = 8;
            confirmPasswordLbl.Text = "Confirm password";
            confirmPasswordLbl.TextAlign = ContentAlignment.BottomLeft;
            // 
            // firstname
            // 
            firstname.BorderStyle = BorderStyle.FixedSingle;
            firstname.Dock = DockStyle.Fill;
            firstname.Location = new Point(64, 135);
            firstname.Margin = new Padding(3, 0, 0, 0);
            firstname.Name = "firstname";
            firstname.ReadOnly = true;
            firstname.Size = new Size(244, 23);
            firstname.TabIndex = 9;
            // 
            // lastname
            // 
            lastname.BorderStyle = BorderStyle.FixedSingle;
            lastname.Dock = DockStyle.Fill;
            lastname.Location = new Point(64, 178);
            lastname.Margin = new Padding(3, 0, 0, 0);
            lastname.Name = "lastname";
            lastname.ReadOnly = true;
            lastname.Size = new Size(244, 23);
            lastname.TabIndex = 10;
            // 
            // phone
            // 
            phone.BorderStyle = BorderStyle.FixedSingle;
            phone.Dock = DockStyle.Fill;
            phone.Location = new Point(64, 221);
            phone.Margin = new Padding(3, 0, 0, 0);
            phone.Name = "phone";
            phone.ReadOnly = true;
            phone.Size = new Size(244, 23);
            phone.TabIndex = 11;
            // 
            // email
            // 
            email.BorderStyle = BorderStyle.FixedSingle;
            email.Dock = DockStyle.Fill;
            email.Location = new Point(64, 264);
            email.Margin = new Padding(3, 0, 0, 0);
            email.Name = "email";
            email.ReadOnly = true;
            email.Size = new Size(244, 23);
            email.TabIndex = 12;
            // 
            // username
            // 
            username.BorderStyle = BorderStyle.FixedSingle;
            username.Dock = DockStyle.Fill;
            username.Location = new Point(64, 307);
            username.Margin = new Padding(3, 0, 0, 0);
            username.Name = "username";
            username.Size = new Size(244, 23);
            username.TabIndex = 13;
            // 
            // password
            // 
            password.BorderStyle = BorderStyle.FixedSingle;
            password.Dock = DockStyle.Fill;
            password.Location = new Point(64, 350);
            password.Margin = new Padding(3, 0, 0, 0);
            password.Name = "password";
            password.Size = new Size(244, 23);
            password.TabIndex = 14;
            password.UseSystemPasswordChar = true;
            // 
            // confirmPassword
            // 
            confirmPassword.BorderStyle = BorderStyle.FixedSingle;
            confirmPassword.Dock = DockStyle.Fill;
            confirmPassword.Location = new Point(64, 393);
            confirmPassword.Margin = new Padding(3, 0, 0, 0);
            confirmPassword.Name = "confirmPassword";
            confirmPassword.Size = new Size(244, 23);
            confirmPassword.TabIndex = 15;
            confirmPassword.UseSystemPasswordChar = true;
            // 
            // errorLbl
            // 
            errorLbl.AutoSize = true;
            errorLbl.Dock = DockStyle.Fill;
            errorLbl.FlatStyle = FlatStyle.Flat;
            errorLbl.ForeColor = Color.Firebrick;
            errorLbl.Location = new Point(61, 453);
            errorLbl.Margin = new Padding(0);
            errorLbl.Name = "errorLbl";
            errorLbl.Size = new Size(247, 15);
            errorLbl.TabIndex = 18;
            errorLbl.TextAlign = ContentAlignment.BottomLeft;
            // 
            // RegisterErrorProvider
            // 
            RegisterErrorProvider.ContainerControl = this;
            // 
            // submitBtn
            // 
            submitBtn.AutoSize = true;
            submitBtn.Cursor = Cursors.Hand;
            submitBtn.Dock = DockStyle.Fill;
            submitBtn.Location = new Point(64, 426);
            submitBtn.Margin = new Padding(3, 0, 0, 0);
            submitBtn.Name = "submitBtn";
            submitBtn.Size = new Size(244, 27);
            submitBtn.TabIndex = 16;
            submitBtn.Text = "Complete Registration";
            submitBtn.UseVisualStyleBackColor = true;
            submitBtn.Click += new EventHandler(SubmitBtn_Click);
            // 
            // cancelBtn
            // 
            cancelBtn.AutoSize = true;
            cancelBtn.Cursor = Cursors.Hand;
            cancelBtn.Dock = DockStyle.Fill;
            cancelBtn.Margin = new Padding(3, 0, 0, 0);
            cancelBtn.Name = "cancelBtn";
            cancelBtn.TabIndex = 17;
            cancelBtn.Text = "Cancel";
            cancelBtn.UseVisualStyleBackColor = true;
            cancelBtn.Click += new EventHandler(OnCancellationClick);
            // 
            // RegisterLDAPUser
            // 
            AutoScaleDimensions = new SizeF(6F, 13F);
            AutoScaleMode = AutoScaleMode.Font;
            Controls.Add(layout);
            Name = "RegisterLDAPUser";
            Size = new Size(371, 545);
            layout.ResumeLayout(false);
            layout.PerformLayout();
            ((ISupportInitialize)RegisterErrorProvider).EndInit();
            ResumeLayout(false);
            PerformLayout();
        }

        private IContainer components;
        private TableLayoutPanel layout;
        private Label employeeIdLbl;
        private TextBox employeeId;
        private Label firstnameLbl;
        private Label lastnameLbl;
        private Label phoneLbl;
        private Label emailLbl;
        private Label usernameLbl;
        private Label passwordLbl;
        private Label confirmPasswordLbl;
        private TextBox firstname;
        private TextBox lastname;
        private TextBox phone;
        private TextBox email;
        private TextBox username;
        private TextBox password;
        private TextBox confirmPassword;
        private ErrorProvider RegisterErrorProvider;
        private Label errorLbl;
        private Button submitBtn;
        private Button cancelBtn;
    }
}
