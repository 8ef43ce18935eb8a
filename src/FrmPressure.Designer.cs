namespace Jaltelio.Common.Ui.GenesisToolBox
{
    partial class FrmPressure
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
            this.btnRead = new System.Windows.Forms.Button();
            this.dgvPressure = new System.Windows.Forms.DataGridView();
            this.colRecord = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colMinPress = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colMinPressTime = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colMaxPress = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colMaxPressTime = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colCurrentPress = new System.Windows.Forms.DataGridViewTextBoxColumn();
            ((System.ComponentModel.ISupportInitialize)(this.dgvPressure)).BeginInit();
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
            // btnRead
            // 
            this.btnRead.Location = new System.Drawing.Point(213, 6);
            this.btnRead.Name = "btnRead";
            this.btnRead.Size = new System.Drawing.Size(85, 30);
            this.btnRead.TabIndex = 2;
            this.btnRead.Text = "Read";
            this.btnRead.UseVisualStyleBackColor = true;
            this.btnRead.Click += new System.EventHandler(this.btnRead_Click);
            // 
            // dgvPressure
            // 
            this.dgvPressure.AllowUserToAddRows = false;
            this.dgvPressure.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.colRecord,
            this.colMinPress,
            this.colMinPressTime,
            this.colMaxPress,
            this.colMaxPressTime,
            this.colCurrentPress});
            this.dgvPressure.Location = new System.Drawing.Point(12, 42);
            this.dgvPressure.Name = "dgvPressure";
            this.dgvPressure.ReadOnly = true;
            this.dgvPressure.RowHeadersVisible = false;
            this.dgvPressure.Size = new System.Drawing.Size(560, 220);
            this.dgvPressure.TabIndex = 3;
            // 
            // colRecord
            // 
            this.colRecord.HeaderText = "Record";
            this.colRecord.Name = "colRecord";
            // 
            // colMinPress
            // 
            this.colMinPress.HeaderText = "MinPress";
            this.colMinPress.Name = "colMinPress";
            // 
            // colMinPressTime
            // 
            this.colMinPressTime.HeaderText = "MinPressTime";
            this.colMinPressTime.Name = "colMinPressTime";
            // 
            // colMaxPress
            // 
            this.colMaxPress.HeaderText = "MaxPress";
            this.colMaxPress.Name = "colMaxPress";
            // 
            // colMaxPressTime
            // 
            this.colMaxPressTime.HeaderText = "MaxPressTime";
            this.colMaxPressTime.Name = "colMaxPressTime";
            // 
            // colCurrentPress
            // 
            this.colCurrentPress.HeaderText = "CurrentPress";
            this.colCurrentPress.Name = "colCurrentPress";
            // 
            // FrmPressure
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(584, 274);
            this.Controls.Add(this.cbComSlot);
            this.Controls.Add(this.btnConnect);
            this.Controls.Add(this.btnRead);
            this.Controls.Add(this.dgvPressure);
            this.Name = "FrmPressure";
            this.Text = "Pressure Log";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.FrmPressure_FormClosing);
            ((System.ComponentModel.ISupportInitialize)(this.dgvPressure)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }
        #endregion

        private System.Windows.Forms.ComboBox cbComSlot;
        private System.Windows.Forms.Button btnConnect;
        private System.Windows.Forms.Button btnRead;
        private System.Windows.Forms.DataGridView dgvPressure;
        private System.Windows.Forms.DataGridViewTextBoxColumn colRecord;
        private System.Windows.Forms.DataGridViewTextBoxColumn colMinPress;
        private System.Windows.Forms.DataGridViewTextBoxColumn colMinPressTime;
        private System.Windows.Forms.DataGridViewTextBoxColumn colMaxPress;
        private System.Windows.Forms.DataGridViewTextBoxColumn colMaxPressTime;
        private System.Windows.Forms.DataGridViewTextBoxColumn colCurrentPress;
    }
}
