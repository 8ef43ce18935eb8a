namespace Jaltelio.Common.Ui.GenesisToolBox
{
    partial class FrmRawDataInterpreter
    {
        /// <summary>
        /// Erforderliche Designervariable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Verwendete Ressourcen bereinigen.
        /// </summary>
        /// <param name="disposing">True, wenn verwaltete Ressourcen gelöscht werden sollen; andernfalls False.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Vom Windows Form-Designer generierter Code

        /// <summary>
        /// Erforderliche Methode für die Designerunterstützung.
        /// Der Inhalt der Methode darf nicht mit dem Code-Editor geändert werden.
        /// </summary>
        private void InitializeComponent()
        {
            this.cbFVolumeCm = new global::System.Windows.Forms.CheckBox();
            this.cbFTimeS = new global::System.Windows.Forms.CheckBox();
            this.cbHChannel = new global::System.Windows.Forms.CheckBox();
            this.cbHValidation = new global::System.Windows.Forms.CheckBox();
            this.cbHTotalTimeOfFlightS = new global::System.Windows.Forms.CheckBox();
            this.cbHDeltaTimeOfFlightS = new global::System.Windows.Forms.CheckBox();
            this.cbHDeltaVolumeQm = new global::System.Windows.Forms.CheckBox();
            this.cbHVolumeCm = new global::System.Windows.Forms.CheckBox();
            this.cbHSampleIntervalS = new global::System.Windows.Forms.CheckBox();
            this.cbHAmplitudeUpV = new global::System.Windows.Forms.CheckBox();
            this.cbHAmplitudeDownV = new global::System.Windows.Forms.CheckBox();
            this.cbHPulseWidthRatioUp = new global::System.Windows.Forms.CheckBox();
            this.cbHPulseWidthRatioDown = new global::System.Windows.Forms.CheckBox();
            this.cbHTemperatureDegC = new global::System.Windows.Forms.CheckBox();
            this.cbHTimeS = new global::System.Windows.Forms.CheckBox();
            this.tbxFilePathSource = new global::System.Windows.Forms.TextBox();
            this.label1 = new global::System.Windows.Forms.Label();
            this.btnOpenUpdateDirectory = new global::System.Windows.Forms.Button();
            this.openFileDialog = new global::System.Windows.Forms.OpenFileDialog();
            this.tbxFilePathDest = new global::System.Windows.Forms.TextBox();
            this.label2 = new global::System.Windows.Forms.Label();
            this.btnWriteCsv = new global::System.Windows.Forms.Button();
            SuspendLayout();
            this.cbFVolumeCm.AutoSize = true;
            this.cbFVolumeCm.Location = new global::System.Drawing.Point(143, 100);
            this.cbFVolumeCm.Name = "cbFVolumeCm";
            this.cbFVolumeCm.Size = new global::System.Drawing.Size(96, 17);
            this.cbFVolumeCm.TabIndex = 12;
            this.cbFVolumeCm.Text = "@F VolumeCm";
            this.cbFVolumeCm.UseVisualStyleBackColor = true;
            this.cbFTimeS.AutoSize = true;
            this.cbFTimeS.Location = new global::System.Drawing.Point(143, 123);
            this.cbFTimeS.Name = "cbFTimeS";
            this.cbFTimeS.Size = new global::System.Drawing.Size(76, 17);
            this.cbFTimeS.TabIndex = 13;
            this.cbFTimeS.Text = "@F TimeS";
            this.cbFTimeS.UseVisualStyleBackColor = true;
            this.cbHChannel.AutoSize = true;
            this.cbHChannel.Location = new global::System.Drawing.Point(144, 157);
            this.cbHChannel.Name = "cbHChannel";
            this.cbHChannel.Size = new global::System.Drawing.Size(87, 17);
            this.cbHChannel.TabIndex = 14;
            this.cbHChannel.Text = "@H Channel";
            this.cbHChannel.UseVisualStyleBackColor = true;
            this.cbHValidation.AutoSize = true;
            this.cbHValidation.Location = new global::System.Drawing.Point(144, 180);
            this.cbHValidation.Name = "cbHValidation";
            this.cbHValidation.Size = new global::System.Drawing.Size(94, 17);
            this.cbHValidation.TabIndex = 15;
            this.cbHValidation.Text = "@H Validation";
            this.cbHValidation.UseVisualStyleBackColor = true;
            this.cbHTotalTimeOfFlightS.AutoSize = true;
            this.cbHTotalTimeOfFlightS.Location = new global::System.Drawing.Point(144, 203);
            this.cbHTotalTimeOfFlightS.Name = "cbHTotalTimeOfFlightS";
            this.cbHTotalTimeOfFlightS.Size = new global::System.Drawing.Size(138, 17);
            this.cbHTotalTimeOfFlightS.TabIndex = 16;
            this.cbHTotalTimeOfFlightS.Text = "@H TotalTimeOfFlightS";
            this.cbHTotalTimeOfFlightS.UseVisualStyleBackColor = true;
            this.cbHDeltaTimeOfFlightS.AutoSize = true;
            this.cbHDeltaTimeOfFlightS.Location = new global::System.Drawing.Point(143, 226);
            this.cbHDeltaTimeOfFlightS.Name = "cbHDeltaTimeOfFlightS";
            this.cbHDeltaTimeOfFlightS.Size = new global::System.Drawing.Size(139, 17);
            this.cbHDeltaTimeOfFlightS.TabIndex = 17;
            this.cbHDeltaTimeOfFlightS.Text = "@H DeltaTimeOfFlightS";
            this.cbHDeltaTimeOfFlightS.UseVisualStyleBackColor = true;
            this.cbHDeltaVolumeQm.AutoSize = true;
            this.cbHDeltaVolumeQm.Location = new global::System.Drawing.Point(143, 249);
            this.cbHDeltaVolumeQm.Name = "cbHDeltaVolumeQm";
            this.cbHDeltaVolumeQm.Size = new global::System.Drawing.Size(124, 17);
            this.cbHDeltaVolumeQm.TabIndex = 18;
            this.cbHDeltaVolumeQm.Text = "@H DeltaVolumeQm";
            this.cbHDeltaVolumeQm.UseVisualStyleBackColor = true;
            this.cbHVolumeCm.AutoSize = true;
            this.cbHVolumeCm.Location = new global::System.Drawing.Point(143, 272);
            this.cbHVolumeCm.Name = "cbHVolumeCm";
            this.cbHVolumeCm.Size = new global::System.Drawing.Size(98, 17);
            this.cbHVolumeCm.TabIndex = 19;
            this.cbHVolumeCm.Text = "@H VolumeCm";
            this.cbHVolumeCm.UseVisualStyleBackColor = true;
            this.cbHSampleIntervalS.AutoSize = true;
            this.cbHSampleIntervalS.Location = new global::System.Drawing.Point(143, 295);
            this.cbHSampleIntervalS.Name = "cbHSampleIntervalS";
            this.cbHSampleIntervalS.Size = new global::System.Drawing.Size(125, 17);
            this.cbHSampleIntervalS.TabIndex = 20;
            this.cbHSampleIntervalS.Text = "@H SampleIntervalS";
            this.cbHSampleIntervalS.UseVisualStyleBackColor = true;
            this.cbHAmplitudeUpV.AutoSize = true;
            this.cbHAmplitudeUpV.Location = new global::System.Drawing.Point(142, 318);
            this.cbHAmplitudeUpV.Name = "cbHAmplitudeUpV";
            this.cbHAmplitudeUpV.Size = new global::System.Drawing.Size(115, 17);
            this.cbHAmplitudeUpV.TabIndex = 21;
            this.cbHAmplitudeUpV.Text = "@H AmplitudeUpV";
            this.cbHAmplitudeUpV.UseVisualStyleBackColor = true;
            this.cbHAmplitudeDownV.AutoSize = true;
            this.cbHAmplitudeDownV.Location = new global::System.Drawing.Point(142, 341);
            this.cbHAmplitudeDownV.Name = "cbHAmplitudeDownV";
            this.cbHAmplitudeDownV.Size = new global::System.Drawing.Size(129, 17);
            this.cbHAmplitudeDownV.TabIndex = 22;
            this.cbHAmplitudeDownV.Text = "@H AmplitudeDownV";
            this.cbHAmplitudeDownV.UseVisualStyleBackColor = true;
            this.cbHPulseWidthRatioUp.AutoSize = true;
            this.cbHPulseWidthRatioUp.Location = new global::System.Drawing.Point(142, 364);
            this.cbHPulseWidthRatioUp.Name = "cbHPulseWidthRatioUp";
            this.cbHPulseWidthRatioUp.Size = new global::System.Drawing.Size(141, 17);
            this.cbHPulseWidthRatioUp.TabIndex = 23;
            this.cbHPulseWidthRatioUp.Text = "@H PulseWidthRatioUp";
            this.cbHPulseWidthRatioUp.UseVisualStyleBackColor = true;
            this.cbHPulseWidthRatioDown.AutoSize = true;
            this.cbHPulseWidthRatioDown.Location = new global::System.Drawing.Point(142, 385);
            this.cbHPulseWidthRatioDown.Name = "cbHPulseWidthRatioDown";
            this.cbHPulseWidthRatioDown.Size = new global::System.Drawing.Size(155, 17);
            this.cbHPulseWidthRatioDown.TabIndex = 24;
            this.cbHPulseWidthRatioDown.Text = "@H PulseWidthRatioDown";
            this.cbHPulseWidthRatioDown.UseVisualStyleBackColor = true;
            this.cbHTemperatureDegC.AutoSize = true;
            this.cbHTemperatureDegC.Checked = true;
            this.cbHTemperatureDegC.CheckState = global::System.Windows.Forms.CheckState.Checked;
            this.cbHTemperatureDegC.Location = new global::System.Drawing.Point(142, 408);
            this.cbHTemperatureDegC.Name = "cbHTemperatureDegC";
            this.cbHTemperatureDegC.Size = new global::System.Drawing.Size(135, 17);
            this.cbHTemperatureDegC.TabIndex = 25;
            this.cbHTemperatureDegC.Text = "@H TemperatureDegC";
            this.cbHTemperatureDegC.UseVisualStyleBackColor = true;
            this.cbHTimeS.AutoSize = true;
            this.cbHTimeS.Location = new global::System.Drawing.Point(142, 431);
            this.cbHTimeS.Name = "cbHTimeS";
            this.cbHTimeS.Size = new global::System.Drawing.Size(78, 17);
            this.cbHTimeS.TabIndex = 26;
            this.cbHTimeS.Text = "@H TimeS";
            this.cbHTimeS.UseVisualStyleBackColor = true;
            this.tbxFilePathSource.Location = new global::System.Drawing.Point(144, 24);
            this.tbxFilePathSource.Name = "tbxFilePathSource";
            this.tbxFilePathSource.ReadOnly = true;
            this.tbxFilePathSource.Size = new global::System.Drawing.Size(443, 20);
            this.tbxFilePathSource.TabIndex = 8;
            this.label1.AutoSize = true;
            this.label1.Location = new global::System.Drawing.Point(28, 28);
            this.label1.Name = "label1";
            this.label1.Size = new global::System.Drawing.Size(88, 13);
            this.label1.TabIndex = 7;
            this.label1.Text = "Source FileConfig Path:";
            this.btnOpenUpdateDirectory.Location = new global::System.Drawing.Point(593, 22);
            this.btnOpenUpdateDirectory.Name = "btnOpenUpdateDirectory";
            this.btnOpenUpdateDirectory.Size = new global::System.Drawing.Size(116, 23);
            this.btnOpenUpdateDirectory.TabIndex = 6;
            this.btnOpenUpdateDirectory.Text = "Browse";
            this.btnOpenUpdateDirectory.UseVisualStyleBackColor = true;
            this.btnOpenUpdateDirectory.Click += new global::System.EventHandler(this.btnOpenUpdateDirectory_Click);
            this.openFileDialog.FileName = "openFileDialog";
            this.tbxFilePathDest.Location = new global::System.Drawing.Point(144, 64);
            this.tbxFilePathDest.Name = "tbxFilePathDest";
            this.tbxFilePathDest.ReadOnly = true;
            this.tbxFilePathDest.Size = new global::System.Drawing.Size(443, 20);
            this.tbxFilePathDest.TabIndex = 11;
            this.label2.AutoSize = true;
            this.label2.Location = new global::System.Drawing.Point(28, 68);
            this.label2.Name = "label2";
            this.label2.Size = new global::System.Drawing.Size(107, 13);
            this.label2.TabIndex = 10;
            this.label2.Text = "Destination FileConfig Path:";
            this.btnWriteCsv.Location = new global::System.Drawing.Point(593, 64);
            this.btnWriteCsv.Name = "btnWriteCsv";
            this.btnWriteCsv.Size = new global::System.Drawing.Size(116, 20);
            this.btnWriteCsv.TabIndex = 27;
            this.btnWriteCsv.Text = "WriteCsv";
            this.btnWriteCsv.UseVisualStyleBackColor = true;
            this.btnWriteCsv.Click += new global::System.EventHandler(this.btnWriteCsv_Click);
            AutoScaleDimensions = new global::System.Drawing.SizeF(6F, 13F);
            AutoScaleMode = global::System.Windows.Forms.AutoScaleMode.Font;
            ClientSize = new global::System.Drawing.Size(800, 450);
            Controls.Add(this.btnWriteCsv);
            Controls.Add(this.cbFVolumeCm);
            Controls.Add(this.cbFTimeS);
            Controls.Add(this.cbHChannel);
            Controls.Add(this.cbHValidation);
            Controls.Add(this.cbHTotalTimeOfFlightS);
            Controls.Add(this.cbHDeltaTimeOfFlightS);
            Controls.Add(this.cbHDeltaVolumeQm);
            Controls.Add(this.cbHVolumeCm);
            Controls.Add(this.cbHSampleIntervalS);
            Controls.Add(this.cbHAmplitudeUpV);
            Controls.Add(this.cbHAmplitudeDownV);
            Controls.Add(this.cbHPulseWidthRatioUp);
            Controls.Add(this.cbHPulseWidthRatioDown);
            Controls.Add(this.cbHTemperatureDegC);
            Controls.Add(this.cbHTimeS);
            Controls.Add(this.tbxFilePathDest);
            Controls.Add(this.label2);
            Controls.Add(this.tbxFilePathSource);
            Controls.Add(this.label1);
            Controls.Add(this.btnOpenUpdateDirectory);
            Name = "FrmRawDataInterpreter";
            Text = "FrmRawDataInterpreter";
            ResumeLayout(false);
            PerformLayout();
        }

        #endregion

        private global::System.Windows.Forms.TextBox tbxFilePathSource;
        private global::System.Windows.Forms.Label label1;
        private global::System.Windows.Forms.Button btnOpenUpdateDirectory;
        private global::System.Windows.Forms.OpenFileDialog openFileDialog;
        private global::System.Windows.Forms.TextBox tbxFilePathDest;
        private global::System.Windows.Forms.Label label2;
        private global::System.Windows.Forms.CheckBox cbFVolumeCm;
        private global::System.Windows.Forms.CheckBox cbFTimeS;
        private global::System.Windows.Forms.CheckBox cbHChannel;
        private global::System.Windows.Forms.CheckBox cbHValidation;
        private global::System.Windows.Forms.CheckBox cbHTotalTimeOfFlightS;
        private global::System.Windows.Forms.CheckBox cbHDeltaTimeOfFlightS;
        private global::System.Windows.Forms.CheckBox cbHDeltaVolumeQm;
        private global::System.Windows.Forms.CheckBox cbHVolumeCm;
        private global::System.Windows.Forms.CheckBox cbHSampleIntervalS;
        private global::System.Windows.Forms.CheckBox cbHAmplitudeUpV;
        private global::System.Windows.Forms.CheckBox cbHAmplitudeDownV;
        private global::System.Windows.Forms.CheckBox cbHPulseWidthRatioUp;
        private global::System.Windows.Forms.CheckBox cbHPulseWidthRatioDown;
        private global::System.Windows.Forms.CheckBox cbHTemperatureDegC;
        private global::System.Windows.Forms.CheckBox cbHTimeS;
        private global::System.Windows.Forms.Button btnWriteCsv;
    }
}
