// Stand-in for DevExpress.XtraLayout (LayoutControl and its items): the commercial suite is served by no registry here.
// Controls keep the bounds the designer gave them; the layout adds each item's caption label beside its control,
// hides items that are not visible or sit on an unselected tab page, and draws group captions (with their header buttons) and tab headers.
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using DevExpress.Utils;
using DevExpress.XtraLayout.Utils;

namespace DevExpress.XtraLayout.Utils
{
    public enum LayoutVisibility { Always, Never, OnlyInCustomization, OnlyInRuntime }

    public struct Padding
    {
        public Padding(int all) : this(all, all, all, all) { }
        public Padding(int left, int right, int top, int bottom) { Left = left; Right = right; Top = top; Bottom = bottom; }
        public int Left { get; set; }
        public int Right { get; set; }
        public int Top { get; set; }
        public int Bottom { get; set; }
        public int All { get => Left == Right && Left == Top && Left == Bottom ? Left : -1; set { Left = Right = Top = Bottom = value; } }
        public static readonly Padding Empty = new Padding(0);
    }
}

namespace DevExpress.XtraLayout
{
    public enum SizeConstraintsType { Default, SupportHorzAlignment, Custom }
    public enum TextAlignModeItem { UseParentOptions, AutoSize, CustomSize, AutoSizeInGroups }
    public enum TextAlignModeGroup { UseParentOptions, AlignLocal, AlignWithChildren, AutoSize }

    public class OptionsItemText
    {
        public int TextToControlDistance { get; set; } = 5;
        public TextAlignModeGroup TextAlignMode { get; set; }
    }
    public class OptionsCustomizationForm
    {
        public Rectangle DesignTimeCustomizationFormPositionAndSize { get; set; }
        public bool ShowPropertyGrid { get; set; }
    }
    public class TabPageAppearance
    {
        public AppearanceObject Header { get; } = new AppearanceObject();
        public AppearanceObject HeaderActive { get; } = new AppearanceObject();
        public AppearanceObject PageClient { get; } = new AppearanceObject();
    }

    /// <summary>Base of every layout item: caption text and the place the designer gave it.</summary>
    public class BaseLayoutItem : Component, ISupportInitialize
    {
        string text = "";
        bool textVisible = true;
        LayoutVisibility visibility;
        internal LayoutGroup ParentGroup;
        internal LayoutControl OwnerLayout;
        protected void Changed() => OwnerLayout?.Arrange();
        public string Name { get; set; }
        public string Text { get => text; set { text = value ?? ""; TextChanged?.Invoke(this, EventArgs.Empty); Changed(); } }
        public event EventHandler TextChanged;
        public bool TextVisible { get => textVisible; set { textVisible = value; Changed(); } }
        public Size TextSize { get; set; }
        public Locations TextLocation { get; set; }
        public int TextToControlDistance { get; set; } = 5;
        public TextAlignModeItem TextAlignMode { get; set; }
        /// <summary>
        /// Setting Location or Size moves nothing in this stub: the control keeps its own bounds.
        /// In DevExpress the item's bounds decide where its control is placed.
        /// </summary>
        public Point Location { get; set; }
        public Size Size { get; set; }
        public int Width { get => Size.Width; set => Size = new Size(value, Size.Height); }
        public int Height { get => Size.Height; set => Size = new Size(Size.Width, value); }
        public Size MinSize { get; set; }
        public Size MaxSize { get; set; }
        public SizeConstraintsType SizeConstraintsType { get; set; }
        public Utils.Padding Padding { get; set; }
        public Utils.Padding Spacing { get; set; }
        public LayoutVisibility Visibility { get => visibility; set { visibility = value; Changed(); } }
        public bool Visible => visibility != LayoutVisibility.Never && visibility != LayoutVisibility.OnlyInCustomization;
        public AppearanceObject AppearanceItemCaption { get; } = new AppearanceObject();
        public string CustomizationFormText { get; set; }
        public bool AllowHotTrack { get; set; } = true;
        public object Tag { get; set; }
        public LayoutGroup Parent => ParentGroup;
        public LayoutControl Owner => OwnerLayout;
        public virtual void BeginInit() { }
        public virtual void EndInit() { }
        internal virtual IEnumerable<BaseLayoutItem> Children => Enumerable.Empty<BaseLayoutItem>();
        internal void SetOwner(LayoutControl owner)
        {
            OwnerLayout = owner;
            foreach (var c in Children) { if (c is BaseLayoutItem b) { if (this is LayoutGroup g) b.ParentGroup = g; b.SetOwner(owner); } }
        }
    }

