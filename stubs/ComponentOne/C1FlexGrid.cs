// Stand-in for ComponentOne's C1.Win.C1FlexGrid: a grid built on a DataGridView whose row 0 is
// the header row, with the members this program calls. ColumnInfo takes the format the program
// writes itself: "count,0,0,0,0,0,Columns:i{Width:..;Name:"..";Caption:"..";DataType:..;}\t...".
using System;
using System.ComponentModel;
using System.Drawing;
using System.Globalization;
using System.IO;
using System.Windows.Forms;

namespace C1.Win.C1FlexGrid
{
    public enum AllowSortingEnum { SingleColumn, None }
    public enum AllowDraggingEnum { Columns, None }
    public enum AllowResizingEnum { Columns, None }
    public enum FocusRectEnum { Light, None }
    public enum SelectionModeEnum { Default, Cell, Row, RowRange }
    public enum ScrollFlags { None, AlwaysVisible }
    public enum VisualStyle { Custom, System, Office2007Blue }
    public enum ImageAlignEnum { CenterCenter }
    public enum DrawModeEnum { Normal, OwnerDraw }
    [Flags] public enum DrawCellFlags { Background = 1, Content = 4 }
    public enum FileFlags { None, AsDisplayed }

    public class CellStyle
    {
        public Color BackColor { get; set; }
        public Color ForeColor { get; set; }
    }

    public class CellStyleCollection
    {
        /// <summary>
        /// In this stub nothing reads this style, so changing it does not change how selected cells
        /// look. C1FlexGrid paints selected cells with its Highlight style.
        /// </summary>
        public CellStyle Highlight { get; } = new CellStyle { BackColor = SystemColors.Highlight, ForeColor = SystemColors.HighlightText };
    }

    public delegate void OwnerDrawCellEventHandler(object sender, OwnerDrawCellEventArgs e);

    public class OwnerDrawCellEventArgs : EventArgs
    {
        private readonly Font font;

        internal OwnerDrawCellEventArgs(int row, int col, Rectangle bounds, Graphics graphics, CellStyle style, string text, Font font)
        {
            Row = row; Col = col; Bounds = bounds; Graphics = graphics; Style = style; Text = text;
            this.font = font;
        }

        public int Row { get; }
        public int Col { get; }
        public Rectangle Bounds { get; }
        public Graphics Graphics { get; }
        public CellStyle Style { get; set; }
        public string Text { get; set; }
        public bool Handled { get; set; }

        public void DrawCell(DrawCellFlags flags)
        {
            if ((flags & DrawCellFlags.Background) != 0)
                using (Brush brush = new SolidBrush(Style.BackColor))
                    Graphics.FillRectangle(brush, Bounds);
            if ((flags & DrawCellFlags.Content) != 0)
                TextRenderer.DrawText(Graphics, Text, font, Bounds, Style.ForeColor,
                    TextFormatFlags.VerticalCenter | TextFormatFlags.Left | TextFormatFlags.EndEllipsis);
        }
    }

    public class Column
    {
        internal readonly DataGridViewColumn view;

        internal Column(DataGridViewColumn view) { this.view = view; }

        public string Name { get { return view.Name; } set { view.Name = value; } }
        public string Caption { get { return view.HeaderText; } set { view.HeaderText = value; } }
        public int Width { get { return view.Width; } set { view.Width = value; } }
        public Type DataType { get; set; }
        /// <summary>
        /// This is ignored in this stub, which always draws an image centered in its cell
        /// (View_CellPainting). C1FlexGrid places the image by this setting.
        /// </summary>
        public ImageAlignEnum ImageAlign { get; set; }
    }

    public class ColumnCollection
    {
        private readonly DataGridView view;

        internal ColumnCollection(DataGridView view) { this.view = view; }

        public int Count { get { return view.Columns.Count; } }

        public Column this[int index] { get { return Wrap(view.Columns[index]); } }

        public Column this[string name]
        {
            get
            {
                foreach (DataGridViewColumn column in view.Columns)
                    if (column.Name == name)
                        return Wrap(column);
                return null;
            }
        }

        public bool Contains(string name) { return this[name] != null; }

        public void Remove(int index) { view.Columns.RemoveAt(index); }

        public Column Add()
        {
            DataGridViewColumn column = new DataGridViewTextBoxColumn();
            view.Columns.Add(column);
            return Wrap(column);
        }

