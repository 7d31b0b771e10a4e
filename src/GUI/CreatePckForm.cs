/*
 * Builds, loads and applies update packages from one window. The form keeps the package contents
 * as model objects (a folder tree under root, scripts, DTS protocols, reports, bat files and a
 * Settings object), and every tree node or list row carries its model object in Tag. ReInitGUI
 * throws the views away and rebuilds them from the model; it runs on Load, after LoadPackage and
 * after a dump replaces the model. Context menu and Delete-key handlers change the model and the
 * matching view together, and edits made in the property grid go straight into the Tag object,
 * after which its row or node is redrawn. Create runs StartCompile on a worker thread behind a
 * modal progress dialog and remembers the resulting package path for the "run last" button.
 */
using System;
using System.IO;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Text;
using System.Threading;
using System.Windows.Forms;
using System.Text.RegularExpressions;

using MalibuSrv;
using GenTools;
using AsmUp;
using AsmUp.Dumpers;

namespace AsmUp.GUI
{
    public partial class CreatePckForm : Form
    {
        /// <summary>
        /// Set by StartCompile to the path CompilePackage returns and read by button1_Click; stays
        /// empty until a compile in this form succeeds, and a failed compile leaves the previous
        /// value in place.
        /// </summary>
        private string _lastCreatedPck = "";

        /// <summary>
        /// Top of the folder model. LoadPackage and the dump button replace it whole, so ReInitGUI
        /// must run afterwards or the tree keeps showing nodes whose Tags belong to the old model.
        /// </summary>
        private AsmPath root = new AsmPath("root", "root", "Корень (там, где лежит MalibuOperative.exe)");
        private AsmScripts scripts = new AsmScripts();
        private AsmDTSes dtses = new AsmDTSes();
        private AsmReports reports = new AsmReports();
        private AsmBats bats = new AsmBats();
        /// <summary>
        /// Menu items that make sense only on a folder node; mc_ctxPath_Opening enables or disables
        /// them. Delete is not in this list, so it stays available on file nodes.
        /// </summary>
        private List<ToolStripMenuItem> _onlyForPath = new List<ToolStripMenuItem>();
        /// <summary>
        /// Passed to Grabber and CompilePackage; its ProtectedPck list also feeds the host list
        /// text box in ReInitGUI.
        /// </summary>
        private Settings _set = new Settings();

        public CreatePckForm()
        {
            this.InitializeComponent();
            _onlyForPath.Add(this.mc_ctxPathAdd);
            _onlyForPath.Add(this.mc_ctxPathAddFiles);
            _onlyForPath.Add(this.mc_ctxPathAnalyse);

            // Every new form starts with a fresh identifier; the "new" button replaces it, and
            // LoadPackage may overwrite it through Grabber.SetDataToForm.
            this.mc_txtPckGUID.Text = Guid.NewGuid().ToString();

            // The formatter and the Format handler are attached before any item is added, so the
            // items are displayed as text from the start while SelectedItem still holds the enum
            // value.
            this.mc_cmbRestrMode.FormatInfo = new eRestrModeFormatProvider();
            this.mc_cmbRestrMode.Format += new ListControlConvertEventHandler(mc_cmbRestrMode_Format);
            this.mc_cmbRestrMode.Items.Add(eRestrMode.Advanced);
            this.mc_cmbRestrMode.Items.Add(eRestrMode.Standart);
            // Index 1 is Standart, because Advanced was added first. Setting it raises
            // SelectedIndexChanged, which disables the extra options group.
            this.mc_cmbRestrMode.SelectedIndex = 1;
        }