    public class LayoutControlItem : BaseLayoutItem
    {
        Control control;
        public LayoutControlItem() { }
        public LayoutControlItem(LayoutControl layout, Control control) { Control = control; OwnerLayout = layout; }
        public Control Control { get => control; set { control = value; Changed(); } }
        public ContentAlignment ControlAlignment { get; set; }
        public bool TrimClientAreaToControl { get; set; } = true;
        public bool ContentVisible { get; set; } = true;
        public Image Image { get; set; }
    }

    public class EmptySpaceItem : BaseLayoutItem { public EmptySpaceItem() { TextVisible = false; } }
    public class SimpleSeparator : BaseLayoutItem { }
    public class SimpleLabelItem : BaseLayoutItem { }
    public class SplitterItem : BaseLayoutItem { }

    public class LayoutGroupItemCollection : List<BaseLayoutItem>
    {
        internal LayoutGroup Group;
        public new void Add(BaseLayoutItem item) { base.Add(item); item.ParentGroup = Group; item.SetOwner(Group.OwnerLayout); Group.OwnerLayout?.Arrange(); }
        public void AddRange(BaseLayoutItem[] items) { foreach (var i in items) Add(i); }
    }

    /// <summary>A group of items, with an optional bordered caption.</summary>
    public class LayoutGroup : BaseLayoutItem
    {
        bool groupBordersVisible = true;
        public LayoutGroup() { Items = new LayoutGroupItemCollection { Group = this }; }
        public LayoutGroupItemCollection Items { get; }
        internal override IEnumerable<BaseLayoutItem> Children => Items;
        public bool GroupBordersVisible { get => groupBordersVisible; set { groupBordersVisible = value; Changed(); } }
        public DefaultBoolean EnableIndentsWithoutBorders { get; set; }
        public AppearanceObject AppearanceGroup { get; } = new AppearanceObject();
        public OptionsItemText OptionsItemText { get; } = new OptionsItemText();
        public Image CaptionImage { get; set; }
        public ContentAlignment ContentImageAlignment { get; set; }
        public Image ContentImage { get; set; }
        public GroupElementLocation HeaderButtonsLocation { get; set; }
        public DevExpress.XtraEditors.ButtonPanel.BaseButtonCollection CustomHeaderButtons { get; } = new DevExpress.XtraEditors.ButtonPanel.BaseButtonCollection();
        public event DevExpress.XtraBars.Docking2010.BaseButtonEventHandler CustomButtonClick;
        internal void RaiseCustomButtonClick(DevExpress.XtraEditors.ButtonPanel.IBaseButton b) => CustomButtonClick?.Invoke(this, new DevExpress.XtraBars.Docking2010.BaseButtonEventArgs(b));
        public LayoutControlItem AddItem(string text, Control control)
        {
            var item = new LayoutControlItem { Text = text, Control = control };
            Items.Add(item);
            return item;
        }
        public LayoutControlItem AddItem() { var i = new LayoutControlItem(); Items.Add(i); return i; }
        public LayoutControlGroup AddGroup(string text = "") { var g = new LayoutControlGroup { Text = text }; Items.Add(g); return g; }
        public void Clear() { Items.Clear(); Changed(); }
        /// <summary>
        /// This does nothing in this stub, so every change made between BeginUpdate and EndUpdate
        /// still re-arranges at once. In DevExpress it holds back layout updates until EndUpdate.
        /// </summary>
        public void BeginUpdate() { }
        public void EndUpdate() => Changed();
    }

    public class LayoutControlGroup : LayoutGroup { }

    public class LayoutTabPageChangedEventArgs : EventArgs
    {
        public LayoutTabPageChangedEventArgs(LayoutGroup prevPage, LayoutGroup page) { PrevPage = prevPage; Page = page; }
        public LayoutGroup PrevPage { get; }
        public LayoutGroup Page { get; }
    }
    public delegate void LayoutTabPageChangedEventHandler(object sender, LayoutTabPageChangedEventArgs e);

