/*
 * Runs the console program through HostTest's Run with argument lists, as a user would, and checks
 * the printed text or the state left behind. The tests cover help, option errors, the version,
 * saving host settings, stored update sequences, and copying packages between folders.
 */
using System;
using System.IO;
using Xunit;

namespace AsmUp.Tests
{
    /// <summary>
    /// The console options, run as a user runs them.
    /// </summary>
    public class ProgramTests : HostTest
    {
        [Fact]
        public void HelpListsEveryOption()
        {
            // Help is reached both with "-?" and with plain "?", and the two texts must match.
            string help = Run("-?");
            Assert.Contains("-p file - загрузить обновление", help);
            Assert.Contains("-hist - показать историю проведения обновлений", help);
            Assert.Equal(help, Run("?"));
        }

        [Fact]
        public void WrongOptionShowsHelpWithItsMessage()
        {
            // Every wrong option starts its output with a message before the help. Here, -e has no
            // file to go with it.
            Assert.StartsWith("Не верное число параметров, либо параметр не ожидается", Run("-e"));
            Assert.StartsWith("Не найден указанный файл: " + Work + "/none.mup", Run("-p", Work + "/none.mup"));
            Assert.StartsWith("Не найден указанный файл: " + Work + "/none.mup", Run("-e", Work + "/none.mup"));
            Assert.StartsWith("Указанная папка не существует: " + Work + "/none", Run("-in", Work + "/none"));
            // -out takes a folder, so another option in its place is an error.
            Assert.StartsWith("Не верное использование параметра -out", Run("-out", "-host"));
            // Nothing else ran: the help replaced the options parsed before the wrong one.
            Assert.DoesNotContain("<HostSettings", Run("-host", "-in", Work + "/none"));
        }

        [Fact]
        public void VersionIsTheAssemblyName()
        {
            Assert.StartsWith(typeof(AsmUp).Assembly.FullName, Run("-ver"));
        }

        [Fact]
        public void HostOptionsAreSavedAndShown()
        {
            string import = Folder("in"), export = Folder("out");
            // -db 2 makes the host a double base, and the other options set the folders and
            // connection strings.
            Run("-in", import, "-out", export, "-db", "2", "-vc", "Initial Catalog=View", "-wc", "Initial Catalog=Work");
            // -host prints the saved host settings as XML.
            string host = Run("-host");
            Assert.Contains("<IsDoubleBase>true</IsDoubleBase>", host);
            Assert.Contains("<ImportPath>" + import + "</ImportPath>", host);
            Assert.Contains("<ExportPath>" + export + "</ExportPath>", host);
            Assert.Contains("<ViewBaseConnectionString>Initial Catalog=View</ViewBaseConnectionString>", host);
            Assert.Contains("<WorkBaseConnectionString>Initial Catalog=Work</WorkBaseConnectionString>", host);

            // A folder that begins with a backslash lies in the program folder; any count but 2 is one base.
            Directory.CreateDirectory(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "log"));
            // A successful run prints nothing.
            Assert.Equal("", Run("-in", "\\log", "-db", "1"));
            // Backslashes are replaced so the stored path can be compared with the one built by
            // Path.Combine.
            Assert.Equal(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "log"), HostSettings.TryLoad().ImportPath.Replace('\\', '/'));
            Assert.False(HostSettings.TryLoad().IsDoubleBase);

            // Clearing the configuration leaves ImportPath empty.
            Run("-config", "clear");
            Assert.Contains("<ImportPath />", Run("-host"));
        }

        [Fact]
        public void SavedPlansAreShownAndCleared()
        {
            // Each plan is stored under its package GUID, so one can be cleared by name.
            UpdateSequence.TrySave(new UpdateSequence("first"));
            UpdateSequence.TrySave(new UpdateSequence("second"));
            Assert.Contains("PackageGUID=\"first\"", Run("-seq"));

            Run("-clear_seq", "first");
            string seq = Run("-seq");
            Assert.DoesNotContain("PackageGUID=\"first\"", seq);
            Assert.Contains("PackageGUID=\"second\"", seq);

            Run("-clear_all_seq");
            // Once every plan is cleared, -seq prints nothing but whitespace.
            Assert.Equal("", Run("-seq").Trim());
        }

        [Fact]
        public void DownloadCopiesOnlyPackagesTheHistoryLacks()
        {
            string src = Folder("net"), dst = Folder("in");
            File.WriteAllText(Path.Combine(src, "known.mup"), "new");
            File.WriteAllText(Path.Combine(src, "unknown.mup"), "new");
            File.WriteAllText(Path.Combine(src, "other.txt"), "new");
            // "known" is in the host's history, so only unknown.mup is copied. other.txt is
            // skipped because it is not a package.
            Asm.CurrentHostSettings.SetPckStatus("known", "", eMupStatuses.Loded, "");

            Run("-download", src, dst);

            Assert.Equal(new[] { "unknown.mup" }, Array.ConvertAll(Directory.GetFiles(dst), Path.GetFileName));
        }

        [Fact]
        public void FindAllCopiesNewPackagesFromTheProgramFolder()
        {
            string import = Folder("in"), export = Folder("out");
            File.WriteAllText(Path.Combine(export, "exported.mup"), "");
            Asm.CurrentHostSettings.ImportPath = import;
            Asm.CurrentHostSettings.ExportPath = export;
            // Saved before the run so the run sees these folders.
            HostSettings.TrySave(Asm.CurrentHostSettings);
            // A unique folder under the program folder, deleted in finally so runs cannot collide.
            string found = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "found-" + Guid.NewGuid());
            try
            {
                Directory.CreateDirectory(found + "/deep");
                File.WriteAllText(found + "/deep/new.mup", "new");
                File.WriteAllText(found + "/exported.mup", "old");

                Run("-find_all");

                // Only the package from the nested folder is copied. exported.mup is skipped
                // because a file of that name already lies in the export folder.
                Assert.Equal(new[] { "new.mup" }, Array.ConvertAll(Directory.GetFiles(import), Path.GetFileName));
            }
            finally
            {
                Directory.Delete(found, true);
            }
        }
    }
}
