namespace Jaltelio.Common.Ui.GenesisToolBox
{
    partial class FrmMasterMapping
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
            this.btnReadPcbId = new System.Windows.Forms.Button();
            this.txtPcbId = new System.Windows.Forms.TextBox();
            this.txtSerialNumber = new System.Windows.Forms.TextBox();
            this.btnSave = new System.Windows.Forms.Button();
            this.dgvMappings = new System.Windows.Forms.DataGridView();
            ((System.ComponentModel.ISupportInitialize)(this.dgvMappings)).BeginInit();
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
            // btnReadPcbId
            // 
            this.btnReadPcbId.Location = new System.Drawing.Point(122, 6);
            this.btnReadPcbId.Name = "btnReadPcbId";
            this.btnReadPcbId.Size = new System.Drawing.Size(85, 30);
            this.btnReadPcbId.TabIndex = 1;
            this.btnReadPcbId.Text = "Read PcbId";
            this.btnReadPcbId.UseVisualStyleBackColor = true;
            this.btnReadPcbId.Click += new System.EventHandler(this.btnReadPcbId_Click);
            // 
            // txtPcbId
            // 
            this.txtPcbId.Location = new System.Drawing.Point(213, 12);
            this.txtPcbId.Name = "txtPcbId";
            this.txtPcbId.Size = new System.Drawing.Size(100, 20);
            this.txtPcbId.TabIndex = 2;
            // 
            // txtSerialNumber
            // 
            this.txtSerialNumber.Location = new System.Drawing.Point(319, 12);
            this.txtSerialNumber.Name = "txtSerialNumber";
            this.txtSerialNumber.Size = new System.Drawing.Size(150, 20);
            this.txtSerialNumber.TabIndex = 3;
            // 
            // btnSave
            // 
            this.btnSave.Location = new System.Drawing.Point(475, 6);
            this.btnSave.Name = "btnSave";
            this.btnSave.Size = new System.Drawing.Size(85, 30);
            this.btnSave.TabIndex = 4;
            this.btnSave.Text = "Save";
            this.btnSave.UseVisualStyleBackColor = true;
            this.btnSave.Click += new System.EventHandler(this.btnSave_Click);
            // 
            // dgvMappings
            // 
            this.dgvMappings.AllowUserToAddRows = false;
            this.dgvMappings.RowHeadersVisible = false;
            this.dgvMappings.ReadOnly = true;
            this.dgvMappings.Location = new System.Drawing.Point(12, 42);
            this.dgvMappings.Name = "dgvMappings";
            this.dgvMappings.Size = new System.Drawing.Size(560, 220);
            this.dgvMappings.TabIndex = 5;
            // 
            // FrmMasterMapping
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(584, 274);
            this.Controls.Add(this.dgvMappings);
            this.Controls.Add(this.btnSave);
            this.Controls.Add(this.txtSerialNumber);
            this.Controls.Add(this.txtPcbId);
            this.Controls.Add(this.btnReadPcbId);
            this.Controls.Add(this.cbComSlot);
            this.Name = "FrmMasterMapping";
            this.Text = "Mapping NA";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.FrmMasterMapping_FormClosing);
            ((System.ComponentModel.ISupportInitialize)(this.dgvMappings)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }
        #endregion

        private System.Windows.Forms.ComboBox cbComSlot;
        private System.Windows.Forms.Button btnReadPcbId;
        private System.Windows.Forms.TextBox txtPcbId;
        private System.Windows.Forms.TextBox txtSerialNumber;
        private System.Windows.Forms.Button btnSave;
        private System.Windows.Forms.DataGridView dgvMappings;
    }
}