    public class TabbedGroupPageCollection : List<LayoutGroup>
    {
        internal TabbedGroup Owner;
        public new void Add(LayoutGroup page) { base.Add(page); page.ParentGroup = null; page.SetOwner(Owner.OwnerLayout); Owner.OwnerLayout?.Arrange(); }
        public void AddRange(BaseLayoutItem[] pages) { foreach (var p in pages.OfType<LayoutGroup>()) Add(p); }
        public LayoutControlGroup Add() { var g = new LayoutControlGroup(); Add(g); return g; }
    }

    /// <summary>Tab pages of layout groups; only the selected page's controls are shown.</summary>
    public class TabbedGroup : BaseLayoutItem
    {
        int selected;
        public TabbedGroup() { TabPages = new TabbedGroupPageCollection { Owner = this }; }
        public TabbedGroupPageCollection TabPages { get; }
        internal override IEnumerable<BaseLayoutItem> Children => TabPages;
        public int SelectedTabPageIndex
        {
            get => selected;
            set
            {
                if (value == selected) return;
                var prev = SelectedTabPage;
                selected = value;
                Changed();
                SelectedPageChanged?.Invoke(this, new LayoutTabPageChangedEventArgs(prev, SelectedTabPage));
            }
        }
        public LayoutGroup SelectedTabPage
        {
            get => selected >= 0 && selected < TabPages.Count ? TabPages[selected] : null;
            set { int i = TabPages.IndexOf(value); if (i >= 0) SelectedTabPageIndex = i; }
        }
        public TabPageAppearance AppearanceTabPage { get; } = new TabPageAppearance();
        public event LayoutTabPageChangedEventHandler SelectedPageChanged;
    }
    public class TabbedControlGroup : TabbedGroup { }

    /// <summary>Panel that lays out its controls through the item tree under Root.</summary>
    public class LayoutControl : Panel, ISupportInitialize
    {
        LayoutControlGroup root;
        int lockCount;
        bool arranging;
        readonly Dictionary<LayoutControlItem, Label> labels = new Dictionary<LayoutControlItem, Label>();
        /// <summary>What the layout last decided for each control, so that a control the code hides itself stays hidden.</summary>
        readonly Dictionary<Control, bool> shownByLayout = new Dictionary<Control, bool>();
        readonly Dictionary<TabbedGroup, TabControl> tabHeaders = new Dictionary<TabbedGroup, TabControl>();
        readonly List<Tuple<Rectangle, LayoutGroup>> groupFrames = new List<Tuple<Rectangle, LayoutGroup>>();
        readonly Dictionary<LayoutGroup, FlowLayoutPanel> headerButtons = new Dictionary<LayoutGroup, FlowLayoutPanel>();

        public LayoutControl() { AutoScroll = true; }
        public LayoutControlGroup Root
        {
            get { if (root == null) Root = new LayoutControlGroup { Name = "Root", GroupBordersVisible = false }; return root; }
            set { root = value; root?.SetOwner(this); Arrange(); }
        }
        public OptionsCustomizationForm OptionsCustomizationForm { get; } = new OptionsCustomizationForm();
        /// <summary>
        /// This is only stored in this stub, and no customization menu or form is ever offered. In
        /// DevExpress, true lets the user rearrange the layout at runtime.
        /// </summary>
        public bool AllowCustomization { get; set; }
        public AppearanceObject Appearance { get; } = new AppearanceObject();
        public void BeginInit() => lockCount++;
        public void EndInit() { if (--lockCount <= 0) { lockCount = 0; Root?.SetOwner(this); Arrange(); } }
        public void BeginUpdate() => lockCount++;
        public void EndUpdate() => EndInit();
        public new void Refresh() { Arrange(); base.Refresh(); }
        public LayoutControlItem GetItemByControl(Control control) => AllItems(Root).OfType<LayoutControlItem>().FirstOrDefault(i => i.Control == control);
        public void BestFit() => Arrange();

        static IEnumerable<BaseLayoutItem> AllItems(BaseLayoutItem item)
        {
            if (item == null) yield break;
            yield return item;
            foreach (var c in item.Children) foreach (var x in AllItems(c)) yield return x;
        }

        protected override void OnLayout(LayoutEventArgs levent)
        {
            base.OnLayout(levent);
            Arrange();
        }