        /// <summary>
        /// Clears the tree and all four lists before refilling them, so calling it twice never
        /// duplicates rows. Any row or node selection, and with it the property grid's link to the
        /// view, is lost.
        /// </summary>
        private void ReInitGUI()
        {
            this.mc_tvPath.Nodes.Clear();
            TreeNode rootNode = AsmPathGUIStab.CreateNodeRecursive(this.root);
            this.mc_tvPath.Nodes.Add(rootNode);

            this.mc_lvScripts.Items.Clear();
            this.mc_lvDTS.Items.Clear();
            this.mc_lvReport.Items.Clear();
            this.mc_lvBats.Items.Clear();

            foreach (AsmScript s in this.scripts.Scripts)
            {
                this.mc_lvScripts.Items.Add(CommonListViewStub<AsmScript, AsmScriptGUIStab>.CreateListViewItem(s));
            }

            // Builds the protected host list as a distinct set of LoadHostID values, each followed
            // by ";". For example, packages with host IDs 5, 7 and 5 give "5;7;". StartCompile
            // reads this text back with a digit regex.
            List<int> ids = new List<int>();
            string text = "";
            foreach (DCPackage pck in _set.ProtectedPck)
            {
                if (ids.Contains(pck.LoadHostID))
                {
                    continue;
                }
                ids.Add(pck.LoadHostID);
                text += (pck.LoadHostID.ToString() + ";");
            }
            this.mc_txtProtectAllways.Text = text;

            // The other three collections are checked for null before they are enumerated; the
            // scripts loop above has no such check.
            if (this.dtses != null)
            {
                foreach (AsmDTS d in this.dtses.DTS)
                {
                    this.mc_lvDTS.Items.Add(CommonListViewStub<AsmDTS, AsmDTDGUIStab>.CreateListViewItem(d));
                }
            }

            if (this.reports != null)
            {
                foreach (AsmReport r in this.reports.Reports)
                {
                    this.mc_lvReport.Items.Add(CommonListViewStub<AsmReport, AsmReportGUIStab>.CreateListViewItem(r));
                }
            }

            if (this.bats != null)
            {
                foreach (AsmBat b in this.bats.Bats)
                {
                    this.mc_lvBats.Items.Add(CommonListViewStub<AsmBat, AsmBatGUIStab>.CreateListViewItem(b));
                }
            }
        }

        /// <summary>
        /// The constructor only fills the combo box and the identifier; the root node first appears
        /// here.
        /// </summary>
        private void CreatePckForm_Load(object sender, EventArgs e)
        {
            this.ReInitGUI();
        }

        #region Превращает перечисление eRestrMode в читаемый текст
        /// <summary>
        /// Asks FormatInfo for an ICustomFormatter and replaces the displayed value with its text.
        /// Only the display changes, so mc_cmbRestrMode_SelectedIndexChanged can still cast
        /// SelectedItem back to eRestrMode.
        /// </summary>
        void mc_cmbRestrMode_Format(object sender, ListControlConvertEventArgs e)
        {
            ComboBox cmb = (sender as ComboBox);
            ICustomFormatter formatter = cmb.FormatInfo.GetFormat(typeof(ICustomFormatter)) as ICustomFormatter;
            e.Value = formatter.Format("", e.Value, null);
        }
        #endregion Превращает перечисление eRestrMode в читаемый текст

        #region контекстное меню дерева каталогов. логика.
        /// <summary>
        /// Right-clicking does not move the TreeView selection by itself. Selecting the node under
        /// the mouse here makes every menu item act on the clicked node and not on the one selected
        /// before.
        /// </summary>
        private void mc_ctxPath_Opening(object sender, CancelEventArgs e)
        {
            /* Определяем, над каким объектом проводится операция */
            Point ptTreeViewPoint = this.mc_tvPath.PointToClient(MousePosition);
            TreeNode selectedNode = this.mc_tvPath.GetNodeAt(ptTreeViewPoint);
            this.mc_tvPath.SelectedNode = selectedNode;
            // A click on empty space, or on a node without a Tag, suppresses the menu entirely.
            if (this.mc_tvPath.SelectedNode == null || this.mc_tvPath.SelectedNode.Tag == null)
            {
                e.Cancel = true;
                return;
            }

            if ((mc_tvPath.SelectedNode.Tag) is AsmPath)
            {
                foreach (ToolStripMenuItem mn in this._onlyForPath)
                {
                    mn.Enabled = true;
                }
            }

            // For a Tag that is neither AsmPath nor AsmFile, the items keep whatever state they
            // were last given.
            if ((mc_tvPath.SelectedNode.Tag) is AsmFile)
            {
                foreach (ToolStripMenuItem mn in this._onlyForPath)
                {
                    mn.Enabled = false;
                }
            }
        }

