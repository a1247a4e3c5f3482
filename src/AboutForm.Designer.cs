namespace TELSAVO
{
    partial class AboutForm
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
			this.labelName = new System.Windows.Forms.Label();
			this.labelVersion = new System.Windows.Forms.Label();
			this.c1ButtonOK = new C1.Win.C1Input.C1Button();
			this.SuspendLayout();
			// 
			// labelName
			// 
			this.labelName.AutoSize = true;
			this.labelName.ForeColor = System.Drawing.Color.Black;
			this.labelName.Location = new System.Drawing.Point(30, 30);
			this.labelName.Name = "labelName";
			this.labelName.TabIndex = 0;
			this.labelName.Text = "웹표준 진단도구";
			// 
			// labelVersion
			// 
			this.labelVersion.AutoSize = true;
			this.labelVersion.ForeColor = System.Drawing.Color.Black;
			this.labelVersion.Location = new System.Drawing.Point(30, 56);
			this.labelVersion.Name = "labelVersion";
			this.labelVersion.TabIndex = 1;
			this.labelVersion.Text = "버전";
			// 
			// c1ButtonOK
			// 
			this.c1ButtonOK.Location = new System.Drawing.Point(225, 90);
			this.c1ButtonOK.Name = "c1ButtonOK";
			this.c1ButtonOK.Size = new System.Drawing.Size(75, 23);
			this.c1ButtonOK.TabIndex = 2;
			this.c1ButtonOK.Text = "확인";
			this.c1ButtonOK.UseVisualStyleBackColor = true;
			this.c1ButtonOK.VisualStyleBaseStyle = C1.Win.C1Input.VisualStyle.Office2007Blue;
			this.c1ButtonOK.Click += new System.EventHandler(this.c1ButtonOK_Click);
			// 
			// AboutForm
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 12F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(234)))), ((int)(((byte)(242)))), ((int)(((byte)(251)))));
			this.ClientSize = new System.Drawing.Size(320, 130);
			this.Controls.Add(this.labelName);
			this.Controls.Add(this.labelVersion);
			this.Controls.Add(this.c1ButtonOK);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "AboutForm";
			this.ShowIcon = false;
			this.ShowInTaskbar = false;
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
			this.Text = "정보";
			this.ResumeLayout(false);
			this.PerformLayout();

        }

        #endregion
        private System.Windows.Forms.Label labelName;
        private System.Windows.Forms.Label labelVersion;
        private C1.Win.C1Input.C1Button c1ButtonOK;
    }
}
