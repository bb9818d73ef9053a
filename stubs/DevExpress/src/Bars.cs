// Stand-in for DevExpress.XtraBars (bar manager, items, popup menus, ribbon, gallery, radial menu): the commercial suite is served by no registry here.
// Items become ToolStrip items: bars are ToolStrips, the ribbon is a MenuStrip of pages, popup menus are ContextMenuStrips; a click raises ItemClick.
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using DevExpress.Utils;
using DevExpress.XtraBars.Ribbon;
using DevExpress.XtraEditors.Repository;

namespace DevExpress.XtraBars
{
    public enum BarItemLinkAlignment { Default, Left, Right }
    public enum BarItemVisibility { Always, Never, OnlyInCustomizing, OnlyInRuntime }
    public enum BarDockStyle { None, Left, Top, Right, Bottom, Standalone }
    public enum MenuDrawMode { Default, SmallImagesText, LargeImagesText, LargeImagesTextDescription }
    public enum BarStaticItemSize { None, Content, Spring }
    public enum BarButtonStyle { Default, Check, DropDown, CheckDropDown }

    public class ItemClickEventArgs : EventArgs
    {
        public ItemClickEventArgs(BarItem item, BarItemLink link) { Item = item; Link = link; }
        public BarItem Item { get; }
        public BarItemLink Link { get; }
    }
    public delegate void ItemClickEventHandler(object sender, ItemClickEventArgs e);

    public class BarItemImageOptions
    {
        public Image Image { get; set; }
        public Image LargeImage { get; set; }
        public int ImageIndex { get; set; } = -1;
        public int LargeImageIndex { get; set; } = -1;
        public Image SvgImage { get; set; }
    }
    public class BarItemAppearance
    {
        public AppearanceObject Normal { get; } = new AppearanceObject();
        public AppearanceObject Hovered { get; } = new AppearanceObject();
        public AppearanceObject Pressed { get; } = new AppearanceObject();
        public AppearanceObject Disabled { get; } = new AppearanceObject();
    }

    /// <summary>A command of a bar, ribbon or menu. Each link shows it as a ToolStrip item.</summary>
    public class BarItem : Component
    {
        string caption = "";
        bool enabled = true;
        BarItemVisibility visibility;
        internal readonly List<BarItemLink> links = new List<BarItemLink>();
        public BarItem() { }
        public BarItem(BarManager manager, string caption) { Caption = caption; manager?.Items.Add(this); }
        public string Caption { get => caption; set { caption = value ?? ""; Refresh(); } }
        public string Name { get; set; }
        public int Id { get; set; }
        public object Tag { get; set; }
        public string Description { get; set; }
        public string Hint { get; set; }
        public bool Enabled { get => enabled; set { enabled = value; Refresh(); } }
        public BarItemVisibility Visibility { get => visibility; set { visibility = value; Refresh(); } }
        public BarItemImageOptions ImageOptions { get; } = new BarItemImageOptions();
        public Image Glyph { get => ImageOptions.Image; set { ImageOptions.Image = value; Refresh(); } }
        public Image LargeGlyph { get => ImageOptions.LargeImage; set { ImageOptions.LargeImage = value; Refresh(); } }
        public RibbonItemStyles RibbonStyle { get; set; }
        /// <summary>
        /// No key is bound in this stub, so the shortcut never raises ItemClick as it does in
        /// DevExpress.
        /// </summary>
        public BarShortcut ItemShortcut { get; set; }
        public BarItemAppearance ItemAppearance { get; } = new BarItemAppearance();
        public BarItemAppearance ItemInMenuAppearance { get; } = new BarItemAppearance();
        public BarItemLinkAlignment Alignment { get; set; }
        public BarManager Manager { get; internal set; }
        public List<BarItemLink> Links => links;
        public event ItemClickEventHandler ItemClick;
        /// <summary>
        /// Never raised in this stub; DevExpress raises it when the item is double-clicked.
        /// </summary>
        public event ItemClickEventHandler ItemDoubleClick;
        /// <summary>Raises ItemClick on the item and then on its manager or ribbon.</summary>
        public void PerformClick() => OnClick(links.FirstOrDefault());
        internal virtual void OnClick(BarItemLink link)
        {
            var e = new ItemClickEventArgs(this, link);
            ItemClick?.Invoke(this, e);
            Manager?.RaiseItemClick(e);
            link?.Ribbon?.RaiseItemClick(e);
        }
        internal void Refresh() { foreach (var l in links) l.Update(); }
        internal virtual ToolStripItem CreateToolStripItem(bool inMenu) => new ToolStripMenuItem();
    }

    public class BarShortcut { public BarShortcut(Keys key) { Key = key; } public Keys Key { get; } }

