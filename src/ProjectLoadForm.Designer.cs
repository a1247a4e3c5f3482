namespace TELSAVO
{
    partial class ProjectLoadForm
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ProjectLoadForm));
            this.label1 = new System.Windows.Forms.Label();
            this.c1ButtonProjectFolder = new C1.Win.C1Input.C1Button();
            this.c1TextBoxProjectFolder = new C1.Win.C1Input.C1TextBox();
            this.c1ButtonCancel = new C1.Win.C1Input.C1Button();
            this.c1FlexGrid1 = new C1.Win.C1FlexGrid.C1FlexGrid();
            this.c1ButtonOpen = new C1.Win.C1Input.C1Button();
            this.c1ButtonDeleteProject = new C1.Win.C1Input.C1Button();
            this.c1ButtonClearProject = new C1.Win.C1Input.C1Button();
            ((System.ComponentModel.ISupportInitialize)(this.c1TextBoxProjectFolder)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.c1FlexGrid1)).BeginInit();
            this.SuspendLayout();
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(14, 15);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(61, 12);
            this.label1.TabIndex = 7;
            this.label1.Text = "디렉토리 :";
            // 
            // c1ButtonProjectFolder
            // 
            this.c1ButtonProjectFolder.Location = new System.Drawing.Point(658, 12);
            this.c1ButtonProjectFolder.Name = "c1ButtonProjectFolder";
            this.c1ButtonProjectFolder.Size = new System.Drawing.Size(36, 19);
            this.c1ButtonProjectFolder.TabIndex = 6;
            this.c1ButtonProjectFolder.Text = "...";
            this.c1ButtonProjectFolder.UseVisualStyleBackColor = true;
            this.c1ButtonProjectFolder.VisualStyleBaseStyle = C1.Win.C1Input.VisualStyle.Office2007Blue;
            this.c1ButtonProjectFolder.Click += new System.EventHandler(this.c1ButtonProjectFolder_Click);
            // 
            // c1TextBoxProjectFolder
            // 
            this.c1TextBoxProjectFolder.BorderColor = System.Drawing.Color.FromArgb(177, 187, 198);
            this.c1TextBoxProjectFolder.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.c1TextBoxProjectFolder.Location = new System.Drawing.Point(81, 12);
            this.c1TextBoxProjectFolder.Name = "c1TextBoxProjectFolder";
            this.c1TextBoxProjectFolder.Size = new System.Drawing.Size(569, 19);
            this.c1TextBoxProjectFolder.TabIndex = 5;
            this.c1TextBoxProjectFolder.Tag = null;
            this.c1TextBoxProjectFolder.VisualStyle = C1.Win.C1Input.VisualStyle.Office2007Blue;
            this.c1TextBoxProjectFolder.VisualStyleBaseStyle = C1.Win.C1Input.VisualStyle.Office2007Blue;
            // 
            // c1ButtonCancel
            // 
            this.c1ButtonCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.c1ButtonCancel.Location = new System.Drawing.Point(617, 360);
            this.c1ButtonCancel.Name = "c1ButtonCancel";
            this.c1ButtonCancel.Size = new System.Drawing.Size(75, 23);
            this.c1ButtonCancel.TabIndex = 13;
            this.c1ButtonCancel.Text = "취소";
            this.c1ButtonCancel.UseVisualStyleBackColor = true;
            this.c1ButtonCancel.VisualStyleBaseStyle = C1.Win.C1Input.VisualStyle.Office2007Blue;
            // 
            // c1FlexGrid1
            // 
            this.c1FlexGrid1.AllowEditing = false;
            this.c1FlexGrid1.ColumnInfo = resources.GetString("c1FlexGrid1.ColumnInfo");
            this.c1FlexGrid1.ExtendLastCol = true;
            this.c1FlexGrid1.FocusRect = C1.Win.C1FlexGrid.FocusRectEnum.None;
            this.c1FlexGrid1.Location = new System.Drawing.Point(16, 43);
            this.c1FlexGrid1.Name = "c1FlexGrid1";
            this.c1FlexGrid1.Rows.Count = 1;
            this.c1FlexGrid1.Rows.DefaultSize = 18;
            this.c1FlexGrid1.SelectionMode = C1.Win.C1FlexGrid.SelectionModeEnum.Row;
            this.c1FlexGrid1.Size = new System.Drawing.Size(678, 311);
            this.c1FlexGrid1.TabIndex = 14;
            this.c1FlexGrid1.VisualStyle = C1.Win.C1FlexGrid.VisualStyle.Office2007Blue;
            // 
            // c1ButtonOpen
            // 
            this.c1ButtonOpen.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.c1ButtonOpen.Location = new System.Drawing.Point(239, 360);
            this.c1ButtonOpen.Name = "c1ButtonOpen";
            this.c1ButtonOpen.Size = new System.Drawing.Size(120, 23);
            this.c1ButtonOpen.TabIndex = 15;
            this.c1ButtonOpen.Text = "프로젝트 불러오기";
            this.c1ButtonOpen.UseVisualStyleBackColor = true;
            this.c1ButtonOpen.VisualStyleBaseStyle = C1.Win.C1Input.VisualStyle.Office2007Blue;
            this.c1ButtonOpen.Click += new System.EventHandler(this.c1ButtonOpen_Click);
            // 
            // c1ButtonDeleteProject
            // 
            this.c1ButtonDeleteProject.Location = new System.Drawing.Point(365, 360);
            this.c1ButtonDeleteProject.Name = "c1ButtonDeleteProject";
            this.c1ButtonDeleteProject.Size = new System.Drawing.Size(120, 23);
            this.c1ButtonDeleteProject.TabIndex = 16;
            this.c1ButtonDeleteProject.Text = "프로젝트 삭제";
            this.c1ButtonDeleteProject.UseVisualStyleBackColor = true;
            this.c1ButtonDeleteProject.VisualStyleBaseStyle = C1.Win.C1Input.VisualStyle.Office2007Blue;
            this.c1ButtonDeleteProject.Click += new System.EventHandler(this.c1ButtonDeleteProject_Click);
            // 
            // c1ButtonClearProject
            // 
            this.c1ButtonClearProject.Location = new System.Drawing.Point(491, 360);
            this.c1ButtonClearProject.Name = "c1ButtonClearProject";
            this.c1ButtonClearProject.Size = new System.Drawing.Size(120, 23);
            this.c1ButtonClearProject.TabIndex = 17;
            this.c1ButtonClearProject.Text = "프로젝트 전체삭제";
            this.c1ButtonClearProject.UseVisualStyleBackColor = true;
            this.c1ButtonClearProject.VisualStyleBaseStyle = C1.Win.C1Input.VisualStyle.Office2007Blue;
            this.c1ButtonClearProject.Click += new System.EventHandler(this.c1ButtonClearProject_Click);
            // 
            // ProjectLoadForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.AliceBlue;
            this.ClientSize = new System.Drawing.Size(708, 397);
            this.ControlBox = false;
            this.Controls.Add(this.c1ButtonClearProject);
            this.Controls.Add(this.c1ButtonDeleteProject);
            this.Controls.Add(this.c1ButtonOpen);
            this.Controls.Add(this.c1FlexGrid1);
            this.Controls.Add(this.c1ButtonCancel);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.c1ButtonProjectFolder);
            this.Controls.Add(this.c1TextBoxProjectFolder);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.Name = "ProjectLoadForm";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "프로젝트 불러오기";
            this.Load += new System.EventHandler(this.ProjectLoadForm_Load);
            ((System.ComponentModel.ISupportInitialize)(this.c1TextBoxProjectFolder)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.c1FlexGrid1)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private System.Windows.Forms.Label label1;
        private C1.Win.C1Input.C1Button c1ButtonProjectFolder;
        private C1.Win.C1Input.C1TextBox c1TextBoxProjectFolder;
        private C1.Win.C1Input.C1Button c1ButtonCancel;
        private C1.Win.C1FlexGrid.C1FlexGrid c1FlexGrid1;
        private C1.Win.C1Input.C1Button c1ButtonOpen;
        private C1.Win.C1Input.C1Button c1ButtonDeleteProject;
        private C1.Win.C1Input.C1Button c1ButtonClearProject;
    }
}
