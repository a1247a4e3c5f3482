// Stand-in for ComponentOne's C1.Win.C1Ribbon: a ribbon docked at the top that shows its tabs,
// groups and buttons with plain WinForms controls, and a status bar docked at the bottom.
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace C1.Win.C1Ribbon
{
    public enum TextImageRelation { ImageBeforeText, ImageAboveText }
    public enum SupportedGroupSizing { Default, TextAlwaysVisible }

    public class RibbonButton : Component
    {
        private string text = "";
        private readonly List<Action<string>> views = new List<Action<string>>();

        public string Name { get; set; }
        public Image LargeImage { get; set; }
        public Image SmallImage { get; set; }
        public string Description { get; set; }
        public string ToolTip { get; set; }
        public TextImageRelation TextImageRelation { get; set; }
        public SupportedGroupSizing SupportedGroupSizing { get; set; }

        /// <summary>The text, shown at once by every control that shows this button.</summary>
        public string Text
        {
            get { return text; }
            set
            {
                text = value ?? "";
                foreach (Action<string> view in views)
                    view(text);
            }
        }

        public event EventHandler Click;

        internal void Show(Action<string> view) { views.Add(view); view(text); }

        internal void PerformClick() { if (Click != null) Click(this, EventArgs.Empty); }
    }

    public class RibbonGroup : Component
    {
        public string Name { get; set; }
        public string Text { get; set; }
        public List<RibbonButton> Items { get; } = new List<RibbonButton>();
    }

    public class RibbonTab : Component
    {
        public string Name { get; set; }
        public string Text { get; set; }
        public List<RibbonGroup> Groups { get; } = new List<RibbonGroup>();
    }

    public class RibbonApplicationMenu : Component
    {
        public string Name { get; set; }
        public Image LargeImage { get; set; }
        public event EventHandler DoubleClick;

        internal void PerformDoubleClick() { if (DoubleClick != null) DoubleClick(this, EventArgs.Empty); }
    }

    public class RibbonConfigToolBar : Component
    {
        public string Name { get; set; }
    }

    public class RibbonQat : Component
    {
        public string Name { get; set; }
        public bool BelowRibbon { get; set; }
        public bool Visible { get; set; }
    }

    public class C1Ribbon : Control, ISupportInitialize
    {
        private readonly ToolTip toolTip = new ToolTip();

        public C1Ribbon()
        {
            Dock = DockStyle.Top;
            Height = 124;
        }

        public RibbonApplicationMenu ApplicationMenuHolder { get; set; }
        public RibbonConfigToolBar ConfigToolBarHolder { get; set; }
        public RibbonQat QatHolder { get; set; }
        public List<RibbonTab> Tabs { get; } = new List<RibbonTab>();

        public void BeginInit() { }

        /// <summary>Builds the controls once the designer has filled the tabs, groups and items.</summary>
        public void EndInit()
        {
            // The controls are built only here, from the tabs, groups and items present at this
            // call, so tabs or items added afterwards are not shown, and of the items only a
            // button's Text keeps following changes. The real C1Ribbon shows changes to its
            // collections at run time.
            Controls.Clear();
            TabControl tabs = new TabControl { Dock = DockStyle.Fill };
            foreach (RibbonTab tab in Tabs)
            {
                TabPage page = new TabPage(tab.Text) { Name = tab.Name, BackColor = Color.FromArgb(234, 242, 251) };
                FlowLayoutPanel groups = new FlowLayoutPanel { Dock = DockStyle.Fill, WrapContents = false };
                foreach (RibbonGroup group in tab.Groups)
                    groups.Controls.Add(BuildGroup(group));
                page.Controls.Add(groups);
                tabs.TabPages.Add(page);
            }
            Controls.Add(tabs);
            if (ApplicationMenuHolder != null)
            {
                RibbonApplicationMenu menu = ApplicationMenuHolder;
                PictureBox button = new PictureBox
                {
                    Name = menu.Name, Image = menu.LargeImage, Dock = DockStyle.Left, Width = 48,
                    SizeMode = PictureBoxSizeMode.CenterImage, BorderStyle = BorderStyle.FixedSingle
                };
                button.DoubleClick += delegate { menu.PerformDoubleClick(); };
                Controls.Add(button);
            }
        }

        private Control BuildGroup(RibbonGroup group)
        {
            GroupBox box = new GroupBox { Name = group.Name, Text = group.Text, Height = 92, Margin = new Padding(2) };
            FlowLayoutPanel items = new FlowLayoutPanel { Dock = DockStyle.Fill, WrapContents = false };
            foreach (RibbonButton item in group.Items)
            {
                Button button = new Button
                {
                    Name = item.Name, Image = item.LargeImage ?? item.SmallImage, Size = new Size(72, 68),
                    TextImageRelation = item.TextImageRelation == TextImageRelation.ImageAboveText
                        ? System.Windows.Forms.TextImageRelation.ImageAboveText : System.Windows.Forms.TextImageRelation.ImageBeforeText,
                    FlatStyle = FlatStyle.Flat
                };
                button.FlatAppearance.BorderSize = 0;
                item.Show(text => button.Text = text);
                button.Click += delegate { item.PerformClick(); };
                toolTip.SetToolTip(button, item.ToolTip ?? item.Description);
                items.Controls.Add(button);
            }
            box.Controls.Add(items);
            box.Width = Math.Max(80, group.Items.Count * 76 + 10);
            return box;
        }
    }

    public class C1StatusBar : StatusStrip, ISupportInitialize
    {
        public C1StatusBar()
        {
            Dock = DockStyle.Bottom;
            LeftPaneItems = new RibbonItemCollection(this);
        }

        public RibbonItemCollection LeftPaneItems { get; }
        public int RightPaneWidth { get; set; }

        public void BeginInit() { }
        public void EndInit() { }

        public class RibbonItemCollection
        {
            private readonly C1StatusBar bar;

            internal RibbonItemCollection(C1StatusBar bar) { this.bar = bar; }

            /// <summary>Shows the item as a label whose text follows the item's.</summary>
            public void Add(RibbonButton item)
            {
                ToolStripStatusLabel label = new ToolStripStatusLabel { Name = item.Name };
                item.Show(text => label.Text = text);
                bar.Items.Add(label);
            }
        }
    }
}
