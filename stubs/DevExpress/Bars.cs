// Stand-in for DevExpress XtraBars: BarManager turns its Bars and their links into a MenuStrip, ToolStrips and a
// StatusStrip on its form; bar items become ToolStrip items that follow the item's caption, state and image.
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using DevExpress.Utils;

namespace DevExpress.XtraBars
{
    public enum BarDockStyle { None, Left, Top, Right, Bottom, Standalone }
    public enum BarCanDockStyle { All, Bottom }
    public enum BarItemPaintStyle { Standard, Caption, CaptionGlyph, CaptionInMenu }
    public enum BarLinkUserDefines { None, PaintStyle }

    public class ItemClickEventArgs : EventArgs
    {
        public ItemClickEventArgs(BarItem item) { Item = item; }
        public BarItem Item { get; }
    }

    public delegate void ItemClickEventHandler(object sender, ItemClickEventArgs e);

    internal enum StripKind { Menu, ToolBar, Status }

    /// <summary>Builds, at EndInit, a strip per bar (MainMenu: MenuStrip, StatusBar: StatusStrip, others: ToolStrip)
    /// inside the form's BarDockControl of that side (or on the form itself).</summary>
    public class BarManager : Component, ISupportInitialize
    {
        private bool _built;

        public BarManager() { }
        public BarManager(IContainer container) { container?.Add(this); }
        public void BeginInit() { }
        /// <summary>
        /// Build runs once, and only if Form is already set at EndInit, so bars or links added
        /// afterwards are never shown; DevExpress shows bars added at runtime.
        /// </summary>
        public void EndInit() { Build(); }
        public BarsCollection Bars { get; } = new BarsCollection();
        public BarDockControlsCollection DockControls { get; } = new BarDockControlsCollection();
        public DevExpress.XtraBars.Docking.DockManager DockManager { get; set; }
        public Control Form { get; set; }
        public BarItems Items { get; } = new BarItems();
        public Bar MainMenu { get; set; }
        public int MaxItemId { get; set; }
        public Bar StatusBar { get; set; }

        private void Build()
        {
            if (_built || Form == null) return;
            _built = true;
            var bars = Bars.OrderBy(b => b == MainMenu ? -1 : b.DockRow).ThenBy(b => b.DockCol);
            // Only top and bottom are used here: Left, Right, None and Standalone bars all land at
            // the top, whereas DevExpress docks side bars on their sides and floats None bars.
            foreach (var side in bars.GroupBy(b => b == StatusBar || b.DockStyle == BarDockStyle.Bottom ? DockStyle.Bottom : DockStyle.Top))
            {
                Control host = DockControls.FirstOrDefault(d => d.Dock == side.Key) ?? Form;
                var strips = side.Select(bar =>
                {
                    StripKind kind = bar == MainMenu ? StripKind.Menu : bar == StatusBar ? StripKind.Status : StripKind.ToolBar;
                    ToolStrip strip = kind == StripKind.Menu ? new MenuStrip() : kind == StripKind.Status ? new StatusStrip() : new ToolStrip();
                    strip.Text = bar.Text;
                    strip.Dock = side.Key;
                    if (kind == StripKind.ToolBar) strip.GripStyle = ToolStripGripStyle.Hidden;
                    bar.LinksPersistInfo.FillInto(strip.Items, kind);
                    // Mono's ToolStrip does not grow to its items' height (large buttons: image above text).
                    int height = strip.Items.Cast<ToolStripItem>().Select(i => i.GetPreferredSize(Size.Empty).Height).DefaultIfEmpty(0).Max() + strip.Padding.Vertical + 3;
                    if (height > strip.Height) { strip.AutoSize = false; strip.Height = height; }
                    if (kind == StripKind.Menu && Form is Form form) form.MainMenuStrip = (MenuStrip)strip;
                    return strip;
                }).ToList();
                // Docked controls are placed from the last added outwards, so the first bar is added last.
                if (side.Key == DockStyle.Top) strips.Reverse();
                foreach (ToolStrip strip in strips)
                {
                    host.Controls.Add(strip);
                    if (host is BarDockControl dock) strip.SizeChanged += (s, e) => dock.Fit();
                }
                (host as BarDockControl)?.Fit();
            }
        }
    }

    public class BarsCollection : List<Bar> { }
    public class BarDockControlsCollection : List<BarDockControl> { }
    public class BarItems : List<BarItem> { }