        private static Column Wrap(DataGridViewColumn column)
        {
            if (column.Tag == null)
                column.Tag = new Column(column);
            return (Column)column.Tag;
        }
    }

    public class Row
    {
        private readonly C1FlexGrid grid;

        internal Row(C1FlexGrid grid, int index) { this.grid = grid; Index = index; }

        public int Index { get; }

        public object this[string column]
        {
            get
            {
                Column col = grid.Cols[column];
                if (col == null)
                    throw new ArgumentException("No column named " + column);
                return Index == 0 ? col.Caption : grid.view.Rows[Index - 1].Cells[col.view.Index].Value;
            }
            set { grid.SetData(Index, column, value); }
        }
    }

    public class RowCollection
    {
        private readonly C1FlexGrid grid;

        internal RowCollection(C1FlexGrid grid) { this.grid = grid; }

        /// <summary>Counts the header row too.</summary>
        public int Count
        {
            get { return grid.view.Rows.Count + 1; }
            set
            {
                while (grid.view.Rows.Count > Math.Max(value - 1, 0))
                    grid.view.Rows.RemoveAt(grid.view.Rows.Count - 1);
                while (grid.view.Rows.Count < value - 1)
                    grid.view.Rows.Add();
            }
        }

        public int DefaultSize
        {
            get { return grid.view.RowTemplate.Height; }
            set { grid.view.RowTemplate.Height = value; grid.view.ColumnHeadersHeight = value + 4; }
        }

        public Row this[int index]
        {
            get
            {
                if (index < 0 || index >= Count)
                    throw new ArgumentOutOfRangeException("index");
                return new Row(grid, index);
            }
        }

        public void Remove(int index) { grid.view.Rows.RemoveAt(index - 1); }
    }

    public class C1FlexGrid : UserControl, ISupportInitialize
    {
        internal readonly DataGridView view = new DataGridView();
        private string columnInfo = "";
        private bool extendLastCol;
        private AllowSortingEnum allowSorting;

        public C1FlexGrid()
        {
            view.Dock = DockStyle.Fill;
            view.AllowUserToAddRows = false;
            view.AllowUserToDeleteRows = false;
            view.RowHeadersVisible = false;
            view.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.DisableResizing;
            view.BackgroundColor = SystemColors.Window;
            view.ColumnAdded += delegate { ArrangeColumns(); };
            view.ColumnRemoved += delegate { ArrangeColumns(); };
            view.CellFormatting += View_CellFormatting;
            view.CellPainting += View_CellPainting;
            view.MouseDoubleClick += View_MouseDoubleClick;
            Controls.Add(view);
            Rows = new RowCollection(this);
            Cols = new ColumnCollection(view);
        }

        public event OwnerDrawCellEventHandler OwnerDrawCell;

        public RowCollection Rows { get; }
        public ColumnCollection Cols { get; }
        public CellStyleCollection Styles { get; } = new CellStyleCollection();
        public DrawModeEnum DrawMode { get; set; }
        public string StyleInfo { get; set; }
        /// <summary>
        /// This is only stored in this stub and no rows come from it. C1FlexGrid binds to the data
        /// source and fills its rows from it.
        /// </summary>
        public object DataSource { get; set; }
        public FocusRectEnum FocusRect { get; set; }
        public ScrollFlags ScrollOptions { get; set; }
        public bool ShowSort { get; set; }
        public VisualStyle VisualStyle { get; set; }

        public bool AllowEditing { get { return !view.ReadOnly; } set { view.ReadOnly = !value; } }
        public AllowDraggingEnum AllowDragging
        {
            get { return view.AllowUserToOrderColumns ? AllowDraggingEnum.Columns : AllowDraggingEnum.None; }
            set { view.AllowUserToOrderColumns = value != AllowDraggingEnum.None; }
        }
        public AllowResizingEnum AllowResizing
        {
            get { return view.AllowUserToResizeColumns ? AllowResizingEnum.Columns : AllowResizingEnum.None; }
            set { view.AllowUserToResizeColumns = value != AllowResizingEnum.None; }
        }
        public bool AutoClipboard
        {
            get { return view.ClipboardCopyMode != DataGridViewClipboardCopyMode.Disable; }
            set { view.ClipboardCopyMode = value ? DataGridViewClipboardCopyMode.EnableWithoutHeaderText : DataGridViewClipboardCopyMode.Disable; }
        }
        public AllowSortingEnum AllowSorting { get { return allowSorting; } set { allowSorting = value; ArrangeColumns(); } }
        public bool ExtendLastCol { get { return extendLastCol; } set { extendLastCol = value; ArrangeColumns(); } }

