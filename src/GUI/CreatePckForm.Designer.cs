namespace AsmUp.GUI
{
    partial class CreatePckForm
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
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(CreatePckForm));
            this.panel1 = new System.Windows.Forms.Panel();
            this.button1 = new System.Windows.Forms.Button();
            this.mc_btnDump = new System.Windows.Forms.Button();
            this.mc_btnLoadPackage = new System.Windows.Forms.Button();
            this.mc_btnUpdate = new System.Windows.Forms.Button();
            this.mc_btnCreate = new System.Windows.Forms.Button();
            this.mc_btnExit = new System.Windows.Forms.Button();
            this.mc_tvLogic = new System.Windows.Forms.TabControl();
            this.tabPage1 = new System.Windows.Forms.TabPage();
            this.mc_chkMultiBase = new System.Windows.Forms.CheckBox();
            this.mc_dtPckDateModify = new System.Windows.Forms.DateTimePicker();
            this.label7 = new System.Windows.Forms.Label();
            this.mc_dtPckDateCreate = new System.Windows.Forms.DateTimePicker();
            this.label6 = new System.Windows.Forms.Label();
            this.mc_btnNewGUID = new System.Windows.Forms.Button();
            this.mc_txtAddInfo = new System.Windows.Forms.TextBox();
            this.label3 = new System.Windows.Forms.Label();
            this.mc_txtPckStage = new System.Windows.Forms.TextBox();
            this.label2 = new System.Windows.Forms.Label();
            this.mc_txtPckGUID = new System.Windows.Forms.TextBox();
            this.label1 = new System.Windows.Forms.Label();
            this.tabPage2 = new System.Windows.Forms.TabPage();
            this.mc_tvPath = new System.Windows.Forms.TreeView();
            this.mc_ctxPath = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.mc_ctxPathAdd = new System.Windows.Forms.ToolStripMenuItem();
            this.mc_ctxPathAddFiles = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
            this.mc_ctxPathAnalyse = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator2 = new System.Windows.Forms.ToolStripSeparator();
            this.mc_ctxPathDel = new System.Windows.Forms.ToolStripMenuItem();
            this.tabPage4 = new System.Windows.Forms.TabPage();
            this.mc_lvScripts = new System.Windows.Forms.ListView();
            this.columnHeader1 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader2 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader11 = new System.Windows.Forms.ColumnHeader();
            this.mc_ctxScripts = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.mc_ctxScriptsAdd = new System.Windows.Forms.ToolStripMenuItem();
            this.mc_ctxScriptsDelete = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator3 = new System.Windows.Forms.ToolStripSeparator();
            this.mc_ctxScriptsFromFile = new System.Windows.Forms.ToolStripMenuItem();
            this.mc_ctxScriptsToFile = new System.Windows.Forms.ToolStripMenuItem();
            this.tabPage3 = new System.Windows.Forms.TabPage();
            this.mc_grAddOption = new System.Windows.Forms.GroupBox();
            this.mc_txtProtectAllways = new System.Windows.Forms.TextBox();
            this.label8 = new System.Windows.Forms.Label();
            this.mc_chkSaveDatabase = new System.Windows.Forms.CheckBox();
            this.mc_chkPullSelfPck = new System.Windows.Forms.CheckBox();
            this.mc_chkReExportAll = new System.Windows.Forms.CheckBox();
            this.mc_chkReExportOddPck = new System.Windows.Forms.CheckBox();
            this.mc_chkRollBackOddPck = new System.Windows.Forms.CheckBox();
            this.mc_chkAddImportList = new System.Windows.Forms.CheckBox();
            this.label5 = new System.Windows.Forms.Label();
            this.mc_cmbRestrMode = new System.Windows.Forms.ComboBox();
            this.mc_btnSelectRestrFile = new System.Windows.Forms.Button();
            this.mc_txtRestrSrcPath = new System.Windows.Forms.TextBox();
            this.label4 = new System.Windows.Forms.Label();
            this.tabPage6 = new System.Windows.Forms.TabPage();
            this.mc_lvDTS = new System.Windows.Forms.ListView();
            this.columnHeader3 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader4 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader5 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader6 = new System.Windows.Forms.ColumnHeader();
            this.mc_ctxDTS = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.mc_ctxDTSLoadFromFile = new System.Windows.Forms.ToolStripMenuItem();
            this.tabPage5 = new System.Windows.Forms.TabPage();
            this.mc_lvReport = new System.Windows.Forms.ListView();
            this.columnHeader7 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader8 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader9 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader10 = new System.Windows.Forms.ColumnHeader();
            this.mc_ctxReport = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.mc_ctxReportLoadreport = new System.Windows.Forms.ToolStripMenuItem();
            this.tabPage7 = new System.Windows.Forms.TabPage();
            this.mc_lvBats = new System.Windows.Forms.ListView();
            this.columnHeader12 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader13 = new System.Windows.Forms.ColumnHeader();
            this.mc_ctxBat = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.mc_ctxBatLoad = new System.Windows.Forms.ToolStripMenuItem();
            this.propertyGrid1 = new System.Windows.Forms.PropertyGrid();
            this.splitContainer1 = new System.Windows.Forms.SplitContainer();
            this.mc_btnRemoveRestr = new System.Windows.Forms.Button();
            this.mc_ctxDTSDelete = new System.Windows.Forms.ToolStripMenuItem();
            this.mc_ctxReportDelete = new System.Windows.Forms.ToolStripMenuItem();
            this.mc_ctxBATDelete = new System.Windows.Forms.ToolStripMenuItem();
            this.panel1.SuspendLayout();
            this.mc_tvLogic.SuspendLayout();
            this.tabPage1.SuspendLayout();
            this.tabPage2.SuspendLayout();
            this.mc_ctxPath.SuspendLayout();
            this.tabPage4.SuspendLayout();
            this.mc_ctxScripts.SuspendLayout();
            this.tabPage3.SuspendLayout();
            this.mc_grAddOption.SuspendLayout();
            this.tabPage6.SuspendLayout();
            this.mc_ctxDTS.SuspendLayout();
            this.tabPage5.SuspendLayout();
            this.mc_ctxReport.SuspendLayout();
            this.tabPage7.SuspendLayout();
            this.mc_ctxBat.SuspendLayout();
            this.splitContainer1.Panel1.SuspendLayout();
            this.splitContainer1.Panel2.SuspendLayout();
            this.splitContainer1.SuspendLayout();
            this.SuspendLayout();
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.button1);
            this.panel1.Controls.Add(this.mc_btnDump);
            this.panel1.Controls.Add(this.mc_btnLoadPackage);
            this.panel1.Controls.Add(this.mc_btnUpdate);
            this.panel1.Controls.Add(this.mc_btnCreate);
            this.panel1.Controls.Add(this.mc_btnExit);
            this.panel1.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.panel1.Location = new System.Drawing.Point(0, 404);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(693, 31);
            this.panel1.TabIndex = 0;
            // 
            // button1
            // 
            this.button1.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.button1.Location = new System.Drawing.Point(111, 5);
            this.button1.Name = "button1";
            this.button1.Size = new System.Drawing.Size(167, 23);
            this.button1.TabIndex = 5;
            this.button1.Text = "Запустить последний";
            this.button1.UseVisualStyleBackColor = true;
            this.button1.Click += new System.EventHandler(this.button1_Click);
            // 
            // mc_btnDump
            // 
            this.mc_btnDump.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.mc_btnDump.Location = new System.Drawing.Point(284, 5);
            this.mc_btnDump.Name = "mc_btnDump";
            this.mc_btnDump.Size = new System.Drawing.Size(75, 23);
            this.mc_btnDump.TabIndex = 4;
            this.mc_btnDump.Text = "Дамп";
            this.mc_btnDump.UseVisualStyleBackColor = true;
            this.mc_btnDump.Click += new System.EventHandler(this.mc_btnDump_Click);
            // 
            // mc_btnLoadPackage
            // 
            this.mc_btnLoadPackage.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.mc_btnLoadPackage.Location = new System.Drawing.Point(453, 5);
            this.mc_btnLoadPackage.Name = "mc_btnLoadPackage";
            this.mc_btnLoadPackage.Size = new System.Drawing.Size(75, 23);
            this.mc_btnLoadPackage.TabIndex = 3;
            this.mc_btnLoadPackage.Text = "Загрузить";
            this.mc_btnLoadPackage.UseVisualStyleBackColor = true;
            this.mc_btnLoadPackage.Click += new System.EventHandler(this.mc_btnLoadPackage_Click);
            // 
            // mc_btnUpdate
            // 
            this.mc_btnUpdate.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.mc_btnUpdate.Location = new System.Drawing.Point(365, 5);
            this.mc_btnUpdate.Name = "mc_btnUpdate";
            this.mc_btnUpdate.Size = new System.Drawing.Size(82, 23);
            this.mc_btnUpdate.TabIndex = 2;
            this.mc_btnUpdate.Text = "Обновление";
            this.mc_btnUpdate.UseVisualStyleBackColor = true;
            this.mc_btnUpdate.Click += new System.EventHandler(this.mc_btnUpdate_Click);
            // 
            // mc_btnCreate
            // 
            this.mc_btnCreate.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.mc_btnCreate.Location = new System.Drawing.Point(534, 5);
            this.mc_btnCreate.Name = "mc_btnCreate";
            this.mc_btnCreate.Size = new System.Drawing.Size(75, 23);
            this.mc_btnCreate.TabIndex = 1;
            this.mc_btnCreate.Text = "Создать";
            this.mc_btnCreate.UseVisualStyleBackColor = true;
            this.mc_btnCreate.Click += new System.EventHandler(this.mc_btnCreate_Click);
            // 
            // mc_btnExit
            // 
            this.mc_btnExit.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.mc_btnExit.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.mc_btnExit.Location = new System.Drawing.Point(615, 5);
            this.mc_btnExit.Name = "mc_btnExit";
            this.mc_btnExit.Size = new System.Drawing.Size(75, 23);
            this.mc_btnExit.TabIndex = 0;
            this.mc_btnExit.Text = "Отмена";
            this.mc_btnExit.UseVisualStyleBackColor = true;
            this.mc_btnExit.Click += new System.EventHandler(this.mc_btnExit_Click);
            // 
            // mc_tvLogic
            // 
            this.mc_tvLogic.Controls.Add(this.tabPage1);
            this.mc_tvLogic.Controls.Add(this.tabPage2);
            this.mc_tvLogic.Controls.Add(this.tabPage4);
            this.mc_tvLogic.Controls.Add(this.tabPage3);
            this.mc_tvLogic.Controls.Add(this.tabPage6);
            this.mc_tvLogic.Controls.Add(this.tabPage5);
            this.mc_tvLogic.Controls.Add(this.tabPage7);
            this.mc_tvLogic.Dock = System.Windows.Forms.DockStyle.Fill;
            this.mc_tvLogic.Location = new System.Drawing.Point(0, 0);
            this.mc_tvLogic.Multiline = true;
            this.mc_tvLogic.Name = "mc_tvLogic";
            this.mc_tvLogic.SelectedIndex = 0;
            this.mc_tvLogic.Size = new System.Drawing.Size(385, 404);
            this.mc_tvLogic.TabIndex = 1;
            this.mc_tvLogic.SelectedIndexChanged += new System.EventHandler(this.mc_tvLogic_SelectedIndexChanged);
            // 
            // tabPage1
            // 
            this.tabPage1.Controls.Add(this.mc_chkMultiBase);
            this.tabPage1.Controls.Add(this.mc_dtPckDateModify);
            this.tabPage1.Controls.Add(this.label7);
            this.tabPage1.Controls.Add(this.mc_dtPckDateCreate);
            this.tabPage1.Controls.Add(this.label6);
            this.tabPage1.Controls.Add(this.mc_btnNewGUID);
            this.tabPage1.Controls.Add(this.mc_txtAddInfo);
            this.tabPage1.Controls.Add(this.label3);
            this.tabPage1.Controls.Add(this.mc_txtPckStage);
            this.tabPage1.Controls.Add(this.label2);
            this.tabPage1.Controls.Add(this.mc_txtPckGUID);
            this.tabPage1.Controls.Add(this.label1);
            this.tabPage1.Location = new System.Drawing.Point(4, 40);
            this.tabPage1.Name = "tabPage1";
            this.tabPage1.Size = new System.Drawing.Size(377, 360);
            this.tabPage1.TabIndex = 0;
            this.tabPage1.Text = "Основное";
            this.tabPage1.UseVisualStyleBackColor = true;
            // 
            // mc_chkMultiBase
            // 
            this.mc_chkMultiBase.AutoSize = true;
            this.mc_chkMultiBase.Location = new System.Drawing.Point(8, 168);
            this.mc_chkMultiBase.Name = "mc_chkMultiBase";
            this.mc_chkMultiBase.Size = new System.Drawing.Size(197, 17);
            this.mc_chkMultiBase.TabIndex = 11;
            this.mc_chkMultiBase.Text = "Проводить на всех подключениях";
            this.mc_chkMultiBase.UseVisualStyleBackColor = true;
            // 
            // mc_dtPckDateModify
            // 
            this.mc_dtPckDateModify.Location = new System.Drawing.Point(3, 142);
            this.mc_dtPckDateModify.Name = "mc_dtPckDateModify";
            this.mc_dtPckDateModify.Size = new System.Drawing.Size(316, 20);
            this.mc_dtPckDateModify.TabIndex = 10;
            // 
            // label7
            // 
            this.label7.AutoSize = true;
            this.label7.Location = new System.Drawing.Point(3, 126);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(147, 13);
            this.label7.TabIndex = 9;
            this.label7.Text = "Дата модификации пакета:";
            // 
            // mc_dtPckDateCreate
            // 
            this.mc_dtPckDateCreate.Location = new System.Drawing.Point(3, 103);
            this.mc_dtPckDateCreate.Name = "mc_dtPckDateCreate";
            this.mc_dtPckDateCreate.Size = new System.Drawing.Size(316, 20);
            this.mc_dtPckDateCreate.TabIndex = 8;
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.Location = new System.Drawing.Point(3, 87);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(125, 13);
            this.label6.TabIndex = 7;
            this.label6.Text = "Дата создания пакета:";
            // 
            // mc_btnNewGUID
            // 
            this.mc_btnNewGUID.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.mc_btnNewGUID.Location = new System.Drawing.Point(335, 25);
            this.mc_btnNewGUID.Name = "mc_btnNewGUID";
            this.mc_btnNewGUID.Size = new System.Drawing.Size(39, 20);
            this.mc_btnNewGUID.TabIndex = 6;
            this.mc_btnNewGUID.Text = "new";
            this.mc_btnNewGUID.UseVisualStyleBackColor = true;
            this.mc_btnNewGUID.Click += new System.EventHandler(this.mc_btnNewGUID_Click);
            // 
            // mc_txtAddInfo
            // 
            this.mc_txtAddInfo.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.mc_txtAddInfo.Location = new System.Drawing.Point(3, 293);
            this.mc_txtAddInfo.Multiline = true;
            this.mc_txtAddInfo.Name = "mc_txtAddInfo";
            this.mc_txtAddInfo.Size = new System.Drawing.Size(371, 64);
            this.mc_txtAddInfo.TabIndex = 5;
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(0, 277);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(163, 13);
            this.label3.TabIndex = 4;
            this.label3.Text = "Дополнительная информация:";
            // 
            // mc_txtPckStage
            // 
            this.mc_txtPckStage.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.mc_txtPckStage.Location = new System.Drawing.Point(3, 64);
            this.mc_txtPckStage.Name = "mc_txtPckStage";
            this.mc_txtPckStage.ReadOnly = true;
            this.mc_txtPckStage.Size = new System.Drawing.Size(371, 20);
            this.mc_txtPckStage.TabIndex = 3;
            this.mc_txtPckStage.Text = "0";
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(0, 48);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(84, 13);
            this.label2.TabIndex = 2;
            this.label2.Text = "Стадия пакета:";
            // 
            // mc_txtPckGUID
            // 
            this.mc_txtPckGUID.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.mc_txtPckGUID.Location = new System.Drawing.Point(3, 25);
            this.mc_txtPckGUID.Name = "mc_txtPckGUID";
            this.mc_txtPckGUID.ReadOnly = true;
            this.mc_txtPckGUID.Size = new System.Drawing.Size(326, 20);
            this.mc_txtPckGUID.TabIndex = 1;
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(0, 9);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(272, 13);
            this.label1.TabIndex = 0;
            this.label1.Text = "Уникальный идентификатор оригинального пакета:";
            // 
            // tabPage2
            // 
            this.tabPage2.Controls.Add(this.mc_tvPath);
            this.tabPage2.Location = new System.Drawing.Point(4, 40);
            this.tabPage2.Name = "tabPage2";
            this.tabPage2.Size = new System.Drawing.Size(377, 360);
            this.tabPage2.TabIndex = 1;
            this.tabPage2.Text = "Пути и файлы";
            this.tabPage2.UseVisualStyleBackColor = true;
            // 
            // mc_tvPath
            // 
            this.mc_tvPath.ContextMenuStrip = this.mc_ctxPath;
            this.mc_tvPath.Dock = System.Windows.Forms.DockStyle.Fill;
            this.mc_tvPath.HideSelection = false;
            this.mc_tvPath.Location = new System.Drawing.Point(0, 0);
            this.mc_tvPath.Name = "mc_tvPath";
            this.mc_tvPath.Size = new System.Drawing.Size(377, 360);
            this.mc_tvPath.TabIndex = 0;
            this.mc_tvPath.AfterSelect += new System.Windows.Forms.TreeViewEventHandler(this.mc_tvPath_AfterSelect);
            this.mc_tvPath.KeyDown += new System.Windows.Forms.KeyEventHandler(this.mc_tvPath_KeyDown);
            // 
            // mc_ctxPath
            // 
            this.mc_ctxPath.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.mc_ctxPathAdd,
            this.mc_ctxPathAddFiles,
            this.toolStripSeparator1,
            this.mc_ctxPathAnalyse,
            this.toolStripSeparator2,
            this.mc_ctxPathDel});
            this.mc_ctxPath.Name = "mc_ctxPath";
            this.mc_ctxPath.Size = new System.Drawing.Size(288, 104);
            this.mc_ctxPath.Opening += new System.ComponentModel.CancelEventHandler(this.mc_ctxPath_Opening);
            // 
            // mc_ctxPathAdd
            // 
            this.mc_ctxPathAdd.Image = global::AsmUp.Properties.Resources.button_ok;
            this.mc_ctxPathAdd.Name = "mc_ctxPathAdd";
            this.mc_ctxPathAdd.Size = new System.Drawing.Size(287, 22);
            this.mc_ctxPathAdd.Text = "Добавить путь";
            this.mc_ctxPathAdd.Click += new System.EventHandler(this.mc_ctxPathAdd_Click);
            // 
            // mc_ctxPathAddFiles
            // 
            this.mc_ctxPathAddFiles.Image = global::AsmUp.Properties.Resources.AttachmentHS;
            this.mc_ctxPathAddFiles.Name = "mc_ctxPathAddFiles";
            this.mc_ctxPathAddFiles.Size = new System.Drawing.Size(287, 22);
            this.mc_ctxPathAddFiles.Text = "Добавить файлы...";
            this.mc_ctxPathAddFiles.Click += new System.EventHandler(this.mc_ctxPathAddFiles_Click);
            // 
            // toolStripSeparator1
            // 
            this.toolStripSeparator1.Name = "toolStripSeparator1";
            this.toolStripSeparator1.Size = new System.Drawing.Size(284, 6);
            // 
            // mc_ctxPathAnalyse
            // 
            this.mc_ctxPathAnalyse.Image = global::AsmUp.Properties.Resources.autocorrection;
            this.mc_ctxPathAnalyse.Name = "mc_ctxPathAnalyse";
            this.mc_ctxPathAnalyse.Size = new System.Drawing.Size(287, 22);
            this.mc_ctxPathAnalyse.Text = "Анализировать структуру каталогов...";
            this.mc_ctxPathAnalyse.Click += new System.EventHandler(this.mc_ctxPathAnalyse_Click);
            // 
            // toolStripSeparator2
            // 
            this.toolStripSeparator2.Name = "toolStripSeparator2";
            this.toolStripSeparator2.Size = new System.Drawing.Size(284, 6);
            // 
            // mc_ctxPathDel
            // 
            this.mc_ctxPathDel.Image = global::AsmUp.Properties.Resources.button_cance;
            this.mc_ctxPathDel.Name = "mc_ctxPathDel";
            this.mc_ctxPathDel.Size = new System.Drawing.Size(287, 22);
            this.mc_ctxPathDel.Text = "Удалить";
            this.mc_ctxPathDel.Click += new System.EventHandler(this.mc_ctxPathDel_Click);
            // 
            // tabPage4
            // 
            this.tabPage4.Controls.Add(this.mc_lvScripts);
            this.tabPage4.Location = new System.Drawing.Point(4, 40);
            this.tabPage4.Name = "tabPage4";
            this.tabPage4.Size = new System.Drawing.Size(377, 360);
            this.tabPage4.TabIndex = 3;
            this.tabPage4.Text = "Скрипты";
            this.tabPage4.UseVisualStyleBackColor = true;
            // 
            // mc_lvScripts
            // 
            this.mc_lvScripts.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.columnHeader1,
            this.columnHeader2,
            this.columnHeader11});
            this.mc_lvScripts.ContextMenuStrip = this.mc_ctxScripts;
            this.mc_lvScripts.Dock = System.Windows.Forms.DockStyle.Fill;
            this.mc_lvScripts.FullRowSelect = true;
            this.mc_lvScripts.GridLines = true;
            this.mc_lvScripts.HideSelection = false;
            this.mc_lvScripts.Location = new System.Drawing.Point(0, 0);
            this.mc_lvScripts.Name = "mc_lvScripts";
            this.mc_lvScripts.Size = new System.Drawing.Size(377, 360);
            this.mc_lvScripts.TabIndex = 0;
            this.mc_lvScripts.UseCompatibleStateImageBehavior = false;
            this.mc_lvScripts.View = System.Windows.Forms.View.Details;
            this.mc_lvScripts.SelectedIndexChanged += new System.EventHandler(this.mc_lvScripts_SelectedIndexChanged);
            this.mc_lvScripts.KeyDown += new System.Windows.Forms.KeyEventHandler(this.mc_lvScripts_KeyDown);
            // 
            // columnHeader1
            // 
            this.columnHeader1.Text = "Имя скрипта";
            this.columnHeader1.Width = 97;
            // 
            // columnHeader2
            // 
            this.columnHeader2.Text = "Action";
            this.columnHeader2.Width = 211;
            // 
            // columnHeader11
            // 
            this.columnHeader11.Text = "Target";
            // 
            // mc_ctxScripts
            // 
            this.mc_ctxScripts.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.mc_ctxScriptsAdd,
            this.mc_ctxScriptsDelete,
            this.toolStripSeparator3,
            this.mc_ctxScriptsFromFile,
            this.mc_ctxScriptsToFile});
            this.mc_ctxScripts.Name = "mc_ctxScripts";
            this.mc_ctxScripts.Size = new System.Drawing.Size(199, 98);
            // 
            // mc_ctxScriptsAdd
            // 
            this.mc_ctxScriptsAdd.Image = global::AsmUp.Properties.Resources.button_ok;
            this.mc_ctxScriptsAdd.Name = "mc_ctxScriptsAdd";
            this.mc_ctxScriptsAdd.Size = new System.Drawing.Size(198, 22);
            this.mc_ctxScriptsAdd.Text = "Добавить...";
            this.mc_ctxScriptsAdd.Click += new System.EventHandler(this.mc_ctxScriptsAdd_Click);
            // 
            // mc_ctxScriptsDelete
            // 
            this.mc_ctxScriptsDelete.Image = global::AsmUp.Properties.Resources.button_cance;
            this.mc_ctxScriptsDelete.Name = "mc_ctxScriptsDelete";
            this.mc_ctxScriptsDelete.Size = new System.Drawing.Size(198, 22);
            this.mc_ctxScriptsDelete.Text = "Удалить";
            this.mc_ctxScriptsDelete.Click += new System.EventHandler(this.mc_ctxScriptsDelete_Click);
            // 
            // toolStripSeparator3
            // 
            this.toolStripSeparator3.Name = "toolStripSeparator3";
            this.toolStripSeparator3.Size = new System.Drawing.Size(195, 6);
            // 
            // mc_ctxScriptsFromFile
            // 
            this.mc_ctxScriptsFromFile.Image = global::AsmUp.Properties.Resources.stock_reload;
            this.mc_ctxScriptsFromFile.Name = "mc_ctxScriptsFromFile";
            this.mc_ctxScriptsFromFile.Size = new System.Drawing.Size(198, 22);
            this.mc_ctxScriptsFromFile.Text = "Загрузить из файла...";
            this.mc_ctxScriptsFromFile.Click += new System.EventHandler(this.mc_ctxScriptsFromFile_Click);
            // 
            // mc_ctxScriptsToFile
            // 
            this.mc_ctxScriptsToFile.Image = global::AsmUp.Properties.Resources.stock_export;
            this.mc_ctxScriptsToFile.Name = "mc_ctxScriptsToFile";
            this.mc_ctxScriptsToFile.Size = new System.Drawing.Size(198, 22);
            this.mc_ctxScriptsToFile.Text = "Сохранить в файл...";
            this.mc_ctxScriptsToFile.Click += new System.EventHandler(this.mc_ctxScriptsToFile_Click);
            // 
            // tabPage3
            // 
            this.tabPage3.Controls.Add(this.mc_btnRemoveRestr);
            this.tabPage3.Controls.Add(this.mc_grAddOption);
            this.tabPage3.Controls.Add(this.label5);
            this.tabPage3.Controls.Add(this.mc_cmbRestrMode);
            this.tabPage3.Controls.Add(this.mc_btnSelectRestrFile);
            this.tabPage3.Controls.Add(this.mc_txtRestrSrcPath);
            this.tabPage3.Controls.Add(this.label4);
            this.tabPage3.Location = new System.Drawing.Point(4, 40);
            this.tabPage3.Name = "tabPage3";
            this.tabPage3.Size = new System.Drawing.Size(377, 360);
            this.tabPage3.TabIndex = 4;
            this.tabPage3.Text = "Реструктуризация";
            this.tabPage3.UseVisualStyleBackColor = true;
            // 
            // mc_grAddOption
            // 
            this.mc_grAddOption.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.mc_grAddOption.Controls.Add(this.mc_txtProtectAllways);
            this.mc_grAddOption.Controls.Add(this.label8);
            this.mc_grAddOption.Controls.Add(this.mc_chkSaveDatabase);
            this.mc_grAddOption.Controls.Add(this.mc_chkPullSelfPck);
            this.mc_grAddOption.Controls.Add(this.mc_chkReExportAll);
            this.mc_grAddOption.Controls.Add(this.mc_chkReExportOddPck);
            this.mc_grAddOption.Controls.Add(this.mc_chkRollBackOddPck);
            this.mc_grAddOption.Controls.Add(this.mc_chkAddImportList);
            this.mc_grAddOption.Location = new System.Drawing.Point(3, 91);
            this.mc_grAddOption.Name = "mc_grAddOption";
            this.mc_grAddOption.Size = new System.Drawing.Size(371, 248);
            this.mc_grAddOption.TabIndex = 12;
            this.mc_grAddOption.TabStop = false;
            this.mc_grAddOption.Text = "Дополнительные опции";
            // 
            // mc_txtProtectAllways
            // 
            this.mc_txtProtectAllways.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.mc_txtProtectAllways.Location = new System.Drawing.Point(6, 170);
            this.mc_txtProtectAllways.Name = "mc_txtProtectAllways";
            this.mc_txtProtectAllways.Size = new System.Drawing.Size(359, 20);
            this.mc_txtProtectAllways.TabIndex = 7;
            // 
            // label8
            // 
            this.label8.AutoSize = true;
            this.label8.Location = new System.Drawing.Point(3, 154);
            this.label8.Name = "label8";
            this.label8.Size = new System.Drawing.Size(238, 13);
            this.label8.TabIndex = 6;
            this.label8.Text = "Защищать эти пакеты от этих хостов всегда:";
            // 
            // mc_chkSaveDatabase
            // 
            this.mc_chkSaveDatabase.AutoSize = true;
            this.mc_chkSaveDatabase.Enabled = false;
            this.mc_chkSaveDatabase.Location = new System.Drawing.Point(6, 134);
            this.mc_chkSaveDatabase.Name = "mc_chkSaveDatabase";
            this.mc_chkSaveDatabase.Size = new System.Drawing.Size(141, 17);
            this.mc_chkSaveDatabase.TabIndex = 5;
            this.mc_chkSaveDatabase.Text = "Сохранять бекап базы";
            this.mc_chkSaveDatabase.UseVisualStyleBackColor = true;
            // 
            // mc_chkPullSelfPck
            // 
            this.mc_chkPullSelfPck.AutoSize = true;
            this.mc_chkPullSelfPck.Enabled = false;
            this.mc_chkPullSelfPck.Location = new System.Drawing.Point(6, 111);
            this.mc_chkPullSelfPck.Name = "mc_chkPullSelfPck";
            this.mc_chkPullSelfPck.Size = new System.Drawing.Size(171, 17);
            this.mc_chkPullSelfPck.TabIndex = 4;
            this.mc_chkPullSelfPck.Text = "Тянуть собственные пакеты";
            this.mc_chkPullSelfPck.UseVisualStyleBackColor = true;
            // 
            // mc_chkReExportAll
            // 
            this.mc_chkReExportAll.AutoSize = true;
            this.mc_chkReExportAll.Checked = true;
            this.mc_chkReExportAll.CheckState = System.Windows.Forms.CheckState.Checked;
            this.mc_chkReExportAll.Location = new System.Drawing.Point(6, 88);
            this.mc_chkReExportAll.Name = "mc_chkReExportAll";
            this.mc_chkReExportAll.Size = new System.Drawing.Size(212, 17);
            this.mc_chkReExportAll.TabIndex = 3;
            this.mc_chkReExportAll.Text = "Перевыгрузить всё одной посылкой";
            this.mc_chkReExportAll.UseVisualStyleBackColor = true;
            // 
            // mc_chkReExportOddPck
            // 
            this.mc_chkReExportOddPck.AutoSize = true;
            this.mc_chkReExportOddPck.Checked = true;
            this.mc_chkReExportOddPck.CheckState = System.Windows.Forms.CheckState.Checked;
            this.mc_chkReExportOddPck.Enabled = false;
            this.mc_chkReExportOddPck.Location = new System.Drawing.Point(6, 65);
            this.mc_chkReExportOddPck.Name = "mc_chkReExportOddPck";
            this.mc_chkReExportOddPck.Size = new System.Drawing.Size(278, 17);
            this.mc_chkReExportOddPck.TabIndex = 2;
            this.mc_chkReExportOddPck.Text = "Перевыгружать \"лишние\" выгруженные посылки";
            this.mc_chkReExportOddPck.UseVisualStyleBackColor = true;
            // 
            // mc_chkRollBackOddPck
            // 
            this.mc_chkRollBackOddPck.AutoSize = true;
            this.mc_chkRollBackOddPck.Checked = true;
            this.mc_chkRollBackOddPck.CheckState = System.Windows.Forms.CheckState.Checked;
            this.mc_chkRollBackOddPck.Enabled = false;
            this.mc_chkRollBackOddPck.Location = new System.Drawing.Point(6, 42);
            this.mc_chkRollBackOddPck.Name = "mc_chkRollBackOddPck";
            this.mc_chkRollBackOddPck.Size = new System.Drawing.Size(237, 17);
            this.mc_chkRollBackOddPck.TabIndex = 1;
            this.mc_chkRollBackOddPck.Text = "Откатывать \"лишние\" принятые посылки";
            this.mc_chkRollBackOddPck.UseVisualStyleBackColor = true;
            // 
            // mc_chkAddImportList
            // 
            this.mc_chkAddImportList.AutoSize = true;
            this.mc_chkAddImportList.Checked = true;
            this.mc_chkAddImportList.CheckState = System.Windows.Forms.CheckState.Checked;
            this.mc_chkAddImportList.Enabled = false;
            this.mc_chkAddImportList.Location = new System.Drawing.Point(6, 19);
            this.mc_chkAddImportList.Name = "mc_chkAddImportList";
            this.mc_chkAddImportList.Size = new System.Drawing.Size(238, 17);
            this.mc_chkAddImportList.TabIndex = 0;
            this.mc_chkAddImportList.Text = "Добавлять список загруженных посылок";
            this.mc_chkAddImportList.UseVisualStyleBackColor = true;
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Location = new System.Drawing.Point(0, 48);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(200, 13);
            this.label5.TabIndex = 11;
            this.label5.Text = "Метод проведения реструктуризации:";
            // 
            // mc_cmbRestrMode
            // 
            this.mc_cmbRestrMode.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.mc_cmbRestrMode.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.mc_cmbRestrMode.FormattingEnabled = true;
            this.mc_cmbRestrMode.Location = new System.Drawing.Point(3, 64);
            this.mc_cmbRestrMode.Name = "mc_cmbRestrMode";
            this.mc_cmbRestrMode.Size = new System.Drawing.Size(371, 21);
            this.mc_cmbRestrMode.TabIndex = 10;
            this.mc_cmbRestrMode.SelectedIndexChanged += new System.EventHandler(this.mc_cmbRestrMode_SelectedIndexChanged);
            // 
            // mc_btnSelectRestrFile
            // 
            this.mc_btnSelectRestrFile.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.mc_btnSelectRestrFile.Location = new System.Drawing.Point(293, 25);
            this.mc_btnSelectRestrFile.Name = "mc_btnSelectRestrFile";
            this.mc_btnSelectRestrFile.Size = new System.Drawing.Size(39, 20);
            this.mc_btnSelectRestrFile.TabIndex = 9;
            this.mc_btnSelectRestrFile.Text = "...";
            this.mc_btnSelectRestrFile.UseVisualStyleBackColor = true;
            this.mc_btnSelectRestrFile.Click += new System.EventHandler(this.mc_btnSelectRestrFile_Click);
            // 
            // mc_txtRestrSrcPath
            // 
            this.mc_txtRestrSrcPath.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.mc_txtRestrSrcPath.Location = new System.Drawing.Point(3, 25);
            this.mc_txtRestrSrcPath.Name = "mc_txtRestrSrcPath";
            this.mc_txtRestrSrcPath.ReadOnly = true;
            this.mc_txtRestrSrcPath.Size = new System.Drawing.Size(284, 20);
            this.mc_txtRestrSrcPath.TabIndex = 8;
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(0, 9);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(136, 13);
            this.label4.TabIndex = 7;
            this.label4.Text = "Пакет реструктуризации:";
            // 
            // tabPage6
            // 
            this.tabPage6.Controls.Add(this.mc_lvDTS);
            this.tabPage6.Location = new System.Drawing.Point(4, 40);
            this.tabPage6.Name = "tabPage6";
            this.tabPage6.Size = new System.Drawing.Size(377, 360);
            this.tabPage6.TabIndex = 6;
            this.tabPage6.Text = "Протоколы ДТС";
            this.tabPage6.UseVisualStyleBackColor = true;
            // 
            // mc_lvDTS
            // 
            this.mc_lvDTS.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.columnHeader3,
            this.columnHeader4,
            this.columnHeader5,
            this.columnHeader6});
            this.mc_lvDTS.ContextMenuStrip = this.mc_ctxDTS;
            this.mc_lvDTS.Dock = System.Windows.Forms.DockStyle.Fill;
            this.mc_lvDTS.FullRowSelect = true;
            this.mc_lvDTS.GridLines = true;
            this.mc_lvDTS.HideSelection = false;
            this.mc_lvDTS.Location = new System.Drawing.Point(0, 0);
            this.mc_lvDTS.Name = "mc_lvDTS";
            this.mc_lvDTS.Size = new System.Drawing.Size(377, 360);
            this.mc_lvDTS.TabIndex = 1;
            this.mc_lvDTS.UseCompatibleStateImageBehavior = false;
            this.mc_lvDTS.View = System.Windows.Forms.View.Details;
            this.mc_lvDTS.SelectedIndexChanged += new System.EventHandler(this.mc_lvScripts_SelectedIndexChanged);
            this.mc_lvDTS.KeyDown += new System.Windows.Forms.KeyEventHandler(this.mc_lvDTS_KeyDown);
            // 
            // columnHeader3
            // 
            this.columnHeader3.Text = "Имя протокола";
            this.columnHeader3.Width = 138;
            // 
            // columnHeader4
            // 
            this.columnHeader4.Text = "GUID";
            this.columnHeader4.Width = 106;
            // 
            // columnHeader5
            // 
            this.columnHeader5.Text = "Действие";
            // 
            // columnHeader6
            // 
            this.columnHeader6.Text = "БД";
            // 
            // mc_ctxDTS
            // 
            this.mc_ctxDTS.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.mc_ctxDTSDelete,
            this.mc_ctxDTSLoadFromFile});
            this.mc_ctxDTS.Name = "mc_ctxDTS";
            this.mc_ctxDTS.Size = new System.Drawing.Size(187, 48);
            // 
            // mc_ctxDTSLoadFromFile
            // 
            this.mc_ctxDTSLoadFromFile.Image = global::AsmUp.Properties.Resources.stock_reload;
            this.mc_ctxDTSLoadFromFile.Name = "mc_ctxDTSLoadFromFile";
            this.mc_ctxDTSLoadFromFile.Size = new System.Drawing.Size(186, 22);
            this.mc_ctxDTSLoadFromFile.Text = "Загрузить из файла";
            this.mc_ctxDTSLoadFromFile.Click += new System.EventHandler(this.mc_ctxDTSLoadFromFile_Click);
            // 
            // tabPage5
            // 
            this.tabPage5.Controls.Add(this.mc_lvReport);
            this.tabPage5.Location = new System.Drawing.Point(4, 40);
            this.tabPage5.Name = "tabPage5";
            this.tabPage5.Size = new System.Drawing.Size(377, 360);
            this.tabPage5.TabIndex = 5;
            this.tabPage5.Text = "Отчёты";
            this.tabPage5.UseVisualStyleBackColor = true;
            // 
            // mc_lvReport
            // 
            this.mc_lvReport.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.columnHeader7,
            this.columnHeader8,
            this.columnHeader9,
            this.columnHeader10});
            this.mc_lvReport.ContextMenuStrip = this.mc_ctxReport;
            this.mc_lvReport.Dock = System.Windows.Forms.DockStyle.Fill;
            this.mc_lvReport.FullRowSelect = true;
            this.mc_lvReport.GridLines = true;
            this.mc_lvReport.HideSelection = false;
            this.mc_lvReport.Location = new System.Drawing.Point(0, 0);
            this.mc_lvReport.Name = "mc_lvReport";
            this.mc_lvReport.Size = new System.Drawing.Size(377, 360);
            this.mc_lvReport.TabIndex = 2;
            this.mc_lvReport.UseCompatibleStateImageBehavior = false;
            this.mc_lvReport.View = System.Windows.Forms.View.Details;
            this.mc_lvReport.SelectedIndexChanged += new System.EventHandler(this.mc_lvScripts_SelectedIndexChanged);
            this.mc_lvReport.KeyDown += new System.Windows.Forms.KeyEventHandler(this.mc_lvReport_KeyDown);
            // 
            // columnHeader7
            // 
            this.columnHeader7.Text = "Имя отчёта";
            this.columnHeader7.Width = 138;
            // 
            // columnHeader8
            // 
            this.columnHeader8.Text = "GUID";
            this.columnHeader8.Width = 106;
            // 
            // columnHeader9
            // 
            this.columnHeader9.Text = "Действие";
            this.columnHeader9.Width = 69;
            // 
            // columnHeader10
            // 
            this.columnHeader10.Text = "БД";
            // 
            // mc_ctxReport
            // 
            this.mc_ctxReport.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.mc_ctxReportDelete,
            this.mc_ctxReportLoadreport});
            this.mc_ctxReport.Name = "mc_ctxDTS";
            this.mc_ctxReport.Size = new System.Drawing.Size(187, 48);
            // 
            // mc_ctxReportLoadreport
            // 
            this.mc_ctxReportLoadreport.Image = global::AsmUp.Properties.Resources.stock_reload;
            this.mc_ctxReportLoadreport.Name = "mc_ctxReportLoadreport";
            this.mc_ctxReportLoadreport.Size = new System.Drawing.Size(186, 22);
            this.mc_ctxReportLoadreport.Text = "Загрузить из файла";
            this.mc_ctxReportLoadreport.Click += new System.EventHandler(this.mc_ctxReportLoadreport_Click);
            // 
            // tabPage7
            // 
            this.tabPage7.Controls.Add(this.mc_lvBats);
            this.tabPage7.Location = new System.Drawing.Point(4, 40);
            this.tabPage7.Name = "tabPage7";
            this.tabPage7.Size = new System.Drawing.Size(377, 360);
            this.tabPage7.TabIndex = 7;
            this.tabPage7.Text = "Bat-файлы";
            this.tabPage7.UseVisualStyleBackColor = true;
            // 
            // mc_lvBats
            // 
            this.mc_lvBats.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.columnHeader12,
            this.columnHeader13});
            this.mc_lvBats.ContextMenuStrip = this.mc_ctxBat;
            this.mc_lvBats.Dock = System.Windows.Forms.DockStyle.Fill;
            this.mc_lvBats.FullRowSelect = true;
            this.mc_lvBats.GridLines = true;
            this.mc_lvBats.HideSelection = false;
            this.mc_lvBats.Location = new System.Drawing.Point(0, 0);
            this.mc_lvBats.Name = "mc_lvBats";
            this.mc_lvBats.Size = new System.Drawing.Size(377, 360);
            this.mc_lvBats.TabIndex = 1;
            this.mc_lvBats.UseCompatibleStateImageBehavior = false;
            this.mc_lvBats.View = System.Windows.Forms.View.Details;
            this.mc_lvBats.SelectedIndexChanged += new System.EventHandler(this.mc_lvScripts_SelectedIndexChanged);
            this.mc_lvBats.KeyDown += new System.Windows.Forms.KeyEventHandler(this.mc_lvBats_KeyDown);
            // 
            // columnHeader12
            // 
            this.columnHeader12.Text = "Имя bat";
            this.columnHeader12.Width = 97;
            // 
            // columnHeader13
            // 
            this.columnHeader13.Text = "Action";
            this.columnHeader13.Width = 211;
            // 
            // mc_ctxBat
            // 
            this.mc_ctxBat.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.mc_ctxBATDelete,
            this.mc_ctxBatLoad});
            this.mc_ctxBat.Name = "mc_ctxDTS";
            this.mc_ctxBat.Size = new System.Drawing.Size(187, 48);
            // 
            // mc_ctxBatLoad
            // 
            this.mc_ctxBatLoad.Image = global::AsmUp.Properties.Resources.stock_reload;
            this.mc_ctxBatLoad.Name = "mc_ctxBatLoad";
            this.mc_ctxBatLoad.Size = new System.Drawing.Size(186, 22);
            this.mc_ctxBatLoad.Text = "Загрузить из файла";
            this.mc_ctxBatLoad.Click += new System.EventHandler(this.mc_ctxBatLoad_Click);
            // 
            // propertyGrid1
            // 
            this.propertyGrid1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.propertyGrid1.Location = new System.Drawing.Point(0, 0);
            this.propertyGrid1.Name = "propertyGrid1";
            this.propertyGrid1.Size = new System.Drawing.Size(304, 404);
            this.propertyGrid1.TabIndex = 2;
            this.propertyGrid1.PropertyValueChanged += new System.Windows.Forms.PropertyValueChangedEventHandler(this.propertyGrid1_PropertyValueChanged);
            // 
            // splitContainer1
            // 
            this.splitContainer1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.splitContainer1.Location = new System.Drawing.Point(0, 0);
            this.splitContainer1.Name = "splitContainer1";
            // 
            // splitContainer1.Panel1
            // 
            this.splitContainer1.Panel1.Controls.Add(this.mc_tvLogic);
            // 
            // splitContainer1.Panel2
            // 
            this.splitContainer1.Panel2.Controls.Add(this.propertyGrid1);
            this.splitContainer1.Size = new System.Drawing.Size(693, 404);
            this.splitContainer1.SplitterDistance = 385;
            this.splitContainer1.TabIndex = 3;
            // 
            // mc_btnRemoveRestr
            // 
            this.mc_btnRemoveRestr.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.mc_btnRemoveRestr.Location = new System.Drawing.Point(335, 25);
            this.mc_btnRemoveRestr.Name = "mc_btnRemoveRestr";
            this.mc_btnRemoveRestr.Size = new System.Drawing.Size(39, 20);
            this.mc_btnRemoveRestr.TabIndex = 13;
            this.mc_btnRemoveRestr.Text = "X";
            this.mc_btnRemoveRestr.UseVisualStyleBackColor = true;
            this.mc_btnRemoveRestr.Click += new System.EventHandler(this.mc_btnRemoveRestr_Click);
            // 
            // mc_ctxDTSDelete
            // 
            this.mc_ctxDTSDelete.Image = global::AsmUp.Properties.Resources.button_cance;
            this.mc_ctxDTSDelete.Name = "mc_ctxDTSDelete";
            this.mc_ctxDTSDelete.Size = new System.Drawing.Size(186, 22);
            this.mc_ctxDTSDelete.Text = "Удалить";
            this.mc_ctxDTSDelete.Click += new System.EventHandler(this.mc_ctxDTSDelete_Click);
            // 
            // mc_ctxReportDelete
            // 
            this.mc_ctxReportDelete.Image = global::AsmUp.Properties.Resources.button_cance;
            this.mc_ctxReportDelete.Name = "mc_ctxReportDelete";
            this.mc_ctxReportDelete.Size = new System.Drawing.Size(186, 22);
            this.mc_ctxReportDelete.Text = "Удалить";
            this.mc_ctxReportDelete.Click += new System.EventHandler(this.mc_ctxReportDelete_Click);
            // 
            // mc_ctxBATDelete
            // 
            this.mc_ctxBATDelete.Image = global::AsmUp.Properties.Resources.button_cance;
            this.mc_ctxBATDelete.Name = "mc_ctxBATDelete";
            this.mc_ctxBATDelete.Size = new System.Drawing.Size(186, 22);
            this.mc_ctxBATDelete.Text = "Удалить";
            this.mc_ctxBATDelete.Click += new System.EventHandler(this.mc_ctxBATDelete_Click);
            // 
            // CreatePckForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(693, 435);
            this.Controls.Add(this.splitContainer1);
            this.Controls.Add(this.panel1);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Name = "CreatePckForm";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Менеджер управления пакетами";
            this.Load += new System.EventHandler(this.CreatePckForm_Load);
            this.panel1.ResumeLayout(false);
            this.mc_tvLogic.ResumeLayout(false);
            this.tabPage1.ResumeLayout(false);
            this.tabPage1.PerformLayout();
            this.tabPage2.ResumeLayout(false);
            this.mc_ctxPath.ResumeLayout(false);
            this.tabPage4.ResumeLayout(false);
            this.mc_ctxScripts.ResumeLayout(false);
            this.tabPage3.ResumeLayout(false);
            this.tabPage3.PerformLayout();
            this.mc_grAddOption.ResumeLayout(false);
            this.mc_grAddOption.PerformLayout();
            this.tabPage6.ResumeLayout(false);
            this.mc_ctxDTS.ResumeLayout(false);
            this.tabPage5.ResumeLayout(false);
            this.mc_ctxReport.ResumeLayout(false);
            this.tabPage7.ResumeLayout(false);
            this.mc_ctxBat.ResumeLayout(false);
            this.splitContainer1.Panel1.ResumeLayout(false);
            this.splitContainer1.Panel2.ResumeLayout(false);
            this.splitContainer1.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.Button mc_btnCreate;
        private System.Windows.Forms.Button mc_btnExit;
        private System.Windows.Forms.TabControl mc_tvLogic;
        private System.Windows.Forms.TabPage tabPage1;
        private System.Windows.Forms.TabPage tabPage2;
        private System.Windows.Forms.PropertyGrid propertyGrid1;
        private System.Windows.Forms.SplitContainer splitContainer1;
        private System.Windows.Forms.TabPage tabPage4;
        private System.Windows.Forms.ListView mc_lvScripts;
        private System.Windows.Forms.ContextMenuStrip mc_ctxPath;
        private System.Windows.Forms.ToolStripMenuItem mc_ctxPathAdd;
        private System.Windows.Forms.ToolStripMenuItem mc_ctxPathDel;
        private System.Windows.Forms.ToolStripMenuItem mc_ctxPathAnalyse;
        private System.Windows.Forms.TreeView mc_tvPath;
        private System.Windows.Forms.ToolStripMenuItem mc_ctxPathAddFiles;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator1;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator2;
        private System.Windows.Forms.ContextMenuStrip mc_ctxScripts;
        private System.Windows.Forms.ToolStripMenuItem mc_ctxScriptsAdd;
        private System.Windows.Forms.ToolStripMenuItem mc_ctxScriptsDelete;
        private System.Windows.Forms.ToolStripMenuItem mc_ctxScriptsFromFile;
        private System.Windows.Forms.ToolStripMenuItem mc_ctxScriptsToFile;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator3;
        private System.Windows.Forms.ColumnHeader columnHeader1;
        private System.Windows.Forms.ColumnHeader columnHeader2;
        private System.Windows.Forms.TextBox mc_txtPckGUID;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.TextBox mc_txtAddInfo;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.TextBox mc_txtPckStage;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.TabPage tabPage3;
        private System.Windows.Forms.Button mc_btnNewGUID;
        private System.Windows.Forms.Button mc_btnSelectRestrFile;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.ComboBox mc_cmbRestrMode;
        private System.Windows.Forms.GroupBox mc_grAddOption;
        private System.Windows.Forms.DateTimePicker mc_dtPckDateModify;
        private System.Windows.Forms.Label label7;
        private System.Windows.Forms.DateTimePicker mc_dtPckDateCreate;
        private System.Windows.Forms.Label label6;
        private System.Windows.Forms.TextBox mc_txtRestrSrcPath;
        private System.Windows.Forms.CheckBox mc_chkAddImportList;
        private System.Windows.Forms.CheckBox mc_chkPullSelfPck;
        private System.Windows.Forms.CheckBox mc_chkReExportAll;
        private System.Windows.Forms.CheckBox mc_chkReExportOddPck;
        private System.Windows.Forms.CheckBox mc_chkRollBackOddPck;
        private System.Windows.Forms.Button mc_btnUpdate;
        private System.Windows.Forms.CheckBox mc_chkSaveDatabase;
        private System.Windows.Forms.Button mc_btnLoadPackage;
        private System.Windows.Forms.TextBox mc_txtProtectAllways;
        private System.Windows.Forms.Label label8;
        private System.Windows.Forms.TabPage tabPage6;
        private System.Windows.Forms.TabPage tabPage7;
        private System.Windows.Forms.ContextMenuStrip mc_ctxDTS;
        private System.Windows.Forms.ToolStripMenuItem mc_ctxDTSLoadFromFile;
        private System.Windows.Forms.ListView mc_lvDTS;
        private System.Windows.Forms.ColumnHeader columnHeader3;
        private System.Windows.Forms.ColumnHeader columnHeader4;
        private System.Windows.Forms.ColumnHeader columnHeader5;
        private System.Windows.Forms.ColumnHeader columnHeader6;
        private System.Windows.Forms.TabPage tabPage5;
        private System.Windows.Forms.ListView mc_lvReport;
        private System.Windows.Forms.ColumnHeader columnHeader7;
        private System.Windows.Forms.ColumnHeader columnHeader8;
        private System.Windows.Forms.ColumnHeader columnHeader9;
        private System.Windows.Forms.ColumnHeader columnHeader10;
        private System.Windows.Forms.ContextMenuStrip mc_ctxReport;
        private System.Windows.Forms.ToolStripMenuItem mc_ctxReportLoadreport;
        private System.Windows.Forms.ColumnHeader columnHeader11;
        private System.Windows.Forms.Button mc_btnDump;
        private System.Windows.Forms.ListView mc_lvBats;
        private System.Windows.Forms.ColumnHeader columnHeader12;
        private System.Windows.Forms.ColumnHeader columnHeader13;
        private System.Windows.Forms.ContextMenuStrip mc_ctxBat;
        private System.Windows.Forms.ToolStripMenuItem mc_ctxBatLoad;
        private System.Windows.Forms.Button button1;
        private System.Windows.Forms.CheckBox mc_chkMultiBase;
        private System.Windows.Forms.Button mc_btnRemoveRestr;
        private System.Windows.Forms.ToolStripMenuItem mc_ctxDTSDelete;
        private System.Windows.Forms.ToolStripMenuItem mc_ctxReportDelete;
        private System.Windows.Forms.ToolStripMenuItem mc_ctxBATDelete;
    }
}
