/*
 * Entry point of the updater. Main sets up logging, checks that the machine-level isolated storage
 * can be written, initialises plugins, then turns the arguments into a sorted list of actions with
 * WhatCanIDo and runs each one against a single AsmUp instance. The actions change and save host
 * settings, apply, create or edit packages, copy new .mup packages from a folder, register a file
 * extension, or print help, settings and version text in a console allocated for that purpose.
 * Parsing errors do not leave WhatCanIDo: they become a single ShowHelp action carrying the
 * message. An exception thrown while running actions is logged and ends the run.
 */
using System;
using System.Collections.Generic;                       
using System.Windows.Forms;
using System.IO;
using System.Text;
using GenTools;
using System.Runtime.InteropServices;
using System.Reflection;
using Microsoft.Win32;
using System.IO.IsolatedStorage;
using System.Diagnostics;
using AsmUp.GUI;
using SansaraSrv;

namespace AsmUp {
	static class Program {
        /// <summary>
        /// The order of declaration matters. Parsed actions are sorted by their numeric value, so
        /// Continue (0) runs first and ShowPackageHistory (21) last, whatever the order of the
        /// arguments. ShowHelp prints the EnumDescription texts in the order reflection lists the
        /// fields.
        /// </summary>
        internal enum eAction {
            [EnumDescription("-continue - продолжить обновление по предыдущему пакету")]
            Continue,
            [EnumDescription("-host - просмотр настроек хоста")]
            ViewHostSettings,
            [EnumDescription("-seq - просмотр алгоритмов загрузки пакетов")]
            ViewSequenceSettings,
            [EnumDescription("-ver - версия")]
            ViewVersion,
            [EnumDescription("-clear_seq pck_guid - очистить историю загрузки для пакета")]
            ClearSequence,
            [EnumDescription("-clear_all_seq - очистить историю загрузок по всем пакетам")]
            ClearAllSequences,
            [EnumDescription("-register [extension] - зарегистрировать разрешения файлов")]
            RegisterApp,
            [EnumDescription("-config clear - очистить настройки хоста")]
            ClearConfig,
            [EnumDescription("-config modify - изменить настройки хоста")]
            ModifyConfig,
            [EnumDescription("-download path_src path_dist - загрузить обновления с сетевой папки")]
            DownloadUpdates,
            [EnumDescription("-e filename - редактировать пакет")]
            EditPck,
            [EnumDescription("-db [1|2] - установить количество баз")]
            SetDBCount,
            [EnumDescription("-in folder - установить папку с пакетами обновлений")]
            SetInFolder,
            [EnumDescription("-out folder - установить папку для выгрузки пакетов обновления")]
            SetOutFolder,
            [EnumDescription("-find_all - найти все обновления")]
            FindAll,
            [EnumDescription("-vc connection_string - установить строку подключения к базе просмотра")]
            SetVConfig,
            [EnumDescription("-wc connection_string - установить строку подключения к рабочей базе")]
            SetWConfig,
            [EnumDescription("-p file - загрузить обновление")]
            ProcessFile,
            [EnumDescription("[-?|?] - отобразить помощь (по умолчанию)")]
            ShowHelp,
            [EnumDescription("-m - создать пакет обновления")]
            CreatePck,
            [EnumDescription("-auto - автоматическое обновление")]
            AutoUpdate,
            [EnumDescription("-hist - показать историю проведения обновлений")]
            ShowPackageHistory
        }

        /// <summary>
        /// Pairs an action with its argument. A null argument is stored as "", so Main can call
        /// _data.ToString() without a null check, and ShowHelp treats "" as no error message.
        /// </summary>
        internal struct Action
        {
            internal eAction _action;
            internal object _data;
            internal Action(eAction action, object data) {
                _action = action;
                if (data == null) {
                    _data = "";
                } else {
                    _data = data;
                }
            }
        }

        /// <summary>
        /// Console-output actions open a console with AllocConsole and detach it with FreeConsole
        /// when done.
        /// </summary>
        [DllImport("kernel32.dll", CharSet = CharSet.Auto)]
        private static extern Boolean AllocConsole();

        [DllImport("kernel32.dll", CharSet = CharSet.Auto)]
        private static extern Boolean FreeConsole();