        private void mc_ctxPathAnalyse_Click(object sender, EventArgs e)
        {
            if (this.mc_tvPath.SelectedNode != null && this.mc_tvPath.SelectedNode.Tag != null)
            {
                // AnalyseFolder gets the chosen directory and the selected AsmPath as parent. The
                // returned subtree is added under the selected node as a new child, not merged
                // with the children it already has.
                FolderBrowserDialog dlg = new FolderBrowserDialog();
                dlg.SelectedPath = Application.StartupPath;
                if (dlg.ShowDialog() == DialogResult.OK)
                {
                    AsmPath analysePath = AsmPath.AnalyseFolder(new DirectoryInfo(dlg.SelectedPath),
                                                                mc_tvPath.SelectedNode.Tag as AsmPath);
                    TreeNode analyzeNode = AsmPathGUIStab.CreateNodeRecursive(analysePath);
                    this.mc_tvPath.SelectedNode.Nodes.Add(analyzeNode);
                    this.mc_tvPath.SelectedNode.ExpandAll();
                }
            }
        }
        #endregion контекстное меню дерева каталогов. логика.

        #region контекстное меню дерева каталогов. интерфейс.
        private void mc_tvPath_AfterSelect(object sender, TreeViewEventArgs e)
        {
            if (this.mc_tvPath.SelectedNode != null && this.mc_tvPath.SelectedNode.Tag != null)
            {
                // The grid edits the Tag object itself, so changes land in the model at once;
                // propertyGrid1_PropertyValueChanged only refreshes the node text.
                this.propertyGrid1.SelectedObject = this.mc_tvPath.SelectedNode.Tag;
            }
        }

        private void mc_ctxPathAdd_Click(object sender, EventArgs e)
        {
            if (this.mc_tvPath.SelectedNode != null && this.mc_tvPath.SelectedNode.Tag != null)
            {
                // The new path gets the selected path as its parent. Only a single node is added
                // here, not a rebuilt subtree.
                AsmPath path = new AsmPath("", "не указано", "не указано", mc_tvPath.SelectedNode.Tag as AsmPath);
                this.mc_tvPath.SelectedNode.Nodes.Add(AsmPathGUIStab.CreateNode(path));
            }
        }

        private void mc_ctxPathDel_Click(object sender, EventArgs e)
        {
            if (mc_tvPath.SelectedNode != null && mc_tvPath.SelectedNode.Tag != null &&
                mc_tvPath.SelectedNode.Tag is AsmPath)
            {
                // The tree is updated only when the model deletion reports success. RemoveFromTree
                // searches from the top-level nodes for the node that holds this path.
                if (AsmPath.DeleteAsmPathRecursive(mc_tvPath.SelectedNode.Tag as AsmPath))
                {
                    AsmPathGUIStab.RemoveFromTree(mc_tvPath.SelectedNode.Tag as AsmPath, mc_tvPath.Nodes);
                }
            }
            // An else, because removing a folder node selects a neighbour, which must not be
            // deleted too. A node whose Tag is an AsmFile is removed from both the model and the tree.
            else if (mc_tvPath.SelectedNode != null && mc_tvPath.SelectedNode.Tag != null &&
                mc_tvPath.SelectedNode.Tag is AsmFile)
            {
                AsmFile.DeleteAsmFile(mc_tvPath.SelectedNode.Tag as AsmFile);
                mc_tvPath.SelectedNode.Remove();
            }
        }

        private void mc_ctxPathAddFiles_Click(object sender, EventArgs e)
        {
            if (mc_tvPath.SelectedNode != null && mc_tvPath.SelectedNode.Tag != null &&
                mc_tvPath.SelectedNode.Tag is AsmPath)
            {
                OpenFileDialog dlg = new OpenFileDialog();
                dlg.Multiselect = true;
                dlg.InitialDirectory = Application.StartupPath;
                if (dlg.ShowDialog() == DialogResult.OK)
                {
                    foreach (string fileName in dlg.FileNames)
                    {
                        // The created AsmFile objects are not kept here. The subtree is then
                        // rebuilt from the parent AsmPath, so the tree shows whatever that path
                        // now holds.
                        new AsmFile(fileName, (AsmPath)mc_tvPath.SelectedNode.Tag, eFielsTimes.BeforeRestr, eFielsTimes.Never);
                    }
                    /* Вот тут перерисуем, что бы показать файлы */
                    TreeNode reNode = AsmPathGUIStab.CreateNodeRecursive(this.mc_tvPath.SelectedNode.Tag as AsmPath);
                    // The selected node itself is kept and only its children are replaced, so its
                    // text and selection survive the redraw.
                    mc_tvPath.SelectedNode.Nodes.Clear();
                    foreach (TreeNode n in reNode.Nodes)
                    {
                        mc_tvPath.SelectedNode.Nodes.Add(n);
                    }
                    mc_tvPath.SelectedNode.Expand();
                }
            }
        }
        #endregion контекстное меню дерева каталогов. интерфейс.

