/*
 * Collects the settings for a file or folder check in a modal dialog and hands them back through
 * public fields. The constructor and the Load handler set the defaults, and the event handlers
 * enable or disable options to match the file/folder choice and the Html/Css check choice. Only
 * c1ButtonStartCheck_Click fills the fields, after every validation passes. It then closes with
 * DialogResult.OK, so a caller should read the fields only after that result.
 */
using System;
using System.Diagnostics;
using System.Windows.Forms;
using System.IO;
using C1.Win.C1Input;

namespace TELSAVO
{
    public partial class FileCheckForm : Form
    {
        public string strProjectName = "";

        public string strCheckURI = "";

        /// <summary>
        /// Kept true unless the start handler copies the checkbox value, which the Load handler
        /// also checks.
        /// </summary>
        public bool bCheckRecursive = true;

        public bool bCheckFolder;

        public bool bCheckHtml;

        public bool bCheckCss;

        public eTypeCssProfile eCssCheckType = eTypeCssProfile.ProfileCss21;

        public eTypeDocument eDocumentType;

        public static Process ActiveProcess;

        public FileCheckForm()
        {
            InitializeComponent();

            this.comboBoxEncoding.SelectedIndex = 0;
            this.comboBoxDocType.SelectedIndex = 0;

            this.radioButton1.Select();

            this.radioButtonHtmlCheck.Checked = true;
            this.radioButtonCssCheck.Checked = true;

            // The items stand in eTypeCssProfile's order, so this is the "CSS 레벨 2.1" item.
            this.comboBoxProfile.SelectedIndex = (int)eTypeCssProfile.ProfileCss21;
            this.comboBoxProfile.Enabled = this.radioButtonCssCheck.Checked;
        }

        /// <summary>
        /// Index 0 of comboBoxFileFolder means a single file and index 1 a folder, so the matching
        /// picker fills c1TextURI. A cancelled picker leaves the old text.
        /// </summary>
        private void c1ButtonProjectFolder_Click(object sender, EventArgs e)
        {
            if( this.comboBoxFileFolder.SelectedIndex == 0 )
            {
                OpenFileDialog openfile = new OpenFileDialog();
                openfile.InitialDirectory = "c:\\";
                openfile.Filter = "All files (*.*)|*.*";
                openfile.FilterIndex = 1;
                openfile.RestoreDirectory = true;

                if( openfile.ShowDialog(this) == DialogResult.OK )
                {
                    c1TextURI.Text = openfile.FileName;
                }
                openfile.Dispose();
    
            }
            else if (this.comboBoxFileFolder.SelectedIndex == 1)
            {
                FolderBrowserDialog folderdlg = new FolderBrowserDialog();
                if (folderdlg.ShowDialog(this) == DialogResult.OK)
                {
                    c1TextURI.Text = folderdlg.SelectedPath;
                }
                folderdlg.Dispose();
            }
        }