        /// <summary>
        /// An option that needs a value reads it by advancing i. If no argument follows, args[++i]
        /// throws IndexOutOfRangeException, which is caught below. Unknown arguments are ignored.
        /// Example: "-p x.mup -ver" yields ProcessFile (17) and ViewVersion (3), and after sorting
        /// ViewVersion runs first.
        /// </summary>
        private static List<Action> WhatCanIDo(string[] args) {
            List<Action> list = new List<Action>();
            try {
                for (int i = 0; i < args.Length; i++) {
                    string str = args[i];
                    string semiData;
                    // ToLower makes option names case-insensitive. Values keep their original
                    // case.
                    switch (str.ToLower()) {
                        case "?":
                        case "-?":
                            list.Add(new Action(eAction.ShowHelp, null));
                            break;
                        case "-config":
                            semiData = args[++i];
                            // A leading '-' means the next option was taken as the value, as in
                            // "-config -e", and the whole command is turned into help.
                            if ((semiData.Length > 0) && (semiData[0] == '-')) {
                                throw new Exception("Не верное использование параметра -config");
                            }
                            // Any value other than "clear" selects ModifyConfig, for example
                            // "-config modify" or "-config x".
                            if (semiData.ToLower() == "clear") {
                                list.Add(new Action(eAction.ClearConfig, null));
                            } else {
                                list.Add(new Action(eAction.ModifyConfig, null));
                            }
                            break;
                        case "-e":
                            semiData = args[++i];
                            if ((semiData.Length > 0) && (semiData[0] == '-')) {
                                throw new Exception("Не верное использование параметра -e");
                            }
                            // The file must exist when the arguments are parsed. A missing file
                            // turns the whole command into help with the path in the message.
                            if (File.Exists(semiData)) {
                                list.Add(new Action(eAction.EditPck, semiData));
                            } else {
                                throw new Exception("Не найден указанный файл: " + semiData);
                            }
                            break;
                        case "-db":
                            semiData = args[++i];
                            if ((semiData.Length > 0) && (semiData[0] == '-')) {
                                throw new Exception("Не верное использование параметра -db");
                            }
                            list.Add(new Action(eAction.SetDBCount, semiData));
                            break;
                        case "-in":
                            semiData = args[++i];
                            if ((semiData.Length > 0) && (semiData[0] == '-')) {
                                throw new Exception("Не верное использование параметра -in");
                            }
                            // A value starting with a backslash is taken as relative to the
                            // program folder: "-in \pck" becomes StartupPath + "\pck". The folder
                            // must already exist.
                            if ((semiData.Length > 0) && (semiData[0] == '\\')) {
                                semiData = Application.StartupPath + semiData;
                            }
                            if (Directory.Exists(semiData)) {
                                list.Add(new Action(eAction.SetInFolder, semiData));
                            } else {
                                throw new Exception("Указанная папка не существует: " + semiData);
                            }
                            break;
                        case "-out":
                            semiData = args[++i];
                            if ((semiData.Length > 0) && (semiData[0] == '-')) {
                                throw new Exception("Не верное использование параметра -out");
                            }
                            if ((semiData.Length > 0) && (semiData[0] == '\\')) {
                                semiData = Application.StartupPath + semiData;
                            }
                            if (Directory.Exists(semiData)) {
                                list.Add(new Action(eAction.SetOutFolder, semiData));
                            } else {
                                throw new Exception("Указанная папка не существует: " + semiData);
                            }
                            break;
                        case "-p":
                            semiData = args[++i];
                            // Here the first character is read with no length check, so an empty
                            // value throws IndexOutOfRangeException and ends in the
                            // parameter-count help message.
                            if (semiData[0] == '-') {
                                throw new Exception("Не верное использование параметра -p");
                            }
                            if (File.Exists(semiData)) {
                                list.Add(new Action(eAction.ProcessFile, semiData));
                            } else {
                                throw new Exception("Не найден указанный файл: " + semiData);    
                            }
                            break;
                        case "-m":
                            list.Add(new Action(eAction.CreatePck, null));
                            break;
                        case "-hist":
                            list.Add(new Action(eAction.ShowPackageHistory, null));
                            break;
                        case "-vc":
                            semiData = args[++i];
                            if ((semiData.Length > 0) && (semiData[0] == '-')) {
                                throw new Exception("Не верное использование параметра -vc");
                            }
                            list.Add(new Action(eAction.SetVConfig, semiData));
                            break;
                        case "-wc":
                            semiData = args[++i];
                            if ((semiData.Length > 0) && (semiData[0] == '-')) {
                                throw new Exception("Не верное использование параметра -wc");
                            }
                            list.Add(new Action(eAction.SetWConfig, semiData));
                            break;
                        case "-register":
                            // The extension is optional. If the option is last, or is followed by
                            // another option, an empty extension is stored, which
                            // RegisterExtension turns into "mup". The i-- steps back so that the
                            // following option is still parsed.
                            if (args.Length <= (i + 1)) {
                                list.Add(new Action(eAction.RegisterApp, ""));
                                break;                                
                            } else {
                                semiData = args[++i];
                                if ((semiData.Length > 0) && (semiData[0] == '-')) {
                                    i--;
                                    list.Add(new Action(eAction.RegisterApp, ""));
                                    break;
                                }
                                list.Add(new Action(eAction.RegisterApp, semiData));
                                break;
                            }
                        case "-auto":
                            list.Add(new Action(eAction.AutoUpdate, null));
                            break;
                        case "-host":
                            list.Add(new Action(eAction.ViewHostSettings, null));
                            break;
                        case "-seq":
                            list.Add(new Action(eAction.ViewSequenceSettings, null));
                            break;
                        case "-clear_seq":
                            semiData = args[++i];
                            if (semiData[0] == '-') {
                                throw new Exception("Не верное использование параметра -clear_seq");
                            }
                            list.Add(new Action(eAction.ClearSequence, semiData));
                            break;
                        case "-continue":
                            list.Add(new Action(eAction.Continue, null));
                            break;
                        case "-clear_all_seq":
                            list.Add(new Action(eAction.ClearAllSequences, null));
                            break;
                        case "-ver":
                            list.Add(new Action(eAction.ViewVersion, null));
                            break;
                        case "-download":
                            semiData = args[++i];
                            if (semiData[0] == '-') {
                                throw new Exception("Не верное использование параметра -download");
                            }
                            string pathDist = args[++i];
                            if (pathDist[0] == '-') {
                                throw new Exception("Не верное использование параметра -download");
                            }
                            // Both paths are packed into an object array that Main reads by index:
                            // source first, destination second.
                            list.Add(new Action(eAction.DownloadUpdates, new object[] { semiData, pathDist }));
                            break;
                        case "-find_all":
                            list.Add(new Action(eAction.FindAll, null));
                            break;
                    }
                }
                // Default when no known option was given, including an empty argument list.
                if (list.Count == 0) {
                    list.Add(new Action(eAction.AutoUpdate, null));    
                }
                // Sorts by numeric enum value. List.Sort is not stable, so repeated entries of the
                // same action may swap places.
                list.Sort((a1, a2) => (int)a1._action - (int)a2._action);
            } catch (IndexOutOfRangeException) {
                list.Clear();
                list.Add(new Action(eAction.ShowHelp, "Не верное число параметров, либо параметр не ожидается"));
            } catch (Exception ex) {
                list.Clear();
                list.Add(new Action(eAction.ShowHelp, ex.Message));
            }
            return list;
        }