    public class BarButtonItem : BarItem
    {
        public BarButtonItem() { }
        public BarButtonItem(BarManager manager, string caption) : base(manager, caption) { }
        public BarButtonStyle ButtonStyle { get; set; }
        /// <summary>
        /// A click does not toggle Down here, even with ButtonStyle Check, unlike DevExpress.
        /// </summary>
        public bool Down { get; set; }
        public PopupMenu DropDownControl { get; set; }
        public bool ActAsDropDown { get; set; }
    }
    public class BarLargeButtonItem : BarButtonItem { }
    /// <summary>
    /// A click does not flip Checked in this stub, unlike DevExpress, where clicking a check item
    /// toggles it.
    /// </summary>
    public class BarCheckItem : BarItem { public bool Checked { get; set; } }

    public class BarStaticItem : BarItem
    {
        public BarStaticItemSize AutoSize { get; set; }
        internal override ToolStripItem CreateToolStripItem(bool inMenu) => inMenu ? (ToolStripItem)new ToolStripMenuItem() : new ToolStripLabel();
    }

    public class BarSubItem : BarItem
    {
        public BarItemLinkCollection ItemLinks { get; } = new BarItemLinkCollection();
        public void AddItem(BarItem item) => ItemLinks.Add(item);
    }

    /// <summary>An editor placed on a bar (a ToolStripControlHost).</summary>
    public class BarEditItem : BarItem
    {
        public RepositoryItem Edit { get; set; }
        public int EditWidth { get; set; } = 100;
        public int EditHeight { get; set; }
        public object EditValue { get; set; }
        public bool UseEditorPadding { get; set; } = true;
        public event EventHandler EditValueChanged;
        internal void RaiseEditValueChanged() => EditValueChanged?.Invoke(this, EventArgs.Empty);
        /// <summary>
        /// Only the caption is shown, as a menu item, and no editor is hosted. Input therefore
        /// never changes EditValue or raises EditValueChanged, unlike DevExpress.
        /// </summary>
        internal override ToolStripItem CreateToolStripItem(bool inMenu) => new ToolStripMenuItem();
    }

    /// <summary>One place where an item is shown.</summary>
    public class BarItemLink
    {
        internal ToolStripItem ToolItem;
        internal RibbonControl Ribbon;
        public BarItemLink(BarItem item) { Item = item; item.links.Add(this); }
        public BarItem Item { get; }
        public bool BeginGroup { get; set; }
        public string Caption { get => Item.Caption; set => Item.Caption = value; }
        public bool Visible { get; set; } = true;
        public List<BarItemLink> Links => Item.Links;
        public Rectangle ScreenBounds
        {
            get
            {
                var t = ToolItem;
                if (t?.Owner == null || !t.Owner.IsHandleCreated) return Rectangle.Empty;
                return t.Owner.RectangleToScreen(t.Bounds);
            }
        }
        internal ToolStripItem Build(bool inMenu)
        {
            ToolItem = Item.CreateToolStripItem(inMenu);
            ToolItem.Click += (s, e) => Item.OnClick(this);
            if (Item is BarSubItem sub && ToolItem is ToolStripMenuItem mi)
                foreach (var l in sub.ItemLinks) mi.DropDownItems.Add(l.Build(true));
            if (Item is BarButtonItem bb && bb.DropDownControl != null && ToolItem is ToolStripMenuItem dd)
                foreach (var l in bb.DropDownControl.ItemLinks) dd.DropDownItems.Add(l.Build(true));
            Update();
            return ToolItem;
        }
        internal void Update()
        {
            if (ToolItem == null) return;
            ToolItem.Text = Item.Caption;
            ToolItem.Image = Item.ImageOptions.Image ?? Item.ImageOptions.LargeImage;
            ToolItem.Enabled = Item.Enabled;
            ToolItem.Available = Visible && Item.Visibility != BarItemVisibility.Never && Item.Visibility != BarItemVisibility.OnlyInCustomizing;
            ToolItem.ToolTipText = Item.Hint ?? Item.Description;
            ToolItem.DisplayStyle = Item.RibbonStyle == RibbonItemStyles.SmallWithoutText && ToolItem.Image != null ? ToolStripItemDisplayStyle.Image : ToolStripItemDisplayStyle.ImageAndText;
            ToolItem.Alignment = Item.Alignment == BarItemLinkAlignment.Right ? ToolStripItemAlignment.Right : ToolStripItemAlignment.Left;
        }
    }

