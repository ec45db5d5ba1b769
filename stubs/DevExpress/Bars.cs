// Stand-in for DevExpress.XtraBars, Ribbon, Docking and the tabbed MDI manager (not served by any package
// registry). The ribbon is a menu bar: each page is a top menu, each group a sub-menu holding its items;
// BarButtonItem and BarSubItem raise ItemClick with the item, and their Visibility, Enabled and Caption act on
// the menu entries. Toolbars of a BarManager are ToolStrips in their dock controls.
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using System.Xml.Linq;
using DevExpress.Utils;
using DevExpress.XtraEditors;

namespace DevExpress.XtraBars
{
    public enum BarItemVisibility { Always, Never, OnlyInCustomizing, OnlyInRuntime }
    public enum BarMenuMerge { Add, MergeItems, Remove, Replace }
    public enum BarItemLinkAlignment { Default, Left, Right }
    public enum BarButtonStyle { Default, Check, DropDown, CheckDropDown }
    public enum BarDockStyle { None, Left, Top, Right, Bottom, Standalone }
    public enum BarItemPaintStyle { Standard, Caption, CaptionInMenu, CaptionGlyph }

    public class ItemClickEventArgs : EventArgs
    {
        public ItemClickEventArgs(BarItem item, BarItemLink link) { Item = item; Link = link; }
        public BarItem Item { get; }
        public BarItemLink Link { get; }
    }

    public delegate void ItemClickEventHandler(object sender, ItemClickEventArgs e);

    public class BarItemLink
    {
        internal BarItemLink(BarItem item, bool beginGroup) { Item = item; BeginGroup = beginGroup; }
        public BarItem Item { get; }
        public bool BeginGroup { get; set; }
        public string Caption { get { return Item.Caption; } }
    }

    public class BarItemLinkCollection : Collection<BarItemLink>
    {
        internal event Action Changed;
        public BarItemLink Add(BarItem item) { return Add(item, false); }
        public BarItemLink Add(BarItem item, bool beginGroup)
        {
            var link = new BarItemLink(item, beginGroup);
            Add(link);
            return link;
        }
        public void AddRange(BarItem[] items) { foreach (var i in items) Add(i); }
        protected override void InsertItem(int index, BarItemLink item) { base.InsertItem(index, item); Changed?.Invoke(); }
        protected override void RemoveItem(int index) { base.RemoveItem(index); Changed?.Invoke(); }
        protected override void ClearItems() { base.ClearItems(); Changed?.Invoke(); }
    }

    public class LinkPersistInfo
    {
        public LinkPersistInfo(BarItem item) { Item = item; }
        public LinkPersistInfo(BarItem item, bool beginGroup) { Item = item; BeginGroup = beginGroup; }
        public LinkPersistInfo(BarLinkUserDefines userDefines, BarItem item, bool beginGroup, BarItemPaintStyle paintStyle) : this(item, beginGroup) { }
        public BarItem Item { get; }
        public bool BeginGroup { get; }
    }

    [Flags] public enum BarLinkUserDefines { None = 0, PaintStyle = 1, Caption = 2 }

    public class LinksInfo : Collection<LinkPersistInfo>
    {
        internal event Action Changed;
        public void AddRange(LinkPersistInfo[] links) { foreach (var l in links) Add(l); Changed?.Invoke(); }
    }

    public class BarItemImageOptions : ImageOptions { }

    /// <summary>A command: shown as menu or toolbar entries that follow its Caption, Enabled and Visibility.</summary>
    public class BarItem : Component
    {
        readonly List<ToolStripItem> views = new List<ToolStripItem>();
        string caption = "";
        bool enabled = true;
        BarItemVisibility visibility;

        public BarItem() { }
        public BarItem(BarManager manager, string caption) { this.caption = caption; manager?.Items.Add(this); }

