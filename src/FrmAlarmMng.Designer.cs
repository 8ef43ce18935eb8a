namespace Jaltelio.Common.Ui.GenesisToolBox
{
    partial class FrmAlarmMng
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
            this.btnConnect = new System.Windows.Forms.Button();
            this.dgvMasks = new System.Windows.Forms.DataGridView();
            this.colRegister = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colMask = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.btnRead = new System.Windows.Forms.Button();
            this.btnWrite = new System.Windows.Forms.Button();
            this.cbAlarm = new System.Windows.Forms.ComboBox();
            this.btnResetAlarm = new System.Windows.Forms.Button();
            ((System.ComponentModel.ISupportInitialize)(this.dgvMasks)).BeginInit();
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
            // btnConnect
            // 
            this.btnConnect.Location = new System.Drawing.Point(122, 6);
            this.btnConnect.Name = "btnConnect";
            this.btnConnect.Size = new System.Drawing.Size(85, 30);
            this.btnConnect.TabIndex = 1;
            this.btnConnect.Text = "Connect";
            this.btnConnect.UseVisualStyleBackColor = true;
            this.btnConnect.Click += new System.EventHandler(this.btnConnect_Click);
            // 
            // dgvMasks
            // 
            this.dgvMasks.AllowUserToAddRows = false;
            this.dgvMasks.AllowUserToDeleteRows = false;
            this.dgvMasks.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.colRegister,
            this.colMask});
            this.dgvMasks.Location = new System.Drawing.Point(12, 42);
            this.dgvMasks.Name = "dgvMasks";
            this.dgvMasks.RowHeadersVisible = false;
            this.dgvMasks.Size = new System.Drawing.Size(397, 140);
            this.dgvMasks.TabIndex = 2;
            // 
            // colRegister
            // 
            this.colRegister.HeaderText = "Register";
            this.colRegister.Name = "colRegister";
            this.colRegister.ReadOnly = true;
            this.colRegister.Width = 250;
            // 
            // colMask
            // 
            this.colMask.HeaderText = "Mask (hex)";
            this.colMask.Name = "colMask";
            // 
            // btnRead
            // 
            this.btnRead.Location = new System.Drawing.Point(233, 188);
            this.btnRead.Name = "btnRead";
            this.btnRead.Size = new System.Drawing.Size(85, 30);
            this.btnRead.TabIndex = 3;
            this.btnRead.Text = "Read";
            this.btnRead.UseVisualStyleBackColor = true;
            this.btnRead.Click += new System.EventHandler(this.btnRead_Click);
            // 
            // btnWrite
            // 
            this.btnWrite.Location = new System.Drawing.Point(324, 188);
            this.btnWrite.Name = "btnWrite";
            this.btnWrite.Size = new System.Drawing.Size(85, 30);
            this.btnWrite.TabIndex = 4;
            this.btnWrite.Text = "Write";
            this.btnWrite.UseVisualStyleBackColor = true;
            this.btnWrite.Click += new System.EventHandler(this.btnWrite_Click);
            // 
            // cbAlarm
            // 
            this.cbAlarm.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbAlarm.Location = new System.Drawing.Point(12, 230);
            this.cbAlarm.Name = "cbAlarm";
            this.cbAlarm.Size = new System.Drawing.Size(215, 21);
            this.cbAlarm.TabIndex = 5;
            // 
            // btnResetAlarm
            // 
            this.btnResetAlarm.Location = new System.Drawing.Point(233, 224);
            this.btnResetAlarm.Name = "btnResetAlarm";
            this.btnResetAlarm.Size = new System.Drawing.Size(85, 30);
            this.btnResetAlarm.TabIndex = 6;
            this.btnResetAlarm.Text = "Reset alarm";
            this.btnResetAlarm.UseVisualStyleBackColor = true;
            this.btnResetAlarm.Click += new System.EventHandler(this.btnResetAlarm_Click);
            // 
            // FrmAlarmMng
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(421, 264);
            this.Controls.Add(this.btnResetAlarm);
            this.Controls.Add(this.cbAlarm);
            this.Controls.Add(this.btnWrite);
            this.Controls.Add(this.btnRead);
            this.Controls.Add(this.dgvMasks);
            this.Controls.Add(this.btnConnect);
            this.Controls.Add(this.cbComSlot);
            this.Name = "FrmAlarmMng";
            this.Text = "Alarm";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.FrmAlarmMng_FormClosing);
            ((System.ComponentModel.ISupportInitialize)(this.dgvMasks)).EndInit();
            this.ResumeLayout(false);

        }
        #endregion

        private System.Windows.Forms.ComboBox cbComSlot;
        private System.Windows.Forms.Button btnConnect;
        private System.Windows.Forms.DataGridView dgvMasks;
        private System.Windows.Forms.DataGridViewTextBoxColumn colRegister;
        private System.Windows.Forms.DataGridViewTextBoxColumn colMask;
        private System.Windows.Forms.Button btnRead;
        private System.Windows.Forms.Button btnWrite;
        private System.Windows.Forms.ComboBox cbAlarm;
        private System.Windows.Forms.Button btnResetAlarm;
    }
}
