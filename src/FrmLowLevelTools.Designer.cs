namespace Jaltelio.Common.Ui.GenesisToolBox
{
    partial class FrmLowLevelTools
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
            this.btnCustomerText = new System.Windows.Forms.Button();
            this.btnManCalibration = new System.Windows.Forms.Button();
            this.btnFrozenMeter = new System.Windows.Forms.Button();
            this.btnMultiUpdate = new System.Windows.Forms.Button();
            this.btnRawDataArchive = new System.Windows.Forms.Button();
            this.btnRawDataInterpreter = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // btnCustomerText
            // 
            this.btnCustomerText.Location = new System.Drawing.Point(12, 12);
            this.btnCustomerText.Name = "btnCustomerText";
            this.btnCustomerText.Size = new System.Drawing.Size(163, 40);
            this.btnCustomerText.TabIndex = 0;
            this.btnCustomerText.Text = "Customer Text";
            this.btnCustomerText.UseVisualStyleBackColor = true;
            this.btnCustomerText.Click += new System.EventHandler(this.btnCustomerText_Click);
            // 
            // btnManCalibration
            // 
            this.btnManCalibration.Location = new System.Drawing.Point(12, 58);
            this.btnManCalibration.Name = "btnManCalibration";
            this.btnManCalibration.Size = new System.Drawing.Size(163, 40);
            this.btnManCalibration.TabIndex = 1;
            this.btnManCalibration.Text = "Manual Calibration";
            this.btnManCalibration.UseVisualStyleBackColor = true;
            this.btnManCalibration.Click += new System.EventHandler(this.btnManCalibration_Click);
            // 
            // btnFrozenMeter
            // 
            this.btnFrozenMeter.Location = new System.Drawing.Point(12, 104);
            this.btnFrozenMeter.Name = "btnFrozenMeter";
            this.btnFrozenMeter.Size = new System.Drawing.Size(163, 40);
            this.btnFrozenMeter.TabIndex = 2;
            this.btnFrozenMeter.Text = "Frozen Meter";
            this.btnFrozenMeter.UseVisualStyleBackColor = true;
            this.btnFrozenMeter.Click += new System.EventHandler(this.btnFrozenMeter_Click);
            // 
            // btnMultiUpdate
            // 
            this.btnMultiUpdate.Location = new System.Drawing.Point(12, 150);
            this.btnMultiUpdate.Name = "btnMultiUpdate";
            this.btnMultiUpdate.Size = new System.Drawing.Size(163, 40);
            this.btnMultiUpdate.TabIndex = 3;
            this.btnMultiUpdate.Text = "Multi Update";
            this.btnMultiUpdate.UseVisualStyleBackColor = true;
            this.btnMultiUpdate.Click += new System.EventHandler(this.btnMultiUpdate_Click);
            // 
            // btnRawDataArchive
            // 
            this.btnRawDataArchive.Location = new System.Drawing.Point(12, 196);
            this.btnRawDataArchive.Name = "btnRawDataArchive";
            this.btnRawDataArchive.Size = new System.Drawing.Size(163, 40);
            this.btnRawDataArchive.TabIndex = 4;
            this.btnRawDataArchive.Text = "Raw Data Archive";
            this.btnRawDataArchive.UseVisualStyleBackColor = true;
            this.btnRawDataArchive.Click += new System.EventHandler(this.btnRawDataArchive_Click);
            // 
            // btnRawDataInterpreter
            // 
            this.btnRawDataInterpreter.Location = new System.Drawing.Point(12, 242);
            this.btnRawDataInterpreter.Name = "btnRawDataInterpreter";
            this.btnRawDataInterpreter.Size = new System.Drawing.Size(163, 40);
            this.btnRawDataInterpreter.TabIndex = 5;
            this.btnRawDataInterpreter.Text = "Raw Data Interpreter";
            this.btnRawDataInterpreter.UseVisualStyleBackColor = true;
            this.btnRawDataInterpreter.Click += new System.EventHandler(this.btnRawDataInterpreter_Click);
            // 
            // FrmLowLevelTools
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(187, 288);
            this.Controls.Add(this.btnRawDataInterpreter);
            this.Controls.Add(this.btnRawDataArchive);
            this.Controls.Add(this.btnMultiUpdate);
            this.Controls.Add(this.btnFrozenMeter);
            this.Controls.Add(this.btnManCalibration);
            this.Controls.Add(this.btnCustomerText);
            this.Name = "FrmLowLevelTools";
            this.Text = "Low Level Tools";
            this.ResumeLayout(false);
            this.PerformLayout();

        }
        #endregion

        private System.Windows.Forms.Button btnCustomerText;
        private System.Windows.Forms.Button btnManCalibration;
        private System.Windows.Forms.Button btnFrozenMeter;
        private System.Windows.Forms.Button btnMultiUpdate;
        private System.Windows.Forms.Button btnRawDataArchive;
        private System.Windows.Forms.Button btnRawDataInterpreter;
    }
}