        public SelectionModeEnum SelectionMode
        {
            get { return view.SelectionMode == DataGridViewSelectionMode.CellSelect ? SelectionModeEnum.Cell : view.MultiSelect ? SelectionModeEnum.RowRange : SelectionModeEnum.Row; }
            set
            {
                view.SelectionMode = value == SelectionModeEnum.Cell ? DataGridViewSelectionMode.CellSelect : DataGridViewSelectionMode.FullRowSelect;
                view.MultiSelect = value == SelectionModeEnum.RowRange;
            }
        }

        public string ColumnInfo
        {
            get { return columnInfo; }
            set
            {
                columnInfo = value ?? "";
                view.Columns.Clear();
                int comma = columnInfo.IndexOf(',');
                if (comma <= 0)
                    return;
                int count = int.Parse(columnInfo.Substring(0, comma), CultureInfo.InvariantCulture);
                for (int i = 0; i < count; i++)
                    Cols.Add();
                int at = columnInfo.IndexOf("Columns:", StringComparison.Ordinal);
                if (at < 0)
                    return;
                foreach (string entry in columnInfo.Substring(at + 8).Split(new[] { '\t' }, StringSplitOptions.RemoveEmptyEntries))
                {
                    int brace = entry.IndexOf('{');
                    int index;
                    if (brace < 0 || !int.TryParse(entry.Substring(0, brace), out index) || index >= count)
                        continue;
                    Column column = Cols[index];
                    foreach (string property in entry.Substring(brace + 1).TrimEnd('}').Split(';'))
                    {
                        int colon = property.IndexOf(':');
                        if (colon < 0)
                            continue;
                        string key = property.Substring(0, colon).Trim();
                        string text = property.Substring(colon + 1).Trim().Trim('"');
                        // Only these four keys are applied in this stub and any other key is
                        // dropped. C1FlexGrid restores the other column properties that its
                        // ColumnInfo string holds.
                        if (key == "Width") column.Width = int.Parse(text, CultureInfo.InvariantCulture);
                        else if (key == "Name") column.Name = text;
                        else if (key == "Caption") column.Caption = text;
                        else if (key == "DataType") column.DataType = Type.GetType(text);
                    }
                }
            }
        }

        /// <summary>The selected data row (from 1), or -1 when there is none.</summary>
        public int RowSel { get { return view.CurrentCell == null ? -1 : view.CurrentCell.RowIndex + 1; } }

        /// <summary>Adds a row; the text is split at tabs into the cells from column 0 on.</summary>
        public Row AddItem(string item)
        {
            int index = view.Rows.Add() + 1;
            string[] cells = item.Split('\t');
            for (int i = 0; i < cells.Length && i < Cols.Count; i++)
                SetData(index, i, cells[i]);
            return new Row(this, index);
        }

        /// <summary>Stores the value converted to the column's DataType; false when it can't be.</summary>
        public bool SetData(int row, string column, object value)
        {
            Column col = Cols[column];
            return col != null && SetData(row, col.view.Index, value);
        }

        private bool SetData(int row, int col, object value)
        {
            Column column = Cols[col];
            if (row == 0)
            {
                column.Caption = Convert.ToString(value, CultureInfo.CurrentCulture);
                return true;
            }
            if (value != null && column.DataType != null && !column.DataType.IsInstanceOfType(value))
            {
                try
                {
                    value = Convert.ChangeType(value, column.DataType, CultureInfo.CurrentCulture);
                }
                catch (Exception)
                {
                    return false;
                }
            }
            view.Rows[row - 1].Cells[col].Value = value;
            return true;
        }

        /// <summary>
        /// This stub ignores col and only scrolls vertically to the row. C1FlexGrid also scrolls
        /// horizontally so that the column is shown.
        /// </summary>
        public void ShowCell(int row, int col)
        {
            if (row < 1 || row > view.Rows.Count || view.Rows[row - 1].Displayed)
                return;
            try
            {
                view.FirstDisplayedScrollingRowIndex = row - 1;
            }
            catch (InvalidOperationException)
            {
                // No room to scroll yet (the grid isn't shown).
            }
        }