        public int Id { get; set; }
        public string Name { get; set; }
        public string Caption { get { return caption; } set { caption = value ?? ""; foreach (var v in views) v.Text = caption; } }
        public bool Enabled { get { return enabled; } set { enabled = value; foreach (var v in views) v.Enabled = value; } }
        public BarItemVisibility Visibility { get { return visibility; } set { visibility = value; foreach (var v in views) v.Visible = IsVisible; } }
        internal bool IsVisible { get { return visibility != BarItemVisibility.Never && visibility != BarItemVisibility.OnlyInCustomizing; } }
        public BarItemImageOptions ImageOptions { get; } = new BarItemImageOptions();
        public Image Glyph { get { return ImageOptions.Image; } set { ImageOptions.Image = value; } }
        /// <summary>
        /// Stored only: no image is taken from BarManager.Images, so items show only
        /// ImageOptions.Image; in DevExpress this index picks the glyph from the manager's image
        /// collection.
        /// </summary>
        public int ImageIndex { get; set; } = -1;
        public string Hint { get; set; }
        public SuperToolTip SuperTip { get; set; }
        public Ribbon.RibbonItemStyles RibbonStyle { get; set; }
        public BarMenuMerge MergeType { get; set; }
        public BarItemLinkAlignment Alignment { get; set; }
        public BarItemPaintStyle PaintStyle { get; set; }
        public object Tag { get; set; }
        public AppearanceObject Appearance { get; } = new AppearanceObject();
        public BarManager Manager { get; set; }
        public string Description { get; set; }
        public event ItemClickEventHandler ItemClick;

        public void PerformClick() { PerformClick(null); }
        internal void PerformClick(BarItemLink link)
        {
            if (!enabled) return;
            OnClick(new ItemClickEventArgs(this, link));
        }
        protected virtual void OnClick(ItemClickEventArgs e)
        {
            ItemClick?.Invoke(this, e);
            Manager?.RaiseItemClick(e);
        }

        /// <summary>A menu entry for this item; sub-items add their links below it.</summary>
        internal virtual ToolStripItem CreateMenuItem(BarItemLink link)
        {
            var entry = new ToolStripMenuItem(caption, ImageOptions.Image) { Enabled = enabled, Visible = IsVisible, ToolTipText = Hint ?? SuperTip?.ToString() };
            entry.Click += (s, e) => PerformClick(link);
            Track(entry);
            return entry;
        }

        internal virtual ToolStripItem CreateToolItem(BarItemLink link)
        {
            var entry = new ToolStripButton(caption, ImageOptions.Image) { Enabled = enabled, Visible = IsVisible, DisplayStyle = ToolStripItemDisplayStyle.ImageAndText, ToolTipText = Hint };
            entry.Click += (s, e) => PerformClick(link);
            Track(entry);
            return entry;
        }

        internal void Track(ToolStripItem entry)
        {
            views.Add(entry);
            entry.Disposed += (s, e) => views.Remove(entry);
        }
    }

    public class BarShortcut
    {
        public BarShortcut(Keys key) { Key = key; }
        public Keys Key { get; }
    }

    public class BarButtonItem : BarItem
    {
        public BarButtonItem() { }
        public BarButtonItem(BarManager manager, string caption) : base(manager, caption) { }
        public BarButtonStyle ButtonStyle { get; set; }
        public bool Down { get; set; }
    }

    /// <summary>A sub-menu: its links (LinksPersistInfo, ItemLinks, AddItem) become entries below it.</summary>
    public class BarSubItem : BarItem
    {
        ToolStripMenuItem lastMenu;

        public BarSubItem()
        {
            LinksPersistInfo.Changed += Relink;
            ItemLinks.Changed += Refill;
        }

        public BarSubItem(BarManager manager, string caption) : base(manager, caption) { LinksPersistInfo.Changed += Relink; ItemLinks.Changed += Refill; }

        public LinksInfo LinksPersistInfo { get; } = new LinksInfo();
        public BarItemLinkCollection ItemLinks { get; } = new BarItemLinkCollection();
        public event EventHandler Popup;

        void Relink()
        {
            foreach (var info in LinksPersistInfo)
                if (!ItemLinks.Any(l => l.Item == info.Item)) ItemLinks.Add(info.Item, info.BeginGroup);
        }

        public BarItemLink AddItem(BarItem item) { return ItemLinks.Add(item); }
        public void AddItems(BarItem[] items) { foreach (var i in items) ItemLinks.Add(i); }
        public void ClearLinks() { ItemLinks.Clear(); }

        /// <summary>
        /// Changing ItemLinks refills only the menu entry created last and never toolbar
        /// drop-downs, so older entries keep their old links; in DevExpress every link of the
        /// sub-item shows the change.
        /// </summary>
        void Refill()
        {
            if (lastMenu == null) return;
            lastMenu.DropDownItems.Clear();
            Fill(lastMenu.DropDownItems);
        }

