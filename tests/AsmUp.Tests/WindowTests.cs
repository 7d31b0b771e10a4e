/*
 * Tests for the host settings window, the package history form, file-extension registration and
 * the DLL browser wrappers. HostConfig is filled from HostSettings and read back through Grabber.
 * The history form is shown after two package statuses are set. RegisterExtension, a non-public
 * static of Program, is called by reflection with a throwaway extension whose registry keys are
 * deleted in finally. The browser test loads an assembly with DLLLoader and checks the nodes, list
 * items, colours and image indexes built from it.
 */
using System;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using AsmUp.GUI;
using Microsoft.Win32;
using Xunit;

namespace AsmUp.Tests
{
    /// <summary>
    /// The host settings window, the package history, the file association and the DLL browser.
    /// </summary>
    public class WindowTests : HostTest
    {
        [Fact]
        public void HostConfigShowsTheSettingsAndTakesBackWhatIsConfirmed()
        {
            HostSettings host = Asm.CurrentHostSettings;
            host.ImportPath = "/in";
            host.ExportPath = "/out";
            host.IsDoubleBase = true;
            using (var hc = new HostConfig())
            {
                Grabber.SetDataToForm(host, hc);
                Assert.Equal("/in", Field<TextBox>(hc, "mc_txtImportPath").Text);
                Assert.Equal("/out", Field<TextBox>(hc, "mc_txtExportPath").Text);
                // The export box is enabled while double base is checked, and unchecking it
                // disables the box.
                Assert.True(Field<TextBox>(hc, "mc_txtExportPath").Enabled);

                Field<TextBox>(hc, "mc_txtImportPath").Text = "/other";
                Field<CheckBox>(hc, "mc_chkIsDoubleBase").Checked = false;
                Assert.False(Field<TextBox>(hc, "mc_txtExportPath").Enabled);
                // Copies the controls back into the settings. The disabled export box still holds
                // "/out", so ExportPath stays the same.
                Grabber.GetDataFromForm(hc, host);
            }
            Assert.Equal("/other", host.ImportPath);
            Assert.Equal("/out", host.ExportPath);
            Assert.False(host.IsDoubleBase);
        }

        [Fact]
        public void HistoryListsThePackagesOfTheHost()
        {
            Asm.CurrentHostSettings.SetPckStatus("first", "", eMupStatuses.Loded, "Первый");
            // This package has no description, so the form shows its default text instead.
            Asm.CurrentHostSettings.SetPckStatus("second", "", eMupStatuses.InProcess, "");
            using (var form = new PackageHistoryForm())
            {
                form.Show();
                // The grid's placeholder row for new entries is left out before the rows are
                // indexed.
                var rows = Field<DataGridView>(form, "mc_gridLog").Rows.Cast<DataGridViewRow>().Where(r => !r.IsNewRow).ToArray();
                Assert.Equal(new object[] { "Первый", "first" }, new[] { rows[0].Cells[0].Value, rows[0].Cells[1].Value });
                Assert.Equal(new object[] { "Описание для файла обновления не задано", "second" }, new[] { rows[1].Cells[0].Value, rows[1].Cells[1].Value });
                form.Close();
            }
        }

        [Fact]
        public void RegisterAssociatesTheExtensionWithApplyAndEdit()
        {
            // A test extension is registered so the real one is not touched. Its type name is the
            // extension upper-cased plus "-File", with open mapped to -p and edit to -e.
            typeof(AsmUp).Assembly.GetType("AsmUp.Program").GetMethod("RegisterExtension", BindingFlags.NonPublic | BindingFlags.Static).Invoke(null, new object[] { "muptest" });
            try
            {
                Assert.Equal("MUPTEST-File", Registry.ClassesRoot.OpenSubKey(".muptest").GetValue(""));
                Assert.EndsWith(" -p \"%1\"", (string)Registry.ClassesRoot.OpenSubKey(@"MUPTEST-File\shell\Open\command").GetValue(""));
                Assert.EndsWith(" -e \"%1\"", (string)Registry.ClassesRoot.OpenSubKey(@"MUPTEST-File\shell\Edit\command").GetValue(""));
            }
            finally
            {
                Registry.ClassesRoot.DeleteSubKeyTree(".muptest");
                Registry.ClassesRoot.DeleteSubKeyTree("MUPTEST-File");
            }
        }

        [Fact]
        public void TheBrowserListsClassesFunctionsAndParameters()
        {
            DllWraper dll = new DLLLoader().LoadDllWraper(typeof(MalibuSrv.UserSession).Assembly.Location);
            Assert.Equal("MalibuPlatform", dll.Name);

            TreeNode top = DllWraper.BuildTree(dll);
            TreeNode cls = top.Nodes.Cast<TreeNode>().Single(n => n.Text == "UserSession");
            TreeNode func = cls.Nodes.Cast<TreeNode>().Single(n => n.Text == "ExecSqlScalar");
            // Image indexes: 5 for the assembly, 1 for a class and 2 for a function. Return values
            // use 3 and parameters use 4.
            Assert.Equal(new[] { 5, 1, 2 }, new[] { top.ImageIndex, cls.ImageIndex, func.ImageIndex });
            // A function's children are its return type first, then each parameter as its type and
            // name.
            Assert.Equal(new[] { "Object", "String sql" }, func.Nodes.Cast<TreeNode>().Select(n => n.Text));
            Assert.Equal(new[] { 3, 4 }, func.Nodes.Cast<TreeNode>().Select(n => n.ImageIndex));

            var fw = (FuncWrapper)func.Tag;
            using (var lv = new ListView())
            {
                // The list shows the types only, without the parameter names.
                FuncWrapper.InsertIntoList(lv, fw);
                Assert.Equal(new[] { "Object", "String" }, lv.Items.Cast<ListViewItem>().Select(i => i.Text));
                lv.Items.Clear();

                var action = new FuncActionWrapper(fw);
                // One linker per node: the return value flows from the function to a variable, and
                // the parameter flows from a variable into it.
                Assert.Equal(new[] { ParamVarLinker.eDataStream.fromFuncToVar, ParamVarLinker.eDataStream.fromVarToParam }, action.Linkers.Select(l => l.DataStream).ToArray());
                FuncActionWrapper.InsertIntoList(lv, action);
                Assert.Equal(new[] { 3, 4 }, lv.Items.Cast<ListViewItem>().Select(i => i.ImageIndex));
                Assert.All(lv.Items.Cast<ListViewItem>(), i => Assert.Equal(System.Drawing.Color.Red, i.ForeColor));
            }

            var nodes = new TreeView().Nodes;
            // The node's tag is the wrapper, and the wrapper is also kept in the static
            // VarWrapper.Vars, which every test in the process shares.
            VarWrapper.InsertIntoTree(nodes, 6, new VarWrapper("result", fw));
            Assert.Equal(eVarType.userOutput, ((VarWrapper)nodes[0].Tag).VarType);
            Assert.Contains(nodes[0].Tag, VarWrapper.Vars);
        }
    }
}