    public class BarEditItemLink : BarItemLink
    {
        public BarEditItemLink(BarEditItem item) : base(item) { }
        /// <summary>Opens the item's editor: a popup-container editor shows its popup control under the link.</summary>
        public void ShowEditor()
        {
            // Only popup-container editors open here, and for any other editor this does nothing.
            // DevExpress activates the item's editor whatever its kind.
            var edit = ((BarEditItem)Item).Edit as RepositoryItemPopupContainerEdit;
            var content = edit?.PopupControl;
            if (content == null || ToolItem?.Owner == null) return;
            if (!(ToolItem is ToolStripMenuItem mi)) return;
            if (mi.DropDownItems.Count == 0) mi.DropDownItems.Add(DevExpress.Utils.HostItem.Of(new ToolStripControlHost(content) { AutoSize = false, Size = content.Size }));
            mi.ShowDropDown();
        }
        public void CloseEditor() => (ToolItem as ToolStripMenuItem)?.HideDropDown();
    }

    public class BarItemLinkCollection : List<BarItemLink>
    {
        internal event Action Changed;
        public BarItemLink Add(BarItem item) => Add(item, false);
        public BarItemLink Add(BarItem item, bool beginGroup)
        {
            var link = item is BarEditItem e ? new BarEditItemLink(e) : new BarItemLink(item);
            link.BeginGroup = beginGroup;
            base.Add(link);
            Changed?.Invoke();
            return link;
        }
        public new void Clear() { foreach (var l in this) l.Item.links.Remove(l); base.Clear(); Changed?.Invoke(); }
        public void AddRange(BarItem[] items) { foreach (var i in items) Add(i); }
        internal void BuildInto(ToolStripItemCollection target, bool inMenu)
        {
            foreach (var l in this)
            {
                if (l.BeginGroup && target.Count > 0) target.Add(new ToolStripSeparator());
                target.Add(l.Build(inMenu));
            }
        }
    }

    public class BarItems : List<BarItem>
    {
        internal BarManager Manager;
        public new void Add(BarItem item)
        {
            base.Add(item);
            item.Manager = Manager;
            if (Manager != null && item.Id == 0) item.Id = ++Manager.MaxItemId;
        }
        public void AddRange(BarItem[] items) { foreach (var i in items) Add(i); }
        public BarItem this[string name] => this.FirstOrDefault(i => i.Name == name);
    }

    public class LinkPersistInfo
    {
        public LinkPersistInfo(BarItem item) { Item = item; }
        public LinkPersistInfo(BarItem item, bool beginGroup) { Item = item; BeginGroup = beginGroup; }
        public BarItem Item { get; }
        public bool BeginGroup { get; set; }
    }
    public class LinksInfo : List<LinkPersistInfo>
    {
        public void AddRange(LinkPersistInfo[] infos) => base.AddRange(infos);
    }

    /// <summary>A toolbar (ToolStrip) docked on the manager's form.</summary>
    public class Bar
    {
        internal ToolStrip Strip;
        public Bar() { }
        public Bar(BarManager manager) { Manager = manager; }
        public Bar(BarManager manager, string name) : this(manager) { BarName = name; }
        public BarManager Manager { get; set; }
        public string BarName { get; set; }
        public string Text { get; set; }
        public int DockCol { get; set; }
        public int DockRow { get; set; }
        public BarDockStyle DockStyle { get; set; } = BarDockStyle.Top;
        public Point FloatLocation { get; set; }
        public bool Visible { get; set; } = true;
        public LinksInfo LinksPersistInfo { get; } = new LinksInfo();
        public BarItemLinkCollection ItemLinks { get; } = new BarItemLinkCollection();
        public BarOptions OptionsBar { get; } = new BarOptions();
        internal ToolStrip Build()
        {
            // None, Standalone and Top all dock at the top here. DevExpress floats a None bar and
            // puts a Standalone bar in its standalone dock control. DockCol, DockRow and
            // FloatLocation are ignored.
            Strip = new ToolStrip { Text = Text, Dock = DockStyle == BarDockStyle.Bottom ? System.Windows.Forms.DockStyle.Bottom : DockStyle == BarDockStyle.Left ? System.Windows.Forms.DockStyle.Left : DockStyle == BarDockStyle.Right ? System.Windows.Forms.DockStyle.Right : System.Windows.Forms.DockStyle.Top, Visible = Visible };
            foreach (var info in LinksPersistInfo) ItemLinks.Add(info.Item, info.BeginGroup);
            ItemLinks.BuildInto(Strip.Items, false);
            return Strip;
        }
    }
    public class BarOptions { public bool DrawDragBorder { get; set; } = true; public bool UseWholeRow { get; set; } public bool AllowQuickCustomization { get; set; } = true; public bool MultiLine { get; set; } }

