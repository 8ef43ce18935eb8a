namespace Jaltelio.Common.Ui.GenesisToolBox
{
    partial class FrmProductionData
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

        private void InitializeComponent()
        {
            this.tabControl1 = new System.Windows.Forms.TabControl();
            this.tabPage1 = new System.Windows.Forms.TabPage();
            this.gbxParameter = new System.Windows.Forms.GroupBox();
            this.btnWrite = new System.Windows.Forms.Button();
            this.btnLoad = new System.Windows.Forms.Button();
            this.nudGENESISFLOW_LowFlowMaxPeriod = new System.Windows.Forms.NumericUpDown();
            this.lblGENESISFLOW_LowFlowMaxPeriod = new System.Windows.Forms.Label();
            this.nudGENESISFLOW_LowFlowThreshold = new System.Windows.Forms.NumericUpDown();
            this.lblGENESISFLOW_LowFlowThreshold = new System.Windows.Forms.Label();
            this.nudGENESISFLOW_MaxValidAmplitude = new System.Windows.Forms.NumericUpDown();
            this.lblGENESISFLOW_MaxValidAmplitude = new System.Windows.Forms.Label();
            this.nudGENESISFLOW_MaxValidDeltaToF = new System.Windows.Forms.NumericUpDown();
            this.lblGENESISFLOW_MaxValidDeltaToF = new System.Windows.Forms.Label();
            this.nudGENESISFLOW_MaxValidToF = new System.Windows.Forms.NumericUpDown();
            this.lblGENESISFLOW_MaxValidToF = new System.Windows.Forms.Label();
            this.nudGENESISFLOW_MeterSize = new System.Windows.Forms.NumericUpDown();
            this.lblGENESISFLOW_MeterSize = new System.Windows.Forms.Label();
            this.nudGENESISFLOW_MinValidAmplitude = new System.Windows.Forms.NumericUpDown();
            this.lblGENESISFLOW_MinValidAmplitude = new System.Windows.Forms.Label();
            this.nudGENESISFLOW_MinValidToF = new System.Windows.Forms.NumericUpDown();
            this.lblGENESISFLOW_MinValidToF = new System.Windows.Forms.Label();
            this.nudGENESISFLOW_Timeout = new System.Windows.Forms.NumericUpDown();
            this.lblGENESISFLOW_Timeout = new System.Windows.Forms.Label();
            this.label1 = new System.Windows.Forms.Label();
            this.cbxDn = new System.Windows.Forms.ComboBox();
            this.tabControl1.SuspendLayout();
            this.tabPage1.SuspendLayout();
            this.gbxParameter.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.nudGENESISFLOW_LowFlowMaxPeriod)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.nudGENESISFLOW_LowFlowThreshold)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.nudGENESISFLOW_MaxValidAmplitude)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.nudGENESISFLOW_MaxValidDeltaToF)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.nudGENESISFLOW_MaxValidToF)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.nudGENESISFLOW_MeterSize)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.nudGENESISFLOW_MinValidAmplitude)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.nudGENESISFLOW_MinValidToF)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.nudGENESISFLOW_Timeout)).BeginInit();
            this.SuspendLayout();
            // 
            // tabControl1
            // 
            this.tabControl1.Controls.Add(this.tabPage1);
            this.tabControl1.Location = new System.Drawing.Point(12, 12);
            this.tabControl1.Name = "tabControl1";
            this.tabControl1.SelectedIndex = 0;
            this.tabControl1.Size = new System.Drawing.Size(476, 413);
            this.tabControl1.TabIndex = 0;
            // 
            // tabPage1
            // 
            this.tabPage1.Controls.Add(this.gbxParameter);
            this.tabPage1.Controls.Add(this.label1);
            this.tabPage1.Controls.Add(this.cbxDn);
            this.tabPage1.Location = new System.Drawing.Point(4, 22);
            this.tabPage1.Name = "tabPage1";
            this.tabPage1.Padding = new System.Windows.Forms.Padding(3);
            this.tabPage1.Size = new System.Drawing.Size(468, 387);
            this.tabPage1.TabIndex = 0;
            this.tabPage1.Text = "Metrology";
            this.tabPage1.UseVisualStyleBackColor = true;
            this.tabPage1.Click += new System.EventHandler(this.tabPage1_Click);
            // 
            // gbxParameter
            // 
            this.gbxParameter.Controls.Add(this.btnWrite);
            this.gbxParameter.Controls.Add(this.btnLoad);
            this.gbxParameter.Controls.Add(this.nudGENESISFLOW_LowFlowMaxPeriod);
            this.gbxParameter.Controls.Add(this.lblGENESISFLOW_LowFlowMaxPeriod);
            this.gbxParameter.Controls.Add(this.nudGENESISFLOW_LowFlowThreshold);
            this.gbxParameter.Controls.Add(this.lblGENESISFLOW_LowFlowThreshold);
            this.gbxParameter.Controls.Add(this.nudGENESISFLOW_MaxValidAmplitude);
            this.gbxParameter.Controls.Add(this.lblGENESISFLOW_MaxValidAmplitude);
            this.gbxParameter.Controls.Add(this.nudGENESISFLOW_MaxValidDeltaToF);
            this.gbxParameter.Controls.Add(this.lblGENESISFLOW_MaxValidDeltaToF);
            this.gbxParameter.Controls.Add(this.nudGENESISFLOW_MaxValidToF);
            this.gbxParameter.Controls.Add(this.lblGENESISFLOW_MaxValidToF);
            this.gbxParameter.Controls.Add(this.nudGENESISFLOW_MeterSize);
            this.gbxParameter.Controls.Add(this.lblGENESISFLOW_MeterSize);
            this.gbxParameter.Controls.Add(this.nudGENESISFLOW_MinValidAmplitude);
            this.gbxParameter.Controls.Add(this.lblGENESISFLOW_MinValidAmplitude);
            this.gbxParameter.Controls.Add(this.nudGENESISFLOW_MinValidToF);
            this.gbxParameter.Controls.Add(this.lblGENESISFLOW_MinValidToF);
            this.gbxParameter.Controls.Add(this.nudGENESISFLOW_Timeout);
            this.gbxParameter.Controls.Add(this.lblGENESISFLOW_Timeout);
            this.gbxParameter.Enabled = false;
            this.gbxParameter.Location = new System.Drawing.Point(30, 43);
            this.gbxParameter.Name = "gbxParameter";
            this.gbxParameter.Size = new System.Drawing.Size(402, 316);
            this.gbxParameter.TabIndex = 2;
            this.gbxParameter.TabStop = false;
            // 
            // btnWrite
            // 
            this.btnWrite.Location = new System.Drawing.Point(161, 269);
            this.btnWrite.Name = "btnWrite";
            this.btnWrite.Size = new System.Drawing.Size(88, 33);
            this.btnWrite.TabIndex = 2;
            this.btnWrite.Text = "Speichern";
            this.btnWrite.UseVisualStyleBackColor = true;
            this.btnWrite.Click += new System.EventHandler(this.btnWrite_Click);
            // 
            // btnLoad
            // 
            this.btnLoad.Location = new System.Drawing.Point(67, 269);
            this.btnLoad.Name = "btnLoad";
            this.btnLoad.Size = new System.Drawing.Size(88, 33);
            this.btnLoad.TabIndex = 1;
            this.btnLoad.Text = "Laden";
            this.btnLoad.UseVisualStyleBackColor = true;
            this.btnLoad.Click += new System.EventHandler(this.btnLoad_Click);
            // 
            // nudGENESISFLOW_LowFlowMaxPeriod
            // 
            this.nudGENESISFLOW_LowFlowMaxPeriod.Location = new System.Drawing.Point(248, 15);
            this.nudGENESISFLOW_LowFlowMaxPeriod.Maximum = new decimal(new int[] { -1, 0, 0, 0 });
            this.nudGENESISFLOW_LowFlowMaxPeriod.Name = "nudGENESISFLOW_LowFlowMaxPeriod";
            this.nudGENESISFLOW_LowFlowMaxPeriod.Size = new System.Drawing.Size(120, 20);
            this.nudGENESISFLOW_LowFlowMaxPeriod.TabIndex = 0;
            // 
            // lblGENESISFLOW_LowFlowMaxPeriod
            // 
            this.lblGENESISFLOW_LowFlowMaxPeriod.Location = new System.Drawing.Point(27, 17);
            this.lblGENESISFLOW_LowFlowMaxPeriod.Name = "lblGENESISFLOW_LowFlowMaxPeriod";
            this.lblGENESISFLOW_LowFlowMaxPeriod.Size = new System.Drawing.Size(215, 18);
            this.lblGENESISFLOW_LowFlowMaxPeriod.TabIndex = 0;
            this.lblGENESISFLOW_LowFlowMaxPeriod.Text = "GENESISFLOW_LowFlowMaxPeriod";
            // 
            // nudGENESISFLOW_LowFlowThreshold
            // 
            this.nudGENESISFLOW_LowFlowThreshold.Location = new System.Drawing.Point(248, 41);
            this.nudGENESISFLOW_LowFlowThreshold.Maximum = new decimal(new int[] { -1, 0, 0, 0 });
            this.nudGENESISFLOW_LowFlowThreshold.Name = "nudGENESISFLOW_LowFlowThreshold";
            this.nudGENESISFLOW_LowFlowThreshold.Size = new System.Drawing.Size(120, 20);
            this.nudGENESISFLOW_LowFlowThreshold.TabIndex = 0;
            // 
            // lblGENESISFLOW_LowFlowThreshold
            // 
            this.lblGENESISFLOW_LowFlowThreshold.AutoSize = true;
            this.lblGENESISFLOW_LowFlowThreshold.Location = new System.Drawing.Point(27, 43);
            this.lblGENESISFLOW_LowFlowThreshold.Name = "lblGENESISFLOW_LowFlowThreshold";
            this.lblGENESISFLOW_LowFlowThreshold.Size = new System.Drawing.Size(180, 13);
            this.lblGENESISFLOW_LowFlowThreshold.TabIndex = 0;
            this.lblGENESISFLOW_LowFlowThreshold.Text = "GENESISFLOW_LowFlowThreshold";
            // 
            // nudGENESISFLOW_MaxValidAmplitude
            // 
            this.nudGENESISFLOW_MaxValidAmplitude.Location = new System.Drawing.Point(248, 67);
            this.nudGENESISFLOW_MaxValidAmplitude.Maximum = new decimal(new int[] { -1, 0, 0, 0 });
            this.nudGENESISFLOW_MaxValidAmplitude.Name = "nudGENESISFLOW_MaxValidAmplitude";
            this.nudGENESISFLOW_MaxValidAmplitude.Size = new System.Drawing.Size(120, 20);
            this.nudGENESISFLOW_MaxValidAmplitude.TabIndex = 0;
            // 
            // lblGENESISFLOW_MaxValidAmplitude
            // 
            this.lblGENESISFLOW_MaxValidAmplitude.AutoSize = true;
            this.lblGENESISFLOW_MaxValidAmplitude.Location = new System.Drawing.Point(27, 69);
            this.lblGENESISFLOW_MaxValidAmplitude.Name = "lblGENESISFLOW_MaxValidAmplitude";
            this.lblGENESISFLOW_MaxValidAmplitude.Size = new System.Drawing.Size(180, 13);
            this.lblGENESISFLOW_MaxValidAmplitude.TabIndex = 0;
            this.lblGENESISFLOW_MaxValidAmplitude.Text = "GENESISFLOW_MaxValidAmplitude";
            // 
            // nudGENESISFLOW_MaxValidDeltaToF
            // 
            this.nudGENESISFLOW_MaxValidDeltaToF.Location = new System.Drawing.Point(248, 93);
            this.nudGENESISFLOW_MaxValidDeltaToF.Maximum = new decimal(new int[] { -1, 0, 0, 0 });
            this.nudGENESISFLOW_MaxValidDeltaToF.Name = "nudGENESISFLOW_MaxValidDeltaToF";
            this.nudGENESISFLOW_MaxValidDeltaToF.Size = new System.Drawing.Size(120, 20);
            this.nudGENESISFLOW_MaxValidDeltaToF.TabIndex = 0;
            // 
            // lblGENESISFLOW_MaxValidDeltaToF
            // 
            this.lblGENESISFLOW_MaxValidDeltaToF.AutoSize = true;
            this.lblGENESISFLOW_MaxValidDeltaToF.Location = new System.Drawing.Point(27, 95);
            this.lblGENESISFLOW_MaxValidDeltaToF.Name = "lblGENESISFLOW_MaxValidDeltaToF";
            this.lblGENESISFLOW_MaxValidDeltaToF.Size = new System.Drawing.Size(178, 13);
            this.lblGENESISFLOW_MaxValidDeltaToF.TabIndex = 0;
            this.lblGENESISFLOW_MaxValidDeltaToF.Text = "GENESISFLOW_MaxValidDeltaToF";
            // 
            // nudGENESISFLOW_MaxValidToF
            // 
            this.nudGENESISFLOW_MaxValidToF.Location = new System.Drawing.Point(248, 119);
            this.nudGENESISFLOW_MaxValidToF.Maximum = new decimal(new int[] { -1, 0, 0, 0 });
            this.nudGENESISFLOW_MaxValidToF.Name = "nudGENESISFLOW_MaxValidToF";
            this.nudGENESISFLOW_MaxValidToF.Size = new System.Drawing.Size(120, 20);
            this.nudGENESISFLOW_MaxValidToF.TabIndex = 0;
            // 
            // lblGENESISFLOW_MaxValidToF
            // 
            this.lblGENESISFLOW_MaxValidToF.AutoSize = true;
            this.lblGENESISFLOW_MaxValidToF.Location = new System.Drawing.Point(27, 121);
            this.lblGENESISFLOW_MaxValidToF.Name = "lblGENESISFLOW_MaxValidToF";
            this.lblGENESISFLOW_MaxValidToF.Size = new System.Drawing.Size(153, 13);
            this.lblGENESISFLOW_MaxValidToF.TabIndex = 0;
            this.lblGENESISFLOW_MaxValidToF.Text = "GENESISFLOW_MaxValidToF";
            // 
            // nudGENESISFLOW_MeterSize
            // 
            this.nudGENESISFLOW_MeterSize.Location = new System.Drawing.Point(248, 145);
            this.nudGENESISFLOW_MeterSize.Maximum = new decimal(new int[] { 20, 0, 0, 0 });
            this.nudGENESISFLOW_MeterSize.Name = "nudGENESISFLOW_MeterSize";
            this.nudGENESISFLOW_MeterSize.Size = new System.Drawing.Size(120, 20);
            this.nudGENESISFLOW_MeterSize.TabIndex = 0;
            // 
            // lblGENESISFLOW_MeterSize
            // 
            this.lblGENESISFLOW_MeterSize.AutoSize = true;
            this.lblGENESISFLOW_MeterSize.Location = new System.Drawing.Point(27, 147);
            this.lblGENESISFLOW_MeterSize.Name = "lblGENESISFLOW_MeterSize";
            this.lblGENESISFLOW_MeterSize.Size = new System.Drawing.Size(138, 13);
            this.lblGENESISFLOW_MeterSize.TabIndex = 0;
            this.lblGENESISFLOW_MeterSize.Text = "GENESISFLOW_MeterSize";
            // 
            // nudGENESISFLOW_MinValidAmplitude
            // 
            this.nudGENESISFLOW_MinValidAmplitude.Location = new System.Drawing.Point(248, 171);
            this.nudGENESISFLOW_MinValidAmplitude.Maximum = new decimal(new int[] { -1, 0, 0, 0 });
            this.nudGENESISFLOW_MinValidAmplitude.Name = "nudGENESISFLOW_MinValidAmplitude";
            this.nudGENESISFLOW_MinValidAmplitude.Size = new System.Drawing.Size(120, 20);
            this.nudGENESISFLOW_MinValidAmplitude.TabIndex = 0;
            // 
            // lblGENESISFLOW_MinValidAmplitude
            // 
            this.lblGENESISFLOW_MinValidAmplitude.AutoSize = true;
            this.lblGENESISFLOW_MinValidAmplitude.Location = new System.Drawing.Point(27, 173);
            this.lblGENESISFLOW_MinValidAmplitude.Name = "lblGENESISFLOW_MinValidAmplitude";
            this.lblGENESISFLOW_MinValidAmplitude.Size = new System.Drawing.Size(177, 13);
            this.lblGENESISFLOW_MinValidAmplitude.TabIndex = 0;
            this.lblGENESISFLOW_MinValidAmplitude.Text = "GENESISFLOW_MinValidAmplitude";
            // 
            // nudGENESISFLOW_MinValidToF
            // 
            this.nudGENESISFLOW_MinValidToF.Location = new System.Drawing.Point(248, 197);
            this.nudGENESISFLOW_MinValidToF.Maximum = new decimal(new int[] { -1, 0, 0, 0 });
            this.nudGENESISFLOW_MinValidToF.Name = "nudGENESISFLOW_MinValidToF";
            this.nudGENESISFLOW_MinValidToF.Size = new System.Drawing.Size(120, 20);
            this.nudGENESISFLOW_MinValidToF.TabIndex = 0;
            // 
            // lblGENESISFLOW_MinValidToF
            // 
            this.lblGENESISFLOW_MinValidToF.AutoSize = true;
            this.lblGENESISFLOW_MinValidToF.Location = new System.Drawing.Point(27, 199);
            this.lblGENESISFLOW_MinValidToF.Name = "lblGENESISFLOW_MinValidToF";
            this.lblGENESISFLOW_MinValidToF.Size = new System.Drawing.Size(150, 13);
            this.lblGENESISFLOW_MinValidToF.TabIndex = 0;
            this.lblGENESISFLOW_MinValidToF.Text = "GENESISFLOW_MinValidToF";
            // 
            // nudGENESISFLOW_Timeout
            // 
            this.nudGENESISFLOW_Timeout.Location = new System.Drawing.Point(248, 223);
            this.nudGENESISFLOW_Timeout.Maximum = new decimal(new int[] { 255, 0, 0, 0 });
            this.nudGENESISFLOW_Timeout.Name = "nudGENESISFLOW_Timeout";
            this.nudGENESISFLOW_Timeout.Size = new System.Drawing.Size(120, 20);
            this.nudGENESISFLOW_Timeout.TabIndex = 0;
            // 
            // lblGENESISFLOW_Timeout
            // 
            this.lblGENESISFLOW_Timeout.AutoSize = true;
            this.lblGENESISFLOW_Timeout.Location = new System.Drawing.Point(27, 225);
            this.lblGENESISFLOW_Timeout.Name = "lblGENESISFLOW_Timeout";
            this.lblGENESISFLOW_Timeout.Size = new System.Drawing.Size(129, 13);
            this.lblGENESISFLOW_Timeout.TabIndex = 0;
            this.lblGENESISFLOW_Timeout.Text = "GENESISFLOW_Timeout";
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(27, 0);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(21, 13);
            this.label1.TabIndex = 1;
            this.label1.Text = "Dn";
            // 
            // cbxDn
            // 
            this.cbxDn.FormattingEnabled = true;
            this.cbxDn.Location = new System.Drawing.Point(30, 16);
            this.cbxDn.Name = "cbxDn";
            this.cbxDn.Size = new System.Drawing.Size(98, 21);
            this.cbxDn.TabIndex = 0;
            this.cbxDn.SelectedIndexChanged += new System.EventHandler(this.cbxDn_SelectedIndexChanged);
            // 
            // FrmProductionData
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(504, 450);
            this.Controls.Add(this.tabControl1);
            this.Name = "FrmProductionData";
            this.Text = "frmProductionData";
            this.Load += new System.EventHandler(this.FrmProductionData_Load);
            this.tabControl1.ResumeLayout(false);
            this.tabPage1.ResumeLayout(false);
            this.tabPage1.PerformLayout();
            this.gbxParameter.ResumeLayout(false);
            this.gbxParameter.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.nudGENESISFLOW_LowFlowMaxPeriod)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.nudGENESISFLOW_LowFlowThreshold)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.nudGENESISFLOW_MaxValidAmplitude)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.nudGENESISFLOW_MaxValidDeltaToF)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.nudGENESISFLOW_MaxValidToF)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.nudGENESISFLOW_MeterSize)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.nudGENESISFLOW_MinValidAmplitude)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.nudGENESISFLOW_MinValidToF)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.nudGENESISFLOW_Timeout)).EndInit();
            this.ResumeLayout(false);
        }

        private System.Windows.Forms.TabControl tabControl1;
        private System.Windows.Forms.TabPage tabPage1;
        private System.Windows.Forms.ComboBox cbxDn;
        private System.Windows.Forms.GroupBox gbxParameter;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.NumericUpDown nudGENESISFLOW_LowFlowMaxPeriod;
        private System.Windows.Forms.Label lblGENESISFLOW_LowFlowMaxPeriod;
        private System.Windows.Forms.NumericUpDown nudGENESISFLOW_LowFlowThreshold;
        private System.Windows.Forms.Label lblGENESISFLOW_LowFlowThreshold;
        private System.Windows.Forms.NumericUpDown nudGENESISFLOW_MaxValidAmplitude;
        private System.Windows.Forms.Label lblGENESISFLOW_MaxValidAmplitude;
        private System.Windows.Forms.NumericUpDown nudGENESISFLOW_MaxValidDeltaToF;
        private System.Windows.Forms.Label lblGENESISFLOW_MaxValidDeltaToF;
        private System.Windows.Forms.NumericUpDown nudGENESISFLOW_MaxValidToF;
        private System.Windows.Forms.Label lblGENESISFLOW_MaxValidToF;
        private System.Windows.Forms.NumericUpDown nudGENESISFLOW_MeterSize;
        private System.Windows.Forms.Label lblGENESISFLOW_MeterSize;
        private System.Windows.Forms.NumericUpDown nudGENESISFLOW_MinValidAmplitude;
        private System.Windows.Forms.Label lblGENESISFLOW_MinValidAmplitude;
        private System.Windows.Forms.NumericUpDown nudGENESISFLOW_MinValidToF;
        private System.Windows.Forms.Label lblGENESISFLOW_MinValidToF;
        private System.Windows.Forms.NumericUpDown nudGENESISFLOW_Timeout;
        private System.Windows.Forms.Label lblGENESISFLOW_Timeout;
        private System.Windows.Forms.Button btnWrite;
        private System.Windows.Forms.Button btnLoad;
    }
}