        void Fill(ToolStripItemCollection target)
        {
            foreach (var link in ItemLinks)
            {
                if (link.BeginGroup && target.Count > 0) target.Add(new ToolStripSeparator());
                target.Add(link.Item.CreateMenuItem(link));
            }
        }

        internal override ToolStripItem CreateMenuItem(BarItemLink link)
        {
            var entry = (ToolStripMenuItem)base.CreateMenuItem(link);
            entry.DropDownOpening += (s, e) => Popup?.Invoke(this, EventArgs.Empty);
            Fill(entry.DropDownItems);
            lastMenu = entry;
            return entry;
        }

        internal override ToolStripItem CreateToolItem(BarItemLink link)
        {
            var entry = new ToolStripDropDownButton(Caption, ImageOptions.Image) { Enabled = Enabled, Visible = IsVisible };
            entry.DropDownOpening += (s, e) => Popup?.Invoke(this, EventArgs.Empty);
            Fill(entry.DropDownItems);
            Track(entry);
            return entry;
        }
    }

    /// <summary>A toolbar: a ToolStrip with one entry per link, shown in the manager's dock control.</summary>
    public class Bar
    {
        internal readonly ToolStrip Strip = new ToolStrip { GripStyle = ToolStripGripStyle.Hidden };
        public Bar() { LinksPersistInfo.Changed += Build; ItemLinks.Changed += Build; }
        public Bar(BarManager manager, string name) : this() { BarName = name; manager?.Bars.Add(this); }
        public string BarName { get; set; }
        public string Text { get; set; }
        public BarDockStyle DockStyle { get; set; } = BarDockStyle.Top;
        public Point FloatLocation { get; set; }
        public LinksInfo LinksPersistInfo { get; } = new LinksInfo();
        public BarItemLinkCollection ItemLinks { get; } = new BarItemLinkCollection();
        public bool Visible { get { return Strip.Visible; } set { Strip.Visible = value; } }
        public Control StandaloneBarDockControl { get; set; }
        public BarItemLink AddItem(BarItem item) { return ItemLinks.Add(item); }
        public void AddItems(BarItem[] items) { foreach (var i in items) ItemLinks.Add(i); }

        internal void Build()
        {
            Strip.Items.Clear();
            foreach (var l in LinksPersistInfo.Select(i => new BarItemLink(i.Item, i.BeginGroup)).Concat(ItemLinks))
            {
                if (l.BeginGroup && Strip.Items.Count > 0) Strip.Items.Add(new ToolStripSeparator());
                var entry = l.Item.CreateToolItem(l);
                if (l.Item.Alignment == BarItemLinkAlignment.Right) entry.Alignment = ToolStripItemAlignment.Right;
                Strip.Items.Add(entry);
            }
        }
    }

    public class Bars : Collection<Bar>
    {
        public void AddRange(Bar[] bars) { foreach (var b in bars) Add(b); }
        public Bar this[string name] { get { return this.FirstOrDefault(b => b.BarName == name); } }
    }

    public class BarDockControl : Panel
    {
        public BarDockControl() { AutoSize = true; AutoSizeMode = AutoSizeMode.GrowAndShrink; }
        public BarManager Manager { get; set; }
    }

    public class StandaloneBarDockControl : BarDockControl { }

    public class BarDockControls : Collection<BarDockControl>
    {
        public void AddRange(BarDockControl[] controls) { foreach (var c in controls) Add(c); }
    }

    public class BarManagerItems : Collection<BarItem>
    {
        internal BarManager Manager;
        public void AddRange(BarItem[] items) { foreach (var i in items) Add(i); }
        protected override void InsertItem(int index, BarItem item) { item.Manager = Manager; base.InsertItem(index, item); }
    }

    /// <summary>Holds the bars of a form and places each in the dock control of its side.</summary>
    public class BarManager : Component, ISupportInitialize
    {
        public BarManager() { Items = new BarManagerItems { Manager = this }; }
        public BarManager(IContainer container) : this() { container?.Add(this); }
        public Bars Bars { get; } = new Bars();
        public BarManagerItems Items { get; }
        public BarDockControls DockControls { get; } = new BarDockControls();
        public Control Form { get; set; }
        public int MaxItemId { get; set; }
        public Bar StatusBar { get; set; }
        public BarAndDockingController Controller { get; set; }
        public bool AllowCustomization { get; set; } = true;
        public bool AllowQuickCustomization { get; set; } = true;
        public ImageCollection Images { get; set; }
        public event ItemClickEventHandler ItemClick;
        internal void RaiseItemClick(ItemClickEventArgs e) { ItemClick?.Invoke(this, e); }

