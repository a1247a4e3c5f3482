namespace TELSAVO
{
    partial class ProgressForm
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ProgressForm));
            this.c1Button1 = new C1.Win.C1Input.C1Button();
            this.label1 = new System.Windows.Forms.Label();
            this.labelCheckType = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.labelProjectName = new System.Windows.Forms.Label();
            this.label3 = new System.Windows.Forms.Label();
            this.labelURI = new System.Windows.Forms.Label();
            this.label5 = new System.Windows.Forms.Label();
            this.label6 = new System.Windows.Forms.Label();
            this.labelMaxDepth = new System.Windows.Forms.Label();
            this.labelMaxPage = new System.Windows.Forms.Label();
            this.c1FlexGrid1 = new C1.Win.C1FlexGrid.C1FlexGrid();
            this.label4 = new System.Windows.Forms.Label();
            this.labelLink = new System.Windows.Forms.Label();
            this.pictureBoxCheckLink = new System.Windows.Forms.PictureBox();
            this.labelCheckLink = new System.Windows.Forms.Label();
            this.imageList1 = new System.Windows.Forms.ImageList(this.components);
            this.timer1 = new System.Windows.Forms.Timer(this.components);
            ((System.ComponentModel.ISupportInitialize)(this.c1FlexGrid1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxCheckLink)).BeginInit();
            this.SuspendLayout();
            // 
            // c1Button1
            // 
            this.c1Button1.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.c1Button1.Location = new System.Drawing.Point(574, 431);
            this.c1Button1.Name = "c1Button1";
            this.c1Button1.Size = new System.Drawing.Size(75, 23);
            this.c1Button1.TabIndex = 0;
            this.c1Button1.Text = "평가 중지";
            this.c1Button1.UseVisualStyleBackColor = true;
            this.c1Button1.VisualStyleBaseStyle = C1.Win.C1Input.VisualStyle.Office2007Blue;
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(12, 9);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(65, 12);
            this.label1.TabIndex = 1;
            this.label1.Text = "평가 방법 :";
            // 
            // labelCheckType
            // 
            this.labelCheckType.AutoSize = true;
            this.labelCheckType.Location = new System.Drawing.Point(83, 9);
            this.labelCheckType.Name = "labelCheckType";
            this.labelCheckType.Size = new System.Drawing.Size(57, 12);
            this.labelCheckType.TabIndex = 2;
            this.labelCheckType.Text = "평가 방법";
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(12, 32);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(77, 12);
            this.label2.TabIndex = 3;
            this.label2.Text = "프로젝트 명 :";
            // 
            // labelProjectName
            // 
            this.labelProjectName.AutoSize = true;
            this.labelProjectName.Location = new System.Drawing.Point(95, 32);
            this.labelProjectName.Name = "labelProjectName";
            this.labelProjectName.Size = new System.Drawing.Size(69, 12);
            this.labelProjectName.TabIndex = 4;
            this.labelProjectName.Text = "프로젝트 명";
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(12, 57);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(37, 12);
            this.label3.TabIndex = 5;
            this.label3.Text = "주소 :";
            // 
            // labelURI
            // 
            this.labelURI.AutoSize = true;
            this.labelURI.Location = new System.Drawing.Point(55, 57);
            this.labelURI.Name = "labelURI";
            this.labelURI.Size = new System.Drawing.Size(29, 12);
            this.labelURI.TabIndex = 6;
            this.labelURI.Text = "주소";
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Location = new System.Drawing.Point(326, 32);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(93, 12);
            this.label5.TabIndex = 7;
            this.label5.Text = "최대 깊이 제한 :";
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.Location = new System.Drawing.Point(478, 32);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(117, 12);
            this.label6.TabIndex = 8;
            this.label6.Text = "최대 페이지수 제한 :";
            // 
            // labelMaxDepth
            // 
            this.labelMaxDepth.AutoSize = true;
            this.labelMaxDepth.Location = new System.Drawing.Point(425, 32);
            this.labelMaxDepth.Name = "labelMaxDepth";
            this.labelMaxDepth.Size = new System.Drawing.Size(29, 12);
            this.labelMaxDepth.TabIndex = 9;
            this.labelMaxDepth.Text = "최대";
            // 
            // labelMaxPage
            // 
            this.labelMaxPage.AutoSize = true;
            this.labelMaxPage.Location = new System.Drawing.Point(601, 32);
            this.labelMaxPage.Name = "labelMaxPage";
            this.labelMaxPage.Size = new System.Drawing.Size(29, 12);
            this.labelMaxPage.TabIndex = 10;
            this.labelMaxPage.Text = "최대";
            // 
            // c1FlexGrid1
            // 
            this.c1FlexGrid1.AllowSorting = C1.Win.C1FlexGrid.AllowSortingEnum.None;
            this.c1FlexGrid1.ColumnInfo = resources.GetString("c1FlexGrid1.ColumnInfo");
            this.c1FlexGrid1.ExtendLastCol = true;
            this.c1FlexGrid1.FocusRect = C1.Win.C1FlexGrid.FocusRectEnum.None;
            this.c1FlexGrid1.Location = new System.Drawing.Point(12, 83);
            this.c1FlexGrid1.Name = "c1FlexGrid1";
            this.c1FlexGrid1.Rows.Count = 1;
            this.c1FlexGrid1.Rows.DefaultSize = 18;
            this.c1FlexGrid1.SelectionMode = C1.Win.C1FlexGrid.SelectionModeEnum.Row;
            this.c1FlexGrid1.Size = new System.Drawing.Size(637, 342);
            this.c1FlexGrid1.TabIndex = 11;
            this.c1FlexGrid1.VisualStyle = C1.Win.C1FlexGrid.VisualStyle.Office2007Blue;
            this.c1FlexGrid1.OwnerDrawCell += new C1.Win.C1FlexGrid.OwnerDrawCellEventHandler(this.c1FlexGrid1_OwnerDrawCell);
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(326, 9);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(65, 12);
            this.label4.TabIndex = 12;
            this.label4.Text = "링크 추출 :";
            // 
            // labelLink
            // 
            this.labelLink.AutoSize = true;
            this.labelLink.Location = new System.Drawing.Point(397, 9);
            this.labelLink.Name = "labelLink";
            this.labelLink.Size = new System.Drawing.Size(57, 12);
            this.labelLink.TabIndex = 13;
            this.labelLink.Text = "링크 추출";
            // 
            // pictureBoxCheckLink
            // 
            this.pictureBoxCheckLink.BackgroundImage = global::TELSAVO.Properties.Resources.loading01;
            this.pictureBoxCheckLink.Location = new System.Drawing.Point(263, 181);
            this.pictureBoxCheckLink.Name = "pictureBoxCheckLink";
            this.pictureBoxCheckLink.Size = new System.Drawing.Size(134, 104);
            this.pictureBoxCheckLink.TabIndex = 15;
            this.pictureBoxCheckLink.TabStop = false;
            // 
            // labelCheckLink
            // 
            this.labelCheckLink.AutoSize = true;
            this.labelCheckLink.Location = new System.Drawing.Point(291, 294);
            this.labelCheckLink.Name = "labelCheckLink";
            this.labelCheckLink.Size = new System.Drawing.Size(81, 12);
            this.labelCheckLink.TabIndex = 16;
            this.labelCheckLink.Text = "링크 추출중...";
            // 
            // imageList1
            // 
            this.imageList1.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("imageList1.ImageStream")));
            this.imageList1.TransparentColor = System.Drawing.Color.Transparent;
            this.imageList1.Images.SetKeyName(0, "loading01.png");
            this.imageList1.Images.SetKeyName(1, "loading02.png");
            this.imageList1.Images.SetKeyName(2, "loading03.png");
            this.imageList1.Images.SetKeyName(3, "loading04.png");
            this.imageList1.Images.SetKeyName(4, "loading05.png");
            this.imageList1.Images.SetKeyName(5, "loading06.png");
            this.imageList1.Images.SetKeyName(6, "loading07.png");
            this.imageList1.Images.SetKeyName(7, "loading08.png");
            // 
            // timer1
            // 
            this.timer1.Enabled = true;
            this.timer1.Tick += new System.EventHandler(this.timer1_Tick);
            // 
            // ProgressForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(234)))), ((int)(((byte)(242)))), ((int)(((byte)(251)))));
            this.ClientSize = new System.Drawing.Size(661, 466);
            this.ControlBox = false;
            this.Controls.Add(this.labelCheckLink);
            this.Controls.Add(this.pictureBoxCheckLink);
            this.Controls.Add(this.labelLink);
            this.Controls.Add(this.label4);
            this.Controls.Add(this.c1FlexGrid1);
            this.Controls.Add(this.labelMaxPage);
            this.Controls.Add(this.labelMaxDepth);
            this.Controls.Add(this.label6);
            this.Controls.Add(this.label5);
            this.Controls.Add(this.labelURI);
            this.Controls.Add(this.label3);
            this.Controls.Add(this.labelProjectName);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.labelCheckType);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.c1Button1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.Name = "ProgressForm";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "평가진행현황";
            this.Load += new System.EventHandler(this.ProgressForm_Load);
            ((System.ComponentModel.ISupportInitialize)(this.c1FlexGrid1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxCheckLink)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private C1.Win.C1Input.C1Button c1Button1;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Label labelCheckType;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Label labelProjectName;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.Label labelURI;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.Label label6;
        private System.Windows.Forms.Label labelMaxDepth;
        private System.Windows.Forms.Label labelMaxPage;
        private C1.Win.C1FlexGrid.C1FlexGrid c1FlexGrid1;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.Label labelLink;
        private System.Windows.Forms.PictureBox pictureBoxCheckLink;
        private System.Windows.Forms.Label labelCheckLink;
        private System.Windows.Forms.ImageList imageList1;
        private System.Windows.Forms.Timer timer1;
    }
}
