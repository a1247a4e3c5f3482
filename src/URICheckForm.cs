/*
 * Shows a modal dialog that gathers the settings for checking a site by URI: project name, URI,
 * HTML and CSS check choices, document type, CSS profile, and lists of pages to include or
 * exclude. The start button checks the inputs and resolves the project folder under
 * ConfigInfo.ProjectFolder. If that folder already exists, it asks before deleting it. It then
 * copies the control values into the public fields and closes with DialogResult.OK, so the caller
 * reads those fields only after ShowDialog returns OK. The page-setting button passes copies of
 * the URI lists to PageSettingForm and takes its lists back only when that dialog returns OK.
 */
using System;
using System.Windows.Forms;
using System.IO;
using C1.Win.C1Input;

namespace TELSAVO
{
    public partial class URICheckForm : Form
    {
        /// <summary>
        /// Like the fields below, this is written only by c1ButtonStartCheck_Click, after every
        /// input check has passed and just before the dialog closes with OK.
        /// </summary>
        public string strProjectName = "";

        public string strCheckURI = "";

        public bool bCheckHtml;

        public bool bCheckCss;

        /// <summary>
        /// This default lasts only until the dialog is confirmed, when comboBoxProfile's index
        /// overwrites it.
        /// </summary>
        public eTypeCssProfile eCssCheckType = eTypeCssProfile.ProfileCss21;

        public eTypeDocument eDocumentType;

        /// <summary>
        /// c1ButtonPageSetting_Click replaces these list objects with PageSettingForm's lists when
        /// that dialog returns OK.
        /// </summary>
        public System.Collections.ArrayList arrIncludeURI = new System.Collections.ArrayList();
        public System.Collections.ArrayList arrExcludeURI = new System.Collections.ArrayList();

        public URICheckForm()
        {
            InitializeComponent();

            // Index 0 is the "(detect automatically)" entry in both lists.
            this.comboBoxEncoding.SelectedIndex = 0;
            this.comboBoxDocType.SelectedIndex = 0;

            this.radioButton1.Select();

            this.radioButtonHtmlCheck.Checked = true;
            this.radioButtonCssCheck.Checked = true;

            // The items stand in eTypeCssProfile's order, so this is the "CSS 레벨 2.1" item.
            this.comboBoxProfile.SelectedIndex = (int)eTypeCssProfile.ProfileCss21;
            this.comboBoxProfile.Enabled = this.radioButtonCssCheck.Checked;
        }

        private void c1ButtonPageSetting_Click(object sender, EventArgs e)
        {
            PageSettingForm dlg = new PageSettingForm();
            // AddRange copies the elements into the dialog's own lists, so edits made there leave
            // these lists untouched if the dialog is cancelled.
            dlg.arrIncludeURI.AddRange(this.arrIncludeURI);
            dlg.arrExcludeURI.AddRange(this.arrExcludeURI);
            if (dlg.ShowDialog(this) == DialogResult.OK)
            {
                // From here on, the form holds the dialog's list objects rather than its own.
                this.arrIncludeURI = dlg.arrIncludeURI;
                this.arrExcludeURI = dlg.arrExcludeURI;
            }
        }

        private void c1ButtonStartCheck_Click(object sender, EventArgs e)
        {
            ConfigInfo ci = ConfigInfo.Instance;

            // Each failed check shows a message, focuses the field to correct and returns, which
            // leaves the dialog open.
            if (this.c1TextProjectName.Text.Length == 0)
            {
                MessageBox.Show("프로젝트명을 입력해주세요");
                this.c1TextProjectName.Select();

                return;
            }

            if (this.c1TextURI.Text.Length == 0)
            {
                MessageBox.Show("검사할 URI를 입력해주세요");
                this.c1TextURI.Select();

                return;
            }

            if (this.radioButtonHtmlCheck.Checked == false && this.radioButtonCssCheck.Checked == false)
            {
                MessageBox.Show("검사대상(Html,Css)을 선택해주세요");

                this.radioButtonHtmlCheck.Select();

                return;
            }

            // For example, a ProjectFolder of "C:\P" and the name "A" give "C:\P\A". The path is
            // tested against ProjectFolder before the recursive delete below is allowed to run on
            // it.
            string projectFolder = ci.ProjectFolder + "\\" + this.c1TextProjectName.Text;

            if (!ConfigInfo.IsInsideFolder(projectFolder, ci.ProjectFolder))
            {
                MessageBox.Show("프로젝트명은 프로젝트 폴더 안의 폴더 이름이어야 합니다");
                this.c1TextProjectName.Select();

                return;
            }

            if (Directory.Exists(projectFolder))
            {
                string msg = "기존에 " + this.c1TextProjectName.Text + " 프로젝트가 존재합니다. 삭제후 진행하시겠습니까?";

                // Cancel keeps the existing folder and leaves the dialog open.
                if (MessageBox.Show(this, msg, "TELSAVO", MessageBoxButtons.OKCancel) == DialogResult.Cancel)
                {
                    return;
                }

                try
                {
                    // A failure is shown and the dialog stays open. A recursive delete that fails
                    // can leave part of the folder already removed.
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

            this.bCheckHtml = this.radioButtonHtmlCheck.Checked;
            this.bCheckCss = this.radioButtonCssCheck.Checked;

            // Both casts go by list position, as in FileCheckForm.
            this.eDocumentType = (eTypeDocument)this.comboBoxDocType.SelectedIndex;
            this.eCssCheckType = (eTypeCssProfile)this.comboBoxProfile.SelectedIndex;

            // ShowDialog returns this value to the caller, which then reads the fields set above.
            this.DialogResult = System.Windows.Forms.DialogResult.OK;

            this.Close();
        }

        private void c1ButtonCancel_Click(object sender, EventArgs e)
        {
            this.DialogResult = System.Windows.Forms.DialogResult.Cancel;

            this.Close();
        }

        #region Html Check
        private void radioButtonHtmlCheck_CheckedChanged(object sender, EventArgs e)
        {
            // The encoding, document type and message-layout options are enabled only while the
            // HTML check is chosen.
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
    }
}