    public class Bars : List<Bar>
    {
        public void AddRange(Bar[] bars) => base.AddRange(bars);
    }

    /// <summary>The area of a form where bars dock; the stand-in docks the ToolStrips itself.</summary>
    public class BarDockControl : Control
    {
        public BarManager Manager { get; set; }
        /// <summary>
        /// Always hidden and empty in this stub. In DevExpress this control holds the docked bars;
        /// here the ToolStrips go onto Form directly.
        /// </summary>
        public BarDockControl() { Size = Size.Empty; Visible = false; }
    }
    public class BarDockControls : List<BarDockControl>
    {
        public new void Add(BarDockControl c) => base.Add(c);
    }

    /// <summary>Owns the items of a form; its bars go onto Form as ToolStrips.</summary>
    public class BarManager : Component, ISupportInitialize
    {
        Control form;
        public BarManager() { Items = new BarItems { Manager = this }; }
        public BarManager(IContainer container) : this() { container?.Add(this); }
        public Control Form { get => form; set { form = value; BuildBars(); } }
        public BarItems Items { get; }
        public Bars Bars { get; } = new Bars();
        public BarDockControls DockControls { get; } = new BarDockControls();
        public RepositoryItemCollection RepositoryItems { get; } = new RepositoryItemCollection();
        public int MaxItemId { get; set; }
        public Bar MainMenu { get; set; }
        public Bar StatusBar { get; set; }
        public object Images { get; set; }
        public object LargeImages { get; set; }
        public bool AllowCustomization { get; set; }
        public event ItemClickEventHandler ItemClick;
        internal void RaiseItemClick(ItemClickEventArgs e) => ItemClick?.Invoke(this, e);
        public void BeginInit() { }
        public void EndInit() => BuildBars();
        bool built;
        void BuildBars()
        {
            // Bars are built only once: by EndInit or by setting Form, whichever first finds Form
            // set and at least one bar. Bars or links added later are not shown, unlike
            // DevExpress.
            if (built || form == null || Bars.Count == 0) return;
            built = true;
            foreach (var bar in Bars) form.Controls.Add(bar.Build());
        }
    }

    /// <summary>Context menu (ContextMenuStrip) of item links.</summary>
    public class PopupMenu : Component, ISupportInitialize
    {
        public void BeginInit() { }
        public void EndInit() { }
        ContextMenuStrip menu;
        public PopupMenu() { }
        public PopupMenu(BarManager manager) { Manager = manager; }
        public PopupMenu(IContainer container) { container?.Add(this); }
        public BarManager Manager { get; set; }
        public RibbonControl Ribbon { get; set; }
        public BarItemLinkCollection ItemLinks { get; } = new BarItemLinkCollection();
        public int MinWidth { get; set; }
        public MenuDrawMode MenuDrawMode { get; set; }
        public string Name { get; set; }
        public bool Visible => menu != null && menu.Visible;
        public event CancelEventHandler BeforePopup;
        public event EventHandler CloseUp;
        public void AddItem(BarItem item) => ItemLinks.Add(item);
        public void AddItems(BarItem[] items) => ItemLinks.AddRange(items);
        public void ClearLinks() => ItemLinks.Clear();
        internal ContextMenuStrip Build()
        {
            menu?.Dispose();
            menu = new ContextMenuStrip { MinimumSize = new Size(MinWidth, 0) };
            menu.Closed += (s, e) => CloseUp?.Invoke(this, EventArgs.Empty);
            ItemLinks.BuildInto(menu.Items, true);
            return menu;
        }
        public void ShowPopup(Point screenPoint)
        {
            var e = new CancelEventArgs();
            BeforePopup?.Invoke(this, e);
            if (e.Cancel) return;
            Build().Show(screenPoint);
        }
        public void ShowPopup(BarManager manager, Point screenPoint) { Manager = manager; ShowPopup(screenPoint); }
        public void HidePopup() => menu?.Close();
    }
}

namespace DevExpress.XtraBars.Ribbon
{
    public enum RibbonItemStyles { Default = 0, Large = 1, SmallWithText = 2, SmallWithoutText = 4, All = 7 }
    public enum RibbonControlStyle { Default, Office2007, Office2010, Office2013, MacOffice, TabletOffice, OfficeUniversal, Office2019 }
    public enum ShowPageHeadersMode { Default, Show, Hide, ShowOnMultiplePages }
    public enum RadialMenuItemAutoSize { None, Spring }
    public enum RibbonQuickAccessToolbarLocation { Default, Above, Below, Hidden }

