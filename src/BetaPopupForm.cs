using System;
using System.Windows.Forms;

namespace TELSAVO
{
    /// <summary>
    /// Tells at every start that this is a beta version.
    /// </summary>
    public partial class BetaPopupForm : Form
    {
        public BetaPopupForm()
        {
            InitializeComponent();
        }

        private void c1ButtonOK_Click(object sender, EventArgs e)
        {
            this.Close();
        }
    }
}
