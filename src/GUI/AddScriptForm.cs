/*
 * Shows a dialog that collects a script's name, its body and a combination of action flags. On
 * load, reflection over the eScriptActions enum fills a checkable list, and each item's Tag holds
 * its enum value. The Action property ORs the checked tags together. The body is typed in or read
 * from a file chosen in a file dialog. OK sets the dialog result and closes, after which the
 * caller reads Action, Body and ScriptName.
 */
using System;
using System.IO;
using System.Reflection;
using System.Text;
using System.Windows.Forms;

namespace AsmUp.GUI
{
    public partial class AddScriptForm : Form
    {
        public AddScriptForm()
        {
            InitializeComponent();
        }

        private void AddScriptForm_Load(object sender, EventArgs e)
        {
            LoadActionList();
        }

        /// <summary>
        /// fills the list with every action that has a description
        /// </summary>
        private void LoadActionList()
        {
            try
            {
                // Fields without a FlagDescriptionAttribute, such as the enum's own value field,
                // are skipped by the length check below.
                FieldInfo[] fields = typeof(eScriptActions).GetFields();
                object[] attributes;
                FlagDescriptionAttribute description;
                ListViewItem item;
                foreach (FieldInfo field in fields)
                {
                    attributes = field.GetCustomAttributes(typeof(FlagDescriptionAttribute), false);
                    if (attributes.Length > 0)
                    {
                        description = attributes[0] as FlagDescriptionAttribute;
                        if (description != null)
                        {
                            item = new ListViewItem(description.Description);
                            // The boxed enum value is stored so that Action can combine it later;
                            // GetValue(null) works because enum members are static fields.
                            item.Tag = field.GetValue(null);
                            mc_lvFlags.Items.Add(item);
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }
        }

        internal eScriptActions Action
        {
            get
            {
                // With nothing checked, the result stays 0.
                int result = 0;
                foreach (ListViewItem item in mc_lvFlags.Items)
                {
                    if (item.Tag != null && item.Checked)
                    {
                        // Casting the tag to int unboxes the enum, so it relies on the enum's
                        // underlying type being int. For example, checked items tagged 1 and 4
                        // give 5.
                        result |= (int)item.Tag;
                    }
                }
                return (eScriptActions)result;
            }
        }

        internal string Body
        {
            get { return mc_txtScript.Text; }
        }

        internal string ScriptName
        {
            get { return mc_txtScriptName.Text; }
        }

        private void mc_btnOK_Click(object sender, EventArgs e)
        {
            // The caller sees OK and then reads the properties. Cancel gets its result from the
            // button's DialogResult instead.
            DialogResult = DialogResult.OK;
            Close();
        }

        private void mc_btnFromFile_Click(object sender, EventArgs e)
        {
            OpenFileDialog dialog = new OpenFileDialog();
            // The dialog opens in the Projects folder under the personal folder when that exists,
            // and otherwise in the personal folder itself.
            string personal = Environment.GetFolderPath(Environment.SpecialFolder.Personal);
            if (Directory.Exists(personal + "\\SQL Server Management Studio\\Projects"))
            {
                dialog.InitialDirectory = personal + "\\SQL Server Management Studio\\Projects";
            }
            else
            {
                dialog.InitialDirectory = personal;
            }
            dialog.Multiselect = false;
            dialog.Filter = "T-SQL script files (*.sql)|*.sql|All files (*.*)|*.*";
            dialog.FilterIndex = 1;
            if (dialog.ShowDialog() == DialogResult.OK)
            {
                StreamReader reader = null;
                try
                {
                    reader = new StreamReader(dialog.FileName, Encoding.Default);
                    // If the read fails the error is shown and the script text stays unchanged.
                    mc_txtScript.Text = reader.ReadToEnd();
                }
                catch (Exception ex)
                {
                    GenTools.Log.ExcSave(ex, true);
                }
                finally
                {
                    // The reader is still null if its constructor threw, so only an opened reader
                    // is closed.
                    if (reader != null)
                    {
                        reader.Close();
                    }
                }
            }
        }
    }
}