        #region Генерация пакета
        /// <summary>
        /// Генерация пакета происходит в отдельном потоке
        /// </summary>
        /// <param name="param">Параметры не используются</param>
        private void StartCompile(object param)
        {
            try
            {
                // Runs on the worker thread started by mc_btnCreate_Click. Any exception is logged
                // in the catch block below instead of escaping the thread.
                Grabber.GetDataFromForm(this, _set);

                /* Что за пакеты нам надо защищать с этой командой перевыгрузки */
                Regex r = new Regex(@"([0-9]+)");
                // Every run of digits counts as a host ID, whatever separates them. For example,
                // "5;7 x12" gives 5, 7 and 12. A number too large for Int32, such as 99999999999,
                // makes Parse throw; the inner catch skips it and the rest are still added.
                MatchCollection mc = r.Matches(this.mc_txtProtectAllways.Text);
                foreach (Match m in mc)
                {
                    try
                    {
                        // Entries are appended to whatever ProtectedPck already holds. They are
                        // not replaced.
                        _set.ProtectedPck.Add(new DCPackage(Int32.Parse(m.Value), 0));
                    }
                    catch
                    {
                        /* Нам не важно >_< */
                    }
                }
                /* Выкладываемся в текущей папке для автоматизации целей */
                string pckLoc = "";
                // When the host's export folder is missing, the package is written to the
                // application's startup folder instead.
                if (Directory.Exists(AsmUp.CurrentAsmUp.CurrentHostSettings.ExportPath))
                {
                    // The same five parts are passed in the same order on both branches: tree, DTS
                    // protocols, reports, scripts, bat files.
                    pckLoc = PackTools.CompilePackage(AsmUp.CurrentAsmUp.CurrentHostSettings.ExportPath, _set,
                        new AsmPart[] { root, dtses, reports, scripts, bats }
                    );
                }
                else
                {
                    pckLoc = PackTools.CompilePackage(Application.StartupPath, _set, 
                        new AsmPart[] { root, dtses, reports, scripts, bats }
                    );
                }
                
                this._lastCreatedPck = pckLoc;
            }
            catch (Exception exc)
            {
                /* Отслеживаем ошибки в пакете*/
                Log.ExcSave(exc, true);
            }
            finally
            {
                /* Таким образом диалог прогресса закрывается */
                AsmUp.SendMessage("EXIT");
            }
        }

        /* Кнопка "Создать пакет обновления" :-) Основная кнопка... */
        private void mc_btnCreate_Click(object sender, EventArgs e)
        {
            ProgressFrom progress = new ProgressFrom();
            // The messenger is pointed at the dialog before the worker exists, so every message
            // StartCompile sends, including the final "EXIT", reaches the dialog.
            AsmUp._messenger = new SimpleStringMessageDelegate(progress.SendTextMessageHandler);
            // The worker starts once the dialog is shown, so that its messages reach a window, and
            // StartCompile sends "EXIT" from its finally block, which enables the dialog's exit
            // button on success and on failure alike.
            Thread compilePackThread = new Thread(new ParameterizedThreadStart(this.StartCompile));
            progress.Shown += delegate { compilePackThread.Start(); };
            progress.ShowDialog();
            // ShowDialog returns once the user closes the dialog after "EXIT". Clearing the
            // messenger here leaves no handler pointing at the closed dialog.
            AsmUp._messenger = null;
        }

        /* Кнопка Exit. Спасибо, кэп */
        private void mc_btnExit_Click(object sender, EventArgs e)
        {
            // The button also has DialogResult Cancel, so a dialog-style host gets that result.
            this.Close();
        }
        #endregion Генерация пакета