        public void BeginInit() { }
        /// <summary>
        /// Bars are placed only here, so a bar added to Bars after EndInit gets no dock control or
        /// form, unlike the real BarManager, which shows bars added at run time.
        /// </summary>
        public void EndInit()
        {
            foreach (var bar in Bars)
            {
                bar.Build();
                DockStyle side = bar.DockStyle == BarDockStyle.Bottom ? DockStyle.Bottom : bar.DockStyle == BarDockStyle.Left ? DockStyle.Left : bar.DockStyle == BarDockStyle.Right ? DockStyle.Right : DockStyle.Top;
                Control host = bar.StandaloneBarDockControl ?? DockControls.FirstOrDefault(d => d.Dock == side);
                if (host != null) { bar.Strip.Dock = DockStyle.Top; host.Controls.Add(bar.Strip); }
                else if (Form != null) { bar.Strip.Dock = side; Form.Controls.Add(bar.Strip); }
            }
        }

        /// <summary>Writes each bar's name, visibility and the visibility of its items.</summary>
        public void SaveLayoutToXml(string xmlFile)
        {
            // The XML uses this stub's own Bars/Bar/Item format, not the DevExpress layout format,
            // so a file is only meant to be read back by RestoreLayoutFromXml below.
            new XElement("Bars", Bars.Select(b => new XElement("Bar", new XAttribute("Name", b.BarName ?? ""), new XAttribute("Visible", b.Visible),
                b.LinksPersistInfo.Select(i => i.Item).Concat(b.ItemLinks.Select(l => l.Item)).Select(i => new XElement("Item", new XAttribute("Name", i.Name ?? ""), new XAttribute("Visibility", i.Visibility)))))).Save(xmlFile);
        }

        /// <summary>
        /// Restores only each bar's Visible and ignores the saved item visibility; the real method
        /// restores the whole saved layout of bars and items.
        /// </summary>
        public void RestoreLayoutFromXml(string xmlFile)
        {
            foreach (var e in XElement.Load(xmlFile).Elements("Bar"))
            {
                var bar = Bars[(string)e.Attribute("Name")];
                if (bar == null) continue;
                bar.Visible = (bool)e.Attribute("Visible");
            }
        }
    }

    public class BarAppearances
    {
        public AppearanceObject Normal { get; } = new AppearanceObject();
        public AppearanceObject Pressed { get; } = new AppearanceObject();
    }

    public class SubMenuAppearances
    {
        public AppearanceObject MenuBar { get; } = new AppearanceObject();
        public AppearanceObject Menu { get; } = new AppearanceObject();
    }

    public class ControllerAppearancesBar
    {
        public BarAppearances BarAppearance { get; } = new BarAppearances();
        public AppearanceObject Dock { get; } = new AppearanceObject();
        public Font ItemsFont { get; set; }
        public SubMenuAppearances SubMenu { get; } = new SubMenuAppearances();
    }

    public class ControllerAppearancesRibbon
    {
        public AppearanceObject FormCaption { get; } = new AppearanceObject();
        public AppearanceObject Item { get; } = new AppearanceObject();
        public AppearanceObject ItemDescriptionDisabled { get; } = new AppearanceObject();
        public AppearanceObject ItemDescriptionHovered { get; } = new AppearanceObject();
        public AppearanceObject ItemDescriptionPressed { get; } = new AppearanceObject();
        public AppearanceObject ItemDisabled { get; } = new AppearanceObject();
        public AppearanceObject ItemHovered { get; } = new AppearanceObject();
        public AppearanceObject ItemPressed { get; } = new AppearanceObject();
        public AppearanceObject PageCategory { get; } = new AppearanceObject();
        public AppearanceObject PageGroupCaption { get; } = new AppearanceObject();
        public AppearanceObject PageHeader { get; } = new AppearanceObject();
    }

    public class BarManagerProperties
    {
        public bool AllowLinkLighting { get; set; } = true;
    }

