namespace AsmUp.GUI
{
    partial class PackageHistoryForm
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle3 = new System.Windows.Forms.DataGridViewCellStyle();
            this.panel1 = new System.Windows.Forms.Panel();
            this.mc_gridLog = new System.Windows.Forms.DataGridView();
            this.panel2 = new System.Windows.Forms.Panel();
            this.mc_btnExit = new System.Windows.Forms.Button();
            this.ColumnRealFileName = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Column1 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Column2 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            ((System.ComponentModel.ISupportInitialize)(this.mc_gridLog)).BeginInit();
            this.panel2.SuspendLayout();
            this.SuspendLayout();
            // 
            // panel1
            // 
            this.panel1.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.panel1.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.panel1.Location = new System.Drawing.Point(0, 349);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(596, 4);
            this.panel1.TabIndex = 0;
            // 
            // mc_gridLog
            // 
            this.mc_gridLog.AllowUserToAddRows = false;
            this.mc_gridLog.AllowUserToDeleteRows = false;
            this.mc_gridLog.AllowUserToResizeColumns = false;
            this.mc_gridLog.AllowUserToResizeRows = false;
            this.mc_gridLog.AutoSizeRowsMode = System.Windows.Forms.DataGridViewAutoSizeRowsMode.AllCells;
            this.mc_gridLog.BackgroundColor = System.Drawing.Color.FromArgb(((int)(((byte)(220)))), ((int)(((byte)(220)))), ((int)(((byte)(240)))));
            this.mc_gridLog.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.mc_gridLog.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.mc_gridLog.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.ColumnRealFileName,
            this.Column1,
            this.Column2});
            dataGridViewCellStyle3.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle3.BackColor = System.Drawing.SystemColors.Window;
            dataGridViewCellStyle3.Font = new System.Drawing.Font("Tahoma", 8.25F);
            dataGridViewCellStyle3.ForeColor = System.Drawing.SystemColors.ControlText;
            dataGridViewCellStyle3.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle3.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle3.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.mc_gridLog.DefaultCellStyle = dataGridViewCellStyle3;
            this.mc_gridLog.Dock = System.Windows.Forms.DockStyle.Fill;
            this.mc_gridLog.Location = new System.Drawing.Point(0, 0);
            this.mc_gridLog.MultiSelect = false;
            this.mc_gridLog.Name = "mc_gridLog";
            this.mc_gridLog.ReadOnly = true;
            this.mc_gridLog.RowHeadersVisible = false;
            this.mc_gridLog.RowHeadersWidthSizeMode = System.Windows.Forms.DataGridViewRowHeadersWidthSizeMode.DisableResizing;
            this.mc_gridLog.RowTemplate.Resizable = System.Windows.Forms.DataGridViewTriState.False;
            this.mc_gridLog.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.mc_gridLog.Size = new System.Drawing.Size(596, 349);
            this.mc_gridLog.TabIndex = 11;
            // 
            // panel2
            // 
            this.panel2.Controls.Add(this.mc_btnExit);
            this.panel2.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.panel2.Location = new System.Drawing.Point(0, 353);
            this.panel2.Name = "panel2";
            this.panel2.Size = new System.Drawing.Size(596, 37);
            this.panel2.TabIndex = 12;
            // 
            // mc_btnExit
            // 
            this.mc_btnExit.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.mc_btnExit.Location = new System.Drawing.Point(509, 6);
            this.mc_btnExit.Name = "mc_btnExit";
            this.mc_btnExit.Size = new System.Drawing.Size(75, 23);
            this.mc_btnExit.TabIndex = 0;
            this.mc_btnExit.Text = "Выход";
            this.mc_btnExit.UseVisualStyleBackColor = true;
            this.mc_btnExit.Click += new System.EventHandler(this.mc_btnExit_Click);
            // 
            // ColumnRealFileName
            // 
            this.ColumnRealFileName.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            this.ColumnRealFileName.HeaderText = "Описание";
            this.ColumnRealFileName.Name = "ColumnRealFileName";
            this.ColumnRealFileName.ReadOnly = true;
            this.ColumnRealFileName.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // Column1
            // 
            this.Column1.HeaderText = "Имя";
            this.Column1.Name = "Column1";
            this.Column1.ReadOnly = true;
            // 
            // Column2
            // 
            this.Column2.HeaderText = "Дата изменения статуса";
            this.Column2.Name = "Column2";
            this.Column2.ReadOnly = true;
            // 
            // PackageHistoryForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(596, 390);
            this.Controls.Add(this.mc_gridLog);
            this.Controls.Add(this.panel1);
            this.Controls.Add(this.panel2);
            this.Name = "PackageHistoryForm";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "История проведения обновлений";
            this.Load += new System.EventHandler(this.PackageHistoryForm_Load);
            ((System.ComponentModel.ISupportInitialize)(this.mc_gridLog)).EndInit();
            this.panel2.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.DataGridView mc_gridLog;
        private System.Windows.Forms.Panel panel2;
        private System.Windows.Forms.Button mc_btnExit;
        private System.Windows.Forms.DataGridViewTextBoxColumn ColumnRealFileName;
        private System.Windows.Forms.DataGridViewTextBoxColumn Column1;
        private System.Windows.Forms.DataGridViewTextBoxColumn Column2;
    }
}
