namespace Jaltelio.Common.Ui.GenesisToolBox
{
    partial class FrmRegisterHistory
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
            this.components = new global::System.ComponentModel.Container();
            this.txtPcbId = new global::System.Windows.Forms.TextBox();
            this.label1 = new global::System.Windows.Forms.Label();
            this.cbxRegister = new global::System.Windows.Forms.ComboBox();
            this.btnLoadHistory = new global::System.Windows.Forms.Button();
            this.lblReg = new global::System.Windows.Forms.Label();
            this.dgvHist = new global::System.Windows.Forms.DataGridView();
            this.pcbIdDataGridViewTextBoxColumn = new global::System.Windows.Forms.DataGridViewTextBoxColumn();
            this.addressDataGridViewImageColumn = new global::System.Windows.Forms.DataGridViewTextBoxColumn();
            this.valueDataGridViewImageColumn = new global::System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dateDataGridViewTextBoxColumn = new global::System.Windows.Forms.DataGridViewTextBoxColumn();
            this.registerHisoryBindingSource = new global::System.Windows.Forms.BindingSource(this.components);
            ((global::System.ComponentModel.ISupportInitialize)(this.dgvHist)).BeginInit();
            ((global::System.ComponentModel.ISupportInitialize)(this.registerHisoryBindingSource)).BeginInit();
            SuspendLayout();
            this.txtPcbId.Location = new global::System.Drawing.Point(64, 20);
            this.txtPcbId.Name = "txtPcbId";
            this.txtPcbId.Size = new global::System.Drawing.Size(125, 20);
            this.txtPcbId.TabIndex = 0;
            this.label1.AutoSize = true;
            this.label1.Location = new global::System.Drawing.Point(12, 23);
            this.label1.Name = "label1";
            this.label1.Size = new global::System.Drawing.Size(37, 13);
            this.label1.TabIndex = 1;
            this.label1.Text = "PcbID";
            this.cbxRegister.FormattingEnabled = true;
            this.cbxRegister.Location = new global::System.Drawing.Point(64, 55);
            this.cbxRegister.Name = "cbxRegister";
            this.cbxRegister.Size = new global::System.Drawing.Size(125, 21);
            this.cbxRegister.TabIndex = 3;
            this.cbxRegister.SelectedIndexChanged += new global::System.EventHandler(this.cbxRegister_SelectedIndexChanged);
            this.btnLoadHistory.Location = new global::System.Drawing.Point(203, 53);
            this.btnLoadHistory.Name = "btnLoadHistory";
            this.btnLoadHistory.Size = new global::System.Drawing.Size(42, 23);
            this.btnLoadHistory.TabIndex = 4;
            this.btnLoadHistory.Text = ">";
            this.btnLoadHistory.UseVisualStyleBackColor = true;
            this.btnLoadHistory.Click += new global::System.EventHandler(this.btnLoadHistory_Click);
            this.lblReg.AutoSize = true;
            this.lblReg.Location = new global::System.Drawing.Point(12, 58);
            this.lblReg.Name = "lblReg";
            this.lblReg.Size = new global::System.Drawing.Size(46, 13);
            this.lblReg.TabIndex = 5;
            this.lblReg.Text = "Register";
            this.lblReg.Click += new global::System.EventHandler(this.lblReg_Click);
            this.dgvHist.AllowUserToAddRows = false;
            this.dgvHist.AutoGenerateColumns = false;
            this.dgvHist.AutoSizeColumnsMode = global::System.Windows.Forms.DataGridViewAutoSizeColumnsMode.AllCells;
            this.dgvHist.ColumnHeadersHeightSizeMode = global::System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dgvHist.Columns.AddRange(new global::System.Windows.Forms.DataGridViewColumn[] {
            this.pcbIdDataGridViewTextBoxColumn,
            this.addressDataGridViewImageColumn,
            this.valueDataGridViewImageColumn,
            this.dateDataGridViewTextBoxColumn});
            this.dgvHist.DataSource = this.registerHisoryBindingSource;
            this.dgvHist.Location = new global::System.Drawing.Point(15, 82);
            this.dgvHist.Name = "dgvHist";
            this.dgvHist.RowHeadersVisible = false;
            this.dgvHist.Size = new global::System.Drawing.Size(457, 221);
            this.dgvHist.TabIndex = 6;
            this.dgvHist.CellFormatting += new global::System.Windows.Forms.DataGridViewCellFormattingEventHandler(this.dgvHist_CellFormatting);
            this.pcbIdDataGridViewTextBoxColumn.DataPropertyName = "PcbId";
            this.pcbIdDataGridViewTextBoxColumn.HeaderText = "PcbId";
            this.pcbIdDataGridViewTextBoxColumn.Name = "pcbIdDataGridViewTextBoxColumn";
            this.pcbIdDataGridViewTextBoxColumn.Visible = false;
            this.addressDataGridViewImageColumn.DataPropertyName = "Address";
            this.addressDataGridViewImageColumn.HeaderText = "Address";
            this.addressDataGridViewImageColumn.Name = "addressDataGridViewImageColumn";
            this.addressDataGridViewImageColumn.Resizable = global::System.Windows.Forms.DataGridViewTriState.True;
            this.addressDataGridViewImageColumn.SortMode = global::System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.addressDataGridViewImageColumn.Width = 51;
            this.valueDataGridViewImageColumn.DataPropertyName = "Value";
            this.valueDataGridViewImageColumn.HeaderText = "Value";
            this.valueDataGridViewImageColumn.Name = "valueDataGridViewImageColumn";
            this.valueDataGridViewImageColumn.Resizable = global::System.Windows.Forms.DataGridViewTriState.True;
            this.valueDataGridViewImageColumn.SortMode = global::System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.valueDataGridViewImageColumn.Width = 40;
            this.dateDataGridViewTextBoxColumn.DataPropertyName = "Date";
            this.dateDataGridViewTextBoxColumn.HeaderText = "Date";
            this.dateDataGridViewTextBoxColumn.Name = "dateDataGridViewTextBoxColumn";
            this.dateDataGridViewTextBoxColumn.Width = 55;
            AutoScaleDimensions = new global::System.Drawing.SizeF(6F, 13F);
            AutoScaleMode = global::System.Windows.Forms.AutoScaleMode.Font;
            ClientSize = new global::System.Drawing.Size(484, 311);
            Controls.Add(this.dgvHist);
            Controls.Add(this.lblReg);
            Controls.Add(this.btnLoadHistory);
            Controls.Add(this.cbxRegister);
            Controls.Add(this.label1);
            Controls.Add(this.txtPcbId);
            MaximizeBox = false;
            MaximumSize = new global::System.Drawing.Size(500, 350);
            MinimizeBox = false;
            MinimumSize = new global::System.Drawing.Size(500, 350);
            Name = "FrmRegisterHistory";
            Text = "Register History";
            this.Load += new global::System.EventHandler(this.FrmRegisterHistory_Load);
            ((global::System.ComponentModel.ISupportInitialize)(this.dgvHist)).EndInit();
            ((global::System.ComponentModel.ISupportInitialize)(this.registerHisoryBindingSource)).EndInit();
            ResumeLayout(false);
            PerformLayout();
        }

        #endregion

        private global::System.Windows.Forms.TextBox txtPcbId;
        private global::System.Windows.Forms.Label label1;
        private global::System.Windows.Forms.ComboBox cbxRegister;
        private global::System.Windows.Forms.Button btnLoadHistory;
        private global::System.Windows.Forms.Label lblReg;
        private global::System.Windows.Forms.DataGridView dgvHist;
        private global::System.Windows.Forms.DataGridViewTextBoxColumn pcbIdDataGridViewTextBoxColumn;
        private global::System.Windows.Forms.DataGridViewTextBoxColumn addressDataGridViewImageColumn;
        private global::System.Windows.Forms.DataGridViewTextBoxColumn valueDataGridViewImageColumn;
        private global::System.Windows.Forms.DataGridViewTextBoxColumn dateDataGridViewTextBoxColumn;
        private global::System.Windows.Forms.BindingSource registerHisoryBindingSource;
    }
}