    public class RibbonPageGroup : Component
    {
        bool visible = true;
        public RibbonPageGroup() { }
        public RibbonPageGroup(string text) { Text = text; }
        public string Name { get; set; }
        public string Text { get; set; }
        public bool Visible { get => visible; set { visible = value; Page?.Ribbon?.Rebuild(); } }
        public bool ShowCaptionButton { get; set; } = true;
        public bool AllowTextClipping { get; set; } = true;
        public BarItemLinkCollection ItemLinks { get; } = new BarItemLinkCollection();
        public RibbonPage Page { get; internal set; }
        public object Tag { get; set; }
    }
    public class RibbonPageGroupCollection : List<RibbonPageGroup>
    {
        internal RibbonPage Page;
        public new void Add(RibbonPageGroup g) { g.Page = Page; base.Add(g); Page?.Ribbon?.Rebuild(); }
        public void AddRange(RibbonPageGroup[] groups) { foreach (var g in groups) Add(g); }
    }

    public class RibbonPage : Component
    {
        bool visible = true;
        public RibbonPage() { Groups = new RibbonPageGroupCollection { Page = this }; }
        public RibbonPage(string text) : this() { Text = text; }
        public string Name { get; set; }
        public string Text { get; set; }
        public bool Visible { get => visible; set { visible = value; Ribbon?.Rebuild(); } }
        public RibbonPageGroupCollection Groups { get; }
        public RibbonControl Ribbon { get; internal set; }
        public object Tag { get; set; }
    }
    public class RibbonPageCollection : List<RibbonPage>
    {
        internal RibbonControl Ribbon;
        public new void Add(RibbonPage p) { p.Ribbon = Ribbon; base.Add(p); Ribbon.Rebuild(); }
        public void AddRange(RibbonPage[] pages) { foreach (var p in pages) Add(p); }
    }

    public class RibbonQuickAccessToolbar
    {
        public bool ShowCustomizeItem { get; set; }
        public BarItemLinkCollection ItemLinks { get; } = new BarItemLinkCollection();
    }

    namespace ViewInfo
    {
        public class RibbonCaptionViewInfo
        {
            /// <summary>
            /// Always 24 in this stub; DevExpress calculates this height rather than returning a
            /// fixed value.
            /// </summary>
            public virtual int CalcCaptionHeight() => 24;
        }
        public class RibbonQuickToolbarViewInfo
        {
            internal RibbonQuickToolbarViewInfo(RibbonControl ribbon) { Toolbar = new RibbonQuickAccessToolbar(); Toolbar.ItemLinks.AddRange(ribbon.QuickToolbarItemLinks); }
            public RibbonQuickAccessToolbar Toolbar { get; }
        }
        /// <summary>Sizes of the ribbon's parts.</summary>
        public class RibbonViewInfo
        {
            public RibbonViewInfo(RibbonControl ribbon) { Ribbon = ribbon; Toolbar = new RibbonQuickToolbarViewInfo(ribbon); }
            public RibbonControl Ribbon { get; }
            public RibbonCaptionViewInfo Caption { get; } = new RibbonCaptionViewInfo();
            public RibbonQuickToolbarViewInfo Toolbar { get; }
            /// <summary>
            /// Fixed at 24 here, unlike DevExpress, which calculates it.
            /// </summary>
            protected virtual int CalcMinHeight() => 24;
            public int MinHeight => CalcMinHeight();
        }
    }

