/*
 * Plugin entry point: constructing it registers the instance as the static CurrentAsmUp and loads
 * the host settings, or creates and saves defaults. Its public methods open the host configuration
 * dialog, run an update from a package file, or open the package editor. FindAll copies .mup
 * packages found below the application folder into the import folder when their names are not yet
 * known. Other classes reach the settings through CurrentAsmUp, so an instance must exist before
 * they use it.
 */
using System;
using System.Collections.Generic;
using SansaraSrv.Interfaces;
using SansaraSrv;
using System.Windows.Forms;
using System.IO;
using GenTools;
using AsmUp.GUI;

namespace AsmUp
{
	public class AsmUp : IPlugin, IDisposable
	{
		#region Demands

		/// <summary>
		/// Each constructor call overwrites it, so the most recently created instance wins.
		/// </summary>
		private static AsmUp _currentAsmUp = null;
		private HostSettings _hostSettings;

		/// <summary>
		/// Optional callback for user messages; while it is null, SendMessage does nothing.
		/// </summary>
		internal static MalibuSrv.SimpleStringMessageDelegate _messenger;

		internal static void SendMessage(string text)
		{
			// The form thread may clear the field at any time, so it is read once.
			MalibuSrv.SimpleStringMessageDelegate messenger = _messenger;
			lock (text)
				if (messenger != null)
					messenger(text);
		}

		#endregion

		#region Properties

		public static AsmUp CurrentAsmUp
		{
			get { return AsmUp._currentAsmUp; }
			set { AsmUp._currentAsmUp = value; }
		}

		public HostSettings CurrentHostSettings
		{
			get { return _hostSettings; }
			set { _hostSettings = value; }
		}

		#endregion

		public AsmUp()
		{
			_currentAsmUp = this;
			_hostSettings = HostSettings.TryLoad();
			// When TryLoad gives null, default settings are created and saved at once.
			if (_hostSettings == null)
			{
				_hostSettings = new HostSettings();
				HostSettings.TrySave(_hostSettings);				
			}
		}

		#region Methods

		public void ConfigHost()
		{
			HostConfig frm = new HostConfig();
			// Any result other than OK aborts with InvalidDataException and leaves the current
			// settings untouched.
			if (frm.ShowDialog() != DialogResult.OK)
				throw new InvalidDataException("Не возможно продолжить процесс обновления");
			// The settings are replaced by a new object that is filled from the form, not merged
			// into the old one.
			_hostSettings = new HostSettings();
			Grabber.GetDataFromForm(frm, _hostSettings);
			HostSettings.TrySave(_hostSettings);
		}

		public void Update(string file)
		{
			// Builds an AsmUpdate from the package file and runs it; exceptions reach the caller.
			AsmUpdate up = new AsmUpdate(file);
			up.Update();
		}

		public void EditPackage(string pck)
		{
			CreatePckForm form = new CreatePckForm();
			form.LoadPackage(pck);
			form.ShowDialog();
		}


		public void CreatePackage()
		{
			CreatePckForm form = new CreatePckForm();
			form.ShowDialog();
		}

		#endregion

		#region IPlugin Members

		public string PluginName
		{
			get { return "AsmUp"; }
		}

		/// <summary>
		/// The lifecycle hooks do no work: Init and Done report success, and MainProc is empty.
		/// </summary>
		public bool Init(SansaraPluginManager pm)
		{
			return true;
		}

		public void MainProc()
		{
		}

		public bool Done()
		{
			return true;
		}

		#endregion

		#region IDisposable Members

		/// <summary>
		/// Освобождение ресурсов
		/// </summary>
		public void Dispose()
		{
			Dispose(true);
		}

		/// <summary>
		/// Only an explicit Dispose saves the settings; the finalizer passes false and saves
		/// nothing, since other managed objects may already be finalized by then.
		/// </summary>
		private void Dispose(bool disposing)
		{
			if (disposing)
			{
				HostSettings.TrySave(_hostSettings);
			}
		}

		/// <summary>
		/// Деструктор
		/// </summary>
		~AsmUp()
		{
			Dispose(false);
		}

		#endregion

		#region	Поиск новых пакетов на диске

		/// <summary>
		/// Collects .mup files from the top level of path only; an error is logged, and files
		/// already gathered stay in the list.
		/// </summary>
		private void FindOldPck(string path, List<string> old)
		{
			try
			{
				old.AddRange(Directory.GetFiles(path, "*.mup"));
			}
			catch (Exception exc)
			{
				Log.ExcSave(exc, false);
			}
		}

		/// <summary>
		/// Walks path and all its subdirectories; a file counts as new when its name without
		/// extension is not in old. An error in one directory is logged and skips the rest of that
		/// directory's work, and the walk goes on elsewhere.
		/// </summary>
		private void FindNewPck(string path, List<string> old, List<string> new_pck)
		{
			try
			{
				string[] new_files = Directory.GetFiles(path, "*.mup");
				foreach (string file in new_files)
					if (!InThis(file, old))
						new_pck.Add(file);
				string[] new_dirs = Directory.GetDirectories(path);
				foreach (string dir in new_dirs)
					FindNewPck(dir, old, new_pck);
			}
			catch (Exception exc)
			{
				Log.ExcSave(exc, false);
			}
		}

		/// <summary>
		/// Compares names without extension, ignoring case: "C:\a\Pkg1.mup" matches
		/// "D:\b\PKG1.mup".
		/// </summary>
		private bool InThis(string file, List<string> files)
		{
			string fl = Path.GetFileNameWithoutExtension(file);
			foreach (string f in files)
				if (fl.Equals(Path.GetFileNameWithoutExtension(f), StringComparison.OrdinalIgnoreCase))
					return true;
			return false;
		}

		/// <summary>
		/// Known names come from the top levels of the startup, import, export and import\loaded
		/// folders, each only if it exists. The startup folder's own files are therefore known, so
		/// only files in its subfolders can be new. Each new file is copied into ImportPath and
		/// overwrites a file with the same name.
		/// </summary>
		public void FindAll()
		{
			List<string> files = new List<string>();
			List<string> new_files = new List<string>();
			if (Directory.Exists(Application.StartupPath))
				FindOldPck(Application.StartupPath, files);				
			if (Directory.Exists(CurrentHostSettings.ImportPath))
				FindOldPck(CurrentHostSettings.ImportPath, files);
			if (Directory.Exists(CurrentHostSettings.ExportPath))
				FindOldPck(CurrentHostSettings.ExportPath, files);
			if (Directory.Exists(CurrentHostSettings.ImportPath + "\\loaded"))
				FindOldPck(CurrentHostSettings.ImportPath + "\\loaded", files);
			FindNewPck(Application.StartupPath, files, new_files);
			foreach (string file in new_files)
				File.Copy(file, CurrentHostSettings.ImportPath + "\\" + Path.GetFileName(file), true);
		}

		#endregion
	}
}
