using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using Jaltelio.Common.Logic.SoftwareAccessHelper;
using Jaltelio.Common.Ui.GenesisToolBox.Infrastructure;

namespace Jaltelio.Common.Ui.GenesisToolBox.Ctls
{
    public class LoginForm : UserControl, IIdentityForm
    {
        public LoginForm(Action<Control> onDone)
        {
            InitializeComponent();

            Dock = DockStyle.Fill;
            this.onDone = onDone;
            fields = new Dictionary<string, Control>()
            {
                { nameof(UserLoginModel.Username), username },
                { nameof(UserLoginModel.Password), password },
            };
        }

        private void LoginBtn_Click(object sender, EventArgs args)
        {
            LoginErrorProvider.Clear();
            errorLbl.Text = null;

            // The password is sent as its hash, as the registration stored it.
            if (!Software.Login(username.Text, Software.ComputeBase64Hash(password.Text), out var errors))
            {
                errorLbl.Text = "Login failed.";
                foreach (var kvp in errors)
                {
                    if (fields.TryGetValue(kvp.Key, out Control field))
                    {
                        LoginErrorProvider.SetError(field, kvp.Value);
                    }
                }
            }
            else
            {
                onDone?.Invoke(this);
            }
        }

        private void CancelBtn_Click(object sender, EventArgs args)
        {
            onDone?.Invoke(this);
        }

        private readonly Action<Control> onDone;

        private readonly IDictionary<string, Control> fields;

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            components = new Container();
            layout = new TableLayoutPanel();
            usernameLbl = new Label();
            username = new TextBox();
            passwordLbl = new Label();
            password = new TextBox();
            loginBtn = new Button();
            cancelBtn = new Button();
            errorLbl = new Label();
            LoginErrorProvider = new ErrorProvider(components);
            layout.SuspendLayout();
            ((ISupportInitialize)LoginErrorProvider).BeginInit();
            SuspendLayout();
            // 
            // layout
            // 
            layout.ColumnCount = 3;
            layout.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 16.66667F));
            layout.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 66.66666F));
            layout.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 16.66667F));
            layout.Controls.Add(usernameLbl, 1, 1);
            layout.Controls.Add(username, 1, 2);
            layout.Controls.Add(passwordLbl, 1, 3);
            layout.Controls.Add(password, 1, 4);
            layout.Controls.Add(loginBtn, 1, 5);
            layout.Controls.Add(cancelBtn, 1, 6);
            layout.Controls.Add(errorLbl, 1, 7);
            layout.Dock = DockStyle.Fill;
            layout.Font = new Font("Consolas", 9.75F, FontStyle.Regular, GraphicsUnit.Point, 0);
            layout.Name = "layout";
            layout.RowCount = 9;
            layout.RowStyles.Add(new RowStyle(SizeType.Percent, 50F));
            for (int i = 0; i < 7; i++)
                layout.RowStyles.Add(new RowStyle());
            layout.RowStyles.Add(new RowStyle(SizeType.Percent, 50F));
            // 
            // usernameLbl
            // 
            usernameLbl.AutoSize = true;
            usernameLbl.Dock = DockStyle.Fill;
            usernameLbl.Name = "usernameLbl";
            usernameLbl.Text = "Username";
            // 
            // username
            // 
            username.Dock = DockStyle.Fill;
            username.Name = "username";
            // 
            // passwordLbl
            // 
            passwordLbl.AutoSize = true;
            passwordLbl.Dock = DockStyle.Fill;
            passwordLbl.Name = "passwordLbl";
            passwordLbl.Text = "Password";
            // 
            // password
            // 
            password.Dock = DockStyle.Fill;
            password.Name = "password";
            password.UseSystemPasswordChar = true;
            // 
            // loginBtn
            // 
            loginBtn.AutoSize = true;
            loginBtn.Dock = DockStyle.Fill;
            loginBtn.Name = "loginBtn";
            loginBtn.Text = "Login";
            loginBtn.Click += new EventHandler(LoginBtn_Click);
            // 
            // cancelBtn
            // 
            cancelBtn.AutoSize = true;
            cancelBtn.Dock = DockStyle.Fill;
            cancelBtn.Name = "cancelBtn";
            cancelBtn.Text = "Cancel";
            cancelBtn.Click += new EventHandler(CancelBtn_Click);
            // 
            // errorLbl
            // 
            errorLbl.AutoSize = true;
            errorLbl.Dock = DockStyle.Fill;
            errorLbl.ForeColor = Color.Firebrick;
            errorLbl.Name = "errorLbl";
            // 
            // LoginErrorProvider
            // 
            LoginErrorProvider.ContainerControl = this;
            // 
            // LoginForm
            // 
            AutoScaleDimensions = new SizeF(6F, 13F);
            AutoScaleMode = AutoScaleMode.Font;
            Controls.Add(layout);
            Name = "LoginForm";
            Size = new Size(371, 300);
            layout.ResumeLayout(false);
            layout.PerformLayout();
            ((ISupportInitialize)LoginErrorProvider).EndInit();
            ResumeLayout(false);
        }

        private IContainer components;
        private TableLayoutPanel layout;
        private Label usernameLbl;
        private TextBox username;
        private Label passwordLbl;
        private TextBox password;
        private Button loginBtn;
        private Button cancelBtn;
        private Label errorLbl;
        private ErrorProvider LoginErrorProvider;
    }
}