    /// <summary>The ribbon as a MenuStrip: the application menu, a menu per page holding its groups' items, then the quick-toolbar and page-header items.</summary>
    public class RibbonControl : Control, ISupportInitialize
    {
        readonly MenuStrip strip = new MenuStrip { Dock = DockStyle.Fill };
        int initCount;
        public RibbonControl()
        {
            Dock = DockStyle.Top;
            Height = 26;
            Controls.Add(strip);
            Pages = new RibbonPageCollection { Ribbon = this };
            Items = new BarItems { Manager = null };
            QuickToolbarItemLinks.Changed += Rebuild;
            PageHeaderItemLinks.Changed += Rebuild;
        }
        public RibbonPageCollection Pages { get; }
        public BarItems Items { get; }
        public BarItemLinkCollection QuickToolbarItemLinks { get; } = new BarItemLinkCollection();
        public BarItemLinkCollection PageHeaderItemLinks { get; } = new BarItemLinkCollection();
        public RepositoryItemCollection RepositoryItems { get; } = new RepositoryItemCollection();
        public RibbonStatusBar StatusBar { get; set; }
        public ApplicationMenu ApplicationButtonDropDownControl { get; set; }
        public RibbonControlStyle RibbonStyle { get; set; }
        public ShowPageHeadersMode ShowPageHeadersMode { get; set; }
        public RibbonQuickAccessToolbarLocation ToolbarLocation { get; set; }
        public bool Minimized { get; set; }
        public Image ApplicationIcon { get; set; }
        public Image ApplicationButtonImage { get; set; }
        public string ApplicationCaption { get; set; }
        public int MaxItemId { get; set; }
        public DefaultBoolean ShowApplicationButton { get; set; }
        public DefaultBoolean ShowDisplayOptionsMenuButton { get; set; }
        public DefaultBoolean ShowExpandCollapseButton { get; set; }
        public bool ShowToolbarCustomizeItem { get; set; }
        /// <summary>
        /// A separate collection in this stub, and links added to Toolbar.ItemLinks are never
        /// drawn; only QuickToolbarItemLinks reach the strip. In DevExpress both name the quick
        /// access toolbar's links.
        /// </summary>
        public RibbonQuickAccessToolbar Toolbar { get; } = new RibbonQuickAccessToolbar();
        public BarButtonItem ExpandCollapseItem { get; } = new BarButtonItem { Name = "ExpandCollapseItem" };
        /// <summary>
        /// Setting it changes nothing on screen here, since pages are menus; DevExpress switches to
        /// that page's tab.
        /// </summary>
        public RibbonPage SelectedPage { get => selectedPage ?? Pages.FirstOrDefault(); set => selectedPage = value; }
        RibbonPage selectedPage;
        public RibbonForm RibbonForm => FindForm() as RibbonForm;
        public event ItemClickEventHandler ItemClick;
        internal void RaiseItemClick(ItemClickEventArgs e) => ItemClick?.Invoke(this, e);
        protected virtual ViewInfo.RibbonViewInfo CreateViewInfo() => new ViewInfo.RibbonViewInfo(this);
        public ViewInfo.RibbonViewInfo ViewInfo => CreateViewInfo();
        public void BeginInit() => initCount++;
        public void EndInit() { if (--initCount <= 0) { initCount = 0; Rebuild(); } }
        /// <summary>Rebuilds the menu strip from the pages and item links.</summary>
        internal void Rebuild()
        {
            if (initCount > 0) return;
            strip.Items.Clear();
            if (ApplicationButtonDropDownControl != null)
            {
                var image = ApplicationButtonImage ?? ApplicationIcon;
                var app = new ToolStripMenuItem(image == null ? "≡" : "", image);
                foreach (var link in ApplicationButtonDropDownControl.ItemLinks) link.Ribbon = this;
                ApplicationButtonDropDownControl.ItemLinks.BuildInto(app.DropDownItems, true);
                strip.Items.Add(app);
            }
            foreach (var page in Pages.Where(p => p.Visible))
            {
                var pageItem = new ToolStripMenuItem(page.Text) { Tag = page };
                foreach (var group in page.Groups.Where(g => g.Visible))
                {
                    if (pageItem.DropDownItems.Count > 0) pageItem.DropDownItems.Add(new ToolStripSeparator());
                    foreach (var link in group.ItemLinks)
                    {
                        link.Ribbon = this;
                        pageItem.DropDownItems.Add(link.Build(true));
                    }
                }
                strip.Items.Add(pageItem);
            }
            foreach (var link in QuickToolbarItemLinks.Concat(PageHeaderItemLinks))
            {
                link.Ribbon = this;
                var t = link.Build(false);
                t.Alignment = ToolStripItemAlignment.Right;
                strip.Items.Add(t);
            }
        }
        protected override void OnParentChanged(EventArgs e)
        {
            base.OnParentChanged(e);
            if (StatusBar != null && Parent != null && StatusBar.Parent == null) Parent.Controls.Add(StatusBar);
        }
    }

    /// <summary>Status bar (StatusStrip) of a ribbon form.</summary>
    public class RibbonStatusBar : Control
    {
        readonly StatusStrip strip = new StatusStrip { Dock = DockStyle.Fill, SizingGrip = false };
        public RibbonStatusBar()
        {
            Dock = DockStyle.Bottom;
            Height = 24;
            Controls.Add(strip);
            ItemLinks.Changed += () => { strip.Items.Clear(); foreach (var l in ItemLinks) { l.Ribbon = Ribbon; strip.Items.Add(l.Build(false)); } };
        }
        public RibbonControl Ribbon { get; set; }
        public BarItemLinkCollection ItemLinks { get; } = new BarItemLinkCollection();
    }

    /// <summary>Form that shows a RibbonControl at its top.</summary>
    public class RibbonForm : DevExpress.XtraEditors.XtraForm
    {
        RibbonControl ribbon;
        public RibbonControl Ribbon
        {
            get => ribbon;
            set { ribbon = value; if (value != null && value.Parent == null) Controls.Add(value); }
        }
        public RibbonStatusBar StatusBar { get; set; }
        public DefaultBoolean AllowFormGlass { get; set; }
    }

