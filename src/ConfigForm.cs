/*
 * Edits the shared ConfigInfo.Instance in a dialog. The constructor copies its values into the
 * controls through ShowConfig. 확인 writes the controls back into that same instance, calls
 * ConfigInfo.Save, and closes with OK. 취소 closes with Cancel and leaves the instance as it was,
 * even if 기본값 already refilled the controls.
 */
using System;
using System.Windows.Forms;

namespace TELSAVO
{
    /// <summary>
    /// 환경설정: the project folder, link following and its limits (ConfigInfo.Instance).
    /// </summary>
    public partial class ConfigForm : Form
    {
        public ConfigForm()
        {
            InitializeComponent();

            ShowConfig(ConfigInfo.Instance);
        }

        /// <summary>
        /// Each number must lie in its control's range (depth 1–100, pages 1–10000, seconds
        /// 1–3600), because setting NumericUpDown.Value outside Minimum..Maximum throws.
        /// </summary>
        private void ShowConfig(ConfigInfo info)
        {
            this.c1TextProjectFolder.Text = info.ProjectFolder;
            this.checkBoxCheckLink.Checked = info.CheckLink;
            this.numericMaxDepth.Value = info.MaxDepth;
            this.numericMaxPages.Value = info.MaxPages;
            this.numericDownloadTTL.Value = info.DownloadTTL;
        }

        private void c1ButtonProjectFolder_Click(object sender, EventArgs e)
        {
            FolderBrowserDialog folderdlg = new FolderBrowserDialog();
            folderdlg.SelectedPath = this.c1TextProjectFolder.Text;
            if (folderdlg.ShowDialog(this) == DialogResult.OK)
            {
                this.c1TextProjectFolder.Text = folderdlg.SelectedPath;
            }
        }

        private void c1ButtonOK_Click(object sender, EventArgs e)
        {
            ConfigInfo info = ConfigInfo.Instance;
            info.ProjectFolder = this.c1TextProjectFolder.Text;
            info.CheckLink = this.checkBoxCheckLink.Checked;
            // DecimalPlaces is left at 0, so these controls hold whole numbers and the cast to int
            // drops nothing.
            info.MaxDepth = (int)this.numericMaxDepth.Value;
            info.MaxPages = (int)this.numericMaxPages.Value;
            info.DownloadTTL = (int)this.numericDownloadTTL.Value;
            ConfigInfo.Save();

            this.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.Close();
        }

        private void c1ButtonCancel_Click(object sender, EventArgs e)
        {
            this.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.Close();
        }

        /// <summary>Shows the first values; 확인 stores them.</summary>
        private void c1ButtonDefault_Click(object sender, EventArgs e)
        {
            ShowConfig(new ConfigInfo(false));
        }
    }
}
