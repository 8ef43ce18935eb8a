namespace Jaltelio.Common.Ui.GenesisToolBox
{
    partial class FrmFwUpdate
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }

            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        private void InitializeComponent()
        {
            this.cbComSlot = new System.Windows.Forms.ComboBox();
            this.btnStart = new System.Windows.Forms.Button();
            this.lblBinary = new System.Windows.Forms.Label();
            this.txtBinary = new System.Windows.Forms.TextBox();
            this.btnBrowseBinary = new System.Windows.Forms.Button();
            this.lblPackage = new System.Windows.Forms.Label();
            this.txtPackage = new System.Windows.Forms.TextBox();
            this.btnBrowsePackage = new System.Windows.Forms.Button();
            this.lbxMessages = new System.Windows.Forms.ListBox();
            this.SuspendLayout();
            // 
            // cbComSlot
            // 
            this.cbComSlot.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbComSlot.Location = new System.Drawing.Point(12, 12);
            this.cbComSlot.Name = "cbComSlot";
            this.cbComSlot.Size = new System.Drawing.Size(100, 21);
            this.cbComSlot.TabIndex = 0;
            // 
            // btnStart
            // 
            this.btnStart.Location = new System.Drawing.Point(122, 6);
            this.btnStart.Name = "btnStart";
            this.btnStart.Size = new System.Drawing.Size(85, 30);
            this.btnStart.TabIndex = 1;
            this.btnStart.Text = "Start";
            this.btnStart.UseVisualStyleBackColor = true;
            this.btnStart.Click += new System.EventHandler(this.btnStart_Click);
            // 
            // lblBinary
            // 
            this.lblBinary.AutoSize = true;
            this.lblBinary.Location = new System.Drawing.Point(12, 48);
            this.lblBinary.Name = "lblBinary";
            this.lblBinary.Text = "Binary";
            // 
            // txtBinary
            // 
            this.txtBinary.Location = new System.Drawing.Point(80, 45);
            this.txtBinary.Name = "txtBinary";
            this.txtBinary.Size = new System.Drawing.Size(300, 20);
            this.txtBinary.TabIndex = 2;
            // 
            // btnBrowseBinary
            // 
            this.btnBrowseBinary.Location = new System.Drawing.Point(386, 43);
            this.btnBrowseBinary.Name = "btnBrowseBinary";
            this.btnBrowseBinary.Size = new System.Drawing.Size(75, 23);
            this.btnBrowseBinary.TabIndex = 3;
            this.btnBrowseBinary.Text = "Browse";
            this.btnBrowseBinary.UseVisualStyleBackColor = true;
            this.btnBrowseBinary.Click += new System.EventHandler(this.btnBrowseBinary_Click);
            // 
            // lblPackage
            // 
            this.lblPackage.AutoSize = true;
            this.lblPackage.Location = new System.Drawing.Point(12, 77);
            this.lblPackage.Name = "lblPackage";
            this.lblPackage.Text = "Package";
            // 
            // txtPackage
            // 
            this.txtPackage.Location = new System.Drawing.Point(80, 74);
            this.txtPackage.Name = "txtPackage";
            this.txtPackage.Size = new System.Drawing.Size(300, 20);
            this.txtPackage.TabIndex = 4;
            // 
            // btnBrowsePackage
            // 
            this.btnBrowsePackage.Location = new System.Drawing.Point(386, 72);
            this.btnBrowsePackage.Name = "btnBrowsePackage";
            this.btnBrowsePackage.Size = new System.Drawing.Size(75, 23);
            this.btnBrowsePackage.TabIndex = 5;
            this.btnBrowsePackage.Text = "Browse";
            this.btnBrowsePackage.UseVisualStyleBackColor = true;
            this.btnBrowsePackage.Click += new System.EventHandler(this.btnBrowsePackage_Click);
            // 
            // lbxMessages
            // 
            this.lbxMessages.Location = new System.Drawing.Point(12, 104);
            this.lbxMessages.Name = "lbxMessages";
            this.lbxMessages.Size = new System.Drawing.Size(449, 160);
            this.lbxMessages.TabIndex = 6;
            // 
            // FrmFwUpdate
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(473, 276);
            this.Controls.Add(this.lbxMessages);
            this.Controls.Add(this.btnBrowsePackage);
            this.Controls.Add(this.txtPackage);
            this.Controls.Add(this.lblPackage);
            this.Controls.Add(this.btnBrowseBinary);
            this.Controls.Add(this.txtBinary);
            this.Controls.Add(this.lblBinary);
            this.Controls.Add(this.btnStart);
            this.Controls.Add(this.cbComSlot);
            this.Name = "FrmFwUpdate";
            this.Text = "Firmware Update";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.FrmFwUpdate_FormClosing);
            this.ResumeLayout(false);
            this.PerformLayout();

        }
        #endregion

        private System.Windows.Forms.ComboBox cbComSlot;
        private System.Windows.Forms.Button btnStart;
        private System.Windows.Forms.Label lblBinary;
        private System.Windows.Forms.TextBox txtBinary;
        private System.Windows.Forms.Button btnBrowseBinary;
        private System.Windows.Forms.Label lblPackage;
        private System.Windows.Forms.TextBox txtPackage;
        private System.Windows.Forms.Button btnBrowsePackage;
        private System.Windows.Forms.ListBox lbxMessages;
    }
}
