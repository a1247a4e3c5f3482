/*
 * Collects a project name and pasted source for a check. 검사시작 tests three things in order: the
 * name is not empty, the joined path lies inside the project folder, and the source is not empty.
 * On each failure it shows a message, focuses the field and keeps the dialog open. Callers read
 * the two public fields only after an OK result.
 */
using System;
using System.Windows.Forms;

namespace TELSAVO
{
    public partial class DirectCheckForm : Form
    {
        public string strProjectName = "";

        /// <summary>The pasted source to check.</summary>
        public string strCheckURI = "";

        public DirectCheckForm()
        {
            InitializeComponent();
        }

        private void c1ButtonStartCheck_Click(object sender, EventArgs e)
        {
            if (this.c1TextProjectName.Text.Length == 0)
            {
                MessageBox.Show("프로젝트명을 입력해주세요");
                this.c1TextProjectName.Select();

                return;
            }

            string projectsFolder = ConfigInfo.Instance.ProjectFolder;
            // The name is joined to the folder with a backslash, and ConfigInfo.IsInsideFolder
            // decides whether that path counts as inside the folder.
            if (!ConfigInfo.IsInsideFolder(projectsFolder + "\\" + this.c1TextProjectName.Text, projectsFolder))
            {
                MessageBox.Show("프로젝트명은 프로젝트 폴더 안의 폴더 이름이어야 합니다");
                this.c1TextProjectName.Select();

                return;
            }

            if (this.c1TextSource.Text.Length == 0)
            {
                MessageBox.Show("검사할 소스를 입력해주세요");
                this.c1TextSource.Select();

                return;
            }

            // The fields are set only once all three checks pass, so after Cancel they keep their
            // initial "".
            this.strProjectName = this.c1TextProjectName.Text;
            this.strCheckURI = this.c1TextSource.Text;

            this.DialogResult = System.Windows.Forms.DialogResult.OK;

            this.Close();
        }

        private void c1ButtonCancel_Click(object sender, EventArgs e)
        {
            this.DialogResult = System.Windows.Forms.DialogResult.Cancel;

            this.Close();
        }
    }
}
