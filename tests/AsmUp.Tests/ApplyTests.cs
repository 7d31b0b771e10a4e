/*
 * Exercises applying a package from start to finish. The shared HostTest helpers build packages
 * into an import folder. Each package is then applied by running the program with -p or -auto, or
 * by calling Update on an AsmUp instance. Results are checked through the files left behind, the
 * per-database journals under the log folder, the saved plan and the package status in the host
 * settings. Each CloseProgress helper is started before the Update call whose window it closes,
 * and it keeps that window's text for the checks. The step algorithms are also called one at a
 * time, to show which bases each part reaches and which parts each refuses.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using MalibuSrv;
using Xunit;

namespace AsmUp.Tests
{
    /// <summary>
    /// Applying packages: AsmUpdate, UpdateSequence and the step algorithms as the program joins them.
    /// </summary>
    public class ApplyTests : HostTest
    {
        /// <summary>
        /// The built program runs from this folder, so its log folder and the folders its path tree
        /// names lie under it.
        /// </summary>
        static readonly string Program = AppDomain.CurrentDomain.BaseDirectory;

        [Fact]
        public void ApplyRunsEveryStepUntilTheRestartAndContinueFinishesIt()
        {
            // The settings are saved because the program runs in its own process and reads them
            // from storage. IsDoubleBase makes the host pass the package on to the export folder.
            string import = Folder("in"), export = Folder("out");
            Asm.CurrentHostSettings.ImportPath = import;
            Asm.CurrentHostSettings.ExportPath = export;
            Asm.CurrentHostSettings.IsDoubleBase = true;
            HostSettings.TrySave(Asm.CurrentHostSettings);
            string dest = Path.Combine(Program, "apply-" + Guid.NewGuid());
            Directory.CreateDirectory(dest);
            try
            {
                File.WriteAllText(Path.Combine(dest, "old.txt"), "old");
                File.WriteAllText(Path.Combine(dest, "gone.txt"), "gone");
                var root = new AsmPath("root", "root", "");
                var folder = new AsmPath(Path.GetFileName(dest), "dest", "", root);
                // The first time is when a file is written and the second when it is removed.
                // gone.txt is never written and is removed before restructuring, so it ends up
                // absent.
                new AsmFile(WriteFile("src/new.txt", "new"), new AsmPath("sub", "sub", "", folder), eFielsTimes.BeforeRestr, eFielsTimes.Never);
                new AsmFile(WriteFile("src/old.txt", "new"), folder, eFielsTimes.AfterRestr, eFielsTimes.Never);
                new AsmFile(WriteFile("src/gone.txt", "new"), folder, eFielsTimes.Never, eFielsTimes.BeforeRestr);
                Settings set = NewSettings();
                // MultiBase lets the steps also reach the connection list, which the journal line
                // counts below rely on.
                set.MultiBase = true;
                string pck = BuildPackage(import, set, root);
                string logPath = Path.Combine(Program, "log");
                // The work base journal is cleared first, so the order and counts below see only
                // this run.
                File.Delete(Path.Combine(logPath, "MalibuWork.journal.txt"));

                string output;
                // The run is expected to end with a nonzero code after starting the client
                // program, whose line appears in the output.
                Assert.NotEqual(0, Run(out output, "-p", pck));
                Assert.Contains("MalibuOperative запущен", output);

                // Files land by their path tree under the program folder; what was there is moved aside.
                Assert.Equal("new", File.ReadAllText(Path.Combine(dest, "sub", "new.txt")));
                Assert.Equal("new", File.ReadAllText(Path.Combine(dest, "old.txt")));
                Assert.False(File.Exists(Path.Combine(dest, "gone.txt")));
                // The replaced and removed files are kept as *.$$$ copies. Sorting their texts
                // makes the check independent of the names the copies get.
                Assert.Equal(new[] { "gone", "old" }, Directory.GetFiles(dest, "*.$$$").Select(f => File.ReadAllText(f)).OrderBy(t => t));
                // Scripts, restructuring, DTS and reports reach the work base in the order of the plan.
                string journal = Journal("MalibuWork", logPath);
                // Each marker's position in the journal. None may be missing, and the positions
                // must already be ascending, e.g. the BeforeUpdate script before the restructuring
                // line.
                int[] at = new[] { "select 'BeforeUpdate'", "dbo.x_AddScript 's_BeforeUpdate'", "-- реструктуризация: restr.pck",
                    "select 'AfterRestr'", "DTS_LoadProtocol", "LoadReport", "select 'AfterUpdate'" }.Select(t => journal.IndexOf(t)).ToArray();
                Assert.DoesNotContain(-1, at);
                Assert.Equal(at.OrderBy(i => i), at);
                // On the work base, the view base and every connection of the list: the stand-in
                // signs all three in to the one database of connections.config.
                Assert.Equal(3, journal.Split('\n').Count(l => l.StartsWith("select 'BeforeUpdate'")));
                // A protocol for the work base loads once there and once for the listed connection.
                Assert.Equal(2, journal.Split('\n').Count(l => l.StartsWith("DTS_LoadProtocol")));
                // The saved plan, printed by -seq, must hold no unfinished part, yet the package
                // itself stays in process until it is continued.
                Assert.DoesNotContain("IsFinished=\"false\"", Run("-seq"));
                Assert.Equal(eMupStatuses.InProcess, HostSettings.TryLoad().GetPackage(set.PckGUID).Status);

                // -continue, as the program does it: the package in process is finished.
                var asm = new AsmUp();
                var text = new List<string>();
                CloseProgress(text);
                // The package is found by its InProcess status, as -continue does, and Update
                // receives its stored file location.
                asm.Update(asm.CurrentHostSettings.GetPackage(eMupStatuses.InProcess).FileLocation);
                Assert.Contains("Успешно загруженно", text[0]);
                Assert.Equal(eMupStatuses.Loded, HostSettings.TryLoad().GetPackage(set.PckGUID).Status);
                // Finishing moves the package from the import folder into its loaded subfolder.
                string loaded = Path.Combine(import, "loaded", Path.GetFileName(pck));
                Assert.True(File.Exists(loaded));
                Assert.False(File.Exists(pck));
                // The double-base host passes the package on with its stage raised.
                AsmPath r; AsmScripts s; Settings exported; AsmDTSes d; AsmReports rp; AsmBats b;
                // The exported copy is unpacked only to read its settings, which must show stage
                // 1.
                PackTools.UnpackPackage(Path.Combine(export, Path.GetFileName(pck)), out r, out s, out exported, out d, out rp, out b);
                Assert.Equal(1, exported.PckStage);

                // A loaded package applied again is only moved.
                File.Copy(loaded, pck);
                CloseProgress(text);
                asm.Update(pck);
                // text[1] belongs to the second window, because each CloseProgress call appends
                // one slot.
                Assert.Contains("Обновление уже было загруженно", text[1]);
                Assert.False(File.Exists(pck));
            }
            finally
            {
                Directory.Delete(dest, true);
            }
        }

        [Fact]
        public void AutoAppliesTheOldestPackageOfTheImportFolderFirst()
        {
            string import = Folder("in");
            Asm.CurrentHostSettings.ImportPath = import;
            HostSettings.TrySave(Asm.CurrentHostSettings);
            Settings older = NewSettings(), newer = NewSettings();
            File.SetLastWriteTime(BuildPackage(import, newer, new AsmPath("root", "root", "")), DateTime.Now);
            // The newer package is built first, so only the write times, with older set an hour
            // back, can decide which goes first.
            File.SetLastWriteTime(BuildPackage(import, older, new AsmPath("root", "root", "")), DateTime.Now.AddHours(-1));

            string output;
            // Judging by the checks below, -auto takes the older package and leaves it in process,
            // while the newer one is never registered and GetPackage gives null.
            Assert.NotEqual(0, Run(out output, "-auto"));

            HostSettings host = HostSettings.TryLoad();
            Assert.Equal(eMupStatuses.InProcess, host.GetPackage(older.PckGUID).Status);
            Assert.Null(host.GetPackage(newer.PckGUID));
            // With no import folder there is nothing to apply, and the folder is named.
            var ex = Assert.Throws<DirectoryNotFoundException>(() => AsmUpdate.FindFileName(Work + "/none"));
            Assert.Contains(Work + "/none", ex.Message);
        }

        [Fact]
        public void AFailingStepIsLeftUnfinishedAndRetriedOnTheNextRun()
        {
            Settings set = NewSettings();
            string pck = BuildPackage(Folder("in"), set, new AsmPath("root", "root", ""));
            AsmPath r; AsmScripts s; Settings st; AsmDTSes d; AsmReports rp; AsmBats b;
            PackTools.UnpackPackage(pck, out r, out s, out st, out d, out rp, out b);
            // A saved plan for the package: a real script, a part whose GUID names no script, then
            // a restart.
            var plan = new UpdateSequence(set.PckGUID);
            plan.Sequences.Add(new UpdateSequencePart(s.Scripts[0].Guid, SequenceType.Script, 0));
            plan.Sequences.Add(new UpdateSequencePart(Guid.NewGuid(), SequenceType.Script, 1));
            plan.Sequences.Add(new UpdateSequencePart(Guid.Empty, SequenceType.Restart, 2));
            UpdateSequence.TrySave(plan);

            var text = new List<string>();
            // The first run executes the script and fails on the unknown part. The second skips
            // the finished script and fails on the same part, so the flags stay true, false,
            // false.
            for (int run = 0; run < 2; run++)
            {
                CloseProgress(text);
                Asm.Update(pck);
                Assert.Equal(run == 0, text[run].Contains("Выполнение скрипта: " + s.Scripts[0].Name));
                Assert.Contains("Не удалось найти скрипт", text[run]);
                Assert.Equal(new[] { true, false, false }, UpdateSequence.TryLoad(set.PckGUID).Sequences.Select(p => p.IsFinished));
            }
            // The failed package stays in the import folder and in process, ready for another run.
            Assert.True(File.Exists(pck));
            Assert.Equal(eMupStatuses.InProcess, Asm.CurrentHostSettings.GetPackage(set.PckGUID).Status);
        }

        [Fact]
        public void StepsRefusePartsThatAreNotTheirs()
        {
            // With no sessions and empty collections, each GUID finds nothing, so each step throws
            // a plain Exception with its own message.
            var none = new List<UserSession>();
            Func<SequenceType, UpdateSequencePart> part = t => new UpdateSequencePart(Guid.NewGuid(), t, 0);
            Assert.Equal("Не удалось найти скрипт", Assert.Throws<Exception>(() => ScriptAlgorithm.Exec(none, part(SequenceType.Script), new AsmScripts())).Message);
            Assert.Equal("Не удалось найти ДТС протокол", Assert.Throws<Exception>(() => DTSAlgorithm.Exec(none, part(SequenceType.DTS), new AsmDTSes())).Message);
            Assert.Equal("Не удалось найти ДТС протокол", Assert.Throws<Exception>(() => ReprotAlgorithm.Exec(none, part(SequenceType.Report), new AsmReports())).Message);
            Assert.Equal("Не удалось bat файл", Assert.Throws<Exception>(() => BATAlgorithm.Exec(part(SequenceType.BatFile), new AsmBats())).Message);
            Assert.Equal("Не удалось найти файл", Assert.Throws<Exception>(() => FileAlgorithm.Exec(part(SequenceType.FileUpdate), new AsmPath())).Message);
            // A file that cannot be copied leaves its part unfinished.
            var root = new AsmPath("root", "root", "");
            var missing = new AsmFile(Work + "/none.txt", root, eFielsTimes.BeforeRestr, eFielsTimes.Never);
            // Here the GUID is found but its source file is missing, so the copy's
            // FileNotFoundException comes through.
            Assert.Throws<FileNotFoundException>(() => FileAlgorithm.Exec(new UpdateSequencePart(missing.Guid, SequenceType.FileUpdate, 0), root));

            // The collections are empty here too, yet ArgumentException is thrown rather than the
            // lookup's Exception. So the part type is checked before any lookup.
            Assert.Throws<ArgumentException>(() => ScriptAlgorithm.Exec(none, part(SequenceType.DTS), new AsmScripts()));
            Assert.Throws<ArgumentException>(() => DTSAlgorithm.Exec(none, part(SequenceType.Report), new AsmDTSes()));
            Assert.Throws<ArgumentException>(() => ReprotAlgorithm.Exec(none, part(SequenceType.Script), new AsmReports()));
            Assert.Throws<ArgumentException>(() => BATAlgorithm.Exec(part(SequenceType.Script), new AsmBats()));
        }

        [Fact]
        public void StepsReachTheBasesTheirTargetNames()
        {
            // A fresh id gives each database in this test a journal file of its own.
            string id = Guid.NewGuid().ToString("N");
            HostSettings host = Asm.CurrentHostSettings;
            host.IsDoubleBase = true;
            host.WorkBase = Session("work" + id);
            host.ViewBase = Session("view" + id);
            var listed = new List<UserSession> { Session("listed" + id) };

            var scripts = new AsmScripts();
            // A View script is run on the view base and registered on the listed sessions through
            // dbo.x_AddScript. It never reaches the work base.
            scripts.Scripts.Add(new AsmScript("onView", "select 'view'", eScriptAction.AfterRestr) { Target = eScriptTarget.View });
            ScriptAlgorithm.Exec(listed, new UpdateSequencePart(scripts.Scripts[0].Guid, SequenceType.Script, 0), scripts);
            var reports = new AsmReports();
            // A report delete aimed at Work reaches the work base and the listed sessions but not
            // the view base. A DTS delete aimed at All reaches all three.
            reports.Reports.Add(new AsmReport { ReportGUID = Guid.NewGuid(), Action = eDTSAction.Delete, Target = eScriptTarget.Work });
            ReprotAlgorithm.Exec(listed, new UpdateSequencePart(reports.Reports[0].ObjectGUID, SequenceType.Report, 0), reports);
            var dtses = new AsmDTSes();
            dtses.DTS.Add(new AsmDTS { ProtocolGUID = Guid.NewGuid(), Action = eDTSAction.Delete, Target = eScriptTarget.All });
            DTSAlgorithm.Exec(listed, new UpdateSequencePart(dtses.DTS[0].ObjectGUID, SequenceType.DTS, 0), dtses);

            string work = Journal("work" + id), view = Journal("view" + id), other = Journal("listed" + id);
            Assert.DoesNotContain("select 'view'", work);
            Assert.Contains("select 'view'", view);
            Assert.Contains("dbo.x_AddScript 'onView'", other);
            Assert.Contains("DeleteReportFromBase " + reports.Reports[0].ReportGUID, work);
            Assert.DoesNotContain("DeleteReportFromBase", view);
            Assert.Contains("DeleteReportFromBase " + reports.Reports[0].ReportGUID, other);
            foreach (string journal in new[] { work, view, other })
                Assert.Contains("DTS_DeleteProtocol " + dtses.DTS[0].ProtocolGUID, journal);

            // A host of one base has no view base to run on.
            host.IsDoubleBase = false;
            ScriptAlgorithm.Exec(new List<UserSession>(), new UpdateSequencePart(scripts.Scripts[0].Guid, SequenceType.Script, 0), scripts);
            Assert.Equal(view, Journal("view" + id));
        }

        [Fact]
        public void RestructuringHandsTheFileToEachBaseOnce()
        {
            string id = Guid.NewGuid().ToString("N");
            Asm.CurrentHostSettings.WorkBase = Session("work" + id);
            var listed = new List<UserSession> { Asm.CurrentHostSettings.WorkBase, Session("listed" + id) };
            var set = new Settings { RestrSrcPath = WriteFile("r.pck", "12345"), RestrMode = eRestrMode.Advanced };
            RestructAlgorithm.Exec(listed, new UpdateSequencePart(Guid.Empty, SequenceType.Restruct, 0), set);

            // 5 bytes is the length of "12345". Single shows that the work base, though also
            // listed, receives the file only once.
            Assert.Single(Journal("work" + id).Split('\n'), l => l.StartsWith("-- реструктуризация: r.pck, 5 байт"));
            Assert.Contains("-- реструктуризация: r.pck, 5 байт", Journal("listed" + id));

            // A missing file restructures nothing, and the error is logged.
            Asm.CurrentHostSettings.WorkBase = Session("none" + id);
            set.RestrSrcPath = Work + "/none.pck";
            set.RestrMode = eRestrMode.Standart;
            RestructAlgorithm.Exec(new List<UserSession>(), new UpdateSequencePart(Guid.Empty, SequenceType.Restruct, 0), set);
            Assert.DoesNotContain("реструктуризация", Journal("none" + id));
            Assert.Contains("none.pck", File.ReadAllText(Path.Combine(GenTools.Log.LogPath, "AsmUp.log")));
        }
    }
}