        /// <summary>
        /// The checks run in a fixed order and each failure returns early, so the dialog stays open
        /// and no field changes. These are the name, the path, the check target, the containment
        /// test, then the delete prompt.
        /// </summary>
        private void c1ButtonStartCheck_Click(object sender, EventArgs e)
        {
            ConfigInfo ci = ConfigInfo.Instance;

			if (this.c1TextProjectName.Text.Length == 0)
			{
				MessageBox.Show("프로젝트명을 입력해주세요");
				this.c1TextProjectName.Select();

				return;
			}

			if (this.c1TextURI.Text.Length == 0)
			{
				MessageBox.Show("검사할 파일을 입력해주세요");
				this.c1TextURI.Select();

				return;
			}

			if (this.radioButtonHtmlCheck.Checked == false && this.radioButtonCssCheck.Checked == false)
			{
				MessageBox.Show("검사대상(Html,Css)을 선택해주세요");

				this.radioButtonHtmlCheck.Select();

				return;
			}

			// The project name becomes a folder name, which must lie inside the projects folder.
			string projectFolder = ci.ProjectFolder + "\\" + this.c1TextProjectName.Text;

			// This containment test must come before the recursive Directory.Delete below, so that
			// a name such as one with ".." segments cannot lead to deleting a folder outside
			// ci.ProjectFolder.
			if (!ConfigInfo.IsInsideFolder(projectFolder, ci.ProjectFolder))
			{
				MessageBox.Show("프로젝트명은 프로젝트 폴더 안의 폴더 이름이어야 합니다");
				this.c1TextProjectName.Select();

				return;
			}

			if (Directory.Exists(projectFolder))
			{
				string msg = "기존에 " + this.c1TextProjectName.Text + " 프로젝트가 존재합니다. 삭제후 진행하시겠습니까?";

				if (MessageBox.Show(this, msg, "TELSAVO", MessageBoxButtons.OKCancel) == DialogResult.Cancel)
				{
					return;
				}

				// If deletion fails, the error text is shown and the dialog stays open, so the
				// user can retry.
				try
				{
					Directory.Delete(projectFolder, true);
				}
				catch (Exception ex)
				{
					MessageBox.Show(ex.Message);
					return;
				}
			}

			this.strProjectName = this.c1TextProjectName.Text;
			this.strCheckURI = this.c1TextURI.Text;
			// Index 0 is "파일", so any other selection counts as a folder check.
			this.bCheckFolder = (this.comboBoxFileFolder.SelectedIndex == 0) ? false : true;
			this.bCheckRecursive = this.checkBoxRecusive.Checked;

			this.bCheckHtml = this.radioButtonHtmlCheck.Checked;
			this.bCheckCss = this.radioButtonCssCheck.Checked;

			// These casts depend on the combo items standing in the same order as the enum
			// members. For example, index 0, "(detect automatically)", becomes eTypeDocument value
			// 0.
			this.eDocumentType = (eTypeDocument)this.comboBoxDocType.SelectedIndex;
			this.eCssCheckType = (eTypeCssProfile)this.comboBoxProfile.SelectedIndex;

			this.DialogResult = System.Windows.Forms.DialogResult.OK;

			this.Close();
        }

        private void c1ButtonCancel_Click(object sender, EventArgs e)
        {
            this.DialogResult = System.Windows.Forms.DialogResult.Cancel;

            this.Close();
        }

        #region Html Check
        /// <summary>
        /// The encoding, document type and message-layout options take effect only for an Html
        /// check, so they follow its checked state.
        /// </summary>
        private void radioButtonHtmlCheck_CheckedChanged(object sender, EventArgs e)
        {
            this.comboBoxEncoding.Enabled = this.radioButtonHtmlCheck.Checked;
            this.comboBoxDocType.Enabled = this.radioButtonHtmlCheck.Checked;

            this.radioButton1.Enabled = this.radioButtonHtmlCheck.Checked;
            this.radioButton2.Enabled = this.radioButtonHtmlCheck.Checked;
        }
        #endregion

        #region Css Check
        private void radioButtonCssCheck_CheckedChanged(object sender, EventArgs e)
        {
            this.comboBoxProfile.Enabled = this.radioButtonCssCheck.Checked;
        }
        #endregion

        /// <summary>
        /// Load runs after the constructor. Setting index 0 raises SelectedIndexChanged, which
        /// clears the path and disables the recursion box. The box stays checked, so a single-file
        /// check still reports bCheckRecursive as true.
        /// </summary>
        private void FileCheckForm_Load(object sender, EventArgs e)
        {
            this.comboBoxFileFolder.SelectedIndex = 0;
            this.checkBoxRecusive.Checked = true;
            this.checkBoxRecusive.Enabled = false;
        }

        private void comboBoxFileFolder_SelectedIndexChanged(object sender, EventArgs e)
        {
            this.checkBoxRecusive.Enabled = (this.comboBoxFileFolder.SelectedIndex == 1) ? true : false;
            // A path chosen in one mode does not fit the other mode, so switching between file and
            // folder clears it.
            this.c1TextURI.Text = "";
        }
    }
}
