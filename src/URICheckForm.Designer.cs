namespace TELSAVO
{
    partial class URICheckForm
    {
        /// <summary>
        /// 필수 디자이너 변수입니다.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// 사용 중인 모든 리소스를 정리합니다.
        /// </summary>
        /// <param name="disposing">관리되는 리소스를 삭제해야 하면 true이고, 그렇지 않으면 false입니다.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form 디자이너에서 생성한 코드

        /// <summary>
        /// 디자이너 지원에 필요한 메서드입니다.
        /// 이 메서드의 내용을 코드 편집기로 수정하지 마십시오.
        /// </summary>
        private void InitializeComponent()
        {
			this.comboBoxEncoding = new System.Windows.Forms.ComboBox();
			this.radioButton2 = new System.Windows.Forms.RadioButton();
			this.radioButton1 = new System.Windows.Forms.RadioButton();
			this.groupBox1 = new System.Windows.Forms.GroupBox();
			this.comboBoxDocType = new System.Windows.Forms.ComboBox();
			this.label4 = new System.Windows.Forms.Label();
			this.label3 = new System.Windows.Forms.Label();
			this.radioButtonHtmlCheck = new System.Windows.Forms.RadioButton();
			this.c1TextURI = new C1.Win.C1Input.C1TextBox();
			this.label2 = new System.Windows.Forms.Label();
			this.label1 = new System.Windows.Forms.Label();
			this.c1TextProjectName = new C1.Win.C1Input.C1TextBox();
			this.c1ButtonCancel = new C1.Win.C1Input.C1Button();
			this.c1ButtonStartCheck = new C1.Win.C1Input.C1Button();
			this.c1ButtonPageSetting = new C1.Win.C1Input.C1Button();
			this.groupBox2 = new System.Windows.Forms.GroupBox();
			this.comboBoxProfile = new System.Windows.Forms.ComboBox();
			this.label6 = new System.Windows.Forms.Label();
			this.radioButtonCssCheck = new System.Windows.Forms.RadioButton();
			this.groupBox1.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.c1TextURI)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.c1TextProjectName)).BeginInit();
			this.groupBox2.SuspendLayout();
			this.SuspendLayout();
			// 
			// comboBoxEncoding
			// 
			this.comboBoxEncoding.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(234)))), ((int)(((byte)(242)))), ((int)(((byte)(251)))));
			this.comboBoxEncoding.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.comboBoxEncoding.FormattingEnabled = true;
			this.comboBoxEncoding.Items.AddRange(new object[] {
            "(detect automatically)",
            "utf-8 (Unicode, worldwide)",
            "utf-16 (Unicode, worldwide)",
            "euc-kr (Korean)",
            "ksc_5601 (Korean)"});
			this.comboBoxEncoding.Location = new System.Drawing.Point(156, 24);
			this.comboBoxEncoding.Name = "comboBoxEncoding";
			this.comboBoxEncoding.Size = new System.Drawing.Size(299, 20);
			this.comboBoxEncoding.TabIndex = 5;
			// 
			// radioButton2
			// 
			this.radioButton2.AutoSize = true;
			this.radioButton2.Location = new System.Drawing.Point(237, 85);
			this.radioButton2.Name = "radioButton2";
			this.radioButton2.Size = new System.Drawing.Size(203, 16);
			this.radioButton2.TabIndex = 8;
			this.radioButton2.TabStop = true;
			this.radioButton2.Text = "Group Error Messages by Type";
			this.radioButton2.UseVisualStyleBackColor = true;
			// 
			// radioButton1
			// 
			this.radioButton1.AutoSize = true;
			this.radioButton1.Location = new System.Drawing.Point(22, 85);
			this.radioButton1.Name = "radioButton1";
			this.radioButton1.Size = new System.Drawing.Size(180, 16);
			this.radioButton1.TabIndex = 7;
			this.radioButton1.TabStop = true;
			this.radioButton1.Text = "List Messages Sequentially";
			this.radioButton1.UseVisualStyleBackColor = true;
			// 
			// groupBox1
			// 
			this.groupBox1.Controls.Add(this.comboBoxDocType);
			this.groupBox1.Controls.Add(this.comboBoxEncoding);
			this.groupBox1.Controls.Add(this.radioButton2);
			this.groupBox1.Controls.Add(this.radioButton1);
			this.groupBox1.Controls.Add(this.label4);
			this.groupBox1.Controls.Add(this.label3);
			this.groupBox1.ForeColor = System.Drawing.Color.Black;
			this.groupBox1.Location = new System.Drawing.Point(40, 93);
			this.groupBox1.Name = "groupBox1";
			this.groupBox1.Size = new System.Drawing.Size(475, 115);
			this.groupBox1.TabIndex = 14;
			this.groupBox1.TabStop = false;
			// 
			// comboBoxDocType
			// 
			this.comboBoxDocType.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(234)))), ((int)(((byte)(242)))), ((int)(((byte)(251)))));
			this.comboBoxDocType.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.comboBoxDocType.FormattingEnabled = true;
			this.comboBoxDocType.Items.AddRange(new object[] {
            "(detect automatically)",
            "XHTML 1.0",
            "HTML 4.01",
            "XHTML 1.1",
            "HTML 3.2",
            "HTML 2.0"});
			this.comboBoxDocType.Location = new System.Drawing.Point(156, 50);
			this.comboBoxDocType.Name = "comboBoxDocType";
			this.comboBoxDocType.Size = new System.Drawing.Size(299, 20);
			this.comboBoxDocType.TabIndex = 6;
			// 
			// label4
			// 
			this.label4.AutoSize = true;
			this.label4.ForeColor = System.Drawing.Color.Black;
			this.label4.Location = new System.Drawing.Point(20, 55);
			this.label4.Name = "label4";
			this.label4.Size = new System.Drawing.Size(103, 12);
			this.label4.TabIndex = 16;
			this.label4.Text = "Document Type :";
			// 
			// label3
			// 
			this.label3.AutoSize = true;
			this.label3.ForeColor = System.Drawing.Color.Black;
			this.label3.Location = new System.Drawing.Point(20, 27);
			this.label3.Name = "label3";
			this.label3.Size = new System.Drawing.Size(129, 12);
			this.label3.TabIndex = 15;
			this.label3.Text = "Character Encoding : ";
			// 
			// radioButtonHtmlCheck
			// 
			this.radioButtonHtmlCheck.AutoSize = true;
			this.radioButtonHtmlCheck.Location = new System.Drawing.Point(48, 92);
			this.radioButtonHtmlCheck.Name = "radioButtonHtmlCheck";
			this.radioButtonHtmlCheck.Size = new System.Drawing.Size(88, 16);
			this.radioButtonHtmlCheck.TabIndex = 4;
			this.radioButtonHtmlCheck.TabStop = true;
			this.radioButtonHtmlCheck.Text = "Html Check";
			this.radioButtonHtmlCheck.UseVisualStyleBackColor = true;
			this.radioButtonHtmlCheck.CheckedChanged += new System.EventHandler(this.radioButtonHtmlCheck_CheckedChanged);
			// 
			// c1TextURI
			// 
			this.c1TextURI.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(177)))), ((int)(((byte)(187)))), ((int)(((byte)(198)))));
			this.c1TextURI.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.c1TextURI.Location = new System.Drawing.Point(136, 46);
			this.c1TextURI.Name = "c1TextURI";
			this.c1TextURI.Size = new System.Drawing.Size(378, 19);
			this.c1TextURI.TabIndex = 2;
			this.c1TextURI.Tag = null;
			this.c1TextURI.VisualStyle = C1.Win.C1Input.VisualStyle.Office2007Blue;
			this.c1TextURI.VisualStyleBaseStyle = C1.Win.C1Input.VisualStyle.Office2007Blue;
			// 
			// label2
			// 
			this.label2.AutoSize = true;
			this.label2.ForeColor = System.Drawing.Color.Black;
			this.label2.Location = new System.Drawing.Point(37, 22);
			this.label2.Name = "label2";
			this.label2.Size = new System.Drawing.Size(77, 12);
			this.label2.TabIndex = 13;
			this.label2.Text = "프로젝트명 : ";
			// 
			// label1
			// 
			this.label1.AutoSize = true;
			this.label1.ForeColor = System.Drawing.Color.Black;
			this.label1.Location = new System.Drawing.Point(37, 48);
			this.label1.Name = "label1";
			this.label1.Size = new System.Drawing.Size(37, 12);
			this.label1.TabIndex = 18;
			this.label1.Text = "URI : ";
			// 
			// c1TextProjectName
			// 
			this.c1TextProjectName.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(177)))), ((int)(((byte)(187)))), ((int)(((byte)(198)))));
			this.c1TextProjectName.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.c1TextProjectName.Location = new System.Drawing.Point(136, 20);
			this.c1TextProjectName.Name = "c1TextProjectName";
			this.c1TextProjectName.Size = new System.Drawing.Size(378, 19);
			this.c1TextProjectName.TabIndex = 1;
			this.c1TextProjectName.Tag = null;
			this.c1TextProjectName.VisualStyle = C1.Win.C1Input.VisualStyle.Office2007Blue;
			this.c1TextProjectName.VisualStyleBaseStyle = C1.Win.C1Input.VisualStyle.Office2007Blue;
			// 
			// c1ButtonCancel
			// 
			this.c1ButtonCancel.Location = new System.Drawing.Point(438, 297);
			this.c1ButtonCancel.Name = "c1ButtonCancel";
			this.c1ButtonCancel.Size = new System.Drawing.Size(75, 23);
			this.c1ButtonCancel.TabIndex = 12;
			this.c1ButtonCancel.Text = "취소";
			this.c1ButtonCancel.UseVisualStyleBackColor = true;
			this.c1ButtonCancel.VisualStyleBaseStyle = C1.Win.C1Input.VisualStyle.Office2007Blue;
			this.c1ButtonCancel.Click += new System.EventHandler(this.c1ButtonCancel_Click);
			// 
			// c1ButtonStartCheck
			// 
			this.c1ButtonStartCheck.Location = new System.Drawing.Point(357, 297);
			this.c1ButtonStartCheck.Name = "c1ButtonStartCheck";
			this.c1ButtonStartCheck.Size = new System.Drawing.Size(75, 23);
			this.c1ButtonStartCheck.TabIndex = 11;
			this.c1ButtonStartCheck.Text = "검사시작";
			this.c1ButtonStartCheck.UseVisualStyleBackColor = true;
			this.c1ButtonStartCheck.VisualStyleBaseStyle = C1.Win.C1Input.VisualStyle.Office2007Blue;
			this.c1ButtonStartCheck.Click += new System.EventHandler(this.c1ButtonStartCheck_Click);
			// 
			// c1ButtonPageSetting
			// 
			this.c1ButtonPageSetting.Location = new System.Drawing.Point(40, 297);
			this.c1ButtonPageSetting.Name = "c1ButtonPageSetting";
			this.c1ButtonPageSetting.Size = new System.Drawing.Size(150, 23);
			this.c1ButtonPageSetting.TabIndex = 3;
			this.c1ButtonPageSetting.Text = "특정페이지 포함/제외";
			this.c1ButtonPageSetting.UseVisualStyleBackColor = true;
			this.c1ButtonPageSetting.VisualStyleBaseStyle = C1.Win.C1Input.VisualStyle.Office2007Blue;
			this.c1ButtonPageSetting.Click += new System.EventHandler(this.c1ButtonPageSetting_Click);
			// 
			// groupBox2
			// 
			this.groupBox2.Controls.Add(this.comboBoxProfile);
			this.groupBox2.Controls.Add(this.label6);
			this.groupBox2.ForeColor = System.Drawing.Color.Black;
			this.groupBox2.Location = new System.Drawing.Point(40, 222);
			this.groupBox2.Name = "groupBox2";
			this.groupBox2.Size = new System.Drawing.Size(475, 61);
			this.groupBox2.TabIndex = 19;
			this.groupBox2.TabStop = false;
			// 
			// comboBoxProfile
			// 
			this.comboBoxProfile.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(234)))), ((int)(((byte)(242)))), ((int)(((byte)(251)))));
			this.comboBoxProfile.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.comboBoxProfile.FormattingEnabled = true;
			this.comboBoxProfile.Items.AddRange(new object[] {
            "프로파일 없음",
            "CSS 레벨 1",
            "CSS 레벨 2",
            "CSS 레벨 2.1",
            "CSS 레벨 3",
            "SVG",
            "SVG Basic",
            "SVG Tiny",
            "모바일",
            "ATSC TV 프로필",
            "TV 프로필"});
			this.comboBoxProfile.Location = new System.Drawing.Point(92, 25);
			this.comboBoxProfile.Name = "comboBoxProfile";
			this.comboBoxProfile.Size = new System.Drawing.Size(159, 20);
			this.comboBoxProfile.TabIndex = 10;
			// 
			// label6
			// 
			this.label6.AutoSize = true;
			this.label6.ForeColor = System.Drawing.Color.Black;
			this.label6.Location = new System.Drawing.Point(20, 28);
			this.label6.Name = "label6";
			this.label6.Size = new System.Drawing.Size(65, 12);
			this.label6.TabIndex = 17;
			this.label6.Text = "프로파일 : ";
			// 
			// radioButtonCssCheck
			// 
			this.radioButtonCssCheck.AutoSize = true;
			this.radioButtonCssCheck.Location = new System.Drawing.Point(48, 220);
			this.radioButtonCssCheck.Name = "radioButtonCssCheck";
			this.radioButtonCssCheck.Size = new System.Drawing.Size(86, 16);
			this.radioButtonCssCheck.TabIndex = 9;
			this.radioButtonCssCheck.TabStop = true;
			this.radioButtonCssCheck.Text = "Css Check";
			this.radioButtonCssCheck.UseVisualStyleBackColor = true;
			this.radioButtonCssCheck.CheckedChanged += new System.EventHandler(this.radioButtonCssCheck_CheckedChanged);
			// 
			// URICheckForm
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 12F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(234)))), ((int)(((byte)(242)))), ((int)(((byte)(251)))));
			this.ClientSize = new System.Drawing.Size(556, 337);
			this.Controls.Add(this.radioButtonHtmlCheck);
			this.Controls.Add(this.radioButtonCssCheck);
			this.Controls.Add(this.groupBox2);
			this.Controls.Add(this.c1ButtonPageSetting);
			this.Controls.Add(this.groupBox1);
			this.Controls.Add(this.c1TextURI);
			this.Controls.Add(this.label2);
			this.Controls.Add(this.label1);
			this.Controls.Add(this.c1TextProjectName);
			this.Controls.Add(this.c1ButtonCancel);
			this.Controls.Add(this.c1ButtonStartCheck);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "URICheckForm";
			this.ShowIcon = false;
			this.ShowInTaskbar = false;
			this.SizeGripStyle = System.Windows.Forms.SizeGripStyle.Hide;
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
			this.Text = "URI를 이용한 검사";
			this.groupBox1.ResumeLayout(false);
			this.groupBox1.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.c1TextURI)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.c1TextProjectName)).EndInit();
			this.groupBox2.ResumeLayout(false);
			this.groupBox2.PerformLayout();
			this.ResumeLayout(false);
			this.PerformLayout();

        }

        #endregion
        private System.Windows.Forms.ComboBox comboBoxEncoding;
        private System.Windows.Forms.RadioButton radioButton2;
        private System.Windows.Forms.RadioButton radioButton1;
        private System.Windows.Forms.GroupBox groupBox1;
        private System.Windows.Forms.ComboBox comboBoxDocType;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.RadioButton radioButtonHtmlCheck;
        private C1.Win.C1Input.C1TextBox c1TextURI;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Label label1;
        private C1.Win.C1Input.C1TextBox c1TextProjectName;
        private C1.Win.C1Input.C1Button c1ButtonCancel;
        private C1.Win.C1Input.C1Button c1ButtonStartCheck;
        private C1.Win.C1Input.C1Button c1ButtonPageSetting;
        private System.Windows.Forms.GroupBox groupBox2;
        private System.Windows.Forms.ComboBox comboBoxProfile;
        private System.Windows.Forms.Label label6;
        private System.Windows.Forms.RadioButton radioButtonCssCheck;
    }
}
