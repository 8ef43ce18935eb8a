using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using Jaltelio.Common.Ui.GenesisToolBox.Infrastructure;

namespace Jaltelio.Common.Ui.GenesisToolBox.Ctls
{
    public class ChangePassword : UserControl, IIdentityForm
    {
        public ChangePassword(Action<Control> onDone)
        {
            InitializeComponent();

            Dock = DockStyle.Fill;
            this.onDone = onDone;
            // Keys are the names the change request sends, under which the service reports errors.
            fields = new Dictionary<string, Control>()
            {
                { "oldPassword", oldPassword },
                { "newPassword", newPassword },
                { "confirmPassword", confirmPassword },
            };
        }

        private void SubmitBtn_Click(object sender, EventArgs args)
        {
            ChangePasswordErrorProvider.Clear();
            errorLbl.Text = null;

            // Plain text here: Software hashes all three before sending.
            if (!Software.ChangePassword(oldPassword.Text, newPassword.Text, confirmPassword.Text, out var errors))
            {
                errorLbl.Text = "Changing the password failed.";
                foreach (var kvp in errors)
                {
                    if (fields.TryGetValue(kvp.Key, out Control field))
                    {
                        ChangePasswordErrorProvider.SetError(field, kvp.Value);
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
            oldPassword = new TextBox();
            newPassword = new TextBox();
            confirmPassword = new TextBox();
            submitBtn = new Button();
            cancelBtn = new Button();
            errorLbl = new Label();
            ChangePasswordErrorProvider = new ErrorProvider(components);
            layout.SuspendLayout();
            ((ISupportInitialize)ChangePasswordErrorProvider).BeginInit();
            SuspendLayout();
            // 
            // layout: a caption above each password box, then the buttons and the error label
            // 
            layout.ColumnCount = 3;
            layout.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 16.66667F));
            layout.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 66.66666F));
            layout.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 16.66667F));
            layout.Dock = DockStyle.Fill;
            layout.Font = new Font("Consolas", 9.75F, FontStyle.Regular, GraphicsUnit.Point, 0);
            layout.Name = "layout";
            int row = 1;
            foreach (var (caption, box) in new[] { ("Old password", oldPassword), ("New password", newPassword), ("Confirm password", confirmPassword) })
            {
                layout.Controls.Add(new Label() { AutoSize = true, Dock = DockStyle.Fill, Text = caption }, 1, row++);
                layout.Controls.Add(box, 1, row++);
                box.Dock = DockStyle.Fill;
                box.UseSystemPasswordChar = true;
            }
            layout.Controls.Add(submitBtn, 1, row++);
            layout.Controls.Add(cancelBtn, 1, row++);
            layout.Controls.Add(errorLbl, 1, row++);
            layout.RowCount = row + 1;
            layout.RowStyles.Add(new RowStyle(SizeType.Percent, 50F));
            for (int i = 1; i < row; i++)
                layout.RowStyles.Add(new RowStyle());
            layout.RowStyles.Add(new RowStyle(SizeType.Percent, 50F));
            oldPassword.Name = "oldPassword";
            newPassword.Name = "newPassword";
            confirmPassword.Name = "confirmPassword";
            // 
            // submitBtn
            // 
            submitBtn.AutoSize = true;
            submitBtn.Dock = DockStyle.Fill;
            submitBtn.Name = "submitBtn";
            submitBtn.Text = "Change Password";
            submitBtn.Click += new EventHandler(SubmitBtn_Click);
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
            // ChangePasswordErrorProvider
            // 
            ChangePasswordErrorProvider.ContainerControl = this;
            // 
            // ChangePassword
            // 
            AutoScaleDimensions = new SizeF(6F, 13F);
            AutoScaleMode = AutoScaleMode.Font;
            Controls.Add(layout);
            Name = "ChangePassword";
            Size = new Size(371, 360);
            layout.ResumeLayout(false);
            layout.PerformLayout();
            ((ISupportInitialize)ChangePasswordErrorProvider).EndInit();
            ResumeLayout(false);
        }

        private IContainer components;
        private TableLayoutPanel layout;
        private TextBox oldPassword;
        private TextBox newPassword;
        private TextBox confirmPassword;
        private Button submitBtn;
        private Button cancelBtn;
        private Label errorLbl;
        private ErrorProvider ChangePasswordErrorProvider;
    }
}