        /// <summary>Loads the first sheet of an .xls or .xlsx: its first row names the columns.</summary>
        public void LoadExcel(string fileName, FileFlags flags)
        {
            using (FileStream stream = File.Open(fileName, FileMode.Open, FileAccess.Read, FileShare.ReadWrite))
            using (ExcelDataReader.IExcelDataReader reader = ExcelDataReader.ExcelReaderFactory.CreateReader(stream))
            {
                view.Rows.Clear();
                view.Columns.Clear();
                bool header = true;
                while (reader.Read())
                {
                    if (header)
                    {
                        for (int i = 0; i < reader.FieldCount; i++)
                        {
                            Column column = Cols.Add();
                            column.Name = column.Caption = Convert.ToString(reader.GetValue(i), CultureInfo.CurrentCulture);
                        }
                        header = false;
                        continue;
                    }
                    DataGridViewRow row = view.Rows[view.Rows.Add()];
                    for (int i = 0; i < reader.FieldCount && i < view.Columns.Count; i++)
                        row.Cells[i].Value = reader.IsDBNull(i) ? null : Convert.ToString(reader.GetValue(i), CultureInfo.CurrentCulture);
                }
            }
        }

        public void BeginInit() { }
        public void EndInit() { }

        protected override void OnBackColorChanged(EventArgs e)
        {
            base.OnBackColorChanged(e);
            view.BackgroundColor = BackColor;
        }

        private void ArrangeColumns()
        {
            for (int i = 0; i < view.Columns.Count; i++)
            {
                DataGridViewColumn column = view.Columns[i];
                column.SortMode = allowSorting == AllowSortingEnum.None ? DataGridViewColumnSortMode.NotSortable : DataGridViewColumnSortMode.Automatic;
                column.AutoSizeMode = extendLastCol && i == view.Columns.Count - 1 ? DataGridViewAutoSizeColumnMode.Fill : DataGridViewAutoSizeColumnMode.None;
            }
        }

        private void View_CellFormatting(object sender, DataGridViewCellFormattingEventArgs e)
        {
            if (e.Value is Image)
            {
                e.Value = "";
                e.FormattingApplied = true;
            }
        }

        private void View_CellPainting(object sender, DataGridViewCellPaintingEventArgs e)
        {
            if (e.ColumnIndex < 0)
                return;
            bool selected = (e.State & DataGridViewElementStates.Selected) != 0;
            if (DrawMode == DrawModeEnum.OwnerDraw && OwnerDrawCell != null)
            {
                CellStyle style = new CellStyle
                {
                    BackColor = selected ? e.CellStyle.SelectionBackColor : e.CellStyle.BackColor,
                    ForeColor = selected ? e.CellStyle.SelectionForeColor : e.CellStyle.ForeColor
                };
                OwnerDrawCellEventArgs args = new OwnerDrawCellEventArgs(e.RowIndex + 1, e.ColumnIndex, e.CellBounds, e.Graphics,
                    style, Convert.ToString(e.FormattedValue, CultureInfo.CurrentCulture), e.CellStyle.Font ?? Font);
                OwnerDrawCell(this, args);
                if (args.Handled)
                {
                    e.Handled = true;
                    return;
                }
            }
            Image image = e.RowIndex >= 0 ? e.Value as Image : null;
            if (image != null)
            {
                e.Paint(e.ClipBounds, DataGridViewPaintParts.Background | DataGridViewPaintParts.Border | DataGridViewPaintParts.SelectionBackground);
                Rectangle bounds = e.CellBounds;
                e.Graphics.DrawImage(image, bounds.X + (bounds.Width - image.Width) / 2, bounds.Y + (bounds.Height - image.Height) / 2, image.Width, image.Height);
                e.Handled = true;
            }
        }

        /// <summary>
        /// In this stub a double click on the header row or on empty space raises no
        /// MouseDoubleClick. The library control raises it wherever the grid is double-clicked.
        /// </summary>
        private void View_MouseDoubleClick(object sender, MouseEventArgs e)
        {
            if (view.HitTest(e.X, e.Y).RowIndex >= 0)
                OnMouseDoubleClick(e);
        }
    }
}