    /// <summary>The links of a bar, submenu or popup menu.</summary>
    public class LinksInfo : List<LinkPersistInfo>
    {
        internal void FillInto(ToolStripItemCollection items, StripKind kind)
        {
            foreach (LinkPersistInfo link in this)
            {
                if (link.BeginGroup && items.Count > 0) items.Add(new ToolStripSeparator());
                items.Add(link.Item.CreateView(kind, link.PaintStyle));
            }
        }
    }

    public class LinkPersistInfo
    {
        public LinkPersistInfo(BarItem item) : this(item, false) { }
        public LinkPersistInfo(BarItem item, bool beginGroup) { Item = item; BeginGroup = beginGroup; }
        /// <summary>
        /// userDefine is ignored, so the paint style always applies; in DevExpress the link's
        /// PaintStyle takes effect only when userDefine includes PaintStyle.
        /// </summary>
        public LinkPersistInfo(BarLinkUserDefines userDefine, BarItem item, BarItemPaintStyle paintStyle) : this(item) { PaintStyle = paintStyle; }
        internal BarItem Item { get; }
        internal bool BeginGroup { get; }
        internal BarItemPaintStyle PaintStyle { get; }
    }

    /// <summary>
    /// These options are stored but never read, so settings such as MultiLine or DrawBorder change
    /// nothing here, unlike DevExpress.
    /// </summary>
    public class BarOptions
    {
        public bool AllowQuickCustomization { get; set; }
        public bool DrawBorder { get; set; }
        public bool DrawDragBorder { get; set; }
        public bool MultiLine { get; set; }
        public bool UseWholeRow { get; set; }
    }

    public class Bar
    {
        public string BarName { get; set; }
        public BarCanDockStyle CanDockStyle { get; set; }
        public int DockCol { get; set; }
        public int DockRow { get; set; }
        public BarDockStyle DockStyle { get; set; } = BarDockStyle.Top;
        public Point FloatLocation { get; set; }
        public LinksInfo LinksPersistInfo { get; } = new LinksInfo();
        public BarOptions OptionsBar { get; } = new BarOptions();
        public string Text { get; set; }
    }

    public class BarItemAppearance
    {
        public AppearanceObject Normal { get; } = new AppearanceObject();
    }

    public class BarItemImageOptions : ImageOptions { }

    /// <summary>A command; each place it is linked into gets its own ToolStrip item, kept in step with this one.</summary>
    public class BarItem : Component
    {
        private string _caption;
        private bool _enabled = true;
        private readonly List<ToolStripItem> _views = new List<ToolStripItem>();

        public BarItem()
        {
            ImageOptions.Changed = Refresh;
            ItemAppearance.Normal.Changed += Refresh;
        }

        public string Caption { get => _caption; set { _caption = value; Refresh(); } }
        public int Id { get; set; }
        public string Name { get; set; }
        public bool Enabled { get => _enabled; set { _enabled = value; Refresh(); } }
        public BarItemImageOptions ImageOptions { get; } = new BarItemImageOptions();
        public BarItemAppearance ItemAppearance { get; } = new BarItemAppearance();
        public BarItemPaintStyle PaintStyle { get; set; }
        public event ItemClickEventHandler ItemClick;

        internal virtual void PerformClick() => ItemClick?.Invoke(this, new ItemClickEventArgs(this));

        internal virtual ToolStripItem NewView(StripKind kind) =>
            kind == StripKind.Menu ? new ToolStripMenuItem() : kind == StripKind.Status ? new ToolStripStatusLabel() : (ToolStripItem)new ToolStripButton();

        internal ToolStripItem CreateView(StripKind kind, BarItemPaintStyle linkStyle)
        {
            ToolStripItem view = NewView(kind);
            view.Tag = (kind, linkStyle == BarItemPaintStyle.Standard ? PaintStyle : linkStyle);
            view.Click += (s, e) => PerformClick();
            _views.Add(view);
            UpdateView(view);
            return view;
        }

        protected void Refresh() => _views.ForEach(UpdateView);

