using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using AsmUp.GUI;
using GenTools;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace AsmUp.Tests
{
    /// <summary>
    /// What the tests share with the machine: the isolated storage of AsmUp, kept aside while the
    /// tests run and put back afterwards, and a log folder of their own.
    /// </summary>
    public sealed class Machine : IDisposable
    {
        static readonly string Store = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.CommonApplicationData), ".isolated-storage");
        readonly string _kept = Path.Combine(Path.GetTempPath(), "asmup-store-" + Guid.NewGuid());

        public Machine()
        {
            if (Directory.Exists(Store))
                Copy(Store, _kept);
            Log.LogPath = Path.Combine(Path.GetTempPath(), "asmup-log-" + Guid.NewGuid());
            Log.LogFileName = "AsmUp.log";
        }

        public void Dispose()
        {
            if (Directory.Exists(Store))
                Directory.Delete(Store, true);
            if (Directory.Exists(_kept))
            {
                Copy(_kept, Store);
                Directory.Delete(_kept, true);
            }
            if (Directory.Exists(Log.LogPath))
                Directory.Delete(Log.LogPath, true);
        }

        static void Copy(string from, string to)
        {
            Directory.CreateDirectory(to);
            foreach (string f in Directory.GetFiles(from))
                File.Copy(f, Path.Combine(to, Path.GetFileName(f)));
            foreach (string d in Directory.GetDirectories(from))
                Copy(d, Path.Combine(to, Path.GetFileName(d)));
        }
    }

    [CollectionDefinition("machine")]
    public class MachineCollection : ICollectionFixture<Machine> { }

    /// <summary>
    /// A fresh host for each test: new settings and no saved plans, and a work folder.
    /// </summary>
    [Collection("machine")]
    public abstract class HostTest : IDisposable
    {
        protected readonly string Work = Path.Combine(Path.GetTempPath(), "asmup-test-" + Guid.NewGuid());
        protected readonly AsmUp Asm;

        protected HostTest()
        {
            Directory.CreateDirectory(Work);
            HostSettings.TrySave(new HostSettings());
            UpdateSequence.ClearAllSequences();
            Asm = new AsmUp();
        }

        public virtual void Dispose()
        {
            Directory.Delete(Work, true);
        }

        protected string Folder(string name)
        {
            return Directory.CreateDirectory(Path.Combine(Work, name)).FullName;
        }

        protected string WriteFile(string name, string text)
        {
            string file = Path.Combine(Work, name);
            Directory.CreateDirectory(Path.GetDirectoryName(file));
            File.WriteAllText(file, text);
            return file;
        }

        /// <summary>
        /// A session of the journal stand-in on a database of its own.
        /// </summary>
        protected static MalibuSrv.UserSession Session(string catalog)
        {
            var s = new MalibuSrv.UserSession();
            s.OpenWithException(new MalibuSrv.DatabaseConnectInfo { ConnectionString = "Data Source=localhost;Initial Catalog=" + catalog, DatabaseTitle = catalog }, "admin", "");
            return s;
        }

        protected static string Journal(string catalog, string logPath = null)
        {
            string file = Path.Combine(logPath ?? Log.LogPath, catalog + ".journal.txt");
            return File.Exists(file) ? File.ReadAllText(file) : "";
        }

        /// <summary>
        /// A package with scripts (one per stage), a DTS protocol, a report and the given files,
        /// built by PackTools into the folder.
        /// </summary>
        protected string BuildPackage(string folder, Settings set, AsmPath root, AsmBats bats = null)
        {
            var scripts = new AsmScripts();
            foreach (eScriptAction a in new[] { eScriptAction.AfterUpdate, eScriptAction.BeforeUpdate, eScriptAction.AfterRestr })
                scripts.Scripts.Add(new AsmScript("s_" + a, "select '" + a + "'", a));
            var dtses = new AsmDTSes();
            dtses.DTS.Add(AsmDTS.CreateDTS("<Main><FORMAT_GUID>" + Guid.NewGuid() + "</FORMAT_GUID><PROTOCOL>Протокол</PROTOCOL></Main>", eDTSAction.Insert));
            var reports = new AsmReports();
            reports.Reports.Add(AsmReport.CreateAsmReport("<Report ReportGUID=\"" + Guid.NewGuid() + "\"><Caption>Отчёт</Caption></Report>", eDTSAction.Insert));
            if (set.RestrSrcPath == null)
                set.RestrSrcPath = WriteFile("restr.pck", "restructuring");
            return PackTools.CompilePackage(folder, set, root, dtses, reports, scripts, bats ?? new AsmBats());
        }

        protected static Settings NewSettings()
        {
            return new Settings { PckGUID = Guid.NewGuid().ToString(), AddInfo = "тестовый пакет" };
        }

        protected static T Field<T>(object obj, string name)
        {
            return (T)obj.GetType().GetField(name, BindingFlags.NonPublic | BindingFlags.Instance).GetValue(obj);
        }

        protected static void Call(object obj, string method)
        {
            obj.GetType().GetMethod(method, BindingFlags.NonPublic | BindingFlags.Instance).Invoke(obj, new object[] { obj, EventArgs.Empty });
        }

        /// <summary>
        /// Acts, on the form's own thread, on the first open form of type T that passes the check:
        /// like a user, a moment after it is up, and again while it stays open.
        /// </summary>
        protected static Thread WhenOpen<T>(Func<T, bool> ready, Action<T> act) where T : Form
        {
            var t = new Thread(() =>
            {
                T form = null;
                for (int i = 0; i < 600; i++)
                {
                    Thread.Sleep(100);
                    T found;
                    try { found = Application.OpenForms.OfType<T>().FirstOrDefault(f => form == null ? f.IsHandleCreated && ready(f) : f == form); }
                    catch (InvalidOperationException) { continue; }
                    if (found == null)
                    {
                        if (form != null)
                            return;
                        continue;
                    }
                    form = found;
                    Thread.Sleep(300);
                    try { form.Invoke(new Action(() => act(form))); }
                    catch (ObjectDisposedException) { }
                    catch (InvalidOperationException) { }
                }
            });
            t.IsBackground = true;
            t.Start();
            return t;
        }

        /// <summary>
        /// Closes the progress window once its exit button is enabled, keeping its text.
        /// </summary>
        protected Thread CloseProgress(List<string> text)
        {
            int at = text.Count;
            text.Add(null);
            return WhenOpen<ProgressFrom>(p => p.closed, p => { text[at] = Field<TextBox>(p, "textBox1").Text; p.Close(); });
        }

        /// <summary>
        /// Runs the built AsmUp.exe as a user does, from its folder, and returns its exit code and
        /// output.
        /// </summary>
        protected static int Run(out string output, params string[] args)
        {
            var psi = new ProcessStartInfo("mono", "AsmUp.exe " + string.Join(" ", args.Select(a => "\"" + a + "\"")));
            psi.WorkingDirectory = AppDomain.CurrentDomain.BaseDirectory;
            psi.UseShellExecute = false;
            psi.RedirectStandardInput = true;
            psi.RedirectStandardOutput = true;
            using (var p = Process.Start(psi))
            {
                p.StandardInput.Close();
                var read = p.StandardOutput.ReadToEndAsync();
                if (!p.WaitForExit(90000))
                {
                    p.Kill();
                    throw new TimeoutException("AsmUp " + string.Join(" ", args));
                }
                output = read.Result;
                return p.ExitCode;
            }
        }

        protected static string Run(params string[] args)
        {
            string output;
            Assert.Equal(0, Run(out output, args));
            return output;
        }
    }
}