        /// <summary>Shows or hides each item's control and places captions, group frames and tab headers.</summary>
        internal void Arrange()
        {
            if (lockCount > 0 || arranging || root == null) return;
            arranging = true;
            SuspendLayout();
            try
            {
                groupFrames.Clear();
                Place(root, true);
            }
            finally { ResumeLayout(false); arranging = false; Invalidate(); }
        }

        /// <summary>Places an item and returns the screen area its controls cover.</summary>
        Rectangle Place(BaseLayoutItem item, bool shown)
        {
            shown = shown && item.Visible;
            var area = Rectangle.Empty;
            void Add(Rectangle r) { if (r.Width > 0 || r.Height > 0) area = area.IsEmpty ? r : Rectangle.Union(area, r); }
            switch (item)
            {
                case LayoutControlItem ci when ci.Control != null:
                {
                    var c = ci.Control;
                    if (c.Parent != this && c.Parent == null) Controls.Add(c);
                    if (!shownByLayout.TryGetValue(c, out var before) || before != shown) { shownByLayout[c] = shown; c.Visible = shown; }
                    labels.TryGetValue(ci, out var label);
                    bool wantLabel = shown && ci.TextVisible && ci.Text.Length > 0;
                    if (wantLabel)
                    {
                        if (label == null) { label = new Label { AutoSize = false, AutoEllipsis = true }; labels[ci] = label; Controls.Add(label); }
                        label.Text = ci.Text;
                        ci.AppearanceItemCaption.ApplyTo(label);
                        int distance = ci.TextToControlDistance > 0 ? ci.TextToControlDistance : 5;
                        int w = ci.TextSize.Width > 0 ? ci.TextSize.Width : TextRenderer.MeasureText(ci.Text, label.Font).Width + 2;
                        if (ci.TextLocation == Locations.Top)
                        {
                            int h = ci.TextSize.Height > 0 ? ci.TextSize.Height : label.PreferredHeight;
                            label.Bounds = new Rectangle(c.Left, Math.Max(0, c.Top - h - 2), Math.Max(w, c.Width), h);
                            label.TextAlign = ContentAlignment.BottomLeft;
                        }
                        else
                        {
                            label.Bounds = new Rectangle(Math.Max(0, c.Left - w - distance), c.Top, Math.Min(w, Math.Max(1, c.Left - distance)), Math.Max(c.Height, label.PreferredHeight));
                            label.TextAlign = ci.AppearanceItemCaption.TextOptions.HAlignment == HorzAlignment.Far ? ContentAlignment.MiddleRight : ci.AppearanceItemCaption.TextOptions.HAlignment == HorzAlignment.Center ? ContentAlignment.MiddleCenter : ContentAlignment.MiddleLeft;
                        }
                        label.Visible = true;
                        Add(label.Bounds);
                    }
                    else if (label != null) label.Visible = false;
                    if (shown) Add(c.Bounds);
                    break;
                }
                case TabbedGroup tg:
                {
                    var pagesArea = Rectangle.Empty;
                    for (int i = 0; i < tg.TabPages.Count; i++)
                    {
                        var r = Place(tg.TabPages[i], shown && i == tg.SelectedTabPageIndex);
                        if (!r.IsEmpty) pagesArea = pagesArea.IsEmpty ? r : Rectangle.Union(pagesArea, r);
                    }
                    PlaceTabHeader(tg, shown, pagesArea);
                    if (shown && tabHeaders.TryGetValue(tg, out var header) && header.Visible) Add(header.Bounds);
                    Add(pagesArea);
                    break;
                }
                case LayoutGroup g:
                {
                    foreach (var child in g.Items) Add(Place(child, shown));
                    var frame = Rectangle.Empty;
                    if (shown && g != root && g.GroupBordersVisible && g.TextVisible && !area.IsEmpty && !(g.ParentGroup == null && IsTabPage(g)))
                    {
                        frame = Rectangle.Inflate(area, 4, 4);
                        frame = new Rectangle(frame.X, frame.Y - 18, frame.Width, frame.Height + 18);
                        groupFrames.Add(Tuple.Create(frame, g));
                        area = frame;
                    }
                    PlaceHeaderButtons(g, frame);
                    break;
                }
            }
            return area;
        }

