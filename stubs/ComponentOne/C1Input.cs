// Stand-in for ComponentOne's C1.Win.C1Input controls: plain WinForms controls with the
// members this program's forms set.
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace C1.Win.C1Input
{
    public enum VisualStyle { Custom, System, Office2007Blue }

    public class C1Button : Button
    {
        public VisualStyle VisualStyleBaseStyle { get; set; }
    }

    public class C1TextBox : TextBox, ISupportInitialize
    {
        public Color BorderColor { get; set; }
        public VisualStyle VisualStyle { get; set; }
        public VisualStyle VisualStyleBaseStyle { get; set; }

        public void BeginInit() { }
        public void EndInit() { }
    }
}
