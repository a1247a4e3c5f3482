using System;
using System.Drawing;
using System.Windows.Forms;
using System.Collections;
using System.ComponentModel;
using System.IO;
using C1.Win.C1FlexGrid;

namespace TELSAVO
{
	/// <summary>
	/// 특정 페이지 포함/제외 설정 팝업창
	/// </summary>
	public class PageSettingForm : System.Windows.Forms.Form
	{
		private System.ComponentModel.IContainer components = null;
		private C1.Win.C1FlexGrid.C1FlexGrid c1FlexGridInclude;
		private C1.Win.C1Input.C1Button c1ButtonCancel;
		private C1.Win.C1Input.C1Button c1ButtonStartCheck;
		private System.Windows.Forms.GroupBox groupBox1;
		private System.Windows.Forms.Label label1;
		private C1.Win.C1Input.C1Button c1ButtonIncludeAdd;
		private C1.Win.C1Input.C1TextBox c1TextIncludePage;

		/// <summary>
		/// Shared with the caller in both directions: Load reads these string entries, and the
		/// confirm button clears and refills them.
		/// </summary>
		public System.Collections.ArrayList arrIncludeURI = new System.Collections.ArrayList();
		public System.Collections.ArrayList arrExcludeURI = new System.Collections.ArrayList();
		private System.Windows.Forms.GroupBox groupBox2;
		private System.Windows.Forms.Label label2;
		private C1.Win.C1Input.C1Button c1ButtonExcludeAdd;
		private C1.Win.C1Input.C1TextBox c1TextExcludePage;
		private C1.Win.C1FlexGrid.C1FlexGrid c1FlexGridExclude;
        private C1.Win.C1Input.C1Button c1ButtonImportExcel;

		public PageSettingForm()
		{
			InitializeComponent();
		}
		
		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				if (components != null) 
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}

		#region Windows Form Designer generated code

