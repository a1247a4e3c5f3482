namespace TELSAVO {
    using System;
    using System.ComponentModel;
    using System.Drawing;
    using System.Windows.Forms;
    
    using C1.Win.C1Command;
    using C1.Win.C1FlexGrid;
    using C1.Win.C1Ribbon;

    
    public partial class MainForm : Form {
        
        private IContainer components;
        private C1.Win.C1Ribbon.C1Ribbon c1Ribbon1;
        private RibbonApplicationMenu ribbonApplicationMenu1;
        private RibbonConfigToolBar ribbonConfigToolBar1;
        private RibbonQat ribbonQat1;
        private RibbonTab ribbonTab1;
        private RibbonGroup ribbonGroup1;
        private RibbonButton ribbonButtonCheckURI;
        private RibbonButton ribbonButtonCheckFile;
        private RibbonButton ribbonButtonCheckDirect;
        private RibbonGroup ribbonGroup2;
        private RibbonButton ribbonButtonExit;
        private C1StatusBar c1StatusBar1;
        private RibbonButton statusLabel;
        private SplitContainer splitContainer1;
        private TreeView treeViewSource;
        private SplitContainer splitContainer2;
        private C1FlexGrid c1FlexGrid1;
        private RibbonGroup ribbonGroup3;
        private RibbonButton ribbonButtonConfig;
        private ImageList imageList1;
        private RibbonGroup ribbonGroup5;
        private RibbonButton ribbonButtonOpenProject;
        private RibbonButton ribbonButtonSaveProject;
        private ImageList imageList2;
        private RibbonGroup ribbonGroup4;
        private RibbonButton ribbonButtonAbout;
        private C1.Win.C1Command.C1DockingTab c1DockingTab1;
        private LineRichTextBox lineRichTextBoxSource;
        
        public bool bCheckFolder = false;
        public bool bCheckHtml = false;
        public bool bCheckCss = false;
        public int nCheckPages = 0;
        public bool bShowCssImsi = false;
        public int nAveHtmlJumsu = 0;
        public int nAveHtmlCnt = 0;
        public int nAveCssJumsu = 0;
        public int nAveCssCnt = 0;
        public bool bIndexChangeNoAction = false;
        public TreeNode trRoot =null;
        public System.Threading.Thread trRunner = null;

        private ProgressForm formProgress = null;

        protected override void Dispose(bool disposing) {
            if (disposing && (components != null)) {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
        
        private void InitializeComponent() {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(MainForm));
            this.c1Ribbon1 = new C1.Win.C1Ribbon.C1Ribbon();
            this.ribbonApplicationMenu1 = new C1.Win.C1Ribbon.RibbonApplicationMenu();
            this.ribbonConfigToolBar1 = new C1.Win.C1Ribbon.RibbonConfigToolBar();
            this.ribbonQat1 = new C1.Win.C1Ribbon.RibbonQat();
            this.ribbonTab1 = new C1.Win.C1Ribbon.RibbonTab();
            this.ribbonGroup1 = new C1.Win.C1Ribbon.RibbonGroup();
            this.ribbonButtonCheckURI = new C1.Win.C1Ribbon.RibbonButton();
            this.ribbonButtonCheckFile = new C1.Win.C1Ribbon.RibbonButton();
            this.ribbonButtonCheckDirect = new C1.Win.C1Ribbon.RibbonButton();
            this.ribbonGroup5 = new C1.Win.C1Ribbon.RibbonGroup();
            this.ribbonButtonOpenProject = new C1.Win.C1Ribbon.RibbonButton();
            this.ribbonButtonSaveProject = new C1.Win.C1Ribbon.RibbonButton();
            this.ribbonGroup3 = new C1.Win.C1Ribbon.RibbonGroup();
            this.ribbonButtonConfig = new C1.Win.C1Ribbon.RibbonButton();
            this.ribbonGroup4 = new C1.Win.C1Ribbon.RibbonGroup();
            this.ribbonButtonAbout = new C1.Win.C1Ribbon.RibbonButton();
            this.ribbonGroup2 = new C1.Win.C1Ribbon.RibbonGroup();
            this.ribbonButtonExit = new C1.Win.C1Ribbon.RibbonButton();
            this.c1StatusBar1 = new C1.Win.C1Ribbon.C1StatusBar();
            this.statusLabel = new C1.Win.C1Ribbon.RibbonButton();
            this.splitContainer1 = new System.Windows.Forms.SplitContainer();
            this.treeViewSource = new System.Windows.Forms.TreeView();
            this.imageList1 = new System.Windows.Forms.ImageList(this.components);
            this.splitContainer2 = new System.Windows.Forms.SplitContainer();
            this.lineRichTextBoxSource = new TELSAVO.LineRichTextBox();
            this.c1DockingTab1 = new C1.Win.C1Command.C1DockingTab();
            this.c1FlexGrid1 = new C1.Win.C1FlexGrid.C1FlexGrid();
            this.imageList2 = new System.Windows.Forms.ImageList(this.components);
            ((System.ComponentModel.ISupportInitialize)(this.c1Ribbon1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.c1StatusBar1)).BeginInit();
            this.splitContainer1.Panel1.SuspendLayout();
            this.splitContainer1.Panel2.SuspendLayout();
            this.splitContainer1.SuspendLayout();
            this.splitContainer2.Panel1.SuspendLayout();
            this.splitContainer2.Panel2.SuspendLayout();
            this.splitContainer2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.c1DockingTab1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.c1FlexGrid1)).BeginInit();
            this.SuspendLayout();
            // 
            // c1Ribbon1
            // 
            this.c1Ribbon1.ApplicationMenuHolder = this.ribbonApplicationMenu1;
            this.c1Ribbon1.ConfigToolBarHolder = this.ribbonConfigToolBar1;
            this.c1Ribbon1.Name = "c1Ribbon1";
            this.c1Ribbon1.QatHolder = this.ribbonQat1;
            this.c1Ribbon1.Tabs.Add(this.ribbonTab1);
            // 
            // ribbonApplicationMenu1
            // 
            this.ribbonApplicationMenu1.LargeImage = ((System.Drawing.Image)(resources.GetObject("ribbonApplicationMenu1.LargeImage")));
            this.ribbonApplicationMenu1.Name = "ribbonApplicationMenu1";
            this.ribbonApplicationMenu1.DoubleClick += new System.EventHandler(this.ribbonApplicationMenu1_DoubleClick);
            // 
            // ribbonConfigToolBar1
            // 
            this.ribbonConfigToolBar1.Name = "ribbonConfigToolBar1";
            // 
            // ribbonQat1
            // 
            this.ribbonQat1.BelowRibbon = true;
            this.ribbonQat1.Name = "ribbonQat1";
            this.ribbonQat1.Visible = false;
            // 
            // ribbonTab1
            // 
            this.ribbonTab1.Groups.Add(this.ribbonGroup1);
            this.ribbonTab1.Groups.Add(this.ribbonGroup5);
            this.ribbonTab1.Groups.Add(this.ribbonGroup3);
            this.ribbonTab1.Groups.Add(this.ribbonGroup4);
            this.ribbonTab1.Groups.Add(this.ribbonGroup2);
            this.ribbonTab1.Name = "ribbonTab1";
            this.ribbonTab1.Text = "진단도구";
            // 
            // ribbonGroup1
            // 
            this.ribbonGroup1.Items.Add(this.ribbonButtonCheckURI);
            this.ribbonGroup1.Items.Add(this.ribbonButtonCheckFile);
            this.ribbonGroup1.Items.Add(this.ribbonButtonCheckDirect);
            this.ribbonGroup1.Name = "ribbonGroup1";
            this.ribbonGroup1.Text = "평가마법사";
            // 
            // ribbonButtonCheckURI
            // 
            this.ribbonButtonCheckURI.Description = "URI를 이용한 평가";
            this.ribbonButtonCheckURI.LargeImage = ((System.Drawing.Image)(resources.GetObject("ribbonButtonCheckURI.LargeImage")));
            this.ribbonButtonCheckURI.Name = "ribbonButtonCheckURI";
            this.ribbonButtonCheckURI.Text = "URI";
            this.ribbonButtonCheckURI.TextImageRelation = C1.Win.C1Ribbon.TextImageRelation.ImageAboveText;
            this.ribbonButtonCheckURI.ToolTip = "URI를 이용한 평가";
            this.ribbonButtonCheckURI.Click += new System.EventHandler(this.ribbonButtonCheckURI_Click);
            // 
            // ribbonButtonCheckFile
            // 
            this.ribbonButtonCheckFile.Description = "FILE을 이용한 평가";
            this.ribbonButtonCheckFile.LargeImage = ((System.Drawing.Image)(resources.GetObject("ribbonButtonCheckFile.LargeImage")));
            this.ribbonButtonCheckFile.Name = "ribbonButtonCheckFile";
            this.ribbonButtonCheckFile.Text = "File";
            this.ribbonButtonCheckFile.TextImageRelation = C1.Win.C1Ribbon.TextImageRelation.ImageAboveText;
            this.ribbonButtonCheckFile.ToolTip = "FILE을 이용한 평가";
            this.ribbonButtonCheckFile.Click += new System.EventHandler(this.ribbonButtonCheckFile_Click);
            // 
            // ribbonButtonCheckDirect
            // 
            this.ribbonButtonCheckDirect.Description = "직접 입력을 통한 평가";
            this.ribbonButtonCheckDirect.LargeImage = ((System.Drawing.Image)(resources.GetObject("ribbonButtonCheckDirect.LargeImage")));
            this.ribbonButtonCheckDirect.Name = "ribbonButtonCheckDirect";
            this.ribbonButtonCheckDirect.Text = "직접입력";
            this.ribbonButtonCheckDirect.TextImageRelation = C1.Win.C1Ribbon.TextImageRelation.ImageAboveText;
            this.ribbonButtonCheckDirect.ToolTip = "직접 입력을 통한 평가";
            this.ribbonButtonCheckDirect.Click += new System.EventHandler(this.ribbonButtonCheckDirect_Click);
            // 
            // ribbonGroup5
            // 
            this.ribbonGroup5.Items.Add(this.ribbonButtonOpenProject);
            this.ribbonGroup5.Items.Add(this.ribbonButtonSaveProject);
            this.ribbonGroup5.Name = "ribbonGroup5";
            this.ribbonGroup5.Text = "이전 프로젝트";
            // 
            // ribbonButtonOpenProject
            // 
            this.ribbonButtonOpenProject.Description = "프로젝트 불러오기";
            this.ribbonButtonOpenProject.LargeImage = ((System.Drawing.Image)(resources.GetObject("ribbonButtonOpenProject.LargeImage")));
            this.ribbonButtonOpenProject.Name = "ribbonButtonOpenProject";
            this.ribbonButtonOpenProject.Text = "불러오기";
            this.ribbonButtonOpenProject.TextImageRelation = C1.Win.C1Ribbon.TextImageRelation.ImageAboveText;
            this.ribbonButtonOpenProject.ToolTip = "프로젝트 불러오기";
            this.ribbonButtonOpenProject.Click += new System.EventHandler(this.ribbonButtonOpenProject_Click);
            // 
            // ribbonButtonSaveProject
            // 
            this.ribbonButtonSaveProject.Description = "프로젝트 저장";
            this.ribbonButtonSaveProject.LargeImage = ((System.Drawing.Image)(resources.GetObject("ribbonButtonSaveProject.LargeImage")));
            this.ribbonButtonSaveProject.Name = "ribbonButtonSaveProject";
            this.ribbonButtonSaveProject.Text = "저장";
            this.ribbonButtonSaveProject.TextImageRelation = C1.Win.C1Ribbon.TextImageRelation.ImageAboveText;
            this.ribbonButtonSaveProject.ToolTip = "프로젝트 저장";
            this.ribbonButtonSaveProject.Click += new System.EventHandler(this.ribbonButtonSaveProject_Click);
            // 
            // ribbonGroup3
            // 
            this.ribbonGroup3.Items.Add(this.ribbonButtonConfig);
            this.ribbonGroup3.Name = "ribbonGroup3";
            this.ribbonGroup3.Text = "환경설정";
            // 
            // ribbonButtonConfig
            // 
            this.ribbonButtonConfig.Description = "평가 환경설정";
            this.ribbonButtonConfig.LargeImage = ((System.Drawing.Image)(resources.GetObject("ribbonButtonConfig.LargeImage")));
            this.ribbonButtonConfig.Name = "ribbonButtonConfig";
            this.ribbonButtonConfig.Text = "환경설정";
            this.ribbonButtonConfig.TextImageRelation = C1.Win.C1Ribbon.TextImageRelation.ImageAboveText;
            this.ribbonButtonConfig.ToolTip = "평가 환경설정";
            this.ribbonButtonConfig.Click += new System.EventHandler(this.ribbonButtonConfig_Click);
            // 
            // ribbonGroup4
            // 
            this.ribbonGroup4.Items.Add(this.ribbonButtonAbout);
            this.ribbonGroup4.Name = "ribbonGroup4";
            this.ribbonGroup4.Text = "정보";
            // 
            // ribbonButtonAbout
            // 
            this.ribbonButtonAbout.LargeImage = ((System.Drawing.Image)(resources.GetObject("ribbonButtonAbout.LargeImage")));
            this.ribbonButtonAbout.Name = "ribbonButtonAbout";
            this.ribbonButtonAbout.SmallImage = ((System.Drawing.Image)(resources.GetObject("ribbonButtonAbout.SmallImage")));
            this.ribbonButtonAbout.Text = "정보";
            this.ribbonButtonAbout.TextImageRelation = C1.Win.C1Ribbon.TextImageRelation.ImageAboveText;
            this.ribbonButtonAbout.Click += new System.EventHandler(this.ribbonButtonAbout_Click);
            // 
            // ribbonGroup2
            // 
            this.ribbonGroup2.Items.Add(this.ribbonButtonExit);
            this.ribbonGroup2.Name = "ribbonGroup2";
            this.ribbonGroup2.Text = "종료";
            // 
            // ribbonButtonExit
            // 
            this.ribbonButtonExit.Description = "프로그램 종료";
            this.ribbonButtonExit.LargeImage = ((System.Drawing.Image)(resources.GetObject("ribbonButtonExit.LargeImage")));
            this.ribbonButtonExit.Name = "ribbonButtonExit";
            this.ribbonButtonExit.Text = "종료";
            this.ribbonButtonExit.TextImageRelation = C1.Win.C1Ribbon.TextImageRelation.ImageAboveText;
            this.ribbonButtonExit.ToolTip = "프로그램 종료";
            this.ribbonButtonExit.Click += new System.EventHandler(this.ribbonButtonExit_Click);
            // 
            // c1StatusBar1
            // 
            this.c1StatusBar1.LeftPaneItems.Add(this.statusLabel);
            this.c1StatusBar1.Name = "c1StatusBar1";
            this.c1StatusBar1.RightPaneWidth = 0;
            // 
            // statusLabel
            // 
            this.statusLabel.Name = "statusLabel";
            this.statusLabel.SupportedGroupSizing = C1.Win.C1Ribbon.SupportedGroupSizing.TextAlwaysVisible;
            this.statusLabel.Text = "평가점수";
            // 
            // splitContainer1
            // 
            this.splitContainer1.BackColor = System.Drawing.Color.LightCyan;
            this.splitContainer1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.splitContainer1.Location = new System.Drawing.Point(0, 149);
            this.splitContainer1.Name = "splitContainer1";
            // 
            // splitContainer1.Panel1
            // 
            this.splitContainer1.Panel1.Controls.Add(this.treeViewSource);
            // 
            // splitContainer1.Panel2
            // 
            this.splitContainer1.Panel2.Controls.Add(this.splitContainer2);
            this.splitContainer1.Size = new System.Drawing.Size(1013, 439);
            this.splitContainer1.SplitterDistance = 272;
            this.splitContainer1.TabIndex = 2;
            // 
            // treeViewSource
            // 
            this.treeViewSource.Dock = System.Windows.Forms.DockStyle.Fill;
            this.treeViewSource.HideSelection = false;
            this.treeViewSource.ImageIndex = 0;
            this.treeViewSource.ImageList = this.imageList1;
            this.treeViewSource.Location = new System.Drawing.Point(0, 0);
            this.treeViewSource.Name = "treeViewSource";
            this.treeViewSource.SelectedImageIndex = 0;
            this.treeViewSource.Size = new System.Drawing.Size(272, 439);
            this.treeViewSource.TabIndex = 0;
            this.treeViewSource.NodeMouseDoubleClick += new System.Windows.Forms.TreeNodeMouseClickEventHandler(this.treeViewSource_NodeMouseDoubleClick);
            // 
            // imageList1
            // 
            this.imageList1.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("imageList1.ImageStream")));
            this.imageList1.TransparentColor = System.Drawing.Color.Transparent;
            this.imageList1.Images.SetKeyName(0, "folder_16.png");
            this.imageList1.Images.SetKeyName(1, "document_16.png");
            // 
            // splitContainer2
            // 
            this.splitContainer2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.splitContainer2.Location = new System.Drawing.Point(0, 0);
            this.splitContainer2.Name = "splitContainer2";
            this.splitContainer2.Orientation = System.Windows.Forms.Orientation.Horizontal;
            // 
            // splitContainer2.Panel1
            // 
            this.splitContainer2.Panel1.Controls.Add(this.lineRichTextBoxSource);
            this.splitContainer2.Panel1.Controls.Add(this.c1DockingTab1);
            // 
            // splitContainer2.Panel2
            // 
            this.splitContainer2.Panel2.Controls.Add(this.c1FlexGrid1);
            this.splitContainer2.Size = new System.Drawing.Size(737, 439);
            this.splitContainer2.SplitterDistance = 304;
            this.splitContainer2.TabIndex = 0;
            // 
            // lineRichTextBoxSource
            // 
            this.lineRichTextBoxSource.BackColor = System.Drawing.SystemColors.Control;
            this.lineRichTextBoxSource.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.lineRichTextBoxSource.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lineRichTextBoxSource.Location = new System.Drawing.Point(0, 25);
            this.lineRichTextBoxSource.Name = "lineRichTextBoxSource";
            this.lineRichTextBoxSource.ReadOnly = false;
            this.lineRichTextBoxSource.Size = new System.Drawing.Size(737, 279);
            this.lineRichTextBoxSource.TabIndex = 1;
            // 
            // c1DockingTab1
            // 
            this.c1DockingTab1.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.c1DockingTab1.CanCloseTabs = true;
            this.c1DockingTab1.Dock = System.Windows.Forms.DockStyle.Top;
            this.c1DockingTab1.Location = new System.Drawing.Point(0, 0);
            this.c1DockingTab1.Name = "c1DockingTab1";
            this.c1DockingTab1.SelectedIndex = 1;
            this.c1DockingTab1.Size = new System.Drawing.Size(737, 25);
            this.c1DockingTab1.TabIndex = 2;
            this.c1DockingTab1.TabsSpacing = 5;
            this.c1DockingTab1.TabStyle = C1.Win.C1Command.TabStyleEnum.Office2007;
            this.c1DockingTab1.VisualStyle = C1.Win.C1Command.VisualStyle.Office2007Blue;
            this.c1DockingTab1.VisualStyleBase = C1.Win.C1Command.VisualStyle.Office2007Blue;
            this.c1DockingTab1.SelectedIndexChanged += new System.EventHandler(this.c1DockingTab1_SelectedIndexChanged);
            // 
            // c1FlexGrid1
            // 
            this.c1FlexGrid1.AllowEditing = false;
            this.c1FlexGrid1.AllowSorting = C1.Win.C1FlexGrid.AllowSortingEnum.None;
            this.c1FlexGrid1.AutoClipboard = true;
            this.c1FlexGrid1.ColumnInfo = resources.GetString("c1FlexGrid1.ColumnInfo");
            this.c1FlexGrid1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.c1FlexGrid1.FocusRect = C1.Win.C1FlexGrid.FocusRectEnum.None;
            this.c1FlexGrid1.Location = new System.Drawing.Point(0, 0);
            this.c1FlexGrid1.Name = "c1FlexGrid1";
            this.c1FlexGrid1.Rows.Count = 1;
            this.c1FlexGrid1.Rows.DefaultSize = 18;
            this.c1FlexGrid1.ScrollOptions = C1.Win.C1FlexGrid.ScrollFlags.AlwaysVisible;
            this.c1FlexGrid1.SelectionMode = C1.Win.C1FlexGrid.SelectionModeEnum.RowRange;
            this.c1FlexGrid1.ShowSort = false;
            this.c1FlexGrid1.Size = new System.Drawing.Size(737, 131);
            this.c1FlexGrid1.TabIndex = 0;
            this.c1FlexGrid1.VisualStyle = C1.Win.C1FlexGrid.VisualStyle.Office2007Blue;
            this.c1FlexGrid1.MouseDoubleClick += new System.Windows.Forms.MouseEventHandler(this.c1FlexGrid1_MouseDoubleClick);
            // 
            // imageList2
            // 
            this.imageList2.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("imageList2.ImageStream")));
            this.imageList2.TransparentColor = System.Drawing.Color.Transparent;
            this.imageList2.Images.SetKeyName(0, "info_16.png");
            this.imageList2.Images.SetKeyName(1, "wanning_16.png");
            this.imageList2.Images.SetKeyName(2, "html_error_16.png");
            this.imageList2.Images.SetKeyName(3, "css_error_16.png");
            // 
            // MainForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(1013, 610);
            this.Controls.Add(this.splitContainer1);
            this.Controls.Add(this.c1StatusBar1);
            this.Controls.Add(this.c1Ribbon1);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Name = "MainForm";
            this.Text = "웹표준 진단도구";
            this.Load += new System.EventHandler(this.MainForm_Load);
            ((System.ComponentModel.ISupportInitialize)(this.c1Ribbon1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.c1StatusBar1)).EndInit();
            this.splitContainer1.Panel1.ResumeLayout(false);
            this.splitContainer1.Panel2.ResumeLayout(false);
            this.splitContainer1.ResumeLayout(false);
            this.splitContainer2.Panel1.ResumeLayout(false);
            this.splitContainer2.Panel2.ResumeLayout(false);
            this.splitContainer2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.c1DockingTab1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.c1FlexGrid1)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }
    }
}