        #region Контекстное меню дерева скриптов. Логика
        /* Загрузка скриптов из файла */
        private void mc_ctxScriptsFromFile_Click(object sender, EventArgs e)
        {
            try
            {
                OpenFileDialog dlg = new OpenFileDialog();
                // Starts in the SQL Server Management Studio projects folder under the user's
                // documents if that folder exists, and in the documents folder otherwise.
                string appData = Environment.GetFolderPath(Environment.SpecialFolder.Personal);
                if (Directory.Exists(appData + @"\SQL Server Management Studio\Projects"))
                {
                    dlg.InitialDirectory = appData + @"\SQL Server Management Studio\Projects";
                }
                else
                {
                    dlg.InitialDirectory = appData;
                }

                dlg.Multiselect = true;
                dlg.Filter = "T-SQL script files (*.sql)|*.sql|All files (*.*)|*.*";
                dlg.FilterIndex = 1;

                if (dlg.ShowDialog() == DialogResult.OK)
                {
                    foreach (string fileName in dlg.FileNames)
                    {
                        // Encoding.Default is the system ANSI code page, which
                        // mc_ctxScriptsToFile_Click also uses, so a script saved back keeps its
                        // bytes.
                        using (TextReader r = new StreamReader(fileName, Encoding.Default))
                        {
                            // Each file becomes one script named after the file without its
                            // extension, with action BeforeUpdate. An exception on one file stops
                            // the loop, but scripts added before it remain in both the model and
                            // the list.
                            AsmScript script = new AsmScript(Path.GetFileNameWithoutExtension(fileName),
                                                             r.ReadToEnd(), eScriptAction.BeforeUpdate);
                            this.scripts.Scripts.Add(script);
                            this.mc_lvScripts.Items.Add(CommonListViewStub<AsmScript, AsmScriptGUIStab>.CreateListViewItem(script));
                        }
                    }
                }
            }
            catch (Exception exc)
            {
                Log.ExcSave(exc, true);
            }
        }

        /* Добавление скрипта вручную */
        private void mc_ctxScriptsAdd_Click(object sender, EventArgs e)
        {
            // The using block disposes the dialog after its values have been read.
            using (AddScriptForm dlg = new AddScriptForm())
            {
                if (dlg.ShowDialog() == DialogResult.OK)
                {
                    // The stage flags that the dialog lists first have the values of eScriptAction.
                    AsmScript script = new AsmScript(dlg.ScriptName, dlg.Body, (eScriptAction)dlg.Action);
                    this.scripts.Scripts.Add(script);
                    this.mc_lvScripts.Items.Add(CommonListViewStub<AsmScript, AsmScriptGUIStab>.CreateListViewItem(script));
                }
            }
        }

        /* Сохранение выделенных скриптов в файлы, в той же кодировке, в которой они загружаются */
        private void mc_ctxScriptsToFile_Click(object sender, EventArgs e)
        {
            SaveFileDialog dlg = new SaveFileDialog();
            dlg.Filter = "T-SQL script files (*.sql)|*.sql|All files (*.*)|*.*";
            // Opens one save dialog per selected script, prefilled with the script name.
            // Cancelling skips only that script.
            foreach (ListViewItem lvi in mc_lvScripts.SelectedItems)
            {
                if (lvi.Tag != null && lvi.Tag is AsmScript)
                {
                    dlg.FileName = (lvi.Tag as AsmScript).Name;
                    if (dlg.ShowDialog() == DialogResult.OK)
                    {
                        File.WriteAllText(dlg.FileName, (lvi.Tag as AsmScript).Body, Encoding.Default);
                    }
                }
            }
        }
        #endregion Контекстное меню дерева скриптов. Логика

        /* Реакция на выбор в любом из листвью */
        private void mc_lvScripts_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Shared by all four list views. An empty selection returns early and leaves the grid
            // showing its last object.
            ListView lv = sender as ListView;
            if (lv != null)
            {
                if (lv.SelectedItems.Count <= 0)
                {
                    return;
                }

                if ((lv.SelectedItems.Count == 1) && lv.SelectedItems[0].Tag != null)
                {
                    propertyGrid1.SelectedObject = lv.SelectedItems[0].Tag;
                    return;
                }

                // With several rows selected, the grid receives them all and shows only the
                // properties they have in common. A row whose Tag is null is still placed in the
                // array.
                object[] arr = new object[lv.SelectedItems.Count];
                for (int i = 0; i < lv.SelectedItems.Count; i++)
                {
                    arr[i] = lv.SelectedItems[i].Tag;
                }
                propertyGrid1.SelectedObjects = arr;
            }
        }