    public class ApplicationMenu : PopupMenu
    {
        public ApplicationMenu() { }
        public ApplicationMenu(IContainer container) : base(container) { }
        /// <summary>The ribbon whose application button opens this menu.</summary>
        public new RibbonControl Ribbon { get => base.Ribbon; set { base.Ribbon = value; if (value == null) return; value.ApplicationButtonDropDownControl = this; value.Rebuild(); } }
        public bool ShowRightPane { get; set; }
    }

    /// <summary>A circular menu; shown here as a context menu.</summary>
    public class RadialMenu : PopupMenu
    {
        public RadialMenu() { }
        public RadialMenu(IContainer container) : base(container) { }
        public RadialMenu(BarManager manager) : base(manager) { }
        public bool AutoExpand { get; set; }
        public RadialMenuItemAutoSize ItemAutoSize { get; set; }
        public DevExpress.XtraBars.LinksInfo LinksPersistInfo { get; } = new DevExpress.XtraBars.LinksInfo();
        public new void ShowPopup(Point screenPoint)
        {
            if (ItemLinks.Count == 0) foreach (var i in LinksPersistInfo) ItemLinks.Add(i.Item, i.BeginGroup);
            base.ShowPopup(screenPoint);
        }
    }

    // ---- gallery ----
    public enum GalleryItemGroupCaptionAlignment { Default, Left, Center, Right, Top, Bottom, Stretch }
    public enum GalleryCheckMode { None, Single, Multiple, SingleCheck, SingleRadio, Multi }

    public class GalleryItemAppearance
    {
        public AppearanceObject Normal { get; } = new AppearanceObject();
        public AppearanceObject Hovered { get; } = new AppearanceObject();
        public AppearanceObject Pressed { get; } = new AppearanceObject();
    }

    public class GalleryItem
    {
        bool isChecked;
        internal GalleryItemGroup Group;
        public GalleryItem() { }
        public GalleryItem(Image image, string caption, string description) { Image = image; Caption = caption; Description = description; }
        public string Caption { get; set; }
        public string Description { get; set; }
        public object Value { get; set; }
        public object Tag { get; set; }
        public Image Image { get; set; }
        public bool Visible { get; set; } = true;
        public bool Checked { get => isChecked; set { if (isChecked == value) return; isChecked = value; Group?.Gallery?.OnItemChecked(this); } }
        public GalleryItemAppearance AppearanceCaption { get; } = new GalleryItemAppearance();
        public GalleryItemGroup GalleryGroup => Group;
    }
    public class GalleryItemCollection : List<GalleryItem>
    {
        internal GalleryItemGroup Group;
        public new void Add(GalleryItem item) { item.Group = Group; base.Add(item); Group?.Gallery?.Rebuild(); }
        public void AddRange(GalleryItem[] items) { foreach (var i in items) Add(i); }
    }
    public class GalleryItemGroup
    {
        bool visible = true;
        internal Gallery.GalleryControlGallery Gallery;
        public GalleryItemGroup() { Items = new GalleryItemCollection { Group = this }; }
        public string Caption { get; set; }
        public GalleryItemGroupCaptionAlignment CaptionAlignment { get; set; }
        public object Tag { get; set; }
        public bool Visible { get => visible; set { visible = value; Gallery?.Rebuild(); } }
        public GalleryItemCollection Items { get; }
    }
    public class GalleryItemGroupCollection : List<GalleryItemGroup>
    {
        internal Gallery.GalleryControlGallery Gallery;
        public new void Add(GalleryItemGroup g) { g.Gallery = Gallery; base.Add(g); Gallery.Rebuild(); }
        public void AddRange(GalleryItemGroup[] groups) { foreach (var g in groups) Add(g); }
        public new void Clear() { base.Clear(); Gallery.Rebuild(); }
    }

    public class GalleryItemClickEventArgs : EventArgs
    {
        public GalleryItemClickEventArgs(object gallery, GalleryItem item) { Gallery = gallery; Item = item; }
        public object Gallery { get; }
        public GalleryItem Item { get; }
    }
    public delegate void GalleryItemClickEventHandler(object sender, GalleryItemClickEventArgs e);
    public class GalleryItemEventArgs : EventArgs
    {
        public GalleryItemEventArgs(GalleryItem item) { Item = item; }
        public GalleryItem Item { get; }
    }
    public delegate void GalleryItemEventHandler(object sender, GalleryItemEventArgs e);

