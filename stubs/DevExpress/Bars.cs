// Stand-in for DevExpress.XtraBars (bar manager, bars, bar items, pop-up menus) and
// DevExpress.XtraBars.Localization. The bars become a MenuStrip, ToolStrips and a StatusStrip
// hosted in the form's BarDockControls; a right-click on them shows or hides them. Written on
// plain Windows Forms from the forms' calls.
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using System.Xml;
using DevExpress.Data;
using DevExpress.Utils;
using DevExpress.XtraEditors.Repository;

namespace DevExpress.XtraBars.Localization
{
    /// <summary>The bar texts' localizer; the stand-in shows no texts of its own, so it is only kept.</summary>
    public class BarLocalizer
    {
        public static BarLocalizer Active { get; set; }
    }
}

namespace DevExpress.XtraBars
{
    public enum BarItemVisibility { Always, Never }
    public enum BarItemPaintStyle { CaptionGlyph }
    public enum BarDockStyle { Top, Bottom }
    public enum BarButtonStyle { DropDown }
    public enum BarStaticItemSize { Spring }
    public enum BarCanDockStyle { Bottom }

    public delegate void ItemClickEventHandler(object sender, ItemClickEventArgs e);

    public class ItemClickEventArgs : EventArgs
    {
        public ItemClickEventArgs(BarItem item)
        {
            Item = item;
        }

        public BarItem Item { get; private set; }
    }

    public class BarShortcut
    {
        internal readonly Keys Key;

        public BarShortcut(Keys key)
        {
            Key = key;
        }
    }

    /// <summary>A group of items in the customization lists; the stand-in has none, so it is only kept.</summary>
    public class BarManagerCategory
    {
        internal readonly string Name;
        internal readonly Guid Id;

        public BarManagerCategory(string name, Guid id)
        {
            Name = name;
            Id = id;
        }
    }

    /// <summary>An item placed on a bar or menu; beginGroup puts a separator before it.</summary>
    public class LinkPersistInfo
    {
        internal readonly BarItem Item;
        internal readonly bool BeginGroup;

        public LinkPersistInfo(BarItem item) : this(item, false) { }

        public LinkPersistInfo(BarItem item, bool beginGroup)
        {
            Item = item;
            BeginGroup = beginGroup;
        }

        internal static void AddTo(ToolStripItemCollection items, LinkPersistInfo link, bool inMenu)
        {
            if (link.BeginGroup && items.Count > 0)
                items.Add(new ToolStripSeparator());
            items.Add(link.Item.CreateView(inMenu));
        }

        internal static void AddTo(ToolStripItemCollection items, IEnumerable<LinkPersistInfo> links, bool inMenu)
        {
            foreach (LinkPersistInfo link in links)
                AddTo(items, link, inMenu);
        }
    }

    /// <summary>Base of the bar items: each link of the item is shown by a ToolStripItem kept in step with it.</summary>
    public class BarItem : Component
    {
        private string caption = "";
        private bool enabled = true;
        private int imageIndex = -1;
        private string hint;
        private BarItemVisibility visibility;
        internal BarManager Manager;
        internal readonly List<ToolStripItem> Views = new List<ToolStripItem>();

        public string Caption { get { return caption; } set { caption = value; Sync(); } }
        public bool Enabled { get { return enabled; } set { enabled = value; Sync(); } }
        public int ImageIndex { get { return imageIndex; } set { imageIndex = value; Sync(); } }
        public string Hint { get { return hint; } set { hint = value; Sync(); } }
        public BarItemVisibility Visibility { get { return visibility; } set { visibility = value; Sync(); } }
        public Guid CategoryGuid { get; set; }
        public int Id { get; set; }
        public string Name { get; set; }
        public string Description { get; set; }
        public object Tag { get; set; }
        public int Width { get; set; }
        public BarItemPaintStyle PaintStyle { get; set; }
        public BarShortcut ItemShortcut { get; set; }

        public event ItemClickEventHandler ItemClick;

        internal ToolStripItem CreateView(bool inMenu)
        {
            ToolStripItem view = NewView(inMenu);
            if (view is ToolStripSplitButton)
                ((ToolStripSplitButton)view).ButtonClick += delegate { OnClicked(); };
            else
                view.Click += delegate { OnClicked(); };
            Views.Add(view);
            Sync(view);
            return view;
        }

        internal virtual ToolStripItem NewView(bool inMenu)
        {
            return inMenu ? (ToolStripItem)new ToolStripMenuItem() : new ToolStripButton();
        }

        internal virtual void OnClicked()
        {
            if (ItemClick != null)
                ItemClick(this, new ItemClickEventArgs(this));
        }

