namespace AsmUp
{
    partial class HostConfig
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(HostConfig));
            this.mc_chkIsDoubleBase = new System.Windows.Forms.CheckBox();
            this.mc_btnOK = new System.Windows.Forms.Button();
            this.mc_txtExportPath = new System.Windows.Forms.TextBox();
            this.mc_txtImportPath = new System.Windows.Forms.TextBox();
            this.mc_btnSelectImportPath = new System.Windows.Forms.Button();
            this.mc_btnSelectExportPath = new System.Windows.Forms.Button();
            this.label1 = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.SuspendLayout();
            // 
            // mc_chkIsDoubleBase
            // 
            this.mc_chkIsDoubleBase.AutoSize = true;
            this.mc_chkIsDoubleBase.Location = new System.Drawing.Point(12, 12);
            this.mc_chkIsDoubleBase.Name = "mc_chkIsDoubleBase";
            this.mc_chkIsDoubleBase.Size = new System.Drawing.Size(76, 17);
            this.mc_chkIsDoubleBase.TabIndex = 0;
            this.mc_chkIsDoubleBase.Text = "Две базы";
            this.mc_chkIsDoubleBase.UseVisualStyleBackColor = true;
            this.mc_chkIsDoubleBase.CheckedChanged += new System.EventHandler(this.mc_chkIsDoubleBase_CheckedChanged);
            // 
            // mc_btnOK
            // 
            this.mc_btnOK.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.mc_btnOK.Location = new System.Drawing.Point(404, 314);
            this.mc_btnOK.Name = "mc_btnOK";
            this.mc_btnOK.Size = new System.Drawing.Size(75, 23);
            this.mc_btnOK.TabIndex = 1;
            this.mc_btnOK.Text = "ОК";
            this.mc_btnOK.UseVisualStyleBackColor = true;
            this.mc_btnOK.Click += new System.EventHandler(this.mc_btnOK_Click);
            // 
            // mc_txtExportPath
            // 
            this.mc_txtExportPath.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.mc_txtExportPath.Enabled = false;
            this.mc_txtExportPath.Location = new System.Drawing.Point(12, 87);
            this.mc_txtExportPath.Name = "mc_txtExportPath";
            this.mc_txtExportPath.Size = new System.Drawing.Size(429, 20);
            this.mc_txtExportPath.TabIndex = 2;
            // 
            // mc_txtImportPath
            // 
            this.mc_txtImportPath.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.mc_txtImportPath.Location = new System.Drawing.Point(12, 48);
            this.mc_txtImportPath.Name = "mc_txtImportPath";
            this.mc_txtImportPath.Size = new System.Drawing.Size(429, 20);
            this.mc_txtImportPath.TabIndex = 3;
            // 
            // mc_btnSelectImportPath
            // 
            this.mc_btnSelectImportPath.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.mc_btnSelectImportPath.Location = new System.Drawing.Point(447, 48);
            this.mc_btnSelectImportPath.Name = "mc_btnSelectImportPath";
            this.mc_btnSelectImportPath.Size = new System.Drawing.Size(32, 20);
            this.mc_btnSelectImportPath.TabIndex = 4;
            this.mc_btnSelectImportPath.Text = "...";
            this.mc_btnSelectImportPath.UseVisualStyleBackColor = true;
            this.mc_btnSelectImportPath.Click += new System.EventHandler(this.mc_btnSelectImportPath_Click);
            // 
            // mc_btnSelectExportPath
            // 
            this.mc_btnSelectExportPath.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.mc_btnSelectExportPath.Enabled = false;
            this.mc_btnSelectExportPath.Location = new System.Drawing.Point(447, 87);
            this.mc_btnSelectExportPath.Name = "mc_btnSelectExportPath";
            this.mc_btnSelectExportPath.Size = new System.Drawing.Size(32, 20);
            this.mc_btnSelectExportPath.TabIndex = 5;
            this.mc_btnSelectExportPath.Text = "...";
            this.mc_btnSelectExportPath.UseVisualStyleBackColor = true;
            this.mc_btnSelectExportPath.Click += new System.EventHandler(this.mc_btnSelectExportPath_Click);
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(9, 32);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(156, 13);
            this.label1.TabIndex = 6;
            this.label1.Text = "Путь до пакетов обновления:";
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Enabled = false;
            this.label2.Location = new System.Drawing.Point(9, 71);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(181, 13);
            this.label2.TabIndex = 7;
            this.label2.Text = "Путь до экспортируемых пакетов:";
            // 
            // HostConfig
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(491, 349);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.mc_btnSelectExportPath);
            this.Controls.Add(this.mc_btnSelectImportPath);
            this.Controls.Add(this.mc_txtImportPath);
            this.Controls.Add(this.mc_txtExportPath);
            this.Controls.Add(this.mc_btnOK);
            this.Controls.Add(this.mc_chkIsDoubleBase);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Name = "HostConfig";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Настройки хоста";
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.CheckBox mc_chkIsDoubleBase;
        private System.Windows.Forms.Button mc_btnOK;
        private System.Windows.Forms.TextBox mc_txtExportPath;
        private System.Windows.Forms.TextBox mc_txtImportPath;
        private System.Windows.Forms.Button mc_btnSelectImportPath;
        private System.Windows.Forms.Button mc_btnSelectExportPath;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Label label2;
    }
}
