using System;
using System.Windows.Forms;

namespace TELSAVO
{
    /// <summary>
    /// 정보: the program's name and the assembly's version.
    /// </summary>
    public partial class AboutForm : Form
    {
        public AboutForm()
        {
            InitializeComponent();

            this.labelVersion.Text = "버전 " + typeof(AboutForm).Assembly.GetName().Version.ToString();
        }

        private void c1ButtonOK_Click(object sender, EventArgs e)
        {
            this.Close();
        }
    }
}