    public class BarAndDockingController : Component, ISupportInitialize
    {
        public BarAndDockingController() { }
        public BarAndDockingController(IContainer container) { container?.Add(this); }
        public ControllerAppearancesBar AppearancesBar { get; } = new ControllerAppearancesBar();
        public ControllerAppearancesRibbon AppearancesRibbon { get; } = new ControllerAppearancesRibbon();
        public string PaintStyleName { get; set; }
        public BarManagerProperties PropertiesBar { get; } = new BarManagerProperties();
        public LookAndFeel.UserLookAndFeel LookAndFeel { get; } = new LookAndFeel.UserLookAndFeel();
        public void BeginInit() { }
        public void EndInit() { }
    }
}

namespace DevExpress.XtraBars.Helpers
{
    public static class SkinHelper
    {
        /// <summary>
        /// This is a fixed list of seven names, where the real helper lists the skins registered in
        /// the application; the chosen name is passed to SetSkinStyle.
        /// </summary>
        static readonly string[] skins = { "DevExpress Style", "Office 2019 Colorful", "Office 2016 Colorful", "Visual Studio 2013 Blue", "Seven Classic", "Blue", "Black" };

        /// <summary>Fills the sub-menu with one entry per skin; choosing one makes it the default look-and-feel skin.</summary>
        public static void InitSkinPopupMenu(BarSubItem menu)
        {
            menu.ClearLinks();
            foreach (string skin in skins)
            {
                var item = new BarButtonItem { Caption = skin, Name = skin };
                string name = skin;
                item.ItemClick += (s, e) => LookAndFeel.UserLookAndFeel.Default.SetSkinStyle(name);
                menu.AddItem(item);
            }
        }
    }
}

namespace DevExpress.XtraBars.Ribbon
{
    [Flags] public enum RibbonItemStyles { Default = 0, Large = 1, SmallWithText = 2, SmallWithoutText = 4, All = 7 }
    public enum RibbonControlStyle { Default, Office2007, Office2010, Office2013, TabletOffice, OfficeUniversal, Office2019, MacOffice }
    public enum ShowPageHeadersMode { Default, Show, Hide, ShowOnMultiplePages }

    public class RibbonPageGroup
    {
        public RibbonPageGroup() { ItemLinks.Changed += () => Page?.Changed(); }
        public RibbonPageGroup(string text) : this() { Text = text; }
        internal RibbonPage Page;
        public string Name { get; set; }
        public string Text { get; set; }
        /// <summary>
        /// A plain flag read only when the ribbon is built, so changing it later hides nothing
        /// until another change rebuilds the menus; in DevExpress hiding a group takes effect at
        /// once.
        /// </summary>
        public bool Visible { get; set; } = true;
        public BarItemImageOptions ImageOptions { get; } = new BarItemImageOptions();
        public BarItemLinkCollection ItemLinks { get; } = new BarItemLinkCollection();
    }

    public class RibbonPageGroupCollection : Collection<RibbonPageGroup>
    {
        internal RibbonPage Page;
        public void AddRange(RibbonPageGroup[] groups) { foreach (var g in groups) Add(g); }
        protected override void InsertItem(int index, RibbonPageGroup item) { item.Page = Page; base.InsertItem(index, item); Page.Changed(); }
    }

    public class RibbonPage
    {
        bool visible = true;
        internal RibbonControl Ribbon;
        internal ToolStripMenuItem Menu;
        public RibbonPage() { Groups = new RibbonPageGroupCollection { Page = this }; }
        public RibbonPage(string text) : this() { Text = text; }
        public string Name { get; set; }
        public string Text { get; set; }
        public bool Visible { get { return visible; } set { visible = value; if (Menu != null) Menu.Visible = value; } }
        public BarItemImageOptions ImageOptions { get; } = new BarItemImageOptions();
        public RibbonPageGroupCollection Groups { get; }
        internal void Changed() { Ribbon?.Changed(); }
    }

    public class RibbonPageCollection : Collection<RibbonPage>
    {
        internal RibbonControl Ribbon;
        public void AddRange(RibbonPage[] pages) { foreach (var p in pages) Add(p); }
        protected override void InsertItem(int index, RibbonPage item) { item.Ribbon = Ribbon; base.InsertItem(index, item); Ribbon.Changed(); }
    }