        /// <summary>Shows the group's CustomHeaderButtons in its caption strip; a click raises the group's CustomButtonClick.</summary>
        void PlaceHeaderButtons(LayoutGroup g, Rectangle frame)
        {
            if (g.CustomHeaderButtons.Count == 0) return;
            if (!headerButtons.TryGetValue(g, out var panel))
            {
                panel = new FlowLayoutPanel { AutoSize = true, AutoSizeMode = AutoSizeMode.GrowAndShrink, WrapContents = false, Margin = System.Windows.Forms.Padding.Empty, Padding = System.Windows.Forms.Padding.Empty };
                headerButtons[g] = panel;
                Controls.Add(panel);
                g.CustomHeaderButtons.Changed += Arrange;
            }
            if (panel.Controls.Count != g.CustomHeaderButtons.Count)
            {
                panel.Controls.Clear();
                foreach (var b in g.CustomHeaderButtons)
                {
                    var btn = new Button { Image = (b as DevExpress.XtraEditors.ButtonsPanelControl.GroupBoxButton)?.ImageOptions.Image, AutoSize = true, Margin = new System.Windows.Forms.Padding(1, 0, 1, 0), FlatStyle = FlatStyle.System, TextImageRelation = TextImageRelation.ImageBeforeText };
                    btn.Click += (s, e) => g.RaiseCustomButtonClick(b);
                    panel.Controls.Add(btn);
                }
            }
            for (int i = 0; i < g.CustomHeaderButtons.Count; i++)
            {
                var p = g.CustomHeaderButtons[i].Properties;
                var btn = panel.Controls[i];
                btn.Text = p.Caption; btn.Enabled = p.Enabled; btn.Visible = p.Visible;
            }
            panel.Visible = !frame.IsEmpty;
            if (frame.IsEmpty) return;
            int x = g.HeaderButtonsLocation == GroupElementLocation.AfterText ? frame.X + 12 + TextRenderer.MeasureText(g.Text, g.AppearanceGroup.Font ?? Font).Width : frame.Right - panel.Width - 3;
            panel.Location = new Point(x, frame.Y + 1);
            panel.BringToFront();
        }

        bool IsTabPage(LayoutGroup g) => AllItems(root).OfType<TabbedGroup>().Any(t => t.TabPages.Contains(g));

        void PlaceTabHeader(TabbedGroup tg, bool shown, Rectangle pagesArea)
        {
            if (!tabHeaders.TryGetValue(tg, out var header))
            {
                header = new TabControl { Height = 22 };
                header.SelectedIndexChanged += (s, e) => { if (!arranging) tg.SelectedTabPageIndex = header.SelectedIndex; };
                tabHeaders[tg] = header;
                Controls.Add(header);
            }
            if (header.TabPages.Count != tg.TabPages.Count || header.TabPages.Cast<TabPage>().Select(p => p.Text).Where((t, i) => t != tg.TabPages[i].Text).Any())
            {
                header.TabPages.Clear();
                foreach (var p in tg.TabPages) header.TabPages.Add(new TabPage(p.Text));
            }
            if (tg.SelectedTabPageIndex >= 0 && tg.SelectedTabPageIndex < header.TabPages.Count) header.SelectedIndex = tg.SelectedTabPageIndex;
            header.Visible = shown && tg.TabPages.Count > 0;
            if (pagesArea.IsEmpty) pagesArea = new Rectangle(0, 24, Math.Max(100, ClientSize.Width), 0);
            header.Bounds = new Rectangle(Math.Max(0, pagesArea.X - 4), Math.Max(0, pagesArea.Y - 24), pagesArea.Width + 8, 22);
            header.SendToBack();
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            foreach (var f in groupFrames)
            {
                var r = f.Item1;
                var g = f.Item2;
                using (var pen = new Pen(SystemColors.ControlDark)) e.Graphics.DrawRectangle(pen, r.X, r.Y, r.Width - 1, r.Height - 1);
                var font = g.AppearanceGroup.Font ?? Font;
                using (var back = new SolidBrush(SystemColors.ControlLight)) e.Graphics.FillRectangle(back, r.X + 1, r.Y + 1, r.Width - 2, 16);
                TextRenderer.DrawText(e.Graphics, g.Text, font, new Rectangle(r.X + 4, r.Y + 1, r.Width - 8, 16), ForeColor, TextFormatFlags.VerticalCenter | TextFormatFlags.Left);
            }
        }
    }
}