        /// <summary>
        /// Сообщает об окончании редактирования свойств 
        /// </summary>
        private void propertyGrid1_PropertyValueChanged(object s, PropertyValueChangedEventArgs e)
        {
            /* Перерисовываем данные изменённых объектов, если требуется */
            if (this.propertyGrid1.SelectedObject is AsmScript)
            {
                // Each branch redraws the list that holds objects of the edited type. The order
                // matters only because each type maps to one list.
                this.ListViewValueChenged<AsmScript, AsmScriptGUIStab>(this.mc_lvScripts);
                return;
            }

            if (this.propertyGrid1.SelectedObject is AsmDTS)
            {
                this.ListViewValueChenged<AsmDTS, AsmDTDGUIStab>(this.mc_lvDTS);
                return;
            }

            if (this.propertyGrid1.SelectedObject is AsmReport)
            {
                this.ListViewValueChenged<AsmReport, AsmReportGUIStab>(this.mc_lvReport);
                return;
            }

            // This branch has no return, so control reaches the AsmPath test, which a bat object
            // does not pass.
            if (this.propertyGrid1.SelectedObject is AsmBat)
            {
                this.ListViewValueChenged<AsmBat, AsmBatGUIStab>(this.mc_lvBats);
            }

            if (this.propertyGrid1.SelectedObject is AsmPath)
            {
                if ((this.mc_tvPath.SelectedNode != null)
                    && (this.mc_tvPath.SelectedNode.Tag is AsmPath))
                {
                    // Only the node text is refreshed from Aliase; the children of the node are
                    // not rebuilt.
                    this.mc_tvPath.SelectedNode.Text = (this.mc_tvPath.SelectedNode.Tag as AsmPath).Aliase;
                }
            }
        }

        /// <summary>
        /// Rows are matched to grid objects by reference. Each matching row is replaced by a
        /// freshly built item at the same index and then selected again, so the list shows the
        /// edited values without losing the selection.
        /// </summary>
        private void ListViewValueChenged<TSubstance, TSubstanceGUIStab>(ListView list)
            where TSubstanceGUIStab : CommonListViewStub<TSubstance, TSubstanceGUIStab>, new()
            where TSubstance : class
        {

            // Если для выделенных объектов получалось свойство - перерисуем
            foreach (ListViewItem lvi in list.SelectedItems)
            {
                for (int i = 0; i < this.propertyGrid1.SelectedObjects.Length; i++)
                {
                    if (lvi.Tag == this.propertyGrid1.SelectedObjects[i])
                    {
                        ListViewItem lviNew =
                            CommonListViewStub<TSubstance, TSubstanceGUIStab>.CreateListViewItem(lvi.Tag as TSubstance);
                        list.Items[lvi.Index] = lviNew;
                        lviNew.Selected = true;
                        break;
                    }
                }
            }
        }