    public class RibbonBarItems : Collection<BarItem>
    {
        public void AddRange(BarItem[] items) { foreach (var i in items) Add(i); }
    }

    public class RibbonQuickAccessToolbar
    {
        public BarItemLinkCollection ItemLinks { get; } = new BarItemLinkCollection();
    }

    /// <summary>The ribbon as a menu bar of pages and groups.</summary>
    public class RibbonControl : MenuStrip, ISupportInitialize
    {
        bool initializing, dirty;

        public RibbonControl()
        {
            Pages = new RibbonPageCollection { Ribbon = this };
            Dock = DockStyle.Top;
        }

        /// <summary>The designer's height is the ribbon's; the menu bar keeps its own.</summary>
        public new Size Size { get { return base.Size; } set { base.Size = new Size(value.Width, base.Size.Height); } }
        public RibbonPageCollection Pages { get; }
        public RibbonBarItems Items { get; } = new RibbonBarItems();
        public BarItem ExpandCollapseItem { get; } = new BarButtonItem { Visibility = BarItemVisibility.Never };
        public int MaxItemId { get; set; }
        public BarAndDockingController Controller { get; set; }
        public BarItemImageOptions ApplicationButtonImageOptions { get; } = new BarItemImageOptions();
        public RibbonControlStyle RibbonStyle { get; set; }
        public ShowPageHeadersMode ShowPageHeadersMode { get; set; }
        public bool Minimized { get; set; }
        public RibbonQuickAccessToolbar Toolbar { get; } = new RibbonQuickAccessToolbar();
        public RibbonStatusBar StatusBar { get; set; }
        public RibbonPage SelectedPage { get; set; }
        public event ItemClickEventHandler ItemClick;

        internal void Changed()
        {
            if (initializing) { dirty = true; return; }
            Build();
        }

        void Build()
        {
            dirty = false;
            var font = Controller?.AppearancesRibbon.Item.Font;
            if (font != null) Font = font;
            base.Items.Clear();
            foreach (var page in Pages)
            {
                var top = new ToolStripMenuItem(page.Text) { Visible = page.Visible };
                page.Menu = top;
                foreach (var group in page.Groups.Where(g => g.Visible))
                {
                    var target = top.DropDownItems;
                    // A group gets its own sub-menu only when the page has more than one group and
                    // the group has a caption; otherwise its items go straight into the page menu
                    // after a separator. The real ribbon shows groups as blocks side by side on
                    // the page.
                    if (page.Groups.Count > 1 && !string.IsNullOrEmpty(group.Text))
                    {
                        var sub = new ToolStripMenuItem(group.Text);
                        top.DropDownItems.Add(sub);
                        target = sub.DropDownItems;
                    }
                    else if (target.Count > 0) target.Add(new ToolStripSeparator());
                    foreach (var link in group.ItemLinks)
                    {
                        if (link.BeginGroup && target.Count > 0) target.Add(new ToolStripSeparator());
                        target.Add(link.Item.CreateMenuItem(link));
                        link.Item.ItemClick -= Forward;
                        link.Item.ItemClick += Forward;
                    }
                }
                base.Items.Add(top);
            }
        }

        void Forward(object sender, ItemClickEventArgs e) { ItemClick?.Invoke(this, e); }

        public new void BeginInit() { initializing = true; }
        public new void EndInit() { initializing = false; if (dirty || base.Items.Count == 0) Build(); }
    }

    /// <summary>The status bar: each linked item shows its caption.</summary>
    public class RibbonStatusBar : StatusStrip
    {
        public RibbonStatusBar() { ItemLinks.Changed += Build; }
        public RibbonControl Ribbon { get; set; }
        public BarItemLinkCollection ItemLinks { get; } = new BarItemLinkCollection();

        void Build()
        {
            while (Items.Count > 0) Items[0].Dispose();
            foreach (var link in ItemLinks)
            {
                var entry = new ToolStripStatusLabel(link.Item.Caption, link.Item.ImageOptions.Image) { Visible = link.Item.IsVisible, Enabled = link.Item.Enabled };
                if (link.Item.Alignment == BarItemLinkAlignment.Right) { entry.Spring = false; entry.Alignment = ToolStripItemAlignment.Right; }
                var item = link.Item;
                entry.Click += (s, e) => item.PerformClick(link);
                item.Track(entry);
                Items.Add(entry);
            }
        }
    }