        internal virtual Image Glyph
        {
            get
            {
                ImageList images = Manager == null ? null : Manager.Images;
                return images != null && imageIndex >= 0 && imageIndex < images.Images.Count ? images.Images[imageIndex] : null;
            }
        }

        internal virtual void Sync(ToolStripItem view)
        {
            view.Text = caption;
            view.Enabled = enabled;
            view.Available = visibility == BarItemVisibility.Always;
            view.ToolTipText = hint ?? Description;
            view.Image = Glyph;
            if (view is ToolStripMenuItem && ItemShortcut != null)
                ((ToolStripMenuItem)view).ShortcutKeys = ItemShortcut.Key;
        }

        private void Sync()
        {
            foreach (ToolStripItem view in Views)
                Sync(view);
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                foreach (ToolStripItem view in Views)
                {
                    if (view.Owner != null)
                        view.Owner.Items.Remove(view);
                    view.Dispose();
                }
                Views.Clear();
                if (Manager != null)
                    Manager.Items.Remove(this);
            }
            base.Dispose(disposing);
        }
    }

    public class BarButtonItem : BarItem { }

    /// <summary>A tool-bar button showing its large image, with a drop-down when it has a pop-up menu.</summary>
    public class BarLargeButtonItem : BarButtonItem
    {
        public Image LargeGlyph { get; set; }
        public BarButtonStyle ButtonStyle { get; set; }
        public PopupMenu DropDownControl { get; set; }

        internal override Image Glyph { get { return LargeGlyph ?? base.Glyph; } }

        internal override ToolStripItem NewView(bool inMenu)
        {
            return inMenu || DropDownControl == null ? base.NewView(inMenu) : new ToolStripSplitButton { DropDown = DropDownControl.Menu };
        }
    }

    /// <summary>A button that stays pressed while checked; a click toggles it.</summary>
    public class BarCheckItem : BarItem
    {
        private bool isChecked;

        public event ItemClickEventHandler CheckedChanged;

        public bool Checked
        {
            get { return isChecked; }
            set
            {
                if (isChecked == value)
                    return;
                isChecked = value;
                foreach (ToolStripItem view in Views)
                    Sync(view);
                if (CheckedChanged != null)
                    CheckedChanged(this, new ItemClickEventArgs(this));
            }
        }

        internal override void OnClicked()
        {
            Checked = !Checked;
            base.OnClicked();
        }

        internal override void Sync(ToolStripItem view)
        {
            base.Sync(view);
            if (view is ToolStripButton)
                ((ToolStripButton)view).Checked = isChecked;
            else
                ((ToolStripMenuItem)view).Checked = isChecked;
        }
    }

    /// <summary>A sub-menu: its links become the drop-down items of a menu item.</summary>
    public class BarSubItem : BarItem
    {
        public ItemCollection<LinkPersistInfo> LinksPersistInfo { get; } = new ItemCollection<LinkPersistInfo>();

        internal override ToolStripItem NewView(bool inMenu)
        {
            ToolStripMenuItem view = new ToolStripMenuItem();
            LinkPersistInfo.AddTo(view.DropDownItems, LinksPersistInfo, true);
            view.DropDownOpening += delegate
            {
                if (Manager != null && Manager.Controller != null)
                    view.DropDown.Renderer = new SubMenuRenderer(Manager.Controller.AppearancesBar.SubMenu.Menu.Image);
            };
            return view;
        }

        internal override void OnClicked() { }
    }

    /// <summary>
    /// Tiles the sub-menu picture over a drop-down's own background, under its items. Mono paints a
    /// drop-down that has a BackgroundImage black, whatever the picture.
    /// </summary>
    internal class SubMenuRenderer : ToolStripProfessionalRenderer
    {
        private readonly Image image;

        internal SubMenuRenderer(Image image)
        {
            this.image = image;
        }

        protected override void OnRenderToolStripBackground(ToolStripRenderEventArgs e)
        {
            base.OnRenderToolStripBackground(e);
            if (image != null)
                using (TextureBrush brush = new TextureBrush(image))
                    e.Graphics.FillRectangle(brush, e.AffectedBounds);
        }
    }

    /// <summary>A text on the status bar; Spring lets it take the free width.</summary>
    public class BarStaticItem : BarItem
    {
        private bool spring;

        public BarStaticItemSize AutoSize { set { spring = value == BarStaticItemSize.Spring; } }
        public StringAlignment TextAlignment { get; set; }

        internal override ToolStripItem NewView(bool inMenu)
        {
            return new ToolStripStatusLabel
            {
                Spring = spring,
                TextAlign = TextAlignment == StringAlignment.Near ? ContentAlignment.MiddleLeft
                    : TextAlignment == StringAlignment.Far ? ContentAlignment.MiddleRight : ContentAlignment.MiddleCenter
            };
        }
    }

    /// <summary>An editor on a bar; the only editor the forms put there is a progress bar.</summary>
    public class BarEditItem : BarItem
    {
        public DevExpress.XtraEditors.Controls.BorderStyles Border { get; set; }
        public RepositoryItem Edit { get; set; }

        internal override ToolStripItem NewView(bool inMenu)
        {
            return new ToolStripProgressBar { AutoSize = false, Width = Width > 0 ? Width : 100 };
        }
    }

    /// <summary>A pop-up menu, shown as the drop-down of a large button.</summary>
    public class PopupMenu : Component, ISupportInitialize
    {
        private ContextMenuStrip menu;

        public ItemCollection<LinkPersistInfo> LinksPersistInfo { get; } = new ItemCollection<LinkPersistInfo>();
        public BarManager Manager { get; set; }
        public string Name { get; set; }

        internal ContextMenuStrip Menu
        {
            get
            {
                if (menu == null)
                {
                    menu = new ContextMenuStrip();
                    LinkPersistInfo.AddTo(menu.Items, LinksPersistInfo, true);
                }
                return menu;
            }
        }

        public void BeginInit() { }
        public void EndInit() { }
    }

    public class BarOptions
    {
        public bool AllowQuickCustomization { get; set; }
        public bool AllowRename { get; set; }
        public bool DrawDragBorder { get; set; }
        public bool MultiLine { get; set; }
        public bool UseWholeRow { get; set; }
    }

    /// <summary>A bar: shown as the MenuStrip, the StatusStrip or a ToolStrip its manager makes.</summary>
    public class Bar
    {
        private bool visible = true;
        internal ToolStrip Strip;

        public Bar()
        {
            LinksPersistInfo.Added = link =>
            {
                if (Strip != null)
                    XtraBars.LinkPersistInfo.AddTo(Strip.Items, link, Strip is MenuStrip);
            };
        }

        public string BarName { get; set; }
        public string Text { get; set; }
        public BarDockStyle DockStyle { get; set; }
        public BarCanDockStyle CanDockStyle { get; set; }
        public int DockRow { get; set; }
        public int DockCol { get; set; }
        public int Offset { get; set; }
        public Point FloatLocation { get; set; }
        public BarOptions OptionsBar { get; } = new BarOptions();
        public ItemCollection<LinkPersistInfo> LinksPersistInfo { get; } = new ItemCollection<LinkPersistInfo>();

        public bool Visible
        {
            get { return visible; }
            set
            {
                visible = value;
                if (Strip != null)
                {
                    Strip.Visible = value;
                    ((BarDockControl)Strip.Parent).Fit();
                }
            }
        }

        public void AddItem(BarItem item)
        {
            LinksPersistInfo.Add(new LinkPersistInfo(item));
        }
    }

    /// <summary>One edge of the form that holds the bars docked there; it is as high as its visible bars.</summary>
    public class BarDockControl : Control
    {
        internal void Fit()
        {
            int size = 0;
            foreach (Control strip in Controls)
                if (((Bar)strip.Tag).Visible)
                    size += strip.Height;
            if (Dock == DockStyle.Left || Dock == DockStyle.Right)
                Width = 0;
            else
                Height = size;
        }

        protected override void OnControlAdded(ControlEventArgs e)
        {
            base.OnControlAdded(e);
            e.Control.Dock = DockStyle.Top;
            e.Control.SizeChanged += delegate { Fit(); };
        }
    }

    public class BarAndDockingController
    {
        public BarAppearances AppearancesBar { get; } = new BarAppearances();
    }

    public class BarAppearances
    {
        public SubMenuAppearances SubMenu { get; } = new SubMenuAppearances();
    }

    public class SubMenuAppearances
    {
        public AppearanceObject Menu { get; } = new AppearanceObject();
    }

    /// <summary>
    /// Owns the bars and items of a form. On EndInit it docks its four BarDockControls on the form's
    /// edges (in the order Top, Bottom, Left, Right, as the designer adds them) and puts a strip for
    /// each bar in the top or bottom one.
    /// </summary>
    public class BarManager : Component, ISupportInitialize
    {
        private const string LayoutRoot = "BarManagerLayout";
        internal BarAndDockingController Controller;

        public BarManager()
        {
            Items.Added = item => item.Manager = this;
        }

        public ItemCollection<Bar> Bars { get; } = new ItemCollection<Bar>();
        public ItemCollection<BarManagerCategory> Categories { get; } = new ItemCollection<BarManagerCategory>();
        public ArrayList DockControls { get; } = new ArrayList();
        public ItemCollection<BarItem> Items { get; } = new ItemCollection<BarItem>();
        public ItemCollection<RepositoryItem> RepositoryItems { get; } = new ItemCollection<RepositoryItem>();
        public DevExpress.XtraBars.Docking.DockManager DockManager { get; set; }
        public Form Form { get; set; }
        public ImageList Images { get; set; }
        public Bar MainMenu { get; set; }
        public Bar StatusBar { get; set; }
        public int MaxItemId { get; set; }

        public event EventHandler EndCustomization;

        public BarAndDockingController GetController()
        {
            return Controller ?? (Controller = new BarAndDockingController());
        }

        public int GetNewItemId()
        {
            return MaxItemId++;
        }

        public void BeginInit() { }

        public void EndInit()
        {
            BarDockControl[] docks = DockControls.OfType<BarDockControl>().ToArray();
            DockStyle[] edges = { DockStyle.Top, DockStyle.Bottom, DockStyle.Left, DockStyle.Right };
            for (int i = 0; i < docks.Length && i < edges.Length; i++)
                docks[i].Dock = edges[i];
            ContextMenuStrip customization = CustomizationMenu();
            // A strip added later is docked nearer the form's edge, so the last row goes in first.
            foreach (Bar bar in Bars.OrderByDescending(b => b.DockRow))
            {
                ToolStrip strip = bar == MainMenu ? new MenuStrip() : bar == StatusBar ? new StatusStrip() : new ToolStrip();
                strip.Text = bar.Text;
                strip.Tag = bar;
                strip.GripStyle = ToolStripGripStyle.Hidden;
                strip.Visible = bar.Visible;
                strip.ContextMenuStrip = customization;
                LinkPersistInfo.AddTo(strip.Items, bar.LinksPersistInfo, strip is MenuStrip);
                bar.Strip = strip;
                docks[bar.DockStyle == BarDockStyle.Bottom ? 1 : 0].Controls.Add(strip);
                if (strip is MenuStrip)
                    Form.MainMenuStrip = (MenuStrip)strip;
            }
            foreach (BarDockControl dock in docks)
                dock.Fit();
        }

        /// <summary>
        /// The bars' right-click menu: it lists the bars, checked when shown, and a click shows or hides
        /// one; when the menu closes, the customization ends.
        /// </summary>
        private ContextMenuStrip CustomizationMenu()
        {
            ContextMenuStrip menu = new ContextMenuStrip();
            foreach (Bar bar in Bars)
            {
                ToolStripMenuItem item = new ToolStripMenuItem(bar.Text);
                item.Click += delegate { bar.Visible = !bar.Visible; };
                menu.Items.Add(item);
            }
            menu.Opening += delegate
            {
                for (int i = 0; i < Bars.Count; i++)
                    ((ToolStripMenuItem)menu.Items[i]).Checked = Bars[i].Visible;
            };
            // Mono closes the menu before the clicked item's Click, so the end is raised once that click is handled.
            menu.Closed += delegate
            {
                Form.BeginInvoke(new MethodInvoker(delegate
                {
                    if (EndCustomization != null)
                        EndCustomization(this, EventArgs.Empty);
                }));
            };
            return menu;
        }

        /// <summary>Writes which bars are shown.</summary>
        public void SaveToXml(string path)
        {
            XmlDocument doc = new XmlDocument();
            XmlElement root = doc.CreateElement(LayoutRoot);
            doc.AppendChild(root);
            foreach (Bar bar in Bars)
            {
                XmlElement e = doc.CreateElement("Bar");
                e.SetAttribute("Name", bar.BarName);
                e.SetAttribute("Visible", bar.Visible.ToString());
                root.AppendChild(e);
            }
            doc.Save(path);
        }

        /// <summary>Reads a layout written by SaveToXml; a file in any other form leaves the bars as they are.</summary>
        public void RestoreFromXml(string path)
        {
            XmlDocument doc = new XmlDocument();
            try
            {
                doc.Load(path);
            }
            catch (XmlException)
            {
                return;
            }
            if (doc.DocumentElement.Name != LayoutRoot)
                return;
            foreach (XmlElement e in doc.DocumentElement.SelectNodes("Bar"))
            {
                Bar bar = Bars.FirstOrDefault(b => b.BarName == e.GetAttribute("Name"));
                if (bar != null)
                    bar.Visible = e.GetAttribute("Visible") != false.ToString();
            }
        }
    }
}