        /// <summary>
        /// Name of the marker file that CheckAccessIsolatedStorage creates and deletes to test
        /// access to the store.
        /// </summary>
        static readonly string _checkFileName = "check.txt";

        /// <summary>
        /// проверка доступа к защищенному изолированному хранилищу 
        /// (проверка на ошибку trust level must be minimal or full)
        /// при возникновении 'прикладных' ошибок, не относяхся к самому factDpp,
        /// могут возникать именно такие ошибки.
        /// в этом случае, вызовется исключение и будет выведено окошко 
        /// с сообщением о не возможности доступа к данным (хранилищу)
        /// и с рекомендацией обратиться к системному администратору
        /// </summary>
        /// <returns>true - если доступ есть, false - если доступа нет</returns>
        static bool CheckAccessIsolatedStorage(IsolatedStorageFile iso) { 
            // The create and delete steps both exercise write access to the store.
            try {
                // проверяем наличие файла проверки на доступ
                string[] strChecks = iso.GetFileNames(_checkFileName);
                // если файл найден, значит прошлый запуск программы не был удачным
                if (strChecks != null && strChecks.Length > 0) {
                    iso.DeleteFile(_checkFileName);
                } else {
                    // если файл не найден, значит необходимо создать файл, 
                    // что заодно и проверит доступ к хранилищу
                    using (var ss = new IsolatedStorageFileStream(_checkFileName, FileMode.Create, iso)) {
                        ss.WriteByte(0);
                    }
                    // потом файл удаляем, т.к. он нам не нужен
                    iso.DeleteFile(_checkFileName);
                }
                // Reached only when every storage call succeeded.
                return true;
            } catch (IsolatedStorageException) {
                // Only IsolatedStorageException maps to false. Other exceptions propagate to
                // Main's handler and are logged there.
                return false;
            }
        }