    public class RibbonForm : XtraForm
    {
        RibbonControl ribbon;
        public RibbonControl Ribbon
        {
            get { return ribbon; }
            set { ribbon = value; if (value != null) MainMenuStrip = value; }
        }
        public RibbonStatusBar StatusBar { get; set; }
    }
}

namespace DevExpress.XtraBars.Docking
{
    public enum DockingStyle { Float, Top, Bottom, Left, Right, Fill }
    public enum DockVisibility { Visible, Hidden, AutoHide }

    public class ControlContainer : Panel { }

    public class DockPanel : Panel
    {
        DockingStyle dock;
        public DockPanel() { BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle; }
        /// <summary>
        /// Float maps to DockStyle.None, so a floating panel stays in its parent at its Location
        /// instead of opening a separate window as in DevExpress.
        /// </summary>
        public new DockingStyle Dock
        {
            get { return dock; }
            set
            {
                dock = value;
                base.Dock = value == DockingStyle.Top ? DockStyle.Top : value == DockingStyle.Bottom ? DockStyle.Bottom : value == DockingStyle.Left ? DockStyle.Left : value == DockingStyle.Right ? DockStyle.Right : value == DockingStyle.Fill ? DockStyle.Fill : DockStyle.None;
            }
        }
        public Guid ID { get; set; }
        public Size OriginalSize { get; set; }
        public Point FloatLocation { get; set; }
        /// <summary>
        /// AutoHide counts as visible; the panel is not collapsed to a tab at the edge as in
        /// DevExpress.
        /// </summary>
        public DockVisibility Visibility { get { return Visible ? DockVisibility.Visible : DockVisibility.Hidden; } set { Visible = value != DockVisibility.Hidden; } }
        public DockPanelOptions Options { get; } = new DockPanelOptions();
        public ControlContainer ControlContainer { get { return Controls.OfType<ControlContainer>().FirstOrDefault(); } }
    }

    public class DockPanelOptions
    {
        public bool ShowCloseButton { get; set; } = true;
        public bool ShowMaximizeButton { get; set; } = true;
        public bool ShowAutoHideButton { get; set; } = true;
    }

    public class DockingOptions
    {
        public bool ShowCloseButton { get; set; } = true;
        public bool ShowMaximizeButton { get; set; } = true;
        public bool ShowAutoHideButton { get; set; } = true;
    }

    public class DockPanelCollection : Collection<DockPanel>
    {
        public void AddRange(DockPanel[] panels) { foreach (var p in panels) Add(p); }
    }

    /// <summary>
    /// EndInit does nothing here: panels are laid out only by their own Dock value, where the real
    /// DockManager docks, floats and auto-hides the root panels it holds.
    /// </summary>
    public class DockManager : Component, ISupportInitialize
    {
        public DockManager() { }
        public DockManager(IContainer container) { container?.Add(this); }
        public ContainerControl Form { get; set; }
        public DockingOptions DockingOptions { get; } = new DockingOptions();
        public DockPanelCollection RootPanels { get; } = new DockPanelCollection();
        public List<string> TopZIndexControls { get; } = new List<string>();
        public BarAndDockingController Controller { get; set; }
        public void BeginInit() { }
        public void EndInit() { }
    }
}

namespace DevExpress.XtraTab
{
    public enum ClosePageButtonShowMode { Default, InActiveTabPageHeader, InAllTabPageHeaders, InAllTabPagesAndTabControlHeader, InActiveTabPageAndTabControlHeader, InTabControlHeader }

}

namespace DevExpress.XtraTabbedMdi
{
    /// <summary>Leaves the MDI children of its parent as they are.</summary>
    public class XtraTabbedMdiManager : Component, ISupportInitialize
    {
        /// <summary>
        /// The real manager shows each MDI child of MdiParent as a tab page; here setting MdiParent
        /// changes nothing.
        /// </summary>
        public XtraTabbedMdiManager() { }
        public XtraTabbedMdiManager(IContainer container) { container?.Add(this); }
        public Form MdiParent { get; set; }
        public XtraBars.BarAndDockingController Controller { get; set; }
        public XtraTab.ClosePageButtonShowMode ClosePageButtonShowMode { get; set; }
        public AppearanceObject Appearance { get; } = new AppearanceObject();
        public void BeginInit() { }
        public void EndInit() { }
    }
}
