// Stand-in for ComponentOne's C1.Win.C1Command docking tab: a TabControl strip whose pages are
// typed, found by text, and closed by a middle click when CanCloseTabs is on.
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace C1.Win.C1Command
{
    public enum TabStyleEnum { Default, Office2007 }
    public enum VisualStyle { Custom, System, Office2007Blue }

    public class C1DockingTabPage : TabPage
    {
    }

    public class C1DockingTabPageCollection
    {
        private readonly TabControl.TabPageCollection pages;

        internal C1DockingTabPageCollection(TabControl.TabPageCollection pages) { this.pages = pages; }

        public int Count { get { return pages.Count; } }
        public C1DockingTabPage this[int index] { get { return (C1DockingTabPage)pages[index]; } }
        public void Add(C1DockingTabPage page) { pages.Add(page); }
        public void Clear() { pages.Clear(); }
    }

    public class C1DockingTab : TabControl, ISupportInitialize
    {
        public C1DockingTab()
        {
            TabPages = new C1DockingTabPageCollection(base.TabPages);
        }

        public new C1DockingTabPageCollection TabPages { get; }
        public bool CanCloseTabs { get; set; }
        public int TabsSpacing { get; set; }
        public TabStyleEnum TabStyle { get; set; }
        public VisualStyle VisualStyle { get; set; }
        public VisualStyle VisualStyleBase { get; set; }
        public BorderStyle BorderStyle { get; set; }

        public new C1DockingTabPage SelectedTab
        {
            get { return base.SelectedTab as C1DockingTabPage; }
            set { base.SelectedTab = value; }
        }

        /// <summary>An index past the pages (the designer sets one before any page exists) is ignored.</summary>
        public new int SelectedIndex
        {
            get { return base.SelectedIndex; }
            set
            {
                if (value < base.TabPages.Count)
                    base.SelectedIndex = value;
            }
        }

        /// <summary>
        /// The pages' area below the headers, at least one pixel high: the strip leaves it none,
        /// and Mono leaves a page asked for a height of 0 where it was made, over the headers.
        /// </summary>
        public override Rectangle DisplayRectangle
        {
            get
            {
                Rectangle area = base.DisplayRectangle;
                area.Height = Math.Max(area.Height, 1);
                return area;
            }
        }

        /// <summary>The index of the page with that text, or -1.</summary>
        public int FindPage(string text)
        {
            for (int i = 0; i < base.TabPages.Count; i++)
                if (base.TabPages[i].Text == text)
                    return i;
            return -1;
        }

        public void BeginInit() { }
        public void EndInit() { }

        protected override void OnMouseUp(MouseEventArgs e)
        {
            base.OnMouseUp(e);
            if (!CanCloseTabs || e.Button != MouseButtons.Middle)
                return;
            for (int i = 0; i < base.TabPages.Count; i++)
            {
                if (GetTabRect(i).Contains(e.Location))
                {
                    ClosePage(i);
                    return;
                }
            }
        }

        /// <summary>Removes the page the user closed and tells that the selection changed.</summary>
        private void ClosePage(int index)
        {
            base.TabPages.RemoveAt(index);
            OnSelectedIndexChanged(EventArgs.Empty);
        }
    }
}
