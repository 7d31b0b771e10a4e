/*
 * A dialog with one check box per folder group under the application start folder. On OK it walks
 * every checked group in a fixed order and turns what it finds into AsmPath, AsmFile, AsmReport
 * and AsmDTS objects. Binaries come from the start, Malibu and System folders, and whole trees
 * from Resource, Logic and TS. Report and DTS files are parsed from the Reports and DTS trees into
 * the reports and dtses fields. Every path created here descends from root.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Text;
using System.Windows.Forms;
using System.IO;
using GenTools;

namespace AsmUp.Dumpers
{
    public class DumpBins : Form
    {
        /// <summary>
        /// Top of the path tree: Malibu, System and each dumped Resource, Logic or TS folder sit
        /// beneath it.
        /// </summary>
        internal AsmPath root = new AsmPath("root", "root", "Корень (там, где лежит MalibuOperative.exe)");
        internal AsmScripts scripts = new AsmScripts();
        internal AsmDTSes dtses = new AsmDTSes();
        internal AsmReports reports = new AsmReports();

        public DumpBins()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Runs the checked groups in the order written. Any exception stops the remaining groups
        /// and goes to Log.ExcSave, and the dialog stays open without a result. Objects built by
        /// earlier groups remain.
        /// </summary>
        private void mc_btnOK_Click(object sender, EventArgs e)
        {
            try
            {
                if (dumpRoot.Checked)
                {
                    AnalyseFolder(Application.StartupPath, root);
                }

                if (dumpMalibu.Checked)
                {
                    AsmPath malibu = new AsmPath("Malibu", "Malibu", "Malibu", root);
                    AnalyseFolder(Application.StartupPath + "\\Malibu", malibu);
                }

                if (dumpSystem.Checked)
                {
                    AsmPath system = new AsmPath("System", "System", "System", root);
                    AnalyseFolder(Application.StartupPath + "\\System", system);
                }

                if (dumpResource.Checked)
                {
                    // Resource and Logic take files and subfolders. TS below passes false, so only
                    // its folder structure becomes AsmPath objects.
                    DumpFolderRecursive(Application.StartupPath + "\\Resource", root, true);
                }

                if (dumpLogic.Checked)
                {
                    DumpFolderRecursive(Application.StartupPath + "\\Logic", root, true);
                }

                if (dumpTS.Checked)
                {
                    DumpFolderRecursive(Application.StartupPath + "\\TS", root, false);
                }

                if (dumpReport.Checked)
                {
                    DumpFolderRecursiveReport(Application.StartupPath + "\\Reports");
                }

                if (dumpDTS.Checked)
                {
                    DumpFolderRecursiveDTS(Application.StartupPath + "\\DTS");
                }
            }
            catch (Exception ex)
            {
                Log.ExcSave(ex, true);
                return;
            }

            // Reached only when every checked group finished without an exception.
            DialogResult = DialogResult.OK;
            Close();
        }

        /// <summary>
        /// Parses each non-hidden file in folder as an AsmReport, read with Encoding.Default and
        /// marked eDTSAction.Insert, then recurses into non-hidden subfolders. A null result from
        /// CreateAsmReport is skipped. A missing folder makes Directory.GetFiles throw into the
        /// handler in mc_btnOK_Click.
        /// </summary>
        private void DumpFolderRecursiveReport(string folder)
        {
            string[] files = null;
            files = Directory.GetFiles(folder);
            foreach (string file in files)
            {
                if ((File.GetAttributes(file) & FileAttributes.Hidden) == 0)
                {
                    AsmReport report = AsmReport.CreateAsmReport(File.ReadAllText(file, Encoding.Default), eDTSAction.Insert);
                    if (report != null)
                        reports.Reports.Add(report);
                }
            }
            files = Directory.GetDirectories(folder);
            foreach (string file in files)
            {
                if ((File.GetAttributes(file) & FileAttributes.Hidden) == 0)
                {
                    DumpFolderRecursiveReport(file);
                }
            }
        }

        /// <summary>
        /// Same walk as DumpFolderRecursiveReport, but each file becomes an AsmDTS added to dtses.
        /// </summary>
        private void DumpFolderRecursiveDTS(string folder)
        {
            string[] files = null;
            files = Directory.GetFiles(folder);
            foreach (string file in files)
            {
                if ((File.GetAttributes(file) & FileAttributes.Hidden) == 0)
                {
                    AsmDTS dts = AsmDTS.CreateDTS(File.ReadAllText(file, Encoding.Default), eDTSAction.Insert);
                    if (dts != null)
                        dtses.DTS.Add(dts);
                }
            }
            files = Directory.GetDirectories(folder);
            foreach (string file in files)
            {
                if ((File.GetAttributes(file) & FileAttributes.Hidden) == 0)
                {
                    DumpFolderRecursiveDTS(file);
                }
            }
        }

        /// <summary>
        /// Creates an AsmPath named after the folder's last segment under path, then repeats for
        /// each non-hidden subfolder with the new path as parent. For example, StartupPath\Logic\A
        /// gives Logic under root and A under Logic. With includeFiles set, each non-hidden file
        /// goes to AsmFile under the folder's own path.
        /// </summary>
        private void DumpFolderRecursive(string folder, AsmPath path, bool includeFiles)
        {
            AsmPath thisPath = new AsmPath(Path.GetFileName(folder), Path.GetFileName(folder), Path.GetFileName(folder), path);

            if (includeFiles)
            {
                string[] files = null;
                files = Directory.GetFiles(folder);
                foreach (string file in files)
                {
                    if ((File.GetAttributes(file) & FileAttributes.Hidden) == 0)
                    {
                        new AsmFile(file, thisPath, eFielsTimes.BeforeRestr, eFielsTimes.Never);
                    }
                }
            }
            string[] folders = Directory.GetDirectories(folder);
            foreach (string file in folders)
            {
                if ((File.GetAttributes(file) & FileAttributes.Hidden) == 0)
                {
                    DumpFolderRecursive(file, thisPath, includeFiles);
                }
            }
        }

        /// <summary>
        /// Looks only at the folder itself, not its subfolders. Files with exe, dll and config
        /// extensions, hidden ones included, each go to AsmFile under path with the same
        /// eFielsTimes values as the other dumps.
        /// </summary>
        private void AnalyseFolder(string folder, AsmPath path)
        {
            string[] files = null;

            files = Directory.GetFiles(folder, "*.exe");
            foreach (string file in files)
            {
                new AsmFile(file, path, eFielsTimes.BeforeRestr, eFielsTimes.Never);
            }

            files = Directory.GetFiles(folder, "*.dll");
            foreach (string file in files)
            {
                new AsmFile(file, path, eFielsTimes.BeforeRestr, eFielsTimes.Never);
            }

            files = Directory.GetFiles(folder, "*.config");
            foreach (string file in files)
            {
                new AsmFile(file, path, eFielsTimes.BeforeRestr, eFielsTimes.Never);
            }
        }

        #region Designer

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
            this.dumpRoot = new System.Windows.Forms.CheckBox();
            this.dumpMalibu = new System.Windows.Forms.CheckBox();
            this.dumpSystem = new System.Windows.Forms.CheckBox();
            this.dumpResource = new System.Windows.Forms.CheckBox();
            this.dumpLogic = new System.Windows.Forms.CheckBox();
            this.dumpDTS = new System.Windows.Forms.CheckBox();
            this.dumpReport = new System.Windows.Forms.CheckBox();
            this.dumpTS = new System.Windows.Forms.CheckBox();
            this.mc_btnCancel = new System.Windows.Forms.Button();
            this.mc_btnOK = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // dumpRoot
            // 
            this.dumpRoot.AutoSize = true;
            this.dumpRoot.Checked = true;
            this.dumpRoot.CheckState = System.Windows.Forms.CheckState.Checked;
            this.dumpRoot.Location = new System.Drawing.Point(12, 12);
            this.dumpRoot.Name = "dumpRoot";
            this.dumpRoot.Size = new System.Drawing.Size(173, 17);
            this.dumpRoot.TabIndex = 0;
            this.dumpRoot.Text = "Корень бинов (exe, dll, config)";
            this.dumpRoot.UseVisualStyleBackColor = true;
            // 
            // dumpMalibu
            // 
            this.dumpMalibu.AutoSize = true;
            this.dumpMalibu.Checked = true;
            this.dumpMalibu.CheckState = System.Windows.Forms.CheckState.Checked;
            this.dumpMalibu.Location = new System.Drawing.Point(12, 35);
            this.dumpMalibu.Name = "dumpMalibu";
            this.dumpMalibu.Size = new System.Drawing.Size(134, 17);
            this.dumpMalibu.TabIndex = 1;
            this.dumpMalibu.Text = "Malibu (exe, dll, config)";
            this.dumpMalibu.UseVisualStyleBackColor = true;
            // 
            // dumpSystem
            // 
            this.dumpSystem.AutoSize = true;
            this.dumpSystem.Checked = true;
            this.dumpSystem.CheckState = System.Windows.Forms.CheckState.Checked;
            this.dumpSystem.Location = new System.Drawing.Point(12, 58);
            this.dumpSystem.Name = "dumpSystem";
            this.dumpSystem.Size = new System.Drawing.Size(137, 17);
            this.dumpSystem.TabIndex = 2;
            this.dumpSystem.Text = "System (exe, dll, config)";
            this.dumpSystem.UseVisualStyleBackColor = true;
            // 
            // dumpResource
            // 
            this.dumpResource.AutoSize = true;
            this.dumpResource.Checked = true;
            this.dumpResource.CheckState = System.Windows.Forms.CheckState.Checked;
            this.dumpResource.Location = new System.Drawing.Point(12, 81);
            this.dumpResource.Name = "dumpResource";
            this.dumpResource.Size = new System.Drawing.Size(85, 17);
            this.dumpResource.TabIndex = 3;
            this.dumpResource.Text = "Resource (*)";
            this.dumpResource.UseVisualStyleBackColor = true;
            // 
            // dumpLogic
            // 
            this.dumpLogic.AutoSize = true;
            this.dumpLogic.Checked = true;
            this.dumpLogic.CheckState = System.Windows.Forms.CheckState.Checked;
            this.dumpLogic.Location = new System.Drawing.Point(193, 12);
            this.dumpLogic.Name = "dumpLogic";
            this.dumpLogic.Size = new System.Drawing.Size(70, 17);
            this.dumpLogic.TabIndex = 4;
            this.dumpLogic.Text = "Logics (*)";
            this.dumpLogic.UseVisualStyleBackColor = true;
            // 
            // dumpDTS
            // 
            this.dumpDTS.AutoSize = true;
            this.dumpDTS.Checked = true;
            this.dumpDTS.CheckState = System.Windows.Forms.CheckState.Checked;
            this.dumpDTS.Location = new System.Drawing.Point(193, 58);
            this.dumpDTS.Name = "dumpDTS";
            this.dumpDTS.Size = new System.Drawing.Size(72, 17);
            this.dumpDTS.TabIndex = 6;
            this.dumpDTS.Text = "DTS (xml)";
            this.dumpDTS.UseVisualStyleBackColor = true;
            // 
            // dumpReport
            // 
            this.dumpReport.AutoSize = true;
            this.dumpReport.Checked = true;
            this.dumpReport.CheckState = System.Windows.Forms.CheckState.Checked;
            this.dumpReport.Location = new System.Drawing.Point(193, 81);
            this.dumpReport.Name = "dumpReport";
            this.dumpReport.Size = new System.Drawing.Size(79, 17);
            this.dumpReport.TabIndex = 7;
            this.dumpReport.Text = "Report (rpt)";
            this.dumpReport.UseVisualStyleBackColor = true;
            // 
            // dumpTS
            // 
            this.dumpTS.AutoSize = true;
            this.dumpTS.Checked = true;
            this.dumpTS.CheckState = System.Windows.Forms.CheckState.Checked;
            this.dumpTS.Location = new System.Drawing.Point(193, 35);
            this.dumpTS.Name = "dumpTS";
            this.dumpTS.Size = new System.Drawing.Size(154, 17);
            this.dumpTS.TabIndex = 5;
            this.dumpTS.Text = "TS (структура каталогов)";
            this.dumpTS.UseVisualStyleBackColor = true;
            // 
            // mc_btnCancel
            // 
            this.mc_btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.mc_btnCancel.Location = new System.Drawing.Point(298, 117);
            this.mc_btnCancel.Name = "mc_btnCancel";
            this.mc_btnCancel.Size = new System.Drawing.Size(75, 23);
            this.mc_btnCancel.TabIndex = 8;
            this.mc_btnCancel.Text = "Отмена";
            this.mc_btnCancel.UseVisualStyleBackColor = true;
            // 
            // mc_btnOK
            // 
            this.mc_btnOK.Location = new System.Drawing.Point(217, 117);
            this.mc_btnOK.Name = "mc_btnOK";
            this.mc_btnOK.Size = new System.Drawing.Size(75, 23);
            this.mc_btnOK.TabIndex = 9;
            this.mc_btnOK.Text = "ОК";
            this.mc_btnOK.UseVisualStyleBackColor = true;
            this.mc_btnOK.Click += new System.EventHandler(this.mc_btnOK_Click);
            // 
            // DumpBins
            // 
            this.AcceptButton = this.mc_btnOK;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.mc_btnCancel;
            this.ClientSize = new System.Drawing.Size(376, 142);
            this.Controls.Add(this.mc_btnOK);
            this.Controls.Add(this.mc_btnCancel);
            this.Controls.Add(this.dumpTS);
            this.Controls.Add(this.dumpReport);
            this.Controls.Add(this.dumpDTS);
            this.Controls.Add(this.dumpLogic);
            this.Controls.Add(this.dumpResource);
            this.Controls.Add(this.dumpSystem);
            this.Controls.Add(this.dumpMalibu);
            this.Controls.Add(this.dumpRoot);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedToolWindow;
            this.Name = "DumpBins";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "DumpBins";
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        private CheckBox dumpRoot;
        private CheckBox dumpMalibu;
        private CheckBox dumpSystem;
        private CheckBox dumpResource;
        private CheckBox dumpLogic;
        private CheckBox dumpDTS;
        private CheckBox dumpReport;
        private CheckBox dumpTS;
        private Button mc_btnCancel;
        private Button mc_btnOK;

        #endregion Designer
    }
}
