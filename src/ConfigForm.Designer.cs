namespace TELSAVO
{
    partial class ConfigForm
    {
        /// <summary>
        /// 필수 디자이너 변수입니다.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form 디자이너에서 생성한 코드

        private void InitializeComponent()
        {
			this.label1 = new System.Windows.Forms.Label();
			this.c1TextProjectFolder = new C1.Win.C1Input.C1TextBox();
			this.c1ButtonProjectFolder = new C1.Win.C1Input.C1Button();
			this.checkBoxCheckLink = new System.Windows.Forms.CheckBox();
			this.label2 = new System.Windows.Forms.Label();
			this.numericMaxDepth = new System.Windows.Forms.NumericUpDown();
			this.label3 = new System.Windows.Forms.Label();
			this.numericMaxPages = new System.Windows.Forms.NumericUpDown();
			this.label4 = new System.Windows.Forms.Label();
			this.numericDownloadTTL = new System.Windows.Forms.NumericUpDown();
			this.c1ButtonDefault = new C1.Win.C1Input.C1Button();
			this.c1ButtonOK = new C1.Win.C1Input.C1Button();
			this.c1ButtonCancel = new C1.Win.C1Input.C1Button();
			((System.ComponentModel.ISupportInitialize)(this.c1TextProjectFolder)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.numericMaxDepth)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.numericMaxPages)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.numericDownloadTTL)).BeginInit();
			this.SuspendLayout();
			// 
			// label1
			// 
			this.label1.AutoSize = true;
			this.label1.ForeColor = System.Drawing.Color.Black;
			this.label1.Location = new System.Drawing.Point(20, 22);
			this.label1.Name = "label1";
			this.label1.TabIndex = 0;
			this.label1.Text = "프로젝트 폴더 : ";
			// 
			// c1TextProjectFolder
			// 
			this.c1TextProjectFolder.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(177)))), ((int)(((byte)(187)))), ((int)(((byte)(198)))));
			this.c1TextProjectFolder.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.c1TextProjectFolder.Location = new System.Drawing.Point(136, 20);
			this.c1TextProjectFolder.Name = "c1TextProjectFolder";
			this.c1TextProjectFolder.Size = new System.Drawing.Size(293, 19);
			this.c1TextProjectFolder.TabIndex = 1;
			this.c1TextProjectFolder.Tag = null;
			this.c1TextProjectFolder.VisualStyle = C1.Win.C1Input.VisualStyle.Office2007Blue;
			this.c1TextProjectFolder.VisualStyleBaseStyle = C1.Win.C1Input.VisualStyle.Office2007Blue;
			// 
			// c1ButtonProjectFolder
			// 
			this.c1ButtonProjectFolder.Location = new System.Drawing.Point(435, 20);
			this.c1ButtonProjectFolder.Name = "c1ButtonProjectFolder";
			this.c1ButtonProjectFolder.Size = new System.Drawing.Size(36, 19);
			this.c1ButtonProjectFolder.TabIndex = 2;
			this.c1ButtonProjectFolder.Text = "...";
			this.c1ButtonProjectFolder.UseVisualStyleBackColor = true;
			this.c1ButtonProjectFolder.VisualStyleBaseStyle = C1.Win.C1Input.VisualStyle.Office2007Blue;
			this.c1ButtonProjectFolder.Click += new System.EventHandler(this.c1ButtonProjectFolder_Click);
			// 
			// checkBoxCheckLink
			// 
			this.checkBoxCheckLink.AutoSize = true;
			this.checkBoxCheckLink.Location = new System.Drawing.Point(22, 52);
			this.checkBoxCheckLink.Name = "checkBoxCheckLink";
			this.checkBoxCheckLink.TabIndex = 3;
			this.checkBoxCheckLink.Text = "링크 추출 (링크된 페이지 검사)";
			this.checkBoxCheckLink.UseVisualStyleBackColor = true;
			// 
			// label2
			// 
			this.label2.AutoSize = true;
			this.label2.ForeColor = System.Drawing.Color.Black;
			this.label2.Location = new System.Drawing.Point(20, 84);
			this.label2.Name = "label2";
			this.label2.TabIndex = 4;
			this.label2.Text = "최대 깊이 제한 : ";
			// 
			// numericMaxDepth
			// 
			this.numericMaxDepth.Location = new System.Drawing.Point(136, 80);
			this.numericMaxDepth.Maximum = new decimal(new int[] { 100, 0, 0, 0 });
			this.numericMaxDepth.Minimum = new decimal(new int[] { 1, 0, 0, 0 });
			this.numericMaxDepth.Name = "numericMaxDepth";
			this.numericMaxDepth.Size = new System.Drawing.Size(80, 21);
			this.numericMaxDepth.TabIndex = 5;
			// 
			// label3
			// 
			this.label3.AutoSize = true;
			this.label3.ForeColor = System.Drawing.Color.Black;
			this.label3.Location = new System.Drawing.Point(20, 112);
			this.label3.Name = "label3";
			this.label3.TabIndex = 6;
			this.label3.Text = "최대 페이지수 제한 : ";
			// 
			// numericMaxPages
			// 
			this.numericMaxPages.Location = new System.Drawing.Point(136, 108);
			this.numericMaxPages.Maximum = new decimal(new int[] { 10000, 0, 0, 0 });
			this.numericMaxPages.Minimum = new decimal(new int[] { 1, 0, 0, 0 });
			this.numericMaxPages.Name = "numericMaxPages";
			this.numericMaxPages.Size = new System.Drawing.Size(80, 21);
			this.numericMaxPages.TabIndex = 7;
			// 
			// label4
			// 
			this.label4.AutoSize = true;
			this.label4.ForeColor = System.Drawing.Color.Black;
			this.label4.Location = new System.Drawing.Point(20, 140);
			this.label4.Name = "label4";
			this.label4.TabIndex = 8;
			this.label4.Text = "다운로드 제한 시간(초) : ";
			// 
			// numericDownloadTTL
			// 
			this.numericDownloadTTL.Location = new System.Drawing.Point(166, 136);
			this.numericDownloadTTL.Maximum = new decimal(new int[] { 3600, 0, 0, 0 });
			this.numericDownloadTTL.Minimum = new decimal(new int[] { 1, 0, 0, 0 });
			this.numericDownloadTTL.Name = "numericDownloadTTL";
			this.numericDownloadTTL.Size = new System.Drawing.Size(80, 21);
			this.numericDownloadTTL.TabIndex = 9;
			// 
			// c1ButtonDefault
			// 
			this.c1ButtonDefault.Location = new System.Drawing.Point(20, 180);
			this.c1ButtonDefault.Name = "c1ButtonDefault";
			this.c1ButtonDefault.Size = new System.Drawing.Size(75, 23);
			this.c1ButtonDefault.TabIndex = 10;
			this.c1ButtonDefault.Text = "기본값";
			this.c1ButtonDefault.UseVisualStyleBackColor = true;
			this.c1ButtonDefault.VisualStyleBaseStyle = C1.Win.C1Input.VisualStyle.Office2007Blue;
			this.c1ButtonDefault.Click += new System.EventHandler(this.c1ButtonDefault_Click);
			// 
			// c1ButtonOK
			// 
			this.c1ButtonOK.Location = new System.Drawing.Point(315, 180);
			this.c1ButtonOK.Name = "c1ButtonOK";
			this.c1ButtonOK.Size = new System.Drawing.Size(75, 23);
			this.c1ButtonOK.TabIndex = 11;
			this.c1ButtonOK.Text = "확인";
			this.c1ButtonOK.UseVisualStyleBackColor = true;
			this.c1ButtonOK.VisualStyleBaseStyle = C1.Win.C1Input.VisualStyle.Office2007Blue;
			this.c1ButtonOK.Click += new System.EventHandler(this.c1ButtonOK_Click);
			// 
			// c1ButtonCancel
			// 
			this.c1ButtonCancel.Location = new System.Drawing.Point(396, 180);
			this.c1ButtonCancel.Name = "c1ButtonCancel";
			this.c1ButtonCancel.Size = new System.Drawing.Size(75, 23);
			this.c1ButtonCancel.TabIndex = 12;
			this.c1ButtonCancel.Text = "취소";
			this.c1ButtonCancel.UseVisualStyleBackColor = true;
			this.c1ButtonCancel.VisualStyleBaseStyle = C1.Win.C1Input.VisualStyle.Office2007Blue;
			this.c1ButtonCancel.Click += new System.EventHandler(this.c1ButtonCancel_Click);
			// 
			// ConfigForm
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 12F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(234)))), ((int)(((byte)(242)))), ((int)(((byte)(251)))));
			this.ClientSize = new System.Drawing.Size(495, 220);
			this.Controls.Add(this.label1);
			this.Controls.Add(this.c1TextProjectFolder);
			this.Controls.Add(this.c1ButtonProjectFolder);
			this.Controls.Add(this.checkBoxCheckLink);
			this.Controls.Add(this.label2);
			this.Controls.Add(this.numericMaxDepth);
			this.Controls.Add(this.label3);
			this.Controls.Add(this.numericMaxPages);
			this.Controls.Add(this.label4);
			this.Controls.Add(this.numericDownloadTTL);
			this.Controls.Add(this.c1ButtonDefault);
			this.Controls.Add(this.c1ButtonOK);
			this.Controls.Add(this.c1ButtonCancel);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "ConfigForm";
			this.ShowIcon = false;
			this.ShowInTaskbar = false;
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
			this.Text = "환경설정";
			((System.ComponentModel.ISupportInitialize)(this.c1TextProjectFolder)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.numericMaxDepth)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.numericMaxPages)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.numericDownloadTTL)).EndInit();
			this.ResumeLayout(false);
			this.PerformLayout();

        }

        #endregion
        private System.Windows.Forms.Label label1;
        private C1.Win.C1Input.C1TextBox c1TextProjectFolder;
        private C1.Win.C1Input.C1Button c1ButtonProjectFolder;
        private System.Windows.Forms.CheckBox checkBoxCheckLink;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.NumericUpDown numericMaxDepth;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.NumericUpDown numericMaxPages;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.NumericUpDown numericDownloadTTL;
        private C1.Win.C1Input.C1Button c1ButtonDefault;
        private C1.Win.C1Input.C1Button c1ButtonOK;
        private C1.Win.C1Input.C1Button c1ButtonCancel;
    }
}
