/*
 * A RichTextBox fills the control, and a 48-pixel panel docked on the left shows line numbers.
 * Scrolling, text changes, resizing and selection changes in the box all invalidate the panel, so
 * its Paint handler redraws the numbers for the lines now in view. Text, ReadOnly, BackColor and
 * BorderStyle pass through to the inner box.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace TELSAVO
{
    /// <summary>
    /// The source view: a rich text box with the line numbers painted beside the text.
    /// </summary>
    public class LineRichTextBox : UserControl
    {
        private readonly RichTextBox textBox = new RichTextBox();
        private readonly Panel lineNumbers = new Panel();
        /// <summary>
        /// Tells AppendLine whether to write "\n" before its line. Both the Text setter and
        /// AppendLine set it. For example, after Text = "", AppendLine("a") and then
        /// AppendLine("b") give "a\nb".
        /// </summary>
        private bool hasLines;

        public LineRichTextBox()
        {
            textBox.Dock = DockStyle.Fill;
            textBox.WordWrap = false;
            textBox.HideSelection = false;
            textBox.DetectUrls = false;
            textBox.Font = new Font(FontFamily.GenericMonospace, 9F);
            textBox.VScroll += delegate { lineNumbers.Invalidate(); };
            textBox.TextChanged += delegate { lineNumbers.Invalidate(); };
            textBox.Resize += delegate { lineNumbers.Invalidate(); };
            textBox.SelectionChanged += delegate { lineNumbers.Invalidate(); };
            lineNumbers.Dock = DockStyle.Left;
            lineNumbers.Width = 48;
            lineNumbers.BackColor = Color.FromArgb(234, 242, 251);
            lineNumbers.Paint += LineNumbers_Paint;
            // WinForms docks controls in reverse order of the collection, so adding the filling
            // box first lets the left panel take its strip before the box fills the rest.
            Controls.Add(textBox);
            Controls.Add(lineNumbers);
        }

        public bool ReadOnly { get { return textBox.ReadOnly; } set { textBox.ReadOnly = value; } }

        public override string Text
        {
            get { return textBox.Text; }
            set { textBox.Text = value; hasLines = !string.IsNullOrEmpty(value); }
        }

        public override Color BackColor
        {
            get { return textBox == null ? base.BackColor : textBox.BackColor; }
            set { base.BackColor = value; textBox.BackColor = value; }
        }

        public new BorderStyle BorderStyle { get { return textBox.BorderStyle; } set { textBox.BorderStyle = value; } }

        /// <summary>Adds one line to the text.</summary>
        public void AppendLine(string line)
        {
            textBox.AppendText(hasLines ? "\n" + line : line);
            hasLines = true;
            // Appending moves the caret to the end; the view stays at the start of the text.
            textBox.Select(0, 0);
        }

        /// <summary>Puts the caret at that line (from 1) and column, clamped to the text, and scrolls to it.</summary>
        public void Select(int line, int column)
        {
            string[] lines = textBox.Lines;
            if (lines.Length == 0)
                return;
            int row = Math.Min(Math.Max(line, 1), lines.Length) - 1;
            int start = textBox.GetFirstCharIndexFromLine(row);
            textBox.Select(start + Math.Min(Math.Max(column - 1, 0), lines[row].Length), 0);
            textBox.ScrollToCaret();
            textBox.Focus();
            lineNumbers.Invalidate();
        }

        private void LineNumbers_Paint(object sender, PaintEventArgs e)
        {
            // The first visible line comes from the character at point (1,1) of the box.
            int first = textBox.GetLineFromCharIndex(textBox.GetCharIndexFromPosition(new Point(1, 1)));
            int count = textBox.Lines.Length;
            int height = textBox.Font.Height;
            int top = textBox.GetPositionFromCharIndex(textBox.GetFirstCharIndexFromLine(Math.Min(first, Math.Max(count - 1, 0)))).Y;
            // Numbers are 1-based and step by the font height. Drawing stops after the last line
            // or at the panel's bottom.
            for (int i = first; i < count && top < lineNumbers.Height; i++, top += height)
                TextRenderer.DrawText(e.Graphics, (i + 1).ToString(), textBox.Font, new Rectangle(0, top, lineNumbers.Width - 4, height),
                    Color.Gray, TextFormatFlags.Right);
        }
    }
}
