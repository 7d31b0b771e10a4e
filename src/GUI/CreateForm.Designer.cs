namespace AsmUp.GUI
{
    partial class CreateForm
    {
        private global::System.ComponentModel.IContainer components = null;

        private global::System.Windows.Forms.Button mc_btnCancel;

        private global::System.Windows.Forms.Button mc_btnOk;

        private global::System.Windows.Forms.Panel panel1;

        private global::System.Windows.Forms.TabControl tabControl1;

        private global::System.Windows.Forms.TabPage tabPage1;

        private global::System.Windows.Forms.TabPage tabPage3;

        private global::System.Windows.Forms.Label label4;

        private global::System.Windows.Forms.DateTimePicker mc_dtCreateDate;

        private global::System.Windows.Forms.Label label5;

        private global::System.Windows.Forms.TextBox mc_txtBaseGUID;

        private global::System.Windows.Forms.TextBox mc_txtCurrentGUID;

        private global::System.Windows.Forms.Label label6;

        private global::System.Windows.Forms.TextBox mc_txtAddInfo;

        private global::System.Windows.Forms.Label label8;

        private global::System.Windows.Forms.TextBox mc_txtThisHostID;

        private global::System.Windows.Forms.Label label7;

        private global::System.Windows.Forms.PropertyGrid mc_pgAdditional;

        private global::System.Windows.Forms.ListView mc_lvAdditional;

        private global::System.Windows.Forms.ToolStrip mc_tsAdditional;

        private global::System.Windows.Forms.ToolStripButton mc_btnAddScript;

        private global::System.Windows.Forms.ToolStripButton mc_tbAddFile;

        private global::System.Windows.Forms.ToolStripButton mc_tbAddRaw;

        private global::System.Windows.Forms.ToolStripSeparator toolStripSeparator1;

        private global::System.Windows.Forms.ToolStripButton mc_tbEdit;

        private global::System.Windows.Forms.ToolStripButton mc_tbDelete;

        private global::System.Windows.Forms.OpenFileDialog mc_fdSelectRestr;

        private global::System.Windows.Forms.TabPage tabPage4;

        private global::System.Windows.Forms.ToolStrip toolStrip1;

        private global::System.Windows.Forms.ToolStripButton mc_btnAddPath;

        private global::System.Windows.Forms.ToolStripButton mc_tbDeletePath;

        private global::System.Windows.Forms.PropertyGrid propertyGrid1;

        private global::System.Windows.Forms.TreeView mc_treePath;

        private global::System.Windows.Forms.ColumnHeader columnHeader3;

        private global::System.Windows.Forms.ColumnHeader columnHeader5;

        private global::System.Windows.Forms.Button mc_btnSelectRestr;

        private global::System.Windows.Forms.TextBox mc_txtRestrPath;

        private global::System.Windows.Forms.Label label1;

        private global::System.Windows.Forms.PictureBox pictureBox1;
        private System.Windows.Forms.ComboBox mc_cmbPckType;
        private System.Windows.Forms.Label label2;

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
            this.mc_btnOk = new System.Windows.Forms.Button();
            this.panel1 = new System.Windows.Forms.Panel();
            this.tabControl1 = new System.Windows.Forms.TabControl();
            this.tabPage1 = new System.Windows.Forms.TabPage();
            this.mc_cmbPckType = new System.Windows.Forms.ComboBox();
            this.label2 = new System.Windows.Forms.Label();
            this.pictureBox1 = new System.Windows.Forms.PictureBox();
            this.mc_btnSelectRestr = new System.Windows.Forms.Button();
            this.mc_txtRestrPath = new System.Windows.Forms.TextBox();
            this.label1 = new System.Windows.Forms.Label();
            this.mc_txtAddInfo = new System.Windows.Forms.TextBox();
            this.label8 = new System.Windows.Forms.Label();
            this.mc_txtThisHostID = new System.Windows.Forms.TextBox();
            this.label7 = new System.Windows.Forms.Label();
            this.mc_txtCurrentGUID = new System.Windows.Forms.TextBox();
            this.label6 = new System.Windows.Forms.Label();
            this.mc_txtBaseGUID = new System.Windows.Forms.TextBox();
            this.label5 = new System.Windows.Forms.Label();
            this.label4 = new System.Windows.Forms.Label();
            this.mc_dtCreateDate = new System.Windows.Forms.DateTimePicker();
            this.tabPage3 = new System.Windows.Forms.TabPage();
            this.mc_pgAdditional = new System.Windows.Forms.PropertyGrid();
            this.mc_lvAdditional = new System.Windows.Forms.ListView();
            this.columnHeader5 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader3 = new System.Windows.Forms.ColumnHeader();
            this.mc_tsAdditional = new System.Windows.Forms.ToolStrip();
            this.mc_btnAddScript = new System.Windows.Forms.ToolStripButton();
            this.mc_tbAddFile = new System.Windows.Forms.ToolStripButton();
            this.mc_tbAddRaw = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
            this.mc_tbEdit = new System.Windows.Forms.ToolStripButton();
            this.mc_tbDelete = new System.Windows.Forms.ToolStripButton();
            this.tabPage4 = new System.Windows.Forms.TabPage();
            this.propertyGrid1 = new System.Windows.Forms.PropertyGrid();
            this.mc_treePath = new System.Windows.Forms.TreeView();
            this.toolStrip1 = new System.Windows.Forms.ToolStrip();
            this.mc_btnAddPath = new System.Windows.Forms.ToolStripButton();
            this.mc_tbDeletePath = new System.Windows.Forms.ToolStripButton();
            this.mc_fdSelectRestr = new System.Windows.Forms.OpenFileDialog();
            this.panel1.SuspendLayout();
            this.tabControl1.SuspendLayout();
            this.tabPage1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).BeginInit();
            this.tabPage3.SuspendLayout();
            this.mc_tsAdditional.SuspendLayout();
            this.tabPage4.SuspendLayout();
            this.toolStrip1.SuspendLayout();
            this.SuspendLayout();
            // 
            // mc_btnCancel
            // 
            this.mc_btnCancel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.mc_btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.mc_btnCancel.Image = global::AsmUp.Properties.Resources.mail_ignore;
            this.mc_btnCancel.Location = new System.Drawing.Point(505, 6);
            this.mc_btnCancel.Name = "mc_btnCancel";
            this.mc_btnCancel.Size = new System.Drawing.Size(75, 25);
            this.mc_btnCancel.TabIndex = 0;
            this.mc_btnCancel.Text = "Отмена";
            this.mc_btnCancel.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.mc_btnCancel.UseVisualStyleBackColor = true;
            this.mc_btnCancel.Click += new System.EventHandler(this.mc_btnCancel_Click);
            // 
            // mc_btnOk
            // 
            this.mc_btnOk.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.mc_btnOk.Image = global::AsmUp.Properties.Resources.mail_ham;
            this.mc_btnOk.Location = new System.Drawing.Point(424, 6);
            this.mc_btnOk.Name = "mc_btnOk";
            this.mc_btnOk.Size = new System.Drawing.Size(75, 25);
            this.mc_btnOk.TabIndex = 1;
            this.mc_btnOk.Text = "ОК";
            this.mc_btnOk.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.mc_btnOk.UseVisualStyleBackColor = true;
            this.mc_btnOk.Click += new System.EventHandler(this.mc_btnOk_Click);
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.mc_btnOk);
            this.panel1.Controls.Add(this.mc_btnCancel);
            this.panel1.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.panel1.Location = new System.Drawing.Point(0, 382);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(592, 41);
            this.panel1.TabIndex = 2;
            // 
            // tabControl1
            // 
            this.tabControl1.Controls.Add(this.tabPage1);
            this.tabControl1.Controls.Add(this.tabPage3);
            this.tabControl1.Controls.Add(this.tabPage4);
            this.tabControl1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tabControl1.Location = new System.Drawing.Point(0, 0);
            this.tabControl1.Name = "tabControl1";
            this.tabControl1.SelectedIndex = 0;
            this.tabControl1.Size = new System.Drawing.Size(592, 382);
            this.tabControl1.TabIndex = 3;
            // 
            // tabPage1
            // 
            this.tabPage1.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
            this.tabPage1.Controls.Add(this.mc_cmbPckType);
            this.tabPage1.Controls.Add(this.label2);
            this.tabPage1.Controls.Add(this.pictureBox1);
            this.tabPage1.Controls.Add(this.mc_btnSelectRestr);
            this.tabPage1.Controls.Add(this.mc_txtRestrPath);
            this.tabPage1.Controls.Add(this.label1);
            this.tabPage1.Controls.Add(this.mc_txtAddInfo);
            this.tabPage1.Controls.Add(this.label8);
            this.tabPage1.Controls.Add(this.mc_txtThisHostID);
            this.tabPage1.Controls.Add(this.label7);
            this.tabPage1.Controls.Add(this.mc_txtCurrentGUID);
            this.tabPage1.Controls.Add(this.label6);
            this.tabPage1.Controls.Add(this.mc_txtBaseGUID);
            this.tabPage1.Controls.Add(this.label5);
            this.tabPage1.Controls.Add(this.label4);
            this.tabPage1.Controls.Add(this.mc_dtCreateDate);
            this.tabPage1.Location = new System.Drawing.Point(4, 22);
            this.tabPage1.Name = "tabPage1";
            this.tabPage1.Padding = new System.Windows.Forms.Padding(3);
            this.tabPage1.Size = new System.Drawing.Size(584, 356);
            this.tabPage1.TabIndex = 0;
            this.tabPage1.Text = "Основное";
            this.tabPage1.UseVisualStyleBackColor = true;
            // 
            // mc_cmbPckType
            // 
            this.mc_cmbPckType.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.mc_cmbPckType.FormattingEnabled = true;
            this.mc_cmbPckType.Items.AddRange(new object[] {
            "Для системы документооборота",
            "\"В одни руки\""});
            this.mc_cmbPckType.Location = new System.Drawing.Point(11, 176);
            this.mc_cmbPckType.Name = "mc_cmbPckType";
            this.mc_cmbPckType.Size = new System.Drawing.Size(200, 21);
            this.mc_cmbPckType.TabIndex = 15;
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(8, 160);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(67, 13);
            this.label2.TabIndex = 14;
            this.label2.Text = "Тип пакета:";
            // 
            // pictureBox1
            // 
            this.pictureBox1.Image = global::AsmUp.Properties.Resources.kasablanca_big;
            this.pictureBox1.Location = new System.Drawing.Point(544, 8);
            this.pictureBox1.Name = "pictureBox1";
            this.pictureBox1.Size = new System.Drawing.Size(32, 32);
            this.pictureBox1.SizeMode = System.Windows.Forms.PictureBoxSizeMode.AutoSize;
            this.pictureBox1.TabIndex = 13;
            this.pictureBox1.TabStop = false;
            // 
            // mc_btnSelectRestr
            // 
            this.mc_btnSelectRestr.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.mc_btnSelectRestr.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this.mc_btnSelectRestr.Location = new System.Drawing.Point(551, 238);
            this.mc_btnSelectRestr.Name = "mc_btnSelectRestr";
            this.mc_btnSelectRestr.Size = new System.Drawing.Size(25, 20);
            this.mc_btnSelectRestr.TabIndex = 12;
            this.mc_btnSelectRestr.Text = "...";
            this.mc_btnSelectRestr.UseVisualStyleBackColor = true;
            this.mc_btnSelectRestr.Click += new System.EventHandler(this.mc_btnSelectRestr_Click);
            // 
            // mc_txtRestrPath
            // 
            this.mc_txtRestrPath.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.mc_txtRestrPath.Location = new System.Drawing.Point(11, 238);
            this.mc_txtRestrPath.Name = "mc_txtRestrPath";
            this.mc_txtRestrPath.Size = new System.Drawing.Size(534, 20);
            this.mc_txtRestrPath.TabIndex = 11;
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(8, 222);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(133, 13);
            this.label1.TabIndex = 10;
            this.label1.Text = "Пакет реструктуризации";
            // 
            // mc_txtAddInfo
            // 
            this.mc_txtAddInfo.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
                        | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.mc_txtAddInfo.Location = new System.Drawing.Point(11, 277);
            this.mc_txtAddInfo.Multiline = true;
            this.mc_txtAddInfo.Name = "mc_txtAddInfo";
            this.mc_txtAddInfo.Size = new System.Drawing.Size(565, 66);
            this.mc_txtAddInfo.TabIndex = 9;
            // 
            // label8
            // 
            this.label8.AutoSize = true;
            this.label8.Location = new System.Drawing.Point(8, 261);
            this.label8.Name = "label8";
            this.label8.Size = new System.Drawing.Size(163, 13);
            this.label8.TabIndex = 8;
            this.label8.Text = "Дополнительная информация:";
            // 
            // mc_txtThisHostID
            // 
            this.mc_txtThisHostID.Location = new System.Drawing.Point(11, 137);
            this.mc_txtThisHostID.Name = "mc_txtThisHostID";
            this.mc_txtThisHostID.ReadOnly = true;
            this.mc_txtThisHostID.Size = new System.Drawing.Size(200, 20);
            this.mc_txtThisHostID.TabIndex = 7;
            // 
            // label7
            // 
            this.label7.AutoSize = true;
            this.label7.Location = new System.Drawing.Point(8, 121);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(84, 13);
            this.label7.TabIndex = 6;
            this.label7.Text = "Хост издателя:";
            // 
            // mc_txtCurrentGUID
            // 
            this.mc_txtCurrentGUID.Location = new System.Drawing.Point(11, 98);
            this.mc_txtCurrentGUID.Name = "mc_txtCurrentGUID";
            this.mc_txtCurrentGUID.ReadOnly = true;
            this.mc_txtCurrentGUID.Size = new System.Drawing.Size(200, 20);
            this.mc_txtCurrentGUID.TabIndex = 5;
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.Location = new System.Drawing.Point(8, 82);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(185, 13);
            this.label6.TabIndex = 4;
            this.label6.Text = "Индентификатор текущего пакета:";
            // 
            // mc_txtBaseGUID
            // 
            this.mc_txtBaseGUID.Location = new System.Drawing.Point(11, 59);
            this.mc_txtBaseGUID.Name = "mc_txtBaseGUID";
            this.mc_txtBaseGUID.ReadOnly = true;
            this.mc_txtBaseGUID.Size = new System.Drawing.Size(200, 20);
            this.mc_txtBaseGUID.TabIndex = 3;
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Location = new System.Drawing.Point(8, 43);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(184, 13);
            this.label5.TabIndex = 2;
            this.label5.Text = "Индентификатор базового пакета:";
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(8, 3);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(125, 13);
            this.label4.TabIndex = 1;
            this.label4.Text = "Дата создания пакета:";
            // 
            // mc_dtCreateDate
            // 
            this.mc_dtCreateDate.Enabled = false;
            this.mc_dtCreateDate.Location = new System.Drawing.Point(11, 20);
            this.mc_dtCreateDate.Name = "mc_dtCreateDate";
            this.mc_dtCreateDate.Size = new System.Drawing.Size(200, 20);
            this.mc_dtCreateDate.TabIndex = 0;
            // 
            // tabPage3
            // 
            this.tabPage3.Controls.Add(this.mc_pgAdditional);
            this.tabPage3.Controls.Add(this.mc_lvAdditional);
            this.tabPage3.Controls.Add(this.mc_tsAdditional);
            this.tabPage3.Location = new System.Drawing.Point(4, 22);
            this.tabPage3.Name = "tabPage3";
            this.tabPage3.Size = new System.Drawing.Size(584, 356);
            this.tabPage3.TabIndex = 2;
            this.tabPage3.Text = "Дополнительное";
            this.tabPage3.UseVisualStyleBackColor = true;
            // 
            // mc_pgAdditional
            // 
            this.mc_pgAdditional.Dock = System.Windows.Forms.DockStyle.Fill;
            this.mc_pgAdditional.Location = new System.Drawing.Point(281, 25);
            this.mc_pgAdditional.Name = "mc_pgAdditional";
            this.mc_pgAdditional.Size = new System.Drawing.Size(303, 331);
            this.mc_pgAdditional.TabIndex = 7;
            // 
            // mc_lvAdditional
            // 
            this.mc_lvAdditional.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.columnHeader5,
            this.columnHeader3});
            this.mc_lvAdditional.Dock = System.Windows.Forms.DockStyle.Left;
            this.mc_lvAdditional.FullRowSelect = true;
            this.mc_lvAdditional.GridLines = true;
            this.mc_lvAdditional.HideSelection = false;
            this.mc_lvAdditional.Location = new System.Drawing.Point(0, 25);
            this.mc_lvAdditional.Name = "mc_lvAdditional";
            this.mc_lvAdditional.Size = new System.Drawing.Size(281, 331);
            this.mc_lvAdditional.TabIndex = 6;
            this.mc_lvAdditional.UseCompatibleStateImageBehavior = false;
            this.mc_lvAdditional.View = System.Windows.Forms.View.Details;
            this.mc_lvAdditional.SelectedIndexChanged += new System.EventHandler(this.mc_lvAdditional_SelectedIndexChanged);
            // 
            // columnHeader5
            // 
            this.columnHeader5.Text = "Тип";
            // 
            // columnHeader3
            // 
            this.columnHeader3.Text = "Объект";
            this.columnHeader3.Width = 127;
            // 
            // mc_tsAdditional
            // 
            this.mc_tsAdditional.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.mc_btnAddScript,
            this.mc_tbAddFile,
            this.mc_tbAddRaw,
            this.toolStripSeparator1,
            this.mc_tbEdit,
            this.mc_tbDelete});
            this.mc_tsAdditional.LayoutStyle = System.Windows.Forms.ToolStripLayoutStyle.HorizontalStackWithOverflow;
            this.mc_tsAdditional.Location = new System.Drawing.Point(0, 0);
            this.mc_tsAdditional.Name = "mc_tsAdditional";
            this.mc_tsAdditional.Size = new System.Drawing.Size(584, 25);
            this.mc_tsAdditional.TabIndex = 1000;
            this.mc_tsAdditional.Text = "toolStrip1";
            // 
            // mc_btnAddScript
            // 
            this.mc_btnAddScript.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.mc_btnAddScript.Image = global::AsmUp.Properties.Resources.EditCodeHS;
            this.mc_btnAddScript.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.mc_btnAddScript.Name = "mc_btnAddScript";
            this.mc_btnAddScript.Size = new System.Drawing.Size(23, 22);
            this.mc_btnAddScript.Text = "Добавить скрипт";
            this.mc_btnAddScript.Click += new System.EventHandler(this.mc_btnAddScript_Click);
            // 
            // mc_tbAddFile
            // 
            this.mc_tbAddFile.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.mc_tbAddFile.Image = global::AsmUp.Properties.Resources.HTMLPageHS;
            this.mc_tbAddFile.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.mc_tbAddFile.Name = "mc_tbAddFile";
            this.mc_tbAddFile.Size = new System.Drawing.Size(23, 22);
            this.mc_tbAddFile.Text = "Добавить файл";
            this.mc_tbAddFile.Click += new System.EventHandler(this.mc_tbAddFile_Click);
            // 
            // mc_tbAddRaw
            // 
            this.mc_tbAddRaw.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.mc_tbAddRaw.Image = global::AsmUp.Properties.Resources.HtmlBalanceBracesHS;
            this.mc_tbAddRaw.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.mc_tbAddRaw.Name = "mc_tbAddRaw";
            this.mc_tbAddRaw.Size = new System.Drawing.Size(23, 22);
            this.mc_tbAddRaw.Text = "Добавить raw данные";
            this.mc_tbAddRaw.Click += new System.EventHandler(this.mc_tbAddRaw_Click);
            // 
            // toolStripSeparator1
            // 
            this.toolStripSeparator1.Name = "toolStripSeparator1";
            this.toolStripSeparator1.Size = new System.Drawing.Size(6, 25);
            // 
            // mc_tbEdit
            // 
            this.mc_tbEdit.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.mc_tbEdit.Image = global::AsmUp.Properties.Resources.EditInformationHS;
            this.mc_tbEdit.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.mc_tbEdit.Name = "mc_tbEdit";
            this.mc_tbEdit.Size = new System.Drawing.Size(23, 22);
            this.mc_tbEdit.Text = "Редактировать";
            this.mc_tbEdit.Click += new System.EventHandler(this.mc_tbEdit_Click);
            // 
            // mc_tbDelete
            // 
            this.mc_tbDelete.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.mc_tbDelete.Image = global::AsmUp.Properties.Resources.DeleteHS;
            this.mc_tbDelete.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.mc_tbDelete.Name = "mc_tbDelete";
            this.mc_tbDelete.Size = new System.Drawing.Size(23, 22);
            this.mc_tbDelete.Text = "Удалить";
            // 
            // tabPage4
            // 
            this.tabPage4.Controls.Add(this.propertyGrid1);
            this.tabPage4.Controls.Add(this.mc_treePath);
            this.tabPage4.Controls.Add(this.toolStrip1);
            this.tabPage4.Location = new System.Drawing.Point(4, 22);
            this.tabPage4.Name = "tabPage4";
            this.tabPage4.Size = new System.Drawing.Size(584, 356);
            this.tabPage4.TabIndex = 3;
            this.tabPage4.Text = "Пути";
            this.tabPage4.UseVisualStyleBackColor = true;
            // 
            // propertyGrid1
            // 
            this.propertyGrid1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.propertyGrid1.Location = new System.Drawing.Point(275, 25);
            this.propertyGrid1.Name = "propertyGrid1";
            this.propertyGrid1.Size = new System.Drawing.Size(309, 331);
            this.propertyGrid1.TabIndex = 2;
            // 
            // mc_treePath
            // 
            this.mc_treePath.Dock = System.Windows.Forms.DockStyle.Left;
            this.mc_treePath.Location = new System.Drawing.Point(0, 25);
            this.mc_treePath.Name = "mc_treePath";
            this.mc_treePath.Size = new System.Drawing.Size(275, 331);
            this.mc_treePath.TabIndex = 1;
            this.mc_treePath.AfterSelect += new System.Windows.Forms.TreeViewEventHandler(this.mc_treePath_AfterSelect);
            // 
            // toolStrip1
            // 
            this.toolStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.mc_btnAddPath,
            this.mc_tbDeletePath});
            this.toolStrip1.Location = new System.Drawing.Point(0, 0);
            this.toolStrip1.Name = "toolStrip1";
            this.toolStrip1.Size = new System.Drawing.Size(584, 25);
            this.toolStrip1.TabIndex = 0;
            this.toolStrip1.Text = "toolStrip1";
            // 
            // mc_btnAddPath
            // 
            this.mc_btnAddPath.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.mc_btnAddPath.Image = global::AsmUp.Properties.Resources.AddToFavoritesHS;
            this.mc_btnAddPath.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.mc_btnAddPath.Name = "mc_btnAddPath";
            this.mc_btnAddPath.Size = new System.Drawing.Size(23, 22);
            this.mc_btnAddPath.Text = "Добавить путь";
            this.mc_btnAddPath.Click += new System.EventHandler(this.mc_btnAddPath_Click);
            // 
            // mc_tbDeletePath
            // 
            this.mc_tbDeletePath.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.mc_tbDeletePath.Image = global::AsmUp.Properties.Resources.DeleteHS;
            this.mc_tbDeletePath.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.mc_tbDeletePath.Name = "mc_tbDeletePath";
            this.mc_tbDeletePath.Size = new System.Drawing.Size(23, 22);
            this.mc_tbDeletePath.Text = "Удалить";
            this.mc_tbDeletePath.Click += new System.EventHandler(this.mc_tbDeletePath_Click);
            // 
            // mc_fdSelectRestr
            // 
            this.mc_fdSelectRestr.Multiselect = true;
            this.mc_fdSelectRestr.ShowReadOnly = true;
            // 
            // CreateForm
            // 
            this.AcceptButton = this.mc_btnOk;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.mc_btnCancel;
            this.ClientSize = new System.Drawing.Size(592, 423);
            this.Controls.Add(this.tabControl1);
            this.Controls.Add(this.panel1);
            this.MinimizeBox = false;
            this.MinimumSize = new System.Drawing.Size(600, 450);
            this.Name = "CreateForm";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "AsmUp - GUI";
            this.Load += new System.EventHandler(this.CreateForm_Load);
            this.panel1.ResumeLayout(false);
            this.tabControl1.ResumeLayout(false);
            this.tabPage1.ResumeLayout(false);
            this.tabPage1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).EndInit();
            this.tabPage3.ResumeLayout(false);
            this.tabPage3.PerformLayout();
            this.mc_tsAdditional.ResumeLayout(false);
            this.mc_tsAdditional.PerformLayout();
            this.tabPage4.ResumeLayout(false);
            this.tabPage4.PerformLayout();
            this.toolStrip1.ResumeLayout(false);
            this.toolStrip1.PerformLayout();
            this.ResumeLayout(false);

        }
        #endregion
    }
}
