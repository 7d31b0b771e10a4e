/*
 * Read-only history window that lists each package status from the host settings, one grid row per
 * status.
 */
using System;
using System.Windows.Forms;

namespace AsmUp.GUI
{
    public partial class PackageHistoryForm : Form
    {
        public PackageHistoryForm()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Each row gives the description, the package and the status change date. An empty
        /// description is shown as a fixed placeholder text. Any exception is swallowed, including
        /// the one thrown if TryLoad returns null, and leaves whatever rows were already added.
        /// </summary>
        private void PackageHistoryForm_Load(object sender, EventArgs e)
        {
            try
            {
                HostSettings settings = HostSettings.TryLoad();
                foreach (MupStatus m in settings.PackageStatuses)
                {
                    mc_gridLog.Rows.Add(
                        new object[] 
                        { 
                            m.MupDescription == "" ? "Описание для файла обновления не задано" :m.MupDescription, 
                            m.Package, 
                            m.ChgStateDate.ToString() 
                        });
                }
            }
            catch 
            {
            }
        }

        private void mc_btnExit_Click(object sender, EventArgs e)
        {
            this.Close();
        }
    }
}