        /// <summary>
        /// сообщение пользователю о невозможности доступа к хранилищу
        /// </summary>
        static void ShowIsolatedStorageAccessError() {
            // выведем имя продукта, если обнаружим, что malibuOperative лежит. нету MainWindowTitle, если окна не существует.
            var p = Process.GetProcessesByName("malibuOperative");
            // If a process with the given name is running and its main window title differs from
            // the listed text, that title is added to the message. Otherwise the header is empty.
            string header = p != null && p.Length > 0 && p[0].MainWindowTitle != "Нет подключения" ? String.Format(" приложения '{0}'", p[0].MainWindowTitle) : "";
            var strErr = String.Format("Ошибка системы автоматического обновления{0}.\r\nНе удалось получить доступ к защищенному хранилищу.\r\nПожалуйста, сообщите об ошибке системному администратору.", header);
            MessageBox.Show(strErr, "Ошибка системы обновлений AsmUp", MessageBoxButtons.OK, MessageBoxIcon.Error);
        }

		[STAThread]
		static void Main(string[] args) {
            // Both calls must come before any window is created.
            Application.EnableVisualStyles();
            Application.SetCompatibleTextRenderingDefault(false);
			// The log location is set before the try block, so the handler below can write
			// exceptions there.
			Log.LogPath = Application.StartupPath + "\\log";
			Log.LogFileName = "AsmUp.log";
            try {
                // The using block disposes the AsmUp instance after all actions, and also on the
                // early return when storage access fails.
                using (AsmUp asm = new AsmUp()) {
                    // проверка доступа к защищенному изолированному хранилищу
                    // certain reason нет доступа, выводим предупреждение и выходим из приложения
                    if (!CheckAccessIsolatedStorage(System.IO.IsolatedStorage.IsolatedStorageFile.GetMachineStoreForAssembly())) {
                        ShowIsolatedStorageAccessError();
                        return;
                    }

                    // Plugins are initialised once, before any action runs.
                    SansaraStatic.PlugMng.Init(Application.StartupPath + "\\AsmUp.Plugins.config");

                    List<Action> list = WhatCanIDo(args);
                    // Actions run in sorted order and share asm.CurrentHostSettings, so each one
                    // sees the settings changes made by the actions before it.
                    foreach (Action proc in list) {
                        switch(proc._action) {
                            case eAction.ClearConfig:
                                 // Replaces the settings with a default HostSettings instance and
                                 // saves it.
                                 asm.CurrentHostSettings = new HostSettings();
                                 HostSettings.TrySave(asm.CurrentHostSettings);
                                 break;
                            case eAction.EditPck:
                                asm.EditPackage(proc._data.ToString());
                                break;
                            case eAction.ModifyConfig:
                                 HostConfig hc = new HostConfig();
                                 // Settings are copied into the dialog and read back only on OK.
                                 // Cancel leaves them unchanged and unsaved.
                                 Grabber.SetDataToForm(asm.CurrentHostSettings, hc);
                                 if (DialogResult.OK == hc.ShowDialog()) {
                                   Grabber.GetDataFromForm(hc, asm.CurrentHostSettings);
                                   HostSettings.TrySave(asm.CurrentHostSettings);
                                 }
                                 break;
                            case eAction.SetDBCount:
                                // A non-numeric value makes int.Parse throw, which Main's handler
                                // logs, and no later action runs. Any number other than 2 means a
                                // single base: "-db 1" or "-db 3" both set IsDoubleBase to false.
                                int dbCount = int.Parse(proc._data.ToString());
                                asm.CurrentHostSettings.IsDoubleBase = (dbCount == 2);
                                HostSettings.TrySave(asm.CurrentHostSettings);
                                break;
                            case eAction.SetInFolder:
                                asm.CurrentHostSettings.ImportPath = proc._data.ToString();
                                HostSettings.TrySave(asm.CurrentHostSettings);
                                // After saving, the settings are reloaded from storage, so later
                                // actions work on the stored copy.
                                asm.CurrentHostSettings = HostSettings.TryLoad();
                                break;
                            case eAction.SetOutFolder:
                                asm.CurrentHostSettings.ExportPath = proc._data.ToString();
                                HostSettings.TrySave(asm.CurrentHostSettings);
                                break;
                            case eAction.ShowHelp:
                                AllocConsole();
                                StringBuilder sb = new StringBuilder();
                                // The message of a wrong option comes before the help.
                                if (proc._data.ToString() != "") {
                                    // A non-empty _data holds the parse error text, printed above
                                    // the option list.
                                    sb.AppendFormat("{0}\r\n\r\n", proc._data);
                                }
                                // GetFields on an enum also returns the hidden value__ instance
                                // field. It has no EnumDescription, so the null check skips it.
                                FieldInfo[] fields = typeof(eAction).GetFields();
                                foreach (FieldInfo field in fields) {
                                    EnumDescriptionAttribute ieda = Attribute.GetCustomAttribute(field, typeof(EnumDescriptionAttribute)) as EnumDescriptionAttribute;
                                    if (ieda != null) {
                                        sb.AppendFormat("{0}\r\n", ieda.Decription);
                                    }
                                }
                                sb.Append("\r\nPress any key to continue...");
                                Console.WriteLine(sb.ToString());
                                // Waits for input before the console is released, so the text
                                // stays visible.
                                Console.Read();
                                FreeConsole();
                                break;
                            case eAction.AutoUpdate:
                                 // First resumes a package whose status is InProcess, then applies
                                 // every package file found in the import folder through
                                 // AsmUp.CurrentAsmUp.
                                 MupStatus mupNotCompleted = asm.CurrentHostSettings.GetPackage(eMupStatuses.InProcess);
                                 if (mupNotCompleted != null) {
                                     asm.Update(mupNotCompleted.FileLocation);
                                 }
                                 List<FileInfo> fis = AsmUpdate.FindFileName(AsmUp.CurrentAsmUp.CurrentHostSettings.ImportPath);
                                 if (fis != null && fis.Count > 0) {
                                     foreach (FileInfo fi in fis) {
                                         AsmUp.CurrentAsmUp.Update(fi.FullName);
                                     }
                                 }
                                 break;
                            case eAction.CreatePck:
                                 asm.CreatePackage();
                                 break;
                            case eAction.SetVConfig:
                                 asm.CurrentHostSettings.ViewBaseConnectionString = proc._data.ToString();
                                 HostSettings.TrySave(asm.CurrentHostSettings);
                                 break;
                            case eAction.SetWConfig:
                                 asm.CurrentHostSettings.WorkBaseConnectionString = proc._data.ToString();
                                 HostSettings.TrySave(asm.CurrentHostSettings);
                                break;
                            case eAction.RegisterApp:
                                // A failure, such as missing rights to write the registry, throws
                                // into Main's handler, so the success message appears only after
                                // all keys are written.
                                RegisterExtension(proc._data.ToString());
                                MessageBox.Show("Успешно зарегистрированно.");
                                break;
                            case eAction.ViewHostSettings:
                                AllocConsole();
                                // Prints the stored settings XML and waits for a key before
                                // releasing the console.
                                Console.WriteLine(HostSettings.GetStorageXML());
                                Console.ReadKey();
                                FreeConsole();
                                break;
                            case eAction.ViewSequenceSettings:
                                AllocConsole();
                                Console.WriteLine(UpdateSequence.GetStorageXML());
                                Console.ReadKey();
                                FreeConsole();
                                break;
                            case eAction.ProcessFile:
                                // The file's existence was already checked while parsing the
                                // arguments.
                                asm.Update(proc._data.ToString());
                                break;
                            case eAction.ClearSequence:
                                UpdateSequence.ClearSequence(proc._data.ToString());
                                break;
                            case eAction.Continue:
                                 // Like the first step of AutoUpdate, but it does not search the
                                 // import folder.
                                 MupStatus mupNotCompleted1 = asm.CurrentHostSettings.GetPackage(eMupStatuses.InProcess);
                                 if (mupNotCompleted1 != null) {
                                     asm.Update(mupNotCompleted1.FileLocation);
                                 }
                                 break;
                            case eAction.ClearAllSequences:
                                 UpdateSequence.ClearAllSequences();
                                 break;
                            case eAction.ViewVersion:
                                 AllocConsole();
                                 Console.WriteLine(Assembly.GetAssembly(typeof(Program)).FullName);
                                 Console.ReadKey();
                                 FreeConsole();
                                 break;
                            case eAction.DownloadUpdates:
                                 string pathSrc = ((object[])proc._data)[0].ToString();
                                 string pathDist = ((object[])proc._data)[1].ToString();
                                 // Only the top level of the source folder is searched. A package
                                 // is copied only when the host settings have no status for its
                                 // name without extension: "p1.mup" is looked up as "p1". The
                                 // overwrite flag replaces a file of the same name in the
                                 // destination.
                                 string[] foundMup = Directory.GetFiles(pathSrc, "*.mup");
                                 foreach (string filepath in foundMup) {
                                     MupStatus ms = asm.CurrentHostSettings.GetPackage(Path.GetFileNameWithoutExtension(filepath));
                                     if (ms == null) {
                                         File.Copy(filepath, pathDist + "\\" + Path.GetFileName(filepath), true);
                                     }
                                 }
                                 break;
                            case eAction.FindAll:
                                 asm.FindAll();
                                 break;
                            case eAction.ShowPackageHistory:
                                 // Shown modally, so any later action waits until the form closes.
                                 PackageHistoryForm admin = new PackageHistoryForm();
                                 admin.ShowDialog();
                                 break;
                        }
                    }
                }
            } catch (Exception ex) {
                Log.ExcSave(ex, true);
            }
		}


