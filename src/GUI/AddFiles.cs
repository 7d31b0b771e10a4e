/*
 * A modal dialog in which the user picks a path entry from a drop-down, filled from
 * PathWrapper._pathes when the form loads. The user then chooses one or more files through a file
 * dialog that opens in that entry's CreatingFullPath. Each chosen file is added to the list box as
 * a FileWrapper tied to the selected entry. After OK sets DialogResult and closes the form, the
 * caller reads the files back through Files.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace AsmUp.GUI
{
    /// <summary>
    /// Класс для добавления файлов-источников
    /// </summary>
    public class AddFiles : Form
    {
        private System.ComponentModel.IContainer components;
        private Button mc_btnCancel;
        private Button mc_btnOk;
        private Label label1;
        private ComboBox mc_cmbPathType;
        private ListBox mc_lbFiles;
        private Label label2;
        private Button mc_btnSelectRestr;

        public AddFiles()
        {
            InitializeComponent();        
        }

        private void mc_btnOk_Click(object sender, EventArgs e)
        {
            DialogResult = DialogResult.OK;
            Close();
        }

        private void AddFiles_Load(object sender, EventArgs e)
        {
            foreach (PathWrapper pw in PathWrapper._pathes)
            {
                mc_cmbPathType.Items.Add(pw);
            }

        }

        private void mc_btnSelectRestr_Click(object sender, EventArgs e)
        {
            // With no path entry selected the button does nothing, so files are only ever added
            // together with an entry.
            if (mc_cmbPathType.SelectedItem != null)
            {
                PathWrapper pw = mc_cmbPathType.SelectedItem as PathWrapper;
                using (OpenFileDialog od = new OpenFileDialog())
                {
                    od.Multiselect = true;
                    if (pw != null)
                    {
                        od.InitialDirectory = pw.CreatingFullPath;
                    }
                    if (od.ShowDialog() == DialogResult.OK)
                    {
                        foreach (string fName in od.FileNames)
                        {
                            // Nothing checks for duplicates, so picking the same file twice adds
                            // two entries.
                            mc_lbFiles.Items.Add(new FileWrapper(fName, pw));
                        }
                    }
                }
            }
        }

        /// <summary>
        /// A lazy iterator over the list box items as they stand when it is enumerated; it skips
        /// any item that is not a FileWrapper.
        /// </summary>
        public IEnumerable<FileWrapper> Files
        {
            get 
            {
                foreach (object o in mc_lbFiles.Items)
                {
                    FileWrapper fw = o as FileWrapper;
                    if (fw != null)
                    {
                        yield return fw;
                    }
                }
            }
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.mc_btnCancel = new System.Windows.Forms.Button();
            this.mc_btnOk = new System.Windows.Forms.Button();
            this.label1 = new System.Windows.Forms.Label();
            this.mc_cmbPathType = new System.Windows.Forms.ComboBox();
            this.mc_lbFiles = new System.Windows.Forms.ListBox();
            this.label2 = new System.Windows.Forms.Label();
            this.mc_btnSelectRestr = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // mc_btnCancel
            // 
            this.mc_btnCancel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.mc_btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.mc_btnCancel.Location = new System.Drawing.Point(488, 295);
            this.mc_btnCancel.Name = "mc_btnCancel";
            this.mc_btnCancel.Size = new System.Drawing.Size(75, 23);
            this.mc_btnCancel.TabIndex = 0;
            this.mc_btnCancel.Text = "Отмена";
            this.mc_btnCancel.UseVisualStyleBackColor = true;
            // 
            // mc_btnOk
            // 
            this.mc_btnOk.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.mc_btnOk.Location = new System.Drawing.Point(407, 295);
            this.mc_btnOk.Name = "mc_btnOk";
            this.mc_btnOk.Size = new System.Drawing.Size(75, 23);
            this.mc_btnOk.TabIndex = 1;
            this.mc_btnOk.Text = "ОК";
            this.mc_btnOk.UseVisualStyleBackColor = true;
            this.mc_btnOk.Click += new System.EventHandler(this.mc_btnOk_Click);
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(9, 9);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(31, 13);
            this.label1.TabIndex = 2;
            this.label1.Text = "Путь";
            // 
            // mc_cmbPathType
            // 
            this.mc_cmbPathType.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.mc_cmbPathType.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.mc_cmbPathType.FormattingEnabled = true;
            this.mc_cmbPathType.Location = new System.Drawing.Point(12, 25);
            this.mc_cmbPathType.Name = "mc_cmbPathType";
            this.mc_cmbPathType.Size = new System.Drawing.Size(520, 21);
            this.mc_cmbPathType.TabIndex = 3;
            // 
            // mc_lbFiles
            // 
            this.mc_lbFiles.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
                        | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.mc_lbFiles.FormattingEnabled = true;
            this.mc_lbFiles.Location = new System.Drawing.Point(12, 65);
            this.mc_lbFiles.Name = "mc_lbFiles";
            this.mc_lbFiles.Size = new System.Drawing.Size(551, 225);
            this.mc_lbFiles.TabIndex = 4;
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(9, 49);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(85, 13);
            this.label2.TabIndex = 5;
            this.label2.Text = "Список файлов";
            // 
            // mc_btnSelectRestr
            // 
            this.mc_btnSelectRestr.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.mc_btnSelectRestr.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this.mc_btnSelectRestr.Location = new System.Drawing.Point(538, 25);
            this.mc_btnSelectRestr.Name = "mc_btnSelectRestr";
            this.mc_btnSelectRestr.Size = new System.Drawing.Size(25, 21);
            this.mc_btnSelectRestr.TabIndex = 7;
            this.mc_btnSelectRestr.Text = "...";
            this.mc_btnSelectRestr.UseVisualStyleBackColor = true;
            this.mc_btnSelectRestr.Click += new System.EventHandler(this.mc_btnSelectRestr_Click);
            // 
            // AddFiles
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(575, 330);
            this.Controls.Add(this.mc_btnSelectRestr);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.mc_lbFiles);
            this.Controls.Add(this.mc_cmbPathType);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.mc_btnOk);
            this.Controls.Add(this.mc_btnCancel);
            this.MinimizeBox = false;
            this.Name = "AddFiles";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Добавление файлов";
            this.Load += new System.EventHandler(this.AddFiles_Load);
            this.ResumeLayout(false);
            this.PerformLayout();

        }
    }
}