        private void mc_cmbRestrMode_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Standart disables the group of extra options and Advanced enables it; the options
            // keep their values either way.
            switch ((eRestrMode)mc_cmbRestrMode.SelectedItem)
            {
                case eRestrMode.Standart:
                    this.mc_grAddOption.Enabled = false;
                    break;
                case eRestrMode.Advanced:
                    this.mc_grAddOption.Enabled = true;
                    break;
                default:
                    break;
            }
        }

        private void mc_btnSelectRestrFile_Click(object sender, EventArgs e)
        {
            OpenFileDialog dlg = new OpenFileDialog();
            dlg.Multiselect = false;
            // Starts in the "patch" subfolder of the application folder if it exists. The path
            // text box is read-only, so only this button and the X button change it.
            if (Directory.Exists(Application.StartupPath + @"\patch"))
            {
                dlg.InitialDirectory = Application.StartupPath + @"\patch";
            }
            else
            {
                dlg.InitialDirectory = Application.StartupPath;
            }
            if (dlg.ShowDialog() == DialogResult.OK)
            {
                this.mc_txtRestrSrcPath.Text = dlg.FileName;
            }
        }

        private void mc_btnNewGUID_Click(object sender, EventArgs e)
        {
            this.mc_txtPckGUID.Text = Guid.NewGuid().ToString();
        }

        /* Кнопка обновления */
        private void mc_btnUpdate_Click(object sender, EventArgs e)
        {
            try
            {
                /* Не прошло предыдущее обновление ? */
                MupStatus status = AsmUp.CurrentAsmUp.CurrentHostSettings.GetPackage(eMupStatuses.InProcess);
                // A package still marked InProcess is applied again before the import folder is
                // scanned.
                if (status != null)
                {
                    AsmUp.CurrentAsmUp.Update(status.FileLocation);
                }

                /* Тут определяем процесс обновления */
                List<FileInfo> files = AsmUpdate.FindFileName(AsmUp.CurrentAsmUp.CurrentHostSettings.ImportPath);
                // Each package found in the import folder is applied in the order FindFileName
                // returns them.
                if (files != null && files.Count > 0)
                {
                    foreach (FileInfo file in files)
                    {
                        AsmUp.CurrentAsmUp.Update(file.FullName);
                    }
                }
            }
            catch (Exception)
            {
                // Rethrowing with a bare throw keeps the original stack trace.
                throw;
            }
        }

        /* Загрузка пакета */
        private void mc_btnLoadPackage_Click(object sender, EventArgs e)
        {
            OpenFileDialog dlg = new OpenFileDialog();
            dlg.Multiselect = false;
            dlg.InitialDirectory = AsmUp.CurrentAsmUp.CurrentHostSettings.ImportPath;
            dlg.Filter = "Malibu update package files (*.mup)|*.mup|All files (*.*)|*.*";
            dlg.FilterIndex = 1;
            if (dlg.ShowDialog() == DialogResult.OK)
            {
                this.LoadPackage(dlg.FileName);
            }
        }

        public void LoadPackage(string pack)
        {
            // Every model part and the settings are replaced from the package. The dump button
            // does not replace the bat files or the settings.
            PackTools.UnpackPackage(pack, out this.root, out this.scripts, out this._set,
                                        out this.dtses, out this.reports, out this.bats);
            // Settings reach the controls first; ReInitGUI then rebuilds the lists and the
            // protected host text from the new _set.
            Grabber.SetDataToForm(this._set, this);
            this.ReInitGUI();
        }

        private void mc_ctxScriptsDelete_Click(object sender, EventArgs e)
        {
            // Each selected row is removed from both the model list and the view, so a later
            // compile no longer includes it.
            foreach (ListViewItem lvi in mc_lvScripts.SelectedItems)
            {
                if (lvi.Tag != null && lvi.Tag is AsmScript)
                {
                    scripts.Scripts.Remove(lvi.Tag as AsmScript);
                    lvi.Remove();
                }
            }
        }

        private void mc_ctxDTSLoadFromFile_Click(object sender, EventArgs e)
        {
            OpenFileDialog dlg = new OpenFileDialog();
            dlg.Filter = "Файлы протокола DTS (*.xml)|*.xml";
            dlg.Multiselect = true;
            if (dlg.ShowDialog() == DialogResult.OK)
            {
                foreach (string str in dlg.FileNames)
                {
                    // The XML is read with Encoding.Default and loaded with action Insert. A null
                    // result shows one error per failed file, and the remaining files are still
                    // loaded.
                    AsmDTS dts = AsmDTS.CreateDTS(File.ReadAllText(str, Encoding.Default), eDTSAction.Insert);
                    if (dts != null)
                    {
                        this.mc_lvDTS.Items.Add(CommonListViewStub<AsmDTS, AsmDTDGUIStab>.CreateListViewItem(dts));
                        this.dtses.DTS.Add(dts);
                    }
                    else
                    {
                        MessageBox.Show("Не удалось загрузить протокол!", "Ошибка",
                                        MessageBoxButtons.OK, MessageBoxIcon.Error);
                    }
                }
            }
        }

        private void mc_ctxReportLoadreport_Click(object sender, EventArgs e)
        {
            OpenFileDialog dlg = new OpenFileDialog();
            dlg.Filter = "Файлы отчётов (*.mlbrpt;*.rpt)|*.mlbrpt;*.rpt|Все файлы (*.*)|*.*";
            dlg.Multiselect = true;
            if (dlg.ShowDialog() == DialogResult.OK)
            {
                foreach (string str in dlg.FileNames)
                {
                    // Same path as DTS loading, including the eDTSAction.Insert action. A failed
                    // report only produces a message.
                    AsmReport rep = AsmReport.CreateAsmReport(File.ReadAllText(str, Encoding.Default), eDTSAction.Insert);
                    if (rep != null)
                    {
                        this.mc_lvReport.Items.Add(CommonListViewStub<AsmReport, AsmReportGUIStab>.CreateListViewItem(rep));
                        this.reports.Reports.Add(rep);
                    }
                    else
                    {
                        MessageBox.Show("Не удалось загрузить отчёт!", "Ошибка",
                                        MessageBoxButtons.OK, MessageBoxIcon.Error);
                    }
                }
            }
        }

        private void mc_btnDump_Click(object sender, EventArgs e)
        {
            DumpBins dlg = new DumpBins();
            if (dlg.ShowDialog() == DialogResult.OK)
            {
                // Takes four parts from the dump dialog; the bat list and the settings stay as
                // they were.
                this.root = dlg.root;
                this.scripts = dlg.scripts;
                this.dtses = dlg.dtses;
                this.reports = dlg.reports;
                this.ReInitGUI();
            }
        }

        private void mc_ctxBatLoad_Click(object sender, EventArgs e)
        {
            OpenFileDialog dlg = new OpenFileDialog();
            dlg.Filter = "Bat файлы (*.bat)|*.bat";
            dlg.Multiselect = true;
            if (dlg.ShowDialog() == DialogResult.OK)
            {
                foreach (string str in dlg.FileNames)
                {
                    // Each bat file is named after the file without its extension and defaults to
                    // AfterUpdate; the action can be changed in the property grid.
                    AsmBat scr = new AsmBat(Path.GetFileNameWithoutExtension(str),
                                            File.ReadAllText(str, Encoding.Default), eScriptAction.AfterUpdate);
                    this.mc_lvBats.Items.Add(CommonListViewStub<AsmBat, AsmBatGUIStab>.CreateListViewItem(scr));
                    this.bats.Bats.Add(scr);
                }
            }
        }

        private void button1_Click(object sender, EventArgs e)
        {
            // Applies the package made by the last successful compile in this form. Before any
            // compile the path is an empty string.
            AsmUp.CurrentAsmUp.Update(this._lastCreatedPck);
        }

        private void mc_btnRemoveRestr_Click(object sender, EventArgs e)
        {
            this.mc_txtRestrSrcPath.Text = "";
        }

        private void mc_tvPath_KeyDown(object sender, KeyEventArgs e)
        {
            // The tree tests KeyCode, so Delete with Shift or Ctrl also deletes. The list views
            // below test KeyData, so only a bare Delete counts there.
            if (e.KeyCode == System.Windows.Forms.Keys.Delete)
            {
                mc_ctxPathDel_Click(sender, null);
            }
        }

        private void mc_lvScripts_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyData == System.Windows.Forms.Keys.Delete)
            {
                mc_ctxScriptsDelete_Click(sender, null);
            }
        }

        private void mc_ctxDTSDelete_Click(object sender, EventArgs e)
        {
            foreach (ListViewItem lvi in mc_lvDTS.SelectedItems)
            {
                if (lvi.Tag != null && lvi.Tag is AsmDTS)
                {
                    this.dtses.DTS.Remove(lvi.Tag as AsmDTS);
                    lvi.Remove();
                }
            }
        }

        private void mc_ctxReportDelete_Click(object sender, EventArgs e)
        {
            foreach (ListViewItem lvi in mc_lvReport.SelectedItems)
            {
                if (lvi.Tag != null && lvi.Tag is AsmReport)
                {
                    this.reports.Reports.Remove(lvi.Tag as AsmReport);
                    lvi.Remove();
                }
            }
        }

        private void mc_ctxBATDelete_Click(object sender, EventArgs e)
        {
            foreach (ListViewItem lvi in mc_lvBats.SelectedItems)
            {
                if (lvi.Tag != null && lvi.Tag is AsmBat)
                {
                    this.bats.Bats.Remove(lvi.Tag as AsmBat);
                    lvi.Remove();
                }
            }
        }

        private void mc_lvDTS_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyData == System.Windows.Forms.Keys.Delete)
            {
                this.mc_ctxDTSDelete_Click(sender, null);
            }
        }

        private void mc_lvReport_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyData == System.Windows.Forms.Keys.Delete)
            {
                this.mc_ctxReportDelete_Click(sender, null);
            }
        }

        private void mc_lvBats_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyData == System.Windows.Forms.Keys.Delete)
            {
                this.mc_ctxBATDelete_Click(sender, null);
            }
        }

        private void mc_tvLogic_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Clearing the grid on a tab switch keeps it from editing an object that belongs to
            // another tab, whose view the change handler could not redraw.
            this.propertyGrid1.SelectedObject = null;
        }
    }
}
