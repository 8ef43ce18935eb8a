/*
 * A user control that configures one text-match rule: an Active check box, the match text, an
 * exclusion filter and a destination file chosen through a save dialog. While the box is
 * unchecked, every other control in the group is disabled. A run calls PrepareRun to reset the
 * collected lines, feeds lines through AddText and reads them back with getResult. IsValid reports
 * whether the rule is active and has match text.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Diagnostics.CodeAnalysis;
using System.Windows.Forms;

namespace Jaltelio.Common.Ui.GenesisToolBox
{
    [SuppressMessage("ReSharper", "InconsistentNaming")]
    public class TextFileMatchControl : UserControl
    {
        private List<string> matchedLines;
        private IContainer components;
        private GroupBox groupBox1;
        private CheckBox checkBox1;
        private TextBox txtFileDest;
        private Button button2;
        private TextBox textBox1;
        private Label label1;
        private SaveFileDialog saveFileDialog;
        private Label label2;
        private TextBox txtFilter;
        /// <summary>
        /// Identifies this rule; SetMainFile appends it to the destination file name.
        /// </summary>
        public int Ident = -1;

        public TextFileMatchControl(int ident)
        {
            InitializeComponent();
            // Runs after InitializeComponent because it walks groupBox1's controls, which exist
            // only from then on.
            setEnabled(false);
            Ident = ident;
        }

        private void button2_Click(object sender, EventArgs e)
        {
            // The dialog opens on the current destination; a cancelled dialog leaves that
            // destination unchanged.
            saveFileDialog.FileName = txtFileDest.Text;
            var result = saveFileDialog.ShowDialog();
            if (result == DialogResult.OK)
            {
                txtFileDest.Text = saveFileDialog.FileName;
            }
        }

        private void checkBox1_CheckedChanged(object sender, EventArgs e)
        {
            setEnabled(checkBox1.Checked);
        }

        private void setEnabled(bool enabled = false)
        {
            foreach (Control control in groupBox1.Controls)
            {
                // Skipped by name so the check box itself stays usable to re-enable the rest.
                if (control.Name != "checkBox1")
                {
                    control.Enabled = enabled;
                }
            }
        }

        internal void SetMainFile(string text)
        {
            // For example, "run" with Ident 2 gives "run_Match2".
            txtFileDest.Text = $"{text}_Match{Ident}";
        }

        internal bool IsValid() {
            return checkBox1.Checked && !string.IsNullOrWhiteSpace(textBox1.Text);
        }

        internal string Matching() {
            return textBox1.Text;
        }

        internal void PrepareRun() {
            // Must run before AddText, which otherwise adds to a null list.
            matchedLines = new List<string>();
        }

        internal List<string> getResult() {
            return matchedLines;
        }

        internal bool AddText(string line)
        {
            // Lines containing the filter text are dropped and reported with false, and an empty
            // filter keeps every line; the match text is not checked here.
            if (!string.IsNullOrWhiteSpace(txtFilter.Text) && line.Contains(txtFilter.Text))
                return false;

            matchedLines.Add(line);
            return true;
        }

        internal string GetMainFile()
        {
            return txtFileDest.Text;
        }

        protected override void Dispose(bool disposing) {
            if (disposing && (components != null)) {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.label2 = new System.Windows.Forms.Label();
            this.txtFilter = new System.Windows.Forms.TextBox();
            this.label1 = new System.Windows.Forms.Label();
            this.textBox1 = new System.Windows.Forms.TextBox();
            this.checkBox1 = new System.Windows.Forms.CheckBox();
            this.txtFileDest = new System.Windows.Forms.TextBox();
            this.button2 = new System.Windows.Forms.Button();
            this.saveFileDialog = new System.Windows.Forms.SaveFileDialog();
            this.groupBox1.SuspendLayout();
            this.SuspendLayout();
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.label2);
            this.groupBox1.Controls.Add(this.txtFilter);
            this.groupBox1.Controls.Add(this.label1);
            this.groupBox1.Controls.Add(this.textBox1);
            this.groupBox1.Controls.Add(this.checkBox1);
            this.groupBox1.Controls.Add(this.txtFileDest);
            this.groupBox1.Controls.Add(this.button2);
            this.groupBox1.Location = new System.Drawing.Point(3, 3);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(588, 88);
            this.groupBox1.TabIndex = 13;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "Match";
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(396, 13);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(53, 13);
            this.label2.TabIndex = 19;
            this.label2.Text = "Text Filter";
            // 
            // txtFilter
            // 
            this.txtFilter.Location = new System.Drawing.Point(399, 27);
            this.txtFilter.Name = "txtFilter";
            this.txtFilter.Size = new System.Drawing.Size(101, 20);
            this.txtFilter.TabIndex = 18;
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(110, 14);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(61, 13);
            this.label1.TabIndex = 17;
            this.label1.Text = "Text Match";
            // 
            // textBox1
            // 
            this.textBox1.Location = new System.Drawing.Point(113, 28);
            this.textBox1.Name = "textBox1";
            this.textBox1.Size = new System.Drawing.Size(280, 20);
            this.textBox1.TabIndex = 16;
            // 
            // checkBox1
            // 
            this.checkBox1.AutoSize = true;
            this.checkBox1.Location = new System.Drawing.Point(6, 30);
            this.checkBox1.Name = "checkBox1";
            this.checkBox1.Size = new System.Drawing.Size(56, 17);
            this.checkBox1.TabIndex = 15;
            this.checkBox1.Text = "Active";
            this.checkBox1.UseVisualStyleBackColor = true;
            this.checkBox1.CheckedChanged += new System.EventHandler(this.checkBox1_CheckedChanged);
            // 
            // txtFileDest
            // 
            this.txtFileDest.Location = new System.Drawing.Point(6, 62);
            this.txtFileDest.Name = "txtFileDest";
            this.txtFileDest.ReadOnly = true;
            this.txtFileDest.Size = new System.Drawing.Size(443, 20);
            this.txtFileDest.TabIndex = 14;
            // 
            // button2
            // 
            this.button2.Location = new System.Drawing.Point(455, 60);
            this.button2.Name = "button2";
            this.button2.Size = new System.Drawing.Size(116, 23);
            this.button2.TabIndex = 12;
            this.button2.Text = "Browse";
            this.button2.UseVisualStyleBackColor = true;
            this.button2.Click += new System.EventHandler(this.button2_Click);
            // 
            // TextFileMatchControl
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.groupBox1);
            this.Name = "TextFileMatchControl";
            this.Size = new System.Drawing.Size(600, 98);
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            this.ResumeLayout(false);

        }
    }
}
