/*
 * Drives the install of one update package. Update opens a progress dialog on a second thread and
 * waits until that dialog can take messages. It then works on the calling thread: it unpacks the
 * package, skips it if the host settings already mark it loaded, and otherwise loads or builds an
 * UpdateSequence keyed by the package GUID and executes it, passing this object. A package that
 * was already loaded, or whose sequence succeeds, is moved into a "loaded" subfolder beside it.
 * FindFileName lists candidate packages, oldest first.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Threading;
using System.IO;
using System.Data.SqlClient;
using MalibuSrv;
using AsmUp.GUI;

namespace AsmUp
{
    public sealed class AsmUpdate
    {
        string _packageFileName;
        /// <summary>
        /// These part fields stay null until UpdateAsync fills them as out parameters of
        /// UnpackPackage.
        /// </summary>
        Settings _settings;
        AsmPath _root;
        AsmScripts _scripts;
        AsmDTSes _DTSes;
        AsmReports _reports;
        AsmBats _bats;
        /// <summary>
        /// Holds the string returned by UnpackPackage; it is empty until unpacking has run.
        /// </summary>
        string tempPath="";

        /// <summary>
        /// Only records the path; the package is not opened until Update runs.
        /// </summary>
        public AsmUpdate(string packageFileName)
        {
            _packageFileName = packageFileName;
        }

        public string PackageFileName
        {
            get { return _packageFileName; }
            set { _packageFileName = value; }
        }
        public Settings Settings
        {
            get { return _settings; }
            set { _settings = value; }
        }
        public AsmPath Root
        {
            get { return _root; }
            set { _root = value; }
        }
        public AsmScripts Scripts
        {
            get { return _scripts; }
            set { _scripts = value; }
        }
        public string TempPath
        {
            get { return tempPath; }
            set { tempPath = value; }
        }

        public AsmDTSes DTSes
        {
            get
            {
                return _DTSes;
            }
            set
            {
                _DTSes = value;
            }
        }

        public AsmReports Reports
        {
            get
            {
                return _reports;
            }
            set
            {
                _reports = value;
            }
        }

        public AsmBats Bats
        {
            get
            {
                return _bats;
            }
            set
            {
                _bats = value;
            }
        }

        /// <summary>
        /// Runs on its own thread so the modal progress dialog keeps pumping messages while the
        /// update works on the calling thread; the messenger is set once the dialog is shown, and
        /// cleared once it closes so later messages have no closed form to reach.
        /// </summary>
        public static void StartProgressForm(object param)
        {
            ProgressFrom pf = new ProgressFrom();
            pf.Shown += delegate { AsmUp._messenger = new SimpleStringMessageDelegate(pf.SendTextMessageHandler); };
            pf.ShowDialog();
            AsmUp._messenger = null;
        }

        /// <summary>
        /// Blocks until the progress dialog closes; UpdateAsync starts once the dialog takes its
        /// messages and always ends by sending "EXIT", which enables the dialog's exit button.
        /// </summary>
        public void Update()
        {
            Thread th = new Thread(StartProgressForm);
            th.Start(null);
            // Polls every 10 ms until the dialog's Shown handler sets the messenger, so
            // UpdateAsync starts only after its messages have a dialog to reach.
            while (AsmUp._messenger == null)
            {
                Thread.Sleep(10);
            }
            UpdateAsync(null);
            // Returns after the user closes the dialog, when StartProgressForm has reset the
            // messenger to null.
            th.Join();
        }

        /// <summary>
        /// Получить список всех mup файлов, отсортированных по времени модификации
        /// </summary>
        /// <param name="folder"></param>
        /// <returns></returns>
        public static List<FileInfo> FindFileName(string folder)
        {
            // A missing folder throws, with the path in the message, while an existing folder with
            // no packages gives an empty list.
            if (!Directory.Exists(folder))
            {
                throw new DirectoryNotFoundException("Не удалось найти путь к папке с обновлениями. Указан путь: \"" + folder + "\"");
            }
            DirectoryInfo dir = new DirectoryInfo(folder);
            // Takes only *.mup files directly in the folder; subfolders such as "loaded" are not
            // searched.
            List<FileInfo> files = new List<FileInfo>(dir.GetFiles("*.mup", SearchOption.TopDirectoryOnly));
            if (files.Count > 0)
            {
                // Sorts ascending, so a package written yesterday comes before one written today.
                files.Sort(comp);
            }
            return files;
        }

        private static int comp(FileInfo f1, FileInfo f2)
        {
            // Gives a negative result when f1 was written earlier, which yields oldest-first
            // order.
            return f1.LastWriteTime.CompareTo(f2.LastWriteTime);
        }

        private void UpdateAsync(object callback)
        {
            try
            {

                // Fills every part field and the settings before anything reads _settings.PckGUID.
                tempPath = PackTools.UnpackPackage(_packageFileName, out _root, out _scripts, out _settings, out _DTSes, out _reports,out _bats);
                MupStatus st = AsmUp.CurrentAsmUp.CurrentHostSettings.GetPackage(_settings.PckGUID);
                // A null status, or any status other than Loded, lets the update go ahead.
                if (st != null && st.Status == eMupStatuses.Loded)
                {
                    AsmUp.SendMessage("Обновление уже было загруженно");
                    MoveToLoaded();
                    // The finally block still sends "EXIT" on this early return.
                    return;
                }
                // A sequence stored earlier under the same package GUID is reused instead of being
                // rebuilt.
                UpdateSequence seq = UpdateSequence.TryLoad(_settings.PckGUID);

                //Загружаем последовательность для пакета, если её не было - то создаём её

                if (seq == null)
                {
                    seq = CreateUpdateSequence(_settings, _root, _scripts, _DTSes, _reports,_bats);
                    // Stores the new sequence before it runs, so a stored copy exists while it
                    // executes.
                    UpdateSequence.TrySave(seq);
                }
                // The package is moved only when Execute reports success; otherwise it stays in
                // place.
                if (seq.Execute(this))
                {
                    MoveToLoaded();
                }

                // Stores the sequence again, whatever Execute returned.
                UpdateSequence.TrySave(seq);

            }
            catch (Exception exc)
            {
                // Any exception is shown in the dialog and logged, and it is not rethrown, so
                // Update still reaches its Join.
                AsmUp.SendMessage(exc.Message);
                GenTools.Log.ExcSave(exc, false);
            }
            finally
            {
                AsmUp.SendMessage("EXIT");
            }
        }

        private void MoveToLoaded()
        {
            if(!Directory.Exists(Path.GetDirectoryName(PackageFileName)+"\\loaded"))
            {
                // Creates the "loaded" folder beside the package when it is missing.
                Directory.CreateDirectory(Path.GetDirectoryName(PackageFileName) + "\\loaded");
            }
            if(File.Exists(Path.GetDirectoryName(PackageFileName) + "\\loaded\\"+ Path.GetFileName(PackageFileName)))
            {
                // Removes an earlier copy with the same name, because File.Move throws when the
                // target file already exists.
                File.Delete(Path.GetDirectoryName(PackageFileName) + "\\loaded\\" + Path.GetFileName(PackageFileName));
            }
            File.Move(PackageFileName, Path.GetDirectoryName(PackageFileName)+"\\loaded\\"+Path.GetFileName(PackageFileName));
        }

        /// <summary>
        /// Builds the stage order: batch files and scripts before the update, then file, script and
        /// batch steps before restructuring, then restructuring, then script, batch and file steps
        /// after it, then DTS and reports, then scripts and batch files after the update, and
        /// finally a restart. Parts passed as null are skipped.
        /// </summary>
        private static UpdateSequence CreateUpdateSequence(Settings settings, AsmPart root, AsmPart scripts, AsmPart dtses, AsmPart rpts, AsmPart bats)
        {
            
            UpdateSequence ret = new UpdateSequence(settings.PckGUID);           
            // index is passed by value, so the CreateSelfSequence calls cannot change it. Only the
            // two parts added here advance it: with a restructure file, Restruct gets 0 and
            // Restart gets 1; without one, Restart gets 0.
            int index = 0;

			//Скрипты, выполняющиеся перед обновлением
			if(bats!=null)
			{
				bats.CreateSelfSequence(ret, eScriptAction.BeforeUpdate, index);
			}

            if (scripts != null)
			{
				scripts.CreateSelfSequence(ret,eScriptAction.BeforeUpdate,index);
			}   
			// Обновление файлов до рестарта
			if(root!=null)
			{
				root.CreateSelfSequence(ret,eScriptAction.BeforeRestr,index);
			}
            if (scripts != null)
            {
                scripts.CreateSelfSequence(ret, eScriptAction.BeforeRestr, index);
            }
			if(bats!=null)
			{
				bats.CreateSelfSequence(ret, eScriptAction.BeforeRestr, index);
			}            
			//Рестркутиризация
			if(settings.RestrFileName!=null && settings.RestrFileName!="")
			{
				// Added only when RestrFileName is neither null nor empty. Guid.Empty is used
				// because the step belongs to no package element.
				ret.Sequences.Add(new UpdateSequencePart(Guid.Empty, SequenceType.Restruct, index++));
			}
            if (scripts != null)
            {
                scripts.CreateSelfSequence(ret, eScriptAction.AfterRestr, index);
            }
			if(bats!=null)
			{
				bats.CreateSelfSequence(ret, eScriptAction.AfterRestr, index);
			}            
			//Дальнейшее обновление файлов после рестарта
			if (root != null)
			{
				root.CreateSelfSequence(ret, eScriptAction.AfterRestr, index);
			}
			//DTS
			if (dtses != null)
			{
				dtses.CreateSelfSequence(ret, eScriptAction.AfterRestr, index);
			}
			//Отчёты
			if (rpts != null)
			{
				rpts.CreateSelfSequence(ret, eScriptAction.AfterRestr, index);
			}
            if (scripts != null)
			{
				scripts.CreateSelfSequence(ret,eScriptAction.AfterUpdate,index);
			}
			if(bats!=null)
			{
				bats.CreateSelfSequence(ret, eScriptAction.AfterUpdate, index);
			}
			// Restart is always the last part, whether or not a restructuring step was added.
			ret.Sequences.Add(new UpdateSequencePart(Guid.Empty, SequenceType.Restart, index++));
			return ret;
		}
	}
}
