namespace Jaltelio.Common.Ui.GenesisToolBox
{
    partial class FrmSetup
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
            this.dgvSlots = new System.Windows.Forms.DataGridView();
            this.colSlot = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colPort = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.btnSave = new System.Windows.Forms.Button();
            ((System.ComponentModel.ISupportInitialize)(this.dgvSlots)).BeginInit();
            this.SuspendLayout();
            // 
            // dgvSlots
            // 
            this.dgvSlots.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.colSlot,
            this.colPort});
            this.dgvSlots.Location = new System.Drawing.Point(12, 12);
            this.dgvSlots.Name = "dgvSlots";
            this.dgvSlots.Size = new System.Drawing.Size(300, 200);
            this.dgvSlots.TabIndex = 0;
            // 
            // colSlot
            // 
            this.colSlot.HeaderText = "Slot";
            this.colSlot.Name = "colSlot";
            // 
            // colPort
            // 
            this.colPort.HeaderText = "Serial Port";
            this.colPort.Name = "colPort";
            // 
            // btnSave
            // 
            this.btnSave.Location = new System.Drawing.Point(227, 218);
            this.btnSave.Name = "btnSave";
            this.btnSave.Size = new System.Drawing.Size(85, 30);
            this.btnSave.TabIndex = 1;
            this.btnSave.Text = "Save";
            this.btnSave.UseVisualStyleBackColor = true;
            this.btnSave.Click += new System.EventHandler(this.btnSave_Click);
            // 
            // FrmSetup
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(324, 258);
            this.Controls.Add(this.btnSave);
            this.Controls.Add(this.dgvSlots);
            this.Name = "FrmSetup";
            this.Text = "Setup";
            ((System.ComponentModel.ISupportInitialize)(this.dgvSlots)).EndInit();
            this.ResumeLayout(false);

        }
        #endregion

        private System.Windows.Forms.DataGridView dgvSlots;
        private System.Windows.Forms.DataGridViewTextBoxColumn colSlot;
        private System.Windows.Forms.DataGridViewTextBoxColumn colPort;
        private System.Windows.Forms.Button btnSave;
    }
}