    public class GalleryControl : Control, ISupportInitialize
    {
        public GalleryControl()
        {
            Gallery = new DevExpress.XtraBars.Ribbon.Gallery.GalleryControlGallery();
            Controls.Add(Gallery.List);
        }
        public DevExpress.XtraBars.Ribbon.Gallery.GalleryControlGallery Gallery { get; }
        public int DesignGalleryGroupIndex { get; set; }
        public int DesignGalleryItemIndex { get; set; }
        public void BeginInit() { }
        public void EndInit() => Gallery.Rebuild();
    }

    public class GalleryControlClient : Control
    {
        public GalleryControl GalleryControl { get; set; }
    }
}

namespace DevExpress.XtraBars.Ribbon.Gallery
{
    using DevExpress.XtraBars.Ribbon;

    /// <summary>The gallery of a GalleryControl: a ListView with a group per item group and check boxes for checked items.</summary>
    public class GalleryControlGallery
    {
        /// <summary>
        /// Check boxes show even when ItemCheckMode is None, so the user can check items here,
        /// unlike DevExpress.
        /// </summary>
        internal readonly ListView List = new ListView { Dock = DockStyle.Fill, View = View.LargeIcon, CheckBoxes = true, MultiSelect = false };
        readonly ImageList images = new ImageList { ImageSize = new Size(64, 64), ColorDepth = ColorDepth.Depth32Bit };
        bool building;
        public GalleryControlGallery()
        {
            Groups = new GalleryItemGroupCollection { Gallery = this };
            List.LargeImageList = images;
            List.ItemChecked += (s, e) => { if (!building && e.Item.Tag is GalleryItem gi) gi.Checked = e.Item.Checked; };
            List.ItemActivate += (s, e) => { var gi = List.SelectedItems.Count > 0 ? List.SelectedItems[0].Tag as GalleryItem : null; if (gi != null) ItemDoubleClick?.Invoke(this, new GalleryItemClickEventArgs(this, gi)); };
            List.Click += (s, e) => { var gi = List.SelectedItems.Count > 0 ? List.SelectedItems[0].Tag as GalleryItem : null; if (gi != null) ItemClick?.Invoke(this, new GalleryItemClickEventArgs(this, gi)); };
        }
        public GalleryItemGroupCollection Groups { get; }
        public DevExpress.Utils.Drawing.ImageLayoutMode ItemImageLayout { get; set; }
        public Size ImageSize { get => images.ImageSize; set => images.ImageSize = new Size(Math.Min(256, Math.Max(1, value.Width)), Math.Min(256, Math.Max(1, value.Height))); }
        public bool ShowItemText { get; set; } = true;
        public bool ShowGroupCaption { get; set; } = true;
        public GalleryCheckMode ItemCheckMode { get; set; } = GalleryCheckMode.Multiple;
        /// <summary>
        /// Ignored in this stub, where the ListView lays items out by its width; DevExpress uses it
        /// to fix the number of columns.
        /// </summary>
        public int ColumnCount { get; set; }
        public event GalleryItemClickEventHandler ItemClick;
        public event GalleryItemClickEventHandler ItemDoubleClick;
        public event GalleryItemEventHandler ItemCheckedChanged;
        public List<GalleryItem> GetCheckedItems() => Groups.SelectMany(g => g.Items).Where(i => i.Checked).ToList();
        public List<GalleryItem> GetAllItems() => Groups.SelectMany(g => g.Items).ToList();
        internal void OnItemChecked(GalleryItem item)
        {
            if (item.Checked && (ItemCheckMode == GalleryCheckMode.Single || ItemCheckMode == GalleryCheckMode.SingleCheck || ItemCheckMode == GalleryCheckMode.SingleRadio))
                foreach (var other in GetCheckedItems()) if (other != item) other.Checked = false;
            foreach (ListViewItem lvi in List.Items) if (lvi.Tag == item && lvi.Checked != item.Checked) { building = true; lvi.Checked = item.Checked; building = false; }
            ItemCheckedChanged?.Invoke(this, new GalleryItemEventArgs(item));
        }
        internal void Rebuild()
        {
            building = true;
            List.BeginUpdate();
            List.Items.Clear(); List.Groups.Clear(); images.Images.Clear();
            foreach (var g in Groups.Where(g => g.Visible))
            {
                var lg = new ListViewGroup(ShowGroupCaption ? g.Caption : "");
                List.Groups.Add(lg);
                foreach (var it in g.Items.Where(i => i.Visible))
                {
                    int img = -1;
                    if (it.Image != null) { images.Images.Add(it.Image); img = images.Images.Count - 1; }
                    List.Items.Add(new ListViewItem(ShowItemText ? it.Caption : "", img, lg) { Tag = it, Checked = it.Checked });
                }
            }
            List.EndUpdate();
            building = false;
        }
    }

}
