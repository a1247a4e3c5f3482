/*
 * Shows a progress dialog for a check run: a header of run settings, and a grid with one row per
 * link whose download, HTML and CSS cells are updated as the run proceeds. Callers add a row with
 * SetLinkURL, keep the returned row index, and pass it to SetDepth, SetDownload, SetValidateHtml
 * and SetValidateCss. While links are being found, ShowCheckLinkForm(true) hides the grid and
 * cycles a loading animation. A row put into extraction by SetDepth gets an animated bar in its
 * depth cell: timer1 rewrites that cell so it repaints, and each repaint advances nPct.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace TELSAVO
{
    public partial class ProgressForm : Form
    {
        /// <summary>
        /// Grid row whose depth cell draws the progress bar; 0 means none, since row 0 is the
        /// header row.
        /// </summary>
        private int nCurrentExtRow;
        private System.Windows.Forms.Timer MainRefreshTimer = new System.Windows.Forms.Timer();
        private Pen _pen;
        private Bitmap _bmp;
        private int nPct;
        /// <summary>
        /// Animation frame number from 1 to 8, used to build the image key "loading0N.png".
        /// </summary>
        private int nTimerPos = 1;

        public ProgressForm()
        {
            InitializeComponent();
        }

        /// <summary>
        /// A CheckType matching none of the three branches leaves labelCheckType's text unchanged.
        /// </summary>
        public void SetProjectInfo(eCheckType CheckType, String ProjectName, String CheckURI, bool bLink, int MaxDepth, int MaxPages)
        {
            if (CheckType == eCheckType.CheckTypeURI)
            {
                this.labelCheckType.Text = "URI를 이용한 검사";
            }
            else if (CheckType == eCheckType.CheckTypeFile)
            {
                this.labelCheckType.Text = "파일을 이용한 검사";
            }
            else if (CheckType == eCheckType.CheckTypeDirect)
            {
                this.labelCheckType.Text = "직접 입력을 통한 검사";
            }
            this.labelProjectName.Text = ProjectName;
            this.labelURI.Text = CheckURI;
            this.labelLink.Text = (bLink == true) ? "YES" : "NO";
            this.labelMaxDepth.Text = MaxDepth.ToString();
            this.labelMaxPage.Text = MaxPages.ToString();
        }

        public void ShowCheckLinkForm(bool bShow)
        {
            if (bShow == true)
            {
                this.pictureBoxCheckLink.Show();
                this.labelCheckLink.Show();
                this.c1FlexGrid1.Hide();
                MainRefreshTimer.Interval = 300;
                // Removing the handler before adding it keeps repeated calls from attaching it
                // twice, which would advance two frames per tick.
                MainRefreshTimer.Tick -= new EventHandler(MainRefreshTimer_Tick);
                MainRefreshTimer.Tick += new EventHandler(MainRefreshTimer_Tick);
                MainRefreshTimer.Start();
            }
            else
            {
                this.pictureBoxCheckLink.Hide();
                this.labelCheckLink.Hide();
                this.c1FlexGrid1.Show();
                MainRefreshTimer.Stop();
            }
        }

        public void MainRefreshTimer_Tick(object sender, EventArgs e)
        {
            // Frames cycle 2, 3, …, 8, 1, 2, …; these match the eight keys set in imageList1.
            nTimerPos++;
            if (nTimerPos == 9)
            {
                nTimerPos = 1;
            }

            String strPng = "loading0" + nTimerPos.ToString() + ".png";
            pictureBoxCheckLink.Image = GetImage(strPng);
            pictureBoxCheckLink.Refresh();
        }

        /// <summary>
        /// A key missing from imageList1 falls back to the first frame rather than returning null.
        /// </summary>
        private Image GetImage(String imageName)
        {
            if (imageList1.Images[imageName] != null)
            {
                return imageList1.Images[imageName];
            }
            return imageList1.Images["loading01.png"];
        }

        public int SetLinkURL(String strURL, int nDepth)
        {
            // The first cell holds the row count before the add; the header counts, so the first
            // data row shows "1".
            C1.Win.C1FlexGrid.Row RowItem = this.c1FlexGrid1.AddItem(this.c1FlexGrid1.Rows.Count.ToString());
            this.c1FlexGrid1.SetData(RowItem.Index, "uri", strURL);
            this.c1FlexGrid1.SetData(RowItem.Index, "depth", nDepth.ToString());

            this.c1FlexGrid1.SetData(RowItem.Index, "download", "--");
            this.c1FlexGrid1.SetData(RowItem.Index, "validatehtml", "--");
            this.c1FlexGrid1.SetData(RowItem.Index, "validatecss", "--");

            return RowItem.Index;
        }
        /// <summary>
        /// nDepth 0 reads the stored depth and makes this row the extracting row; a nonzero nDepth
        /// stores it and ends the bar. Both return the depth.
        /// </summary>
        public int SetDepth(int nRow, int nDepth)
        {
            // ShowCell scrolls the grid so the updated row is visible.
            this.c1FlexGrid1.ShowCell(nRow, 0);
            if (nDepth == 0)
            {
                C1.Win.C1FlexGrid.Row row = this.c1FlexGrid1.Rows[nRow];
                // The cast assumes the cell holds a string, as SetLinkURL and this method store.
                String sdep = (String)row["depth"];
                // The refresh timer's "추출중" text is not a number, so the parse is skipped and 0
                // is returned.
                if (!sdep.StartsWith("추출중"))
                {
                    nDepth = int.Parse(sdep);
                    nCurrentExtRow = nRow;
                }
            }
            else
            {
                this.c1FlexGrid1.SetData(nRow, "depth", nDepth.ToString());
                nCurrentExtRow = 0;
            }
          
            return nDepth;
        }
        public void SetDownload(int nRow, bool bSuccess)
        {
            this.c1FlexGrid1.ShowCell(nRow, 0);
            if (bSuccess == true)
            {
                this.c1FlexGrid1.SetData(nRow, "download", "다운완료");
            }
            else
            {
                this.c1FlexGrid1.SetData(nRow, "download", "다운실패");
            }
        }
        public void SetValidateHtml(int nRow, bool bSuccess)
        {
            if (bSuccess == true)
            {
                this.c1FlexGrid1.SetData(nRow, "validatehtml", "평가완료");
            }
            else
            {
                this.c1FlexGrid1.SetData(nRow, "validatehtml", "평가실패");
            }
        }
        public void SetValidateCss(int nRow, bool bSuccess)
        {
            if (bSuccess == true)
            {
                this.c1FlexGrid1.SetData(nRow, "validatecss", "평가완료");
            }
            else
            {
                this.c1FlexGrid1.SetData(nRow, "validatecss", "평가실패");
            }
        }


        private void ProgressForm_Load(object sender, EventArgs e)
        {
            ShowCheckLinkForm(false);

            // OwnerDrawCell is raised only in OwnerDraw mode.
            this.c1FlexGrid1.DrawMode = C1.Win.C1FlexGrid.DrawModeEnum.OwnerDraw;
            // 바탕무늬
            Color clr = Color.FromArgb(150, this.c1FlexGrid1.Styles.Highlight.ForeColor);
            _pen = new Pen(clr, 1.0f);
            // The 100×20 gradient bitmap, running from transparent to clr, is stretched over the
            // bar in OwnerDrawCell.
            _bmp = new Bitmap(100, 20);
            Rectangle rc = Rectangle.Empty;
            rc.Size = _bmp.Size;
            using (Graphics gfx = Graphics.FromImage(_bmp))
            {
                using (Brush br = new System.Drawing.Drawing2D.LinearGradientBrush(rc, Color.Transparent, clr, System.Drawing.Drawing2D.LinearGradientMode.Horizontal))
                {
                    gfx.FillRectangle(br, rc);
                }
            }
        }

        private void c1FlexGrid1_OwnerDrawCell(object sender, C1.Win.C1FlexGrid.OwnerDrawCellEventArgs e)
        {
            // Only the depth column of data rows is custom drawn; all other cells keep the grid's
            // default drawing.
            if (this.c1FlexGrid1.Cols[e.Col].Name == "depth" && e.Row > 0)
            {
                if (e.Row == nCurrentExtRow)
                {
                    // Each repaint adds 4, from 0 up to 100 in 25 steps; the repaint after 100
                    // starts again at 0.
                    if (nPct < 100)
                    {
                        nPct += 4;
                    }
                    else
                    {
                        nPct = 0;
                    }

                    e.Style = this.c1FlexGrid1.Styles.Highlight;
                    // 선택된 효과를 이용해서 칸을 채운다.
                    e.DrawCell(C1.Win.C1FlexGrid.DrawCellFlags.Background);

                    // 사각형을 그린다. 
                    Rectangle rc = e.Bounds;
                    // The border shrinks by one pixel so that DrawRectangle's right and bottom
                    // edges stay inside the cell.
                    rc.Width -= 1;
                    rc.Height -= 1;
                    e.Graphics.DrawRectangle(_pen, rc);

                    // 바를 그린다.
                    rc = e.Bounds;
                    rc.Inflate(-2, -2);
                    // Example: a cell 60 wide is 56 after Inflate; with nPct 48 the bar is 56 * 48
                    // / 100 = 26 pixels wide.
                    rc.Width = rc.Width * nPct / 100;
                    e.Graphics.DrawImage(_bmp, rc);

                    // 글자를 그린다.
                    e.Text = "추출중";
                    e.DrawCell(C1.Win.C1FlexGrid.DrawCellFlags.Content);
                    // Handled stops the grid from drawing the default content over the bar.
                    e.Handled = true;
                }
            }
        }

        private void timer1_Tick(object sender, EventArgs e)
        {
            if (nCurrentExtRow > 0)
            {
                // Changing the cell value makes the grid repaint it, which is what advances the
                // bar. The stored text is the one SetDepth checks for.
                this.c1FlexGrid1.SetData(nCurrentExtRow, "depth", "추출중" + nPct.ToString());
            }
        }
    }
}
