namespace Jaltelio.Common.Ui.GenesisToolBox
{
    partial class FrmLutManagement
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
            this.txtPcbId = new System.Windows.Forms.TextBox();
            this.btnLoad = new System.Windows.Forms.Button();
            this.btnSwitchActive = new System.Windows.Forms.Button();
            this.dgvLut = new System.Windows.Forms.DataGridView();
            ((System.ComponentModel.ISupportInitialize)(this.dgvLut)).BeginInit();
            this.SuspendLayout();
            // 
            // txtPcbId
            // 
            this.txtPcbId.Location = new System.Drawing.Point(12, 12);
            this.txtPcbId.Name = "txtPcbId";
            this.txtPcbId.Size = new System.Drawing.Size(100, 20);
            this.txtPcbId.TabIndex = 0;
            // 
            // btnLoad
            // 
            this.btnLoad.Location = new System.Drawing.Point(122, 6);
            this.btnLoad.Name = "btnLoad";
            this.btnLoad.Size = new System.Drawing.Size(85, 30);
            this.btnLoad.TabIndex = 1;
            this.btnLoad.Text = "Load";
            this.btnLoad.UseVisualStyleBackColor = true;
            this.btnLoad.Click += new System.EventHandler(this.btnLoad_Click);
            // 
            // btnSwitchActive
            // 
            this.btnSwitchActive.Location = new System.Drawing.Point(213, 6);
            this.btnSwitchActive.Name = "btnSwitchActive";
            this.btnSwitchActive.Size = new System.Drawing.Size(100, 30);
            this.btnSwitchActive.TabIndex = 2;
            this.btnSwitchActive.Text = "Switch Active";
            this.btnSwitchActive.UseVisualStyleBackColor = true;
            this.btnSwitchActive.Click += new System.EventHandler(this.btnSwitchActive_Click);
            // 
            // dgvLut
            // 
            this.dgvLut.AllowUserToAddRows = false;
            this.dgvLut.RowHeadersVisible = false;
            this.dgvLut.ReadOnly = true;
            this.dgvLut.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dgvLut.Location = new System.Drawing.Point(12, 42);
            this.dgvLut.Name = "dgvLut";
            this.dgvLut.Size = new System.Drawing.Size(560, 220);
            this.dgvLut.TabIndex = 3;
            // 
            // FrmLutManagement
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(584, 274);
            this.Controls.Add(this.dgvLut);
            this.Controls.Add(this.btnSwitchActive);
            this.Controls.Add(this.btnLoad);
            this.Controls.Add(this.txtPcbId);
            this.Name = "FrmLutManagement";
            this.Text = "LUT Managment";
            ((System.ComponentModel.ISupportInitialize)(this.dgvLut)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }
        #endregion

        private System.Windows.Forms.TextBox txtPcbId;
        private System.Windows.Forms.Button btnLoad;
        private System.Windows.Forms.Button btnSwitchActive;
        private System.Windows.Forms.DataGridView dgvLut;
    }
}
