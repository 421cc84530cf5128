// Stand-in for DevExpress.XtraBars.Docking (dock manager and dock panels), on plain Windows
// Forms. A shown panel docks on the form's left side (panels the manager hosts are stacked there,
// with a splitter beside them); an auto-hidden panel is a button on a narrow strip at the left
// edge that slides the panel out; a tabbed panel shows its child panels as tab pages.
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using DevExpress.Data;

namespace DevExpress.XtraBars.Docking
{
    public enum DockVisibility { Visible, Hidden, AutoHide }

    public enum DockingStyle { Left, Fill }

    /// <summary>The client area of a dock panel.</summary>
    public class ControlContainer : Panel
    {
        public ControlContainer()
        {
            Dock = DockStyle.Fill;
        }
    }

    /// <summary>A panel with a caption (text and an auto-hide button) above its content.</summary>
    public class DockPanel : Panel
    {
        private readonly Panel caption = new Panel { Dock = DockStyle.Top, Height = 20, BackColor = SystemColors.ActiveCaption, ForeColor = SystemColors.ActiveCaptionText };
        private readonly Label title = new Label { Dock = DockStyle.Fill, TextAlign = ContentAlignment.MiddleLeft };
        private readonly Label pin = new Label { Dock = DockStyle.Right, Width = 16, TextAlign = ContentAlignment.MiddleCenter, Text = "<", Cursor = Cursors.Hand };
        private DockVisibility visibility;
        private DockingStyle dock;
        private DockPanel activeChild;
        private TabControl tabs;
        internal DockManager Manager;

        public DockPanel()
        {
            caption.Controls.Add(title);
            caption.Controls.Add(pin);
            Controls.Add(caption);
            pin.Click += delegate
            {
                Visibility = visibility == DockVisibility.Visible ? DockVisibility.AutoHide : DockVisibility.Visible;
            };
        }

        public Guid ID { get; set; }
        public Size FloatSize { get; set; }
        public bool FloatVertical { get; set; }
        public DockingStyle SavedDock { get; set; }
        public int SavedIndex { get; set; }
        public DockPanel SavedParent { get; set; }

        public new DockingStyle Dock
        {
            get { return dock; }
            set
            {
                dock = value;
                base.Dock = WantedDock;
            }
        }

        internal void SetDock(DockStyle style)
        {
            base.Dock = style;
        }

        internal DockStyle WantedDock { get { return dock == DockingStyle.Fill ? DockStyle.Fill : DockStyle.Left; } }

        public DockVisibility Visibility
        {
            get { return visibility; }
            set
            {
                visibility = value;
                pin.Text = value == DockVisibility.Visible ? "<" : ">";
                if (Manager != null)
                    Manager.Apply(this);
                else
                    Visible = value != DockVisibility.Hidden;
            }
        }

        /// <summary>With Tabbed set, the child panels added so far become the pages of a tab control.</summary>
        public bool Tabbed
        {
            get { return tabs != null; }
            set
            {
                if (!value || tabs != null)
                    return;
                tabs = new TabControl { Dock = DockStyle.Fill };
                foreach (DockPanel child in Controls.OfType<DockPanel>().ToList())
                {
                    TabPage page = new TabPage(child.Text);
                    child.caption.Visible = false;
                    child.SetDock(DockStyle.Fill);
                    page.Controls.Add(child);
                    tabs.TabPages.Add(page);
                }
                caption.Visible = false;
                Controls.Add(tabs);
                ActiveChild = activeChild;
            }
        }

        public DockPanel ActiveChild
        {
            get { return activeChild; }
            set
            {
                activeChild = value;
                if (tabs != null && value != null && value.Parent is TabPage)
                    tabs.SelectedTab = (TabPage)value.Parent;
            }
        }

        protected override void OnTextChanged(EventArgs e)
        {
            base.OnTextChanged(e);
            title.Text = Text;
            if (Parent is TabPage)
                Parent.Text = Text;
        }

        protected override void OnControlAdded(ControlEventArgs e)
        {
            base.OnControlAdded(e);
            // The content fills what the caption leaves, so it is laid out after it.
            if (e.Control is ControlContainer || e.Control is TabControl)
                e.Control.BringToFront();
        }
    }

    /// <summary>The stack of shown panels the manager hosts on the form's left side.</summary>
    internal class DockSite : Panel
    {
        protected override void OnLayout(LayoutEventArgs e)
        {
            base.OnLayout(e);
            int count = Controls.Count;
            Size size = ClientSize;
            for (int i = 0, y = 0; i < count; i++)
            {
                int height = i == count - 1 ? size.Height - y : size.Height / count;
                Controls[i].SetBounds(0, y, size.Width, height);
                y += height;
            }
        }
    }

