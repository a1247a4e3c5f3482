/*
 * Starts the Windows Forms message loop with MainForm as the main window.
 */
using System;
using System.Windows.Forms;

namespace TELSAVO
{
    static class Program
    {
        [STAThread]
        static void Main()
        {
            Application.Run(new MainForm());
        }
    }
}
