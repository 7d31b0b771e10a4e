/*
 * Collects the settings for a new update package and compiles it. Load fills in fresh identifiers,
 * a host value and a starting path tree. The toolbar handlers fill the path tree and the
 * additional-objects list through the static helpers of PathWrapper, FileWrapper and
 * ScriptWrapper, and show the selected object in a property grid. On OK the path and file lists
 * are rebuilt from those helpers and seven system-info records are read from the controls.
 * Everything then goes to Main.CompilePackage; its status string decides between a success and an
 * error message, and any exception is logged.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using AsmUp;

namespace AsmUp.GUI
{
    /// <summary>
    /// Форма создания пакета обновления
    /// </summary>
    public partial class CreateForm : Form
    {
        /// <summary>
        /// Типы системной информации
        /// </summary>
        List<int> sysinfoType = new List<int>();
        /// <summary>
        /// Действия системной информации
        /// </summary>
        List<int> sysinfoAction = new List<int>();
        /// <summary>
        /// Тело системной информации
        /// </summary>
        List<object> sysBody = new List<object>();

        /// <summary>
        /// Конструктор
        /// </summary>
        public CreateForm()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Добавляет системную информацию
        /// </summary>
        /// <param name="type">Тип информации</param>
        /// <param name="action">Действие</param>
        /// <param name="body">Тело</param>
        void AddInfo(eSysInfoType type, eSysInfoAction action, object body)
        {
            // All three lists are guarded by the lock on sysinfoType, so appending a record and
            // clearing the lists in mc_btnOk_Click never interleave and the lists stay the same
            // length.
            lock (sysinfoType)
            {
                sysinfoType.Add((int)type);
                sysinfoAction.Add((int)action);
                sysBody.Add(body);
            }
        }

        /// <summary>
        /// Нажата кнопка ОК
        /// </summary>
        void mc_btnOk_Click(object sender, EventArgs e)
        {
            try
            {
                string[] paths;
                int[] exc;
                string[] fromPath;
                int[] toPath;
                // These empty arrays are only initial values; CreateFileList must assign all three
                // through its out parameters before they are used.
                string[] files = new string[0];
                int[] fileExc = new int[0];
                int[] fileCrc = new int[0];
                string destDir = "d:\\patches";
                string fName, exceptionInfo;
                Main main = new Main();

                // Создаем список упрощенной информации
                Dictionary<PathWrapper, int> dic;
                // CreatePathList takes nothing from the form, so the path arrays come from state
                // held by PathWrapper that the tree handlers fill through InsertTree and
                // RemoveFromTree.
                PathWrapper.CreatePathList(out paths, out exc, out fromPath, out toPath, out dic);

                // The dictionary from the path step is an input here, so paths must be listed
                // before files; each file is matched to a path through it.
                FileWrapper.CreateFileList(out files, out fileExc, out fileCrc, dic);
                

                // системная информация, без записей прежних нажатий
                lock (sysinfoType)
                {
                    // Without this, a second click on OK would send fourteen records instead of
                    // seven, with the first seven left over from the earlier click.
                    sysinfoType.Clear();
                    sysinfoAction.Clear();
                    sysBody.Clear();
                }
                AddInfo(eSysInfoType.dateCreate, eSysInfoAction.nothing, mc_dtCreateDate.Value);
                AddInfo(eSysInfoType.baseGUID, eSysInfoAction.nothing, mc_txtBaseGUID.Text);
                AddInfo(eSysInfoType.currentGUID, eSysInfoAction.nothing, mc_txtCurrentGUID.Text);
                AddInfo(eSysInfoType.creatorHost, eSysInfoAction.nothing, mc_txtThisHostID.Text);
                AddInfo(eSysInfoType.restrPath, eSysInfoAction.nothing, mc_txtRestrPath.Text);
                // The body is the combo box index rather than its text. Load sets it to 0, and the
                // list has two fixed items, so 0 is the first type and 1 the second.
                AddInfo(eSysInfoType.pckType, eSysInfoAction.nothing, mc_cmbPckType.SelectedIndex);
                AddInfo(eSysInfoType.comment, eSysInfoAction.nothing, mc_txtAddInfo.Text);
                
                
                

                // The three system-info arrays are parallel: entry i of sysinfoType, sysinfoAction
                // and sysBody describe one record. Each click sends the same seven records.
                main.CompilePackage(
                    mc_txtRestrPath.Text, // файл реструктуризации , обязательно содержит полный путь
                    paths, // пути
                    exc, // исключения
                    fromPath,
                    toPath,
                    files, // файлы, без путей но с относительными ссылками (без прав доступа)
                    fileExc, // исключения
                    fileCrc, // контрольная сумма

                    sysinfoType.ToArray(),
                    sysinfoAction.ToArray(),
                    sysBody.ToArray(),
                    // результат: путь к готовому скомпилированному пакету
                    destDir, 
                    // результаты: файл в котором будет содержаться пакет
                    out fName,
                    out exceptionInfo);

                // Only the text "OK", in any letter case, counts as success; any other text is
                // shown to the user as the error. A null status would throw here and end in the
                // catch block.
                if (exceptionInfo.Equals("OK", StringComparison.OrdinalIgnoreCase))
                {
                    MessageBox.Show("Операция компиляции пакета успешно выполнена\r\nФайл расположен:\r\n" + fName,
                        "Выполненно");
                }
                else
                {
                    MessageBox.Show("Операция не была выполненна\r\n" + exceptionInfo,
                        "Ошибка в процессе компиляции пакета",
                        MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
            }
            catch (Exception ex)
            {
                // A failure anywhere above, including in CompilePackage, is logged here and no
                // message box about the result is shown.
                GenTools.Log.ExcSave(ex, true);
            }
        }

        /// <summary>
        /// Загрузка конструктора формы
        /// </summary>
        private void CreateForm_Load(object sender, EventArgs e)
        {
            // The chained assignment gives both boxes the same new GUID, so the base and current
            // package identifiers start out equal.
            mc_txtCurrentGUID.Text = mc_txtBaseGUID.Text = Guid.NewGuid().ToString();

            mc_txtThisHostID.Text = "0";

            // заполняем дерево путей
            PathWrapper rootPath = new PathWrapper("root", "", "Корневой каталог", null);
            // The root is inserted first because the two child nodes below take rootPath as their
            // parent.
            PathWrapper.InsertTree(mc_treePath, rootPath);
            PathWrapper.InsertTree(mc_treePath, new PathWrapper("Malibu", "Malibu", "Ядро", rootPath));
            PathWrapper.InsertTree(mc_treePath, new PathWrapper("Theme", "System", "Тематика", rootPath));

            // Selects the first package type so that SelectedIndex is never -1 when OK reads it.
            mc_cmbPckType.SelectedIndex = 0;
        }

        // при нажатии на кнопку выбора файла реструктуризации
        void mc_btnSelectRestr_Click(object sender, EventArgs e)
        {

            mc_fdSelectRestr.InitialDirectory = PathWrapper.rootDir + "\\patch"; 
            // Multiselect is turned off here even though the designer turns it on, so FileNames
            // holds at most one path and index 0 is the chosen file.
            mc_fdSelectRestr.Multiselect = false;
            if (mc_fdSelectRestr.ShowDialog() == DialogResult.OK &&
                mc_fdSelectRestr.FileNames.Length > 0)
            {
                mc_txtRestrPath.Text = mc_fdSelectRestr.FileNames[0];
            }
        }

        private void mc_btnAddCoreFiles_Click(object sender, EventArgs e)
        {

        }

        private void mc_btnAddThemeFile_Click(object sender, EventArgs e)
        {
        }







        private void mc_treePath_AfterSelect(object sender, TreeViewEventArgs e)
        {
            if (e.Node != null)
            {
                // The property grid edits the node's Tag object itself, so changes made in the
                // grid reach the PathWrapper that is later listed on OK.
                propertyGrid1.SelectedObject = e.Node.Tag;
            }
        }

        private void mc_btnAddPath_Click(object sender, EventArgs e)
        {
            if (mc_treePath.SelectedNode != null)
            {
                // If the selected node's Tag is not a PathWrapper, the cast yields null and the
                // new "noname" path gets no parent, as in the else branch.
                PathWrapper.InsertTree(mc_treePath, new PathWrapper(
                "noname", "", "",
                mc_treePath.SelectedNode.Tag as PathWrapper));
            }
            else
            {
                PathWrapper.InsertTree(mc_treePath, new PathWrapper(
                "noname", "", "",
                null));
            }
        }

        private void mc_tbDeletePath_Click(object sender, EventArgs e)
        {
            if (mc_treePath.SelectedNode != null)
            {
                PathWrapper.RemoveFromTree(mc_treePath, mc_treePath.SelectedNode.Tag as PathWrapper);
                // The grid is cleared so that it stops showing the path that was just removed.
                propertyGrid1.SelectedObject = null;
            }
        }

        private void mc_tbAddFile_Click(object sender, EventArgs e)
        {
            using (AddFiles dial = new AddFiles())
            {
                if (dial.ShowDialog() == DialogResult.OK)
                {
                    // Files are added only when the dialog returns OK; the using block disposes
                    // the dialog after its Files are read.
                    foreach (FileWrapper f in dial.Files)
                    {
                        FileWrapper.InsertList(mc_lvAdditional, f);
                    }
                }
            }
        }

        private void mc_lvAdditional_SelectedIndexChanged(object sender, EventArgs e)
        {
            // When the selection is cleared, the count is 0 and the grid keeps showing the last
            // selected object.
            if (mc_lvAdditional.SelectedItems.Count > 0)
            {
                mc_pgAdditional.SelectedObject = mc_lvAdditional.SelectedItems[0].Tag;
            }
        }

        private void mc_btnAddScript_Click(object sender, EventArgs e)
        {
            using (AddScriptForm f = new AddScriptForm())
            {
                if (f.ShowDialog() == DialogResult.OK)
                {
                    // The script is built from the name, body and action entered in the dialog,
                    // and is added to the same list as the files.
                    ScriptWrapper.InsertIntoListAndRegister(mc_lvAdditional,
                        new ScriptWrapper(f.ScriptName, f.Body, f.Action));
                }
            }
        }

        private void mc_tbAddRaw_Click(object sender, EventArgs e)
        {
            AddRawData f = new AddRawData();
            f.ShowDialog();
        }

        private void mc_tbEdit_Click(object sender, EventArgs e)
        {
            Form1 f = new Form1();
            f.ShowDialog();
        }

        private void mc_btnCancel_Click(object sender, EventArgs e)
        {
            Close();
        }
    }
}