        internal virtual void UpdateView(ToolStripItem view)
        {
            var (kind, style) = ((StripKind, BarItemPaintStyle))view.Tag;
            view.Text = _caption;
            view.Enabled = _enabled;
            if (!ItemAppearance.Normal.ForeColor.IsEmpty) view.ForeColor = ItemAppearance.Normal.ForeColor;
            bool large = this is BarLargeButtonItem && kind == StripKind.ToolBar;
            view.Image = style == BarItemPaintStyle.Caption ? null
                : large ? ImageOptions.LargeImage ?? ImageOptions.Image : ImageOptions.Image ?? ImageOptions.LargeImage;
            if (kind == StripKind.ToolBar && view.Image != null)
            {
                bool withCaption = large || style == BarItemPaintStyle.CaptionGlyph;
                view.DisplayStyle = withCaption ? ToolStripItemDisplayStyle.ImageAndText : ToolStripItemDisplayStyle.Image;
                view.ToolTipText = _caption;
                if (large)
                {
                    view.TextImageRelation = TextImageRelation.ImageAboveText;
                    view.ImageScaling = ToolStripItemImageScaling.None;
                }
            }
        }
    }

    public class BarButtonItem : BarItem { }
    public class BarLargeButtonItem : BarButtonItem { }

    public class BarBaseButtonItem : BarItem
    {
        private bool _checked;

        public bool Checked
        {
            get => _checked;
            set
            {
                if (_checked == value) return;
                _checked = value;
                Refresh();
                OnCheckedChanged();
            }
        }

        internal virtual void OnCheckedChanged() { }

        internal override void UpdateView(ToolStripItem view)
        {
            base.UpdateView(view);
            if (view is ToolStripMenuItem menuItem) menuItem.Checked = _checked;
            else if (view is ToolStripButton button) button.Checked = _checked;
        }
    }

    /// <summary>A click toggles Checked (raising CheckedChanged) before ItemClick fires.</summary>
    public class BarCheckItem : BarBaseButtonItem
    {
        public event ItemClickEventHandler CheckedChanged;
        internal override void OnCheckedChanged() => CheckedChanged?.Invoke(this, new ItemClickEventArgs(this));

        internal override void PerformClick()
        {
            Checked = !Checked;
            base.PerformClick();
        }
    }

    public class BarStaticItem : BarItem
    {
        internal override ToolStripItem NewView(StripKind kind) => kind == StripKind.ToolBar ? new ToolStripLabel() : base.NewView(kind);
    }

    public class BarHeaderItem : BarItem
    {
        internal override ToolStripItem NewView(StripKind kind) => new ToolStripLabel { Font = new Font(Control.DefaultFont, FontStyle.Bold) };
    }

    public class BarCustomContainerItem : BarItem
    {
        public LinksInfo LinksPersistInfo { get; } = new LinksInfo();
    }

    /// <summary>A submenu: a menu item, or a drop-down button on a toolbar, holding its links.</summary>
    public class BarSubItem : BarCustomContainerItem
    {
        internal override ToolStripItem NewView(StripKind kind)
        {
            var view = kind == StripKind.Menu ? new ToolStripMenuItem() : (ToolStripDropDownItem)new ToolStripDropDownButton();
            LinksPersistInfo.FillInto(view.DropDownItems, StripKind.Menu);
            return view;
        }
    }

    /// <summary>The strip holder on one side of the form; its height follows the strips inside.</summary>
    public class BarDockControl : Control
    {
        public BarManager Manager { get; set; }

        internal void Fit()
        {
            int size = Controls.Cast<Control>().Sum(c => c.Height);
            if (Dock == DockStyle.Top || Dock == DockStyle.Bottom) Height = size;
        }
    }

    /// <summary>A context menu of its links, shown at a screen point.</summary>
    public class PopupMenu : Component, ISupportInitialize
    {
        private ContextMenuStrip _menu;

        public PopupMenu() { }
        public PopupMenu(IContainer container) { container?.Add(this); }
        public void BeginInit() { }
        public void EndInit() { }
        public LinksInfo LinksPersistInfo { get; } = new LinksInfo();
        public BarManager Manager { get; set; }
        public string Name { get; set; }

        /// <summary>
        /// The menu is built on the first call only, so links added later never appear, whereas a
        /// DevExpress popup shows its current links.
        /// </summary>
        public void ShowPopup(Point screenPoint)
        {
            if (_menu == null)
            {
                _menu = new ContextMenuStrip();
                LinksPersistInfo.FillInto(_menu.Items, StripKind.Menu);
            }
            _menu.Show(screenPoint);
        }
    }
}