		/// <summary>
		/// Writes HKEY_CLASSES_ROOT keys that link an extension to this program. Example: ""
		/// becomes "mup", so ".mup" gets the default value "MUP-File", and the "MUP-File" class
		/// gets a description, Open and Edit commands and a DefaultIcon entry built from the
		/// executable path. CreateSubKey opens keys that already exist, so running it again
		/// overwrites the same values.
		/// </summary>
		private static void RegisterExtension(string ext) {
			if (ext == "") {
				ext = "mup";
			}
			RegistryKey key = Registry.ClassesRoot.CreateSubKey("." + ext);
			key.SetValue("", ext.ToUpper() + "-File");

			key = Registry.ClassesRoot.CreateSubKey(ext.ToUpper() + "-File");
			key.SetValue("", "Пакет обновления для систем на базе Malibu");

			RegistryKey skey = key.CreateSubKey("shell");
			RegistryKey shkey = skey.CreateSubKey("Open");
			shkey = shkey.CreateSubKey("command");
			// The shell substitutes the opened file's path for %1, so opening a package runs the
			// ProcessFile action on it.
			shkey.SetValue("", Application.ExecutablePath + " -p \"%1\"");
            
			shkey = key.CreateSubKey("DefaultIcon");
			shkey.SetValue("", Application.ExecutablePath + ",-0");
            
            shkey = skey.CreateSubKey("Edit");
            shkey = shkey.CreateSubKey("command");
            // The Edit verb starts the EditPck action on the selected package.
            shkey.SetValue("", Application.ExecutablePath + " -e \"%1\"");
		}
	}
}