    /// <summary>
    /// Places the panels of a form. Root panels live on the form where the designer put them;
    /// hidden panels are kept by the manager and put on its own left-side stack when shown.
    /// </summary>
    public class DockManager : Component, ISupportInitialize
    {
        private DockSite site;
        private Splitter splitter;
        private FlowLayoutPanel autoHideBar;
        private DockPanel slidOut;
        private readonly Dictionary<DockPanel, Button> autoHideButtons = new Dictionary<DockPanel, Button>();

        public DockManager()
        {
            RootPanels.Added = panel => panel.Manager = this;
            HiddenPanels.Added = panel => panel.Manager = this;
        }

        public Form Form { get; set; }
        public ItemCollection<DockPanel> RootPanels { get; } = new ItemCollection<DockPanel>();
        public ItemCollection<DockPanel> HiddenPanels { get; } = new ItemCollection<DockPanel>();
        /// <summary>Full type names of the controls that stay nearer the form's edges than the panels.</summary>
        public ItemCollection<string> TopZIndexControls { get; } = new ItemCollection<string>();

        public void BeginInit() { }

        public void EndInit()
        {
            foreach (DockPanel panel in RootPanels.Concat(HiddenPanels))
                Apply(panel);
        }

        /// <summary>Puts a control on the form so that it docks just inside the TopZIndexControls.</summary>
        private void Insert(Control control)
        {
            if (control.Parent != Form)
                Form.Controls.Add(control);
            int index = Form.Controls.Count - 1;
            foreach (Control c in Form.Controls)
                if (TopZIndexControls.Contains(c.GetType().FullName))
                    index = Math.Min(index, Form.Controls.GetChildIndex(c));
            Form.Controls.SetChildIndex(control, index);
        }

        internal void Apply(DockPanel panel)
        {
            if (Form == null)
                return;
            Button button;
            if (autoHideButtons.TryGetValue(panel, out button))
            {
                autoHideButtons.Remove(panel);
                button.Dispose();
            }
            if (slidOut == panel)
                slidOut = null;
            if (panel.Visibility == DockVisibility.Visible)
            {
                if (HiddenPanels.Contains(panel))
                    ShowInSite(panel);
                else
                {
                    panel.SetDock(panel.WantedDock);
                    Insert(panel);
                }
                panel.Show();
            }
            else
            {
                if (panel.Parent != null)
                    panel.Parent.Controls.Remove(panel);
                if (panel.Visibility == DockVisibility.AutoHide)
                    AddAutoHideButton(panel);
            }
            if (site != null)
                splitter.Visible = site.Visible = site.Controls.Count > 0;
            if (autoHideBar != null)
                autoHideBar.Visible = autoHideButtons.Count > 0;
        }

        private void ShowInSite(DockPanel panel)
        {
            if (site == null)
            {
                splitter = new Splitter { Dock = DockStyle.Left };
                Insert(splitter);
                site = new DockSite { Dock = DockStyle.Left };
                Insert(site);
                if (autoHideBar != null)
                    Insert(autoHideBar);
            }
            if (panel.Parent == site)
                return;
            panel.SetDock(DockStyle.None);
            site.Width = Math.Max(site.Controls.Count == 0 ? 0 : site.Width, panel.Width);
            site.Controls.Add(panel);
            // A panel whose saved parent is shown comes back beside it, at its saved index.
            if (panel.SavedParent != null && panel.SavedParent.Parent == site)
                site.Controls.SetChildIndex(panel, Math.Min(site.Controls.GetChildIndex(panel.SavedParent) + 1 + panel.SavedIndex, site.Controls.Count - 1));
        }

        private void AddAutoHideButton(DockPanel panel)
        {
            if (autoHideBar == null)
            {
                autoHideBar = new FlowLayoutPanel { Dock = DockStyle.Left, Width = 22, FlowDirection = FlowDirection.TopDown, WrapContents = false };
                Insert(autoHideBar);
            }
            // The caption is written one character a line down the narrow strip.
            string text = string.Join("\n", panel.Text.Select(c => c.ToString()).ToArray());
            Button button = new Button { Text = text, Width = 20, FlatStyle = FlatStyle.Flat, Margin = new Padding(1, 1, 1, 4) };
            button.Height = TextRenderer.MeasureText(text, button.Font).Height + 10;
            button.Click += delegate { ToggleSlideOut(panel); };
            autoHideButtons[panel] = button;
            autoHideBar.Controls.Add(button);
        }

        /// <summary>Shows an auto-hidden panel over the form beside the strip, or hides it again.</summary>
        private void ToggleSlideOut(DockPanel panel)
        {
            DockPanel shown = slidOut;
            if (shown != null)
            {
                Form.Controls.Remove(shown);
                slidOut = null;
            }
            if (shown == panel)
                return;
            slidOut = panel;
            panel.SetDock(DockStyle.None);
            Form.Controls.Add(panel);
            panel.SetBounds(autoHideBar.Right, autoHideBar.Top, Math.Max(panel.Width, 200), autoHideBar.Height);
            panel.Show();
            panel.BringToFront();
        }
    }
}
