/*
 * Tests for building an update package, reading it back and editing it in the package manager.
 * Each test works in the Work folder that HostTest supplies. It reads form members by name with
 * Field and runs handlers by name with Call. WhenOpen and Pick register an action for a dialog, so
 * they must come before the call that opens that dialog. The first test checks the package twice:
 * once through PackTools.UnpackPackage and once through CreatePckForm.LoadPackage. The other tests
 * cover ZipTools' folder limits, the create button with and without a restructuring package, and
 * the manager's context-menu handlers.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using System.Xml.Serialization;
using AsmUp.GUI;
using ICSharpCode.SharpZipLib.Zip;
using Xunit;

namespace AsmUp.Tests
{
    /// <summary>
    /// The package manager: packages built, read back and edited.
    /// </summary>
    public class PackageTests : HostTest
    {
        /// <summary>
        /// Serializes any object with XmlSerializer for its runtime type. Two objects count as
        /// equal when their public serialized state matches, so Settings and AsmBats can be
        /// compared without an Equals method.
        /// </summary>
        static string Xml(object o)
        {
            var sw = new StringWriter();
            new XmlSerializer(o.GetType()).Serialize(sw, o);
            return sw.ToString();
        }

        [Fact]
        public void ABuiltPackageReadsBackWhole()
        {
            // The fourth AsmPath argument is the parent, so bin becomes root's first child. After
            // unpacking, the test checks that this link is rebuilt.
            var root = new AsmPath("root", "root", "Корень");
            var bin = new AsmPath("bin", "bin", "Программы", root);
            // The only file, placed in bin, so after unpacking it is r.Child[0].Files[0]. Its
            // replace mode and copy time are not defaults, so losing them would show.
            var file = new AsmFile(WriteFile("src/a.dll", "A"), bin, eFielsTimes.AfterRestr, eFielsTimes.Never) { ReplaceMode = eFileReplaceMode.PessimisticHard };
            var bats = new AsmBats();
            bats.Bats.Add(new AsmBat("b1", "echo 1", eScriptAction.BeforeRestr) { WaitForExit = false });
            // Several settings get non-default values so a lost field shows up when the XML is
            // compared. The protected numbers 5 and 7 appear in the form as "5;7;".
            Settings set = NewSettings();
            set.PckStage = 3;
            set.RestrMode = eRestrMode.Advanced;
            set.ReExportAll = true;
            set.MultiBase = true;
            set.ProtectedPck.Add(new DCPackage(5, 0));
            set.ProtectedPck.Add(new DCPackage(7, 0));
            string pck = BuildPackage(Work, set, root, bats);

            AsmPath r; AsmScripts s; Settings st; AsmDTSes d; AsmReports rp; AsmBats b;
            // Unpacking returns each part of the package through its own out parameter.
            PackTools.UnpackPackage(pck, out r, out s, out st, out d, out rp, out b);

            AsmFile read = r.Child[0].Files[0];
            // The values are compared as two arrays, so one failure reports all six together.
            Assert.Equal(new object[] { "bin", "Программы", file.Guid, "a.dll", eFileReplaceMode.PessimisticHard, eFielsTimes.AfterRestr },
                new object[] { r.Child[0].Aliase, r.Child[0].Description, read.Guid, read.FileName, read.ReplaceMode, read.WhenCopy });
            // FullFileNameSrc points at the extracted copy, which must keep the content written at
            // build time.
            Assert.Equal("A", File.ReadAllText(read.FullFileNameSrc));
            Assert.Same(r, r.Child[0].Parent);
            // The restructuring text, three scripts, one DTS and one report are not set in this
            // test. They come from BuildPackage.
            Assert.Equal("restructuring", File.ReadAllText(st.RestrSrcPath));
            Assert.Equal(Xml(set), Xml(st));
            Assert.Equal(Xml(bats), Xml(b));
            Assert.Equal(3, s.Scripts.Count);
            Assert.Single(d.DTS);
            Assert.Single(rp.Reports);

            // The package manager shows the same package.
            using (var form = new CreatePckForm())
            {
                // The form loads the same package file, and each assert below checks one control
                // against the package or the inputs.
                form.LoadPackage(pck);
                Assert.Equal(set.PckGUID, Field<TextBox>(form, "mc_txtPckGUID").Text);
                Assert.Equal("3", Field<TextBox>(form, "mc_txtPckStage").Text);
                Assert.Equal(eRestrMode.Advanced, Field<ComboBox>(form, "mc_cmbRestrMode").SelectedItem);
                Assert.True(Field<CheckBox>(form, "mc_chkReExportAll").Checked);
                Assert.True(Field<CheckBox>(form, "mc_chkMultiBase").Checked);
                Assert.Equal("5;7;", Field<TextBox>(form, "mc_txtProtectAllways").Text);
                // This description is not set here. It comes from BuildPackage.
                Assert.Equal("тестовый пакет", Field<TextBox>(form, "mc_txtAddInfo").Text);
                // Three levels deep: the root node, then bin, then the file.
                Assert.Equal("a.dll", Field<TreeView>(form, "mc_tvPath").Nodes[0].Nodes[0].Nodes[0].Text);
                // The script list must show the names in the package's order.
                Assert.Equal(s.Scripts.Select(x => x.Name), Field<ListView>(form, "mc_lvScripts").Items.Cast<ListViewItem>().Select(i => i.Text));
                Assert.Equal(d.DTS[0].Caption, Field<ListView>(form, "mc_lvDTS").Items[0].Text);
                Assert.Equal(rp.Reports[0].Caption, Field<ListView>(form, "mc_lvReport").Items[0].Text);
                Assert.Equal("b1", Field<ListView>(form, "mc_lvBats").Items[0].Text);
            }
        }

        [Fact]
        public void PackingAndUnpackingTouchNothingOutsideTheirFolders()
        {
            // Packing: a file of the same name under the entry prefix is left alone.
            string kept = WriteFile("a.txt", "kept");
            WriteFile("src/a.txt", "packed");
            // The true flag is used here to write an archive, and false is used below to read one.
            using (var zt = new ZipTools(Path.Combine(Work, "packed.mup"), true))
                zt.CompressFolder(Path.Combine(Work, "src"), Work);
            Assert.Equal("kept", File.ReadAllText(kept));

            // Unpacking: an entry that leaves the folder is refused.
            string zip = Path.Combine(Work, "evil.mup");
            using (var z = new ZipOutputStream(File.Create(zip)))
            {
                // The archive is written directly with SharpZipLib so that it holds an entry whose
                // name climbs out of the target folder.
                z.PutNextEntry(new ZipEntry("../evil.txt"));
                z.Write(new byte[] { 1 }, 0, 1);
            }
            using (var zt = new ZipTools(zip, false))
                Assert.Throws<IOException>(() => zt.DeCompressFolder(Work + "/", true));
            Assert.False(File.Exists(Path.Combine(Work, "evil.txt")));
        }

        [Fact]
        public void CreateBuildsThePackageInTheExportFolderUnlessTheUserStops()
        {
            string export = Folder("out");
            // The form builds its package into the host's export path, so the expected file is
            // looked for there.
            Asm.CurrentHostSettings.ExportPath = export;
            using (var form = new CreatePckForm())
            {
                var text = new List<string>();
                // A restructuring package is given, so the first build runs without any question.
                Field<TextBox>(form, "mc_txtRestrSrcPath").Text = WriteFile("restr.pck", "r");
                // The output file is named after the GUID the form shows, plus ".mup".
                string guid = Field<TextBox>(form, "mc_txtPckGUID").Text;
                // Set up before the click. The text it collects is checked after the build.
                CloseProgress(text);
                Call(form, "mc_btnCreate_Click");
                Assert.True(File.Exists(Path.Combine(export, guid + ".mup")));
                Assert.Contains("Удаление временных фалов", text[0]);

                // Without a restructuring package the user is asked, and "No" stops the build.
                Field<TextBox>(form, "mc_txtRestrSrcPath").Text = "";
                // A new GUID, so the second build cannot be mistaken for the file the first build
                // left behind.
                Call(form, "mc_btnNewGUID_Click");
                guid = Field<TextBox>(form, "mc_txtPckGUID").Text;
                // The warning dialog is answered No, and the error dialog that follows is closed.
                WhenOpen<Form>(f => f.Text == "Внимание", f => f.DialogResult = DialogResult.No);
                WhenOpen<Form>(f => f.Text == "Ошибка", f => f.Close());
                CloseProgress(text);
                Call(form, "mc_btnCreate_Click");
                Assert.False(File.Exists(Path.Combine(export, guid + ".mup")));
                // The refusal is recorded in AsmUp.log under the log path.
                Assert.Contains("Пользователь отказался продолжить процесс сборки пакета", File.ReadAllText(Path.Combine(GenTools.Log.LogPath, "AsmUp.log")));
            }
        }

        /// <summary>
        /// Types the path into an open file dialog and presses its button.
        /// </summary>
        void Pick(string path, string button)
        {
            // Waits for the first form with a button of this text. It puts the path into that
            // form's only editable combo box and clicks the button.
            WhenOpen<Form>(f => Find<Button>(f).Any(c => c.Text == button), f =>
            {
                Find<ComboBox>(f).Single(c => c.DropDownStyle == ComboBoxStyle.DropDown).Text = path;
                Find<Button>(f).First(c => c.Text == button).PerformClick();
            });
        }

        /// <summary>
        /// Returns the direct children of type T, then the matches in each child's subtree,
        /// searched depth-first. A control without children yields nothing.
        /// </summary>
        static IEnumerable<T> Find<T>(Control c) where T : Control
        {
            return c.Controls.OfType<T>().Concat(c.Controls.Cast<Control>().SelectMany(Find<T>));
        }

        [Fact]
        public void TheManagerEditsPathsScriptsAndProtocols()
        {
            using (var form = new CreatePckForm())
            {
                // The form's own root path is changed, so the items added here appear in its tree.
                AsmPath root = Field<AsmPath>(form, "root");
                new AsmPath("dir", "dir", "", root);
                var kept = new AsmFile(WriteFile("src/kept.txt", "k"), root, eFielsTimes.BeforeRestr, eFielsTimes.Never);
                form.Show();
                var tree = Field<TreeView>(form, "mc_tvPath");
                tree.SelectedNode = tree.Nodes[0];
                // Adding under the root node creates a folder with the default alias checked
                // below.
                Call(form, "mc_ctxPathAdd_Click");
                Assert.Equal("не указано", root.Child.Last().Aliase);
                // The higher index is deleted first so that removing it does not shift the lower
                // one. Together the two calls remove both folders and leave the file node.
                foreach (int i in new[] { 2, 0 })
                {
                    tree.SelectedNode = tree.Nodes[0].Nodes[i];
                    Call(form, "mc_ctxPathDel_Click");
                }
                Assert.Empty(root.Child);
                // The file that the tree selects in place of a deleted folder stays.
                Assert.Same(kept, root.Files.Single());
                Assert.Equal("kept.txt", tree.Nodes[0].Nodes.Cast<TreeNode>().Single().Text);

                // A script added by hand, saved to a file and deleted.
                WhenOpen<AddScriptForm>(f => true, f =>
                {
                    Field<TextBox>(f, "mc_txtScriptName").Text = "added";
                    Field<TextBox>(f, "mc_txtScript").Text = "select 'тест'";
                    // This is the fourth flag, and the assert below expects it to give the script
                    // the AfterRestr action.
                    Field<ListView>(f, "mc_lvFlags").Items[3].Checked = true;
                    Call(f, "mc_btnOK_Click");
                });
                // The add handler opens AddScriptForm, which the handler above fills in and
                // confirms.
                Call(form, "mc_ctxScriptsAdd_Click");
                AsmScript script = Field<AsmScripts>(form, "scripts").Scripts.Single();
                Assert.Equal(new object[] { "added", "select 'тест'", eScriptAction.AfterRestr }, new object[] { script.Name, script.Body, script.Action });
                var tabs = Field<TabControl>(form, "mc_tvLogic");
                // The scripts tab and an item are selected first, as a user would, before the
                // script menu handlers run.
                tabs.SelectedTab = Field<TabPage>(form, "tabPage4");
                var list = Field<ListView>(form, "mc_lvScripts");
                list.Items[0].Selected = true;
                // Registered before the call that opens the save dialog.
                Pick(Path.Combine(Work, "saved.sql"), "Save");
                Call(form, "mc_ctxScriptsToFile_Click");
                // Read with Encoding.Default, the encoding the saved script is expected in.
                Assert.Equal(script.Body, File.ReadAllText(Path.Combine(Work, "saved.sql"), Encoding.Default));
                Call(form, "mc_ctxScriptsDelete_Click");
                Assert.Empty(Field<AsmScripts>(form, "scripts").Scripts);
                Assert.Empty(list.Items);

                // A DTS protocol loaded from its file and deleted.
                Pick(WriteFile("p.xml", "<Main><FORMAT_GUID>" + Guid.Empty + "</FORMAT_GUID><PROTOCOL>Обмен</PROTOCOL></Main>"), "Open");
                Call(form, "mc_ctxDTSLoadFromFile_Click");
                Assert.Equal("Обмен", Field<AsmDTSes>(form, "dtses").DTS.Single().Caption);
                tabs.SelectedTab = Field<TabPage>(form, "tabPage6");
                var dts = Field<ListView>(form, "mc_lvDTS");
                dts.Items[0].Selected = true;
                Call(form, "mc_ctxDTSDelete_Click");
                Assert.Empty(Field<AsmDTSes>(form, "dtses").DTS);
                Assert.Empty(dts.Items);
                form.Close();
            }
        }
    }
}
