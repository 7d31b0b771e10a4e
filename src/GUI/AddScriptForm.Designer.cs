namespace AsmUp.GUI
{
    partial class AddScriptForm
    {
        /// <summary>
        /// Требуется переменная конструктора.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Освободить все используемые ресурсы.
        /// </summary>
        /// <param name="disposing">истинно, если управляемый ресурс должен быть удален; иначе ложно.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Код, автоматически созданный конструктором форм Windows

        /// <summary>
        /// Обязательный метод для поддержки конструктора - не изменяйте
        /// содержимое данного метода при помощи редактора кода.
        /// </summary>
        private void InitializeComponent()
        {
            this.mc_btnCancel = new System.Windows.Forms.Button();
            this.mc_btnOK = new System.Windows.Forms.Button();
            this.mc_txtScript = new System.Windows.Forms.TextBox();
            this.mc_lvFlags = new System.Windows.Forms.ListView();
            this.columnHeader1 = new System.Windows.Forms.ColumnHeader();
            this.mc_btnFromFile = new System.Windows.Forms.Button();
            this.panel1 = new System.Windows.Forms.Panel();
            this.panel2 = new System.Windows.Forms.Panel();
            this.splitContainer1 = new System.Windows.Forms.SplitContainer();
            this.mc_txtScriptName = new System.Windows.Forms.TextBox();
            this.panel1.SuspendLayout();
            this.panel2.SuspendLayout();
            this.splitContainer1.Panel1.SuspendLayout();
            this.splitContainer1.Panel2.SuspendLayout();
            this.splitContainer1.SuspendLayout();
            this.SuspendLayout();
            // 
            // mc_btnCancel
            // 
            this.mc_btnCancel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.mc_btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.mc_btnCancel.Location = new System.Drawing.Point(632, 8);
            this.mc_btnCancel.Name = "mc_btnCancel";
            this.mc_btnCancel.Size = new System.Drawing.Size(75, 23);
            this.mc_btnCancel.TabIndex = 1;
            this.mc_btnCancel.Text = "Отмена";
            this.mc_btnCancel.UseVisualStyleBackColor = true;
            // 
            // mc_btnOK
            // 
            this.mc_btnOK.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.mc_btnOK.Location = new System.Drawing.Point(551, 8);
            this.mc_btnOK.Name = "mc_btnOK";
            this.mc_btnOK.Size = new System.Drawing.Size(75, 23);
            this.mc_btnOK.TabIndex = 2;
            this.mc_btnOK.Text = "ОК";
            this.mc_btnOK.UseVisualStyleBackColor = true;
            this.mc_btnOK.Click += new System.EventHandler(this.mc_btnOK_Click);
            // 
            // mc_txtScript
            // 
            this.mc_txtScript.Dock = System.Windows.Forms.DockStyle.Fill;
            this.mc_txtScript.Location = new System.Drawing.Point(0, 20);
            this.mc_txtScript.Multiline = true;
            this.mc_txtScript.Name = "mc_txtScript";
            this.mc_txtScript.ScrollBars = System.Windows.Forms.ScrollBars.Both;
            this.mc_txtScript.Size = new System.Drawing.Size(476, 418);
            this.mc_txtScript.TabIndex = 3;
            this.mc_txtScript.WordWrap = false;
            // 
            // mc_lvFlags
            // 
            this.mc_lvFlags.CheckBoxes = true;
            this.mc_lvFlags.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.columnHeader1});
            this.mc_lvFlags.Dock = System.Windows.Forms.DockStyle.Fill;
            this.mc_lvFlags.FullRowSelect = true;
            this.mc_lvFlags.GridLines = true;
            this.mc_lvFlags.Location = new System.Drawing.Point(0, 0);
            this.mc_lvFlags.Name = "mc_lvFlags";
            this.mc_lvFlags.Size = new System.Drawing.Size(239, 438);
            this.mc_lvFlags.TabIndex = 4;
            this.mc_lvFlags.UseCompatibleStateImageBehavior = false;
            this.mc_lvFlags.View = System.Windows.Forms.View.Details;
            // 
            // columnHeader1
            // 
            this.columnHeader1.Text = "Действие";
            this.columnHeader1.Width = 186;
            // 
            // mc_btnFromFile
            // 
            this.mc_btnFromFile.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.mc_btnFromFile.Location = new System.Drawing.Point(470, 8);
            this.mc_btnFromFile.Name = "mc_btnFromFile";
            this.mc_btnFromFile.Size = new System.Drawing.Size(75, 23);
            this.mc_btnFromFile.TabIndex = 5;
            this.mc_btnFromFile.Text = "Из файла";
            this.mc_btnFromFile.UseVisualStyleBackColor = true;
            this.mc_btnFromFile.Click += new System.EventHandler(this.mc_btnFromFile_Click);
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.mc_btnFromFile);
            this.panel1.Controls.Add(this.mc_btnCancel);
            this.panel1.Controls.Add(this.mc_btnOK);
            this.panel1.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.panel1.Location = new System.Drawing.Point(0, 438);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(719, 40);
            this.panel1.TabIndex = 6;
            // 
            // panel2
            // 
            this.panel2.Controls.Add(this.splitContainer1);
            this.panel2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel2.Location = new System.Drawing.Point(0, 0);
            this.panel2.Name = "panel2";
            this.panel2.Size = new System.Drawing.Size(719, 438);
            this.panel2.TabIndex = 7;
            // 
            // splitContainer1
            // 
            this.splitContainer1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.splitContainer1.Location = new System.Drawing.Point(0, 0);
            this.splitContainer1.Name = "splitContainer1";
            // 
            // splitContainer1.Panel1
            // 
            this.splitContainer1.Panel1.Controls.Add(this.mc_lvFlags);
            // 
            // splitContainer1.Panel2
            // 
            this.splitContainer1.Panel2.Controls.Add(this.mc_txtScript);
            this.splitContainer1.Panel2.Controls.Add(this.mc_txtScriptName);
            this.splitContainer1.Size = new System.Drawing.Size(719, 438);
            this.splitContainer1.SplitterDistance = 239;
            this.splitContainer1.TabIndex = 5;
            // 
            // mc_txtScriptName
            // 
            this.mc_txtScriptName.Dock = System.Windows.Forms.DockStyle.Top;
            this.mc_txtScriptName.Location = new System.Drawing.Point(0, 0);
            this.mc_txtScriptName.Name = "mc_txtScriptName";
            this.mc_txtScriptName.Size = new System.Drawing.Size(476, 20);
            this.mc_txtScriptName.TabIndex = 4;
            // 
            // AddScriptForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(719, 478);
            this.Controls.Add(this.panel2);
            this.Controls.Add(this.panel1);
            this.MinimizeBox = false;
            this.Name = "AddScriptForm";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Добавить скрипт";
            this.Load += new System.EventHandler(this.AddScriptForm_Load);
            this.panel1.ResumeLayout(false);
            this.panel2.ResumeLayout(false);
            this.splitContainer1.Panel1.ResumeLayout(false);
            this.splitContainer1.Panel2.ResumeLayout(false);
            this.splitContainer1.Panel2.PerformLayout();
            this.splitContainer1.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.Button mc_btnCancel;
        private System.Windows.Forms.Button mc_btnOK;
        private System.Windows.Forms.TextBox mc_txtScript;
        private System.Windows.Forms.ListView mc_lvFlags;
        private System.Windows.Forms.Button mc_btnFromFile;
        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.Panel panel2;
        private System.Windows.Forms.SplitContainer splitContainer1;
        private System.Windows.Forms.ColumnHeader columnHeader1;
        private System.Windows.Forms.TextBox mc_txtScriptName;
    }
}
