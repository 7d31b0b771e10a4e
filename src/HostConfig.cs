/*
 * Host settings dialog that picks a folder for update packages and, when the two-bases check box
 * is on, a folder for exported packages. OK closes it with an OK result, and the chosen paths stay
 * in the text boxes.
 */
using System;
using System.Windows.Forms;
using MalibuSrv;
using GenTools;
using System.Xml.Serialization;

namespace AsmUp
{
    public partial class HostConfig : Form
    {
        public HostConfig()
        {
            InitializeComponent();
        }

        private void mc_btnOK_Click(object sender, EventArgs e)
        {
            DialogResult = DialogResult.OK;
            Close();
        }

        private void mc_chkIsDoubleBase_CheckedChanged(object sender, EventArgs e)
        {
            // One assignment keeps the export text box, its browse button and its label enabled
            // together with the check box. The designer starts all three disabled.
            mc_txtExportPath.Enabled = this.mc_btnSelectExportPath.Enabled = this.label2.Enabled = mc_chkIsDoubleBase.Checked;
        }

        /// <summary>
        /// The folder dialog starts at the application folder, and cancelling leaves the text
        /// unchanged.
        /// </summary>
        private void mc_btnSelectImportPath_Click(object sender, EventArgs e)
        {
            FolderBrowserDialog dlg = new FolderBrowserDialog();
            dlg.SelectedPath = Application.StartupPath;
            if (dlg.ShowDialog() == DialogResult.OK)
            {
                mc_txtImportPath.Text = dlg.SelectedPath;
            }
        }

        private void mc_btnSelectExportPath_Click(object sender, EventArgs e)
        {
            FolderBrowserDialog dlg = new FolderBrowserDialog();
            dlg.SelectedPath = Application.StartupPath;
            if (dlg.ShowDialog() == DialogResult.OK)
            {
                mc_txtExportPath.Text = dlg.SelectedPath;
            }
        }
    }
}