		private void InitializeComponent()
		{
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(PageSettingForm));
			this.groupBox1 = new System.Windows.Forms.GroupBox();
			this.c1ButtonImportExcel = new C1.Win.C1Input.C1Button();
			this.label1 = new System.Windows.Forms.Label();
			this.c1ButtonIncludeAdd = new C1.Win.C1Input.C1Button();
			this.c1TextIncludePage = new C1.Win.C1Input.C1TextBox();
			this.c1FlexGridInclude = new C1.Win.C1FlexGrid.C1FlexGrid();
			this.c1ButtonCancel = new C1.Win.C1Input.C1Button();
			this.c1ButtonStartCheck = new C1.Win.C1Input.C1Button();
			this.groupBox2 = new System.Windows.Forms.GroupBox();
			this.label2 = new System.Windows.Forms.Label();
			this.c1ButtonExcludeAdd = new C1.Win.C1Input.C1Button();
			this.c1TextExcludePage = new C1.Win.C1Input.C1TextBox();
			this.c1FlexGridExclude = new C1.Win.C1FlexGrid.C1FlexGrid();
			this.groupBox1.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.c1TextIncludePage)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.c1FlexGridInclude)).BeginInit();
			this.groupBox2.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.c1TextExcludePage)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.c1FlexGridExclude)).BeginInit();
			this.SuspendLayout();
			// 
			// groupBox1
			// 
			this.groupBox1.Controls.Add(this.c1ButtonImportExcel);
			this.groupBox1.Controls.Add(this.label1);
			this.groupBox1.Controls.Add(this.c1ButtonIncludeAdd);
			this.groupBox1.Controls.Add(this.c1TextIncludePage);
			this.groupBox1.Controls.Add(this.c1FlexGridInclude);
			this.groupBox1.Location = new System.Drawing.Point(12, 12);
			this.groupBox1.Name = "groupBox1";
			this.groupBox1.Size = new System.Drawing.Size(509, 140);
			this.groupBox1.TabIndex = 0;
			this.groupBox1.TabStop = false;
			this.groupBox1.Text = "포함페이지";
			// 
			// c1ButtonImportExcel
			// 
			this.c1ButtonImportExcel.Location = new System.Drawing.Point(454, 111);
			this.c1ButtonImportExcel.Name = "c1ButtonImportExcel";
			this.c1ButtonImportExcel.Size = new System.Drawing.Size(49, 19);
			this.c1ButtonImportExcel.TabIndex = 5;
			this.c1ButtonImportExcel.Text = "Excel";
			this.c1ButtonImportExcel.TextAlign = System.Drawing.ContentAlignment.TopCenter;
			this.c1ButtonImportExcel.UseVisualStyleBackColor = true;
			this.c1ButtonImportExcel.VisualStyleBaseStyle = C1.Win.C1Input.VisualStyle.Office2007Blue;
			this.c1ButtonImportExcel.Click += new System.EventHandler(this.c1ButtonImportExcel_Click);
			// 
			// label1
			// 
			this.label1.AutoSize = true;
			this.label1.ForeColor = System.Drawing.Color.Black;
			this.label1.Location = new System.Drawing.Point(6, 115);
			this.label1.Name = "label1";
			this.label1.Size = new System.Drawing.Size(41, 12);
			this.label1.TabIndex = 2;
			this.label1.Text = "http://";
			// 
			// c1ButtonIncludeAdd
			// 
			this.c1ButtonIncludeAdd.Location = new System.Drawing.Point(373, 111);
			this.c1ButtonIncludeAdd.Name = "c1ButtonIncludeAdd";
			this.c1ButtonIncludeAdd.Size = new System.Drawing.Size(75, 19);
			this.c1ButtonIncludeAdd.TabIndex = 4;
			this.c1ButtonIncludeAdd.Text = "추가";
			this.c1ButtonIncludeAdd.TextAlign = System.Drawing.ContentAlignment.TopCenter;
			this.c1ButtonIncludeAdd.UseVisualStyleBackColor = true;
			this.c1ButtonIncludeAdd.VisualStyleBaseStyle = C1.Win.C1Input.VisualStyle.Office2007Blue;
			this.c1ButtonIncludeAdd.Click += new System.EventHandler(this.c1ButtonIncludeAdd_Click);
			// 
			// c1TextIncludePage
			// 
			this.c1TextIncludePage.BorderColor = System.Drawing.Color.FromArgb(((System.Byte)(177)), ((System.Byte)(187)), ((System.Byte)(198)));
			this.c1TextIncludePage.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.c1TextIncludePage.Location = new System.Drawing.Point(52, 111);
			this.c1TextIncludePage.Name = "c1TextIncludePage";
			this.c1TextIncludePage.Size = new System.Drawing.Size(315, 19);
			this.c1TextIncludePage.TabIndex = 3;
			this.c1TextIncludePage.Tag = null;
			this.c1TextIncludePage.VisualStyle = C1.Win.C1Input.VisualStyle.Office2007Blue;
			this.c1TextIncludePage.VisualStyleBaseStyle = C1.Win.C1Input.VisualStyle.Office2007Blue;
			// 
			// c1FlexGridInclude
			// 
			this.c1FlexGridInclude.AllowDragging = C1.Win.C1FlexGrid.AllowDraggingEnum.None;
			this.c1FlexGridInclude.AllowEditing = false;
			this.c1FlexGridInclude.AllowResizing = C1.Win.C1FlexGrid.AllowResizingEnum.None;
			this.c1FlexGridInclude.AllowSorting = C1.Win.C1FlexGrid.AllowSortingEnum.None;
			this.c1FlexGridInclude.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(234)), ((System.Byte)(242)), ((System.Byte)(251)));
			this.c1FlexGridInclude.ColumnInfo = "1,0,0,0,0,0,Columns:0{Width:300;Name:\"URI\";Caption:\"URI\";}\t";
			this.c1FlexGridInclude.ExtendLastCol = true;
			this.c1FlexGridInclude.Location = new System.Drawing.Point(6, 20);
			this.c1FlexGridInclude.Name = "c1FlexGridInclude";
			this.c1FlexGridInclude.Rows.Count = 1;
			this.c1FlexGridInclude.Rows.DefaultSize = 18;
			this.c1FlexGridInclude.SelectionMode = C1.Win.C1FlexGrid.SelectionModeEnum.Cell;
			this.c1FlexGridInclude.Size = new System.Drawing.Size(497, 85);
			this.c1FlexGridInclude.StyleInfo = resources.GetString("c1FlexGridInclude.StyleInfo");
			this.c1FlexGridInclude.TabIndex = 1;
			this.c1FlexGridInclude.VisualStyle = C1.Win.C1FlexGrid.VisualStyle.Office2007Blue;
			// 
			// c1ButtonCancel
			// 
			this.c1ButtonCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			this.c1ButtonCancel.Location = new System.Drawing.Point(446, 305);
			this.c1ButtonCancel.Name = "c1ButtonCancel";
			this.c1ButtonCancel.Size = new System.Drawing.Size(75, 23);
			this.c1ButtonCancel.TabIndex = 11;
			this.c1ButtonCancel.Text = "취소";
			this.c1ButtonCancel.UseVisualStyleBackColor = true;
			this.c1ButtonCancel.VisualStyleBaseStyle = C1.Win.C1Input.VisualStyle.Office2007Blue;
			this.c1ButtonCancel.Click += new System.EventHandler(this.c1ButtonCancel_Click);
			// 
			// c1ButtonStartCheck
			// 
			this.c1ButtonStartCheck.DialogResult = System.Windows.Forms.DialogResult.OK;
			this.c1ButtonStartCheck.Location = new System.Drawing.Point(365, 305);
			this.c1ButtonStartCheck.Name = "c1ButtonStartCheck";
			this.c1ButtonStartCheck.Size = new System.Drawing.Size(75, 23);
			this.c1ButtonStartCheck.TabIndex = 10;
			this.c1ButtonStartCheck.Text = "확인";
			this.c1ButtonStartCheck.UseVisualStyleBackColor = true;
			this.c1ButtonStartCheck.VisualStyleBaseStyle = C1.Win.C1Input.VisualStyle.Office2007Blue;
			this.c1ButtonStartCheck.Click += new System.EventHandler(this.c1ButtonStartCheck_Click);
			// 
			// groupBox2
			// 
			this.groupBox2.Controls.Add(this.label2);
			this.groupBox2.Controls.Add(this.c1ButtonExcludeAdd);
			this.groupBox2.Controls.Add(this.c1TextExcludePage);
			this.groupBox2.Controls.Add(this.c1FlexGridExclude);
			this.groupBox2.Location = new System.Drawing.Point(12, 158);
			this.groupBox2.Name = "groupBox2";
			this.groupBox2.Size = new System.Drawing.Size(509, 141);
			this.groupBox2.TabIndex = 5;
			this.groupBox2.TabStop = false;
			this.groupBox2.Text = "제외페이지";
			// 
			// label2
			// 
			this.label2.AutoSize = true;
			this.label2.ForeColor = System.Drawing.Color.Black;
			this.label2.Location = new System.Drawing.Point(6, 115);
			this.label2.Name = "label2";
			this.label2.Size = new System.Drawing.Size(41, 12);
			this.label2.TabIndex = 7;
			this.label2.Text = "http://";
			// 
			// c1ButtonExcludeAdd
			// 
			this.c1ButtonExcludeAdd.Location = new System.Drawing.Point(428, 111);
			this.c1ButtonExcludeAdd.Name = "c1ButtonExcludeAdd";
			this.c1ButtonExcludeAdd.Size = new System.Drawing.Size(75, 19);
			this.c1ButtonExcludeAdd.TabIndex = 9;
			this.c1ButtonExcludeAdd.Text = "추가";
			this.c1ButtonExcludeAdd.TextAlign = System.Drawing.ContentAlignment.TopCenter;
			this.c1ButtonExcludeAdd.UseVisualStyleBackColor = true;
			this.c1ButtonExcludeAdd.VisualStyleBaseStyle = C1.Win.C1Input.VisualStyle.Office2007Blue;
			this.c1ButtonExcludeAdd.Click += new System.EventHandler(this.c1ButtonExcludeAdd_Click);
			// 
			// c1TextExcludePage
			// 
			this.c1TextExcludePage.BorderColor = System.Drawing.Color.FromArgb(((System.Byte)(177)), ((System.Byte)(187)), ((System.Byte)(198)));
			this.c1TextExcludePage.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.c1TextExcludePage.Location = new System.Drawing.Point(52, 111);
			this.c1TextExcludePage.Name = "c1TextExcludePage";
			this.c1TextExcludePage.Size = new System.Drawing.Size(370, 19);
			this.c1TextExcludePage.TabIndex = 8;
			this.c1TextExcludePage.Tag = null;
			this.c1TextExcludePage.VisualStyle = C1.Win.C1Input.VisualStyle.Office2007Blue;
			this.c1TextExcludePage.VisualStyleBaseStyle = C1.Win.C1Input.VisualStyle.Office2007Blue;
			// 
			// c1FlexGridExclude
			// 
			this.c1FlexGridExclude.AllowDragging = C1.Win.C1FlexGrid.AllowDraggingEnum.None;
			this.c1FlexGridExclude.AllowEditing = false;
			this.c1FlexGridExclude.AllowResizing = C1.Win.C1FlexGrid.AllowResizingEnum.None;
			this.c1FlexGridExclude.AllowSorting = C1.Win.C1FlexGrid.AllowSortingEnum.None;
			this.c1FlexGridExclude.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(234)), ((System.Byte)(242)), ((System.Byte)(251)));
			this.c1FlexGridExclude.ColumnInfo = "1,0,0,0,0,0,Columns:0{Width:300;Name:\"URI\";Caption:\"URI\";}\t";
			this.c1FlexGridExclude.ExtendLastCol = true;
			this.c1FlexGridExclude.Location = new System.Drawing.Point(6, 20);
			this.c1FlexGridExclude.Name = "c1FlexGridExclude";
			this.c1FlexGridExclude.Rows.Count = 1;
			this.c1FlexGridExclude.Rows.DefaultSize = 18;
			this.c1FlexGridExclude.SelectionMode = C1.Win.C1FlexGrid.SelectionModeEnum.Cell;
			this.c1FlexGridExclude.Size = new System.Drawing.Size(497, 85);
			this.c1FlexGridExclude.StyleInfo = resources.GetString("c1FlexGridExclude.StyleInfo");
			this.c1FlexGridExclude.TabIndex = 6;
			this.c1FlexGridExclude.VisualStyle = C1.Win.C1FlexGrid.VisualStyle.Office2007Blue;
			// 
			// PageSettingForm
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 12F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(234)), ((System.Byte)(242)), ((System.Byte)(251)));
			this.ClientSize = new System.Drawing.Size(527, 333);
			this.ControlBox = false;
			this.Controls.Add(this.groupBox2);
			this.Controls.Add(this.c1ButtonCancel);
			this.Controls.Add(this.c1ButtonStartCheck);
			this.Controls.Add(this.groupBox1);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "PageSettingForm";
			this.ShowIcon = false;
			this.ShowInTaskbar = false;
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
			this.Text = "특정페이지 포함/제외 설정";
			this.Load += new System.EventHandler(this.PageSettingForm_Load);
			this.groupBox1.ResumeLayout(false);
			this.groupBox1.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.c1TextIncludePage)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.c1FlexGridInclude)).EndInit();
			this.groupBox2.ResumeLayout(false);
			this.groupBox2.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.c1TextExcludePage)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.c1FlexGridExclude)).EndInit();
			this.ResumeLayout(false);

		}
		#endregion

		private void c1ButtonIncludeAdd_Click(object sender, System.EventArgs e)
		{
			string strNewURI = c1TextIncludePage.Text.Trim();
			if(!strNewURI.StartsWith("http"))
			{
				// "http://" 없이 주소가 입력되었을 경우 덧붙인다.
				strNewURI = "http://" + strNewURI;
			}

			//중복체크
			for(int i = 1; i < c1FlexGridInclude.Rows.Count; i++)
			{
				Row temp = c1FlexGridInclude.Rows[i];
				string URI = (string)temp["URI"];
				if(URI != null && URI.ToLower().CompareTo(strNewURI.ToLower()) == 0)
				{
					MessageBox.Show("이미 입력된 URI입니다.");
					return;
				}
			}

			// AddItem appends a row holding the string in the first column, the only column.
			c1FlexGridInclude.AddItem(strNewURI);
			c1TextIncludePage.Text = "";
		}

		private void c1ButtonExcludeAdd_Click(object sender, System.EventArgs e)
		{
			string strNewURI = c1TextExcludePage.Text.Trim();
			if(!strNewURI.StartsWith("http"))
			{
				// "http://" 없이 주소가 입력되었을 경우 덧붙인다.
				strNewURI = "http://" + strNewURI;
			}

			//중복체크
			for(int i = 1; i < c1FlexGridExclude.Rows.Count; i++)
			{
				Row temp = c1FlexGridExclude.Rows[i];
				string URI = (string)temp["URI"];
				if(URI.ToLower().CompareTo(strNewURI.ToLower()) == 0)
				{
					MessageBox.Show("이미 입력된 URI입니다.");
					return;
				}
			}

			c1FlexGridExclude.AddItem(strNewURI);
			c1TextExcludePage.Text = "";
		}

		/// <summary>
		/// The button's DialogResult is OK, so the dialog returns OK unless the catch below resets
		/// it.
		/// </summary>
		private void c1ButtonStartCheck_Click(object sender, System.EventArgs e)
		{
			// The lists are emptied first so they end up mirroring only what is in the grids now.
			arrIncludeURI.Clear();
			arrExcludeURI.Clear();

			//리스트 그리드에 있는 URI 파싱
			try
			{
				for(int i = 1; i < c1FlexGridInclude.Rows.Count; i++)
				{
					Row listRow = c1FlexGridInclude.Rows[i];
					string URI = (string)listRow["URI"];

					// Null and whitespace-only cells are skipped. Duplicates are not checked again
					// here.
					if(URI == null)
						continue;

					URI = URI.Trim();
					if(URI.Length == 0)
						continue;
					
					arrIncludeURI.Add(URI);
				}

				for(int i = 1; i < c1FlexGridExclude.Rows.Count; i++)
				{
					Row listRow = c1FlexGridExclude.Rows[i];
					string URI = (string)listRow["URI"];

					if(URI == null)
						continue;

					URI = URI.Trim();
					if(URI.Length == 0)
						continue;
					
					arrExcludeURI.Add(URI);
				}
			}
			catch(Exception ex)
			{
				// A row that can't be read keeps the dialog open, so the caller keeps its lists.
				MessageBox.Show(ex.Message);
				this.DialogResult = DialogResult.None;
				return;
			}

			Close();
		}

		private void c1ButtonCancel_Click(object sender, System.EventArgs e)
		{
			Close();
		}

		/// <summary>
		/// Removes rows from the last down to 1 so indexes don't shift and the header row survives.
		/// It then rebuilds both grids from the lists, so the lists must be set before the form is
		/// shown.
		/// </summary>
		private void PageSettingForm_Load(object sender, System.EventArgs e)
		{	
			//Include 리스트 재설정
			for(int i = c1FlexGridInclude.Rows.Count -1; i > 0; i--)
				c1FlexGridInclude.Rows.Remove(i);

			//Exclude 리스트 재설정
			for(int i = c1FlexGridExclude.Rows.Count -1; i > 0; i--)
				c1FlexGridExclude.Rows.Remove(i);

			for(int i = 0; i < arrIncludeURI.Count; i++)
				c1FlexGridInclude.AddItem((string)arrIncludeURI[i]);

			for(int i = 0; i < arrExcludeURI.Count; i++)
				c1FlexGridExclude.AddItem((string)arrExcludeURI[i]);
		}  

        private void c1ButtonImportExcel_Click(object sender, System.EventArgs e)
        {
            // The working directory is saved here and restored after a file is chosen, on both the
            // success path and the wrong-format path.
            string oldPath = System.IO.Directory.GetCurrentDirectory();
            OpenFileDialog dlg = new OpenFileDialog();
            dlg.Filter = "Excel (*.xls, *.xlsx)|*.xls;*.xlsx";
            if (dlg.ShowDialog() == DialogResult.OK)
            {

                try
                {
                    // The grid font is kept and reassigned after loading so the grid keeps its
                    // original look.
                    Font _font = c1FlexGridInclude.Font;
                    c1FlexGridInclude.DataSource = null;
                    // LoadExcel replaces the grid's columns and rows with the sheet's contents as
                    // displayed.
                    c1FlexGridInclude.LoadExcel(dlg.FileName, FileFlags.AsDisplayed);
                    if (c1FlexGridInclude.Cols.Contains("URI"))
                    {
                        // Puts "URI" back into the header cell and resets the width to the
                        // designer's 300.
                        c1FlexGridInclude.SetData(0, "URI", "URI");
                        c1FlexGridInclude.Cols["URI"].Width = 300;
                        // Removes every column but the URI column, working from the end so the
                        // remaining indexes don't shift. Only the URI column survives.
                        for (int i = c1FlexGridInclude.Cols.Count - 1; i >= 0; i--)
                        {
                            if (c1FlexGridInclude.Cols[i].Name != "URI")
                                c1FlexGridInclude.Cols.Remove(i);
                        }
                        c1FlexGridInclude.Font = _font;
                    }
                    else
                    {
                        MessageBox.Show("Wrong Format Excel File!");
                        // The wrong-format branch keeps the loaded rows. It ensures column 0
                        // exists and renames it "URI", because the Add buttons and the confirm
                        // button read cells by that name.
                        if (c1FlexGridInclude.Cols.Count == 0)
                            c1FlexGridInclude.Cols.Add();
                        c1FlexGridInclude.Cols[0].Name = "URI";
                        c1FlexGridInclude.Cols[0].Caption = "URI";
                        c1FlexGridInclude.Font = _font;
                        System.IO.Directory.SetCurrentDirectory(oldPath);
                        dlg.Dispose();
                        return;
                    }

                }
                catch(Exception ex)
                {
                    // Only a message is shown. Whatever LoadExcel already put into the grid stays
                    // there.
                    MessageBox.Show("Unable to open Excel file: " + ex.Message);
                }

                System.IO.Directory.SetCurrentDirectory(oldPath);
            }
            dlg.Dispose();
        }
	}
}
