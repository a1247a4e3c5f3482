namespace TELSAVO
{
    partial class DirectCheckForm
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
			this.label2 = new System.Windows.Forms.Label();
			this.c1TextProjectName = new C1.Win.C1Input.C1TextBox();
			this.label1 = new System.Windows.Forms.Label();
			this.c1TextSource = new C1.Win.C1Input.C1TextBox();
			this.c1ButtonStartCheck = new C1.Win.C1Input.C1Button();
			this.c1ButtonCancel = new C1.Win.C1Input.C1Button();
			((System.ComponentModel.ISupportInitialize)(this.c1TextProjectName)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.c1TextSource)).BeginInit();
			this.SuspendLayout();
			// 
			// label2
			// 
			this.label2.AutoSize = true;
			this.label2.ForeColor = System.Drawing.Color.Black;
			this.label2.Location = new System.Drawing.Point(37, 22);
			this.label2.Name = "label2";
			this.label2.Size = new System.Drawing.Size(77, 12);
			this.label2.TabIndex = 5;
			this.label2.Text = "프로젝트명 : ";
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
			// label1
			// 
			this.label1.AutoSize = true;
			this.label1.ForeColor = System.Drawing.Color.Black;
			this.label1.Location = new System.Drawing.Point(37, 48);
			this.label1.Name = "label1";
			this.label1.Size = new System.Drawing.Size(41, 12);
			this.label1.TabIndex = 6;
			this.label1.Text = "소스 : ";
			// 
			// c1TextSource
			// 
			this.c1TextSource.AcceptsReturn = true;
			this.c1TextSource.AcceptsTab = true;
			this.c1TextSource.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(177)))), ((int)(((byte)(187)))), ((int)(((byte)(198)))));
			this.c1TextSource.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.c1TextSource.Location = new System.Drawing.Point(39, 66);
			this.c1TextSource.Multiline = true;
			this.c1TextSource.Name = "c1TextSource";
			this.c1TextSource.ScrollBars = System.Windows.Forms.ScrollBars.Both;
			this.c1TextSource.Size = new System.Drawing.Size(475, 217);
			this.c1TextSource.TabIndex = 2;
			this.c1TextSource.Tag = null;
			this.c1TextSource.VisualStyle = C1.Win.C1Input.VisualStyle.Office2007Blue;
			this.c1TextSource.VisualStyleBaseStyle = C1.Win.C1Input.VisualStyle.Office2007Blue;
			this.c1TextSource.WordWrap = false;
			// 
			// c1ButtonStartCheck
			// 
			this.c1ButtonStartCheck.Location = new System.Drawing.Point(357, 297);
			this.c1ButtonStartCheck.Name = "c1ButtonStartCheck";
			this.c1ButtonStartCheck.Size = new System.Drawing.Size(75, 23);
			this.c1ButtonStartCheck.TabIndex = 3;
			this.c1ButtonStartCheck.Text = "검사시작";
			this.c1ButtonStartCheck.UseVisualStyleBackColor = true;
			this.c1ButtonStartCheck.VisualStyleBaseStyle = C1.Win.C1Input.VisualStyle.Office2007Blue;
			this.c1ButtonStartCheck.Click += new System.EventHandler(this.c1ButtonStartCheck_Click);
			// 
			// c1ButtonCancel
			// 
			this.c1ButtonCancel.Location = new System.Drawing.Point(438, 297);
			this.c1ButtonCancel.Name = "c1ButtonCancel";
			this.c1ButtonCancel.Size = new System.Drawing.Size(75, 23);
			this.c1ButtonCancel.TabIndex = 4;
			this.c1ButtonCancel.Text = "취소";
			this.c1ButtonCancel.UseVisualStyleBackColor = true;
			this.c1ButtonCancel.VisualStyleBaseStyle = C1.Win.C1Input.VisualStyle.Office2007Blue;
			this.c1ButtonCancel.Click += new System.EventHandler(this.c1ButtonCancel_Click);
			// 
			// DirectCheckForm
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 12F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(234)))), ((int)(((byte)(242)))), ((int)(((byte)(251)))));
			this.ClientSize = new System.Drawing.Size(556, 337);
			this.Controls.Add(this.label2);
			this.Controls.Add(this.c1TextProjectName);
			this.Controls.Add(this.label1);
			this.Controls.Add(this.c1TextSource);
			this.Controls.Add(this.c1ButtonStartCheck);
			this.Controls.Add(this.c1ButtonCancel);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "DirectCheckForm";
			this.ShowIcon = false;
			this.ShowInTaskbar = false;
			this.SizeGripStyle = System.Windows.Forms.SizeGripStyle.Hide;
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
			this.Text = "직접 입력을 통한 검사";
			((System.ComponentModel.ISupportInitialize)(this.c1TextProjectName)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.c1TextSource)).EndInit();
			this.ResumeLayout(false);
			this.PerformLayout();

        }

        #endregion
        private System.Windows.Forms.Label label2;
        private C1.Win.C1Input.C1TextBox c1TextProjectName;
        private System.Windows.Forms.Label label1;
        private C1.Win.C1Input.C1TextBox c1TextSource;
        private C1.Win.C1Input.C1Button c1ButtonStartCheck;
        private C1.Win.C1Input.C1Button c1ButtonCancel;
    }
}
