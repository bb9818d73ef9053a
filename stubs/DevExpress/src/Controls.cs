// Stand-in for DevExpress.XtraEditors (buttons, labels, panels, forms, tiles) and its ButtonPanel/Popup/DXErrorProvider parts:
// the commercial suite is served by no registry here. Plain Windows Forms underneath; only the members PELBETOR calls.
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using DevExpress.Utils;
using DevExpress.XtraEditors.ButtonPanel;

namespace DevExpress.XtraEditors
{
    public class ImageUri { public string Uri { get; set; } }

    /// <summary>Image settings of a button; a change is put onto the WinForms button at once.</summary>
    public class SimpleButtonImageOptions
    {
        Image image;
        ImageAlignToText align;
        internal Action Changed;
        public Image Image { get => image; set { image = value; Changed?.Invoke(); } }
        public ImageAlignToText ImageToTextAlignment { get => align; set { align = value; Changed?.Invoke(); } }
        public int ImageIndex { get; set; } = -1;
        public int ImageToTextIndent { get; set; } = -1;
        public ImageLocation Location { get; set; }
        public ImageUri ImageUri { get; } = new ImageUri();
        public object Images { get; set; }
        public Image SvgImage { get; set; }
    }

    /// <summary>Push button (Button).</summary>
    public class SimpleButton : Button
    {
        public SimpleButton()
        {
            ImageOptions.Changed = ApplyImage;
            Appearance.Changed += (s, e) => Appearance.ApplyTo(this);
        }
        void ApplyImage()
        {
            base.Image = ImageOptions.Image;
            TextImageRelation = ImageOptions.Image == null ? TextImageRelation.Overlay : ImageOptions.ImageToTextAlignment == ImageAlignToText.None ? TextImageRelation.Overlay : TextImageRelation.ImageBeforeText;
            ImageAlign = ContentAlignment.MiddleLeft;
        }
        public SimpleButtonImageOptions ImageOptions { get; } = new SimpleButtonImageOptions();
        public new Image Image { get => ImageOptions.Image; set => ImageOptions.Image = value; }
        public AppearanceObject Appearance { get; } = new AppearanceObject();
        public AppearanceObject AppearanceHovered { get; } = new AppearanceObject();
        public AppearanceObject AppearancePressed { get; } = new AppearanceObject();
        public object StyleController { get; set; }
        public string ToolTip { get; set; }
        public bool AllowFocus { get; set; } = true;
        public bool AllowHtmlDraw { get; set; }
        public ImageLocation ImageLocation { get; set; }
        public override string Text { get => base.Text; set => base.Text = value?.Replace("<b>", "").Replace("</b>", ""); }
        protected override void OnCreateControl()
        {
            base.OnCreateControl();
            Appearance.ApplyTo(this);
            if (Appearance.TextOptions.HAlignment != HorzAlignment.Default) TextAlign = AppearanceObject.ToContent(Appearance.TextOptions.HAlignment, VertAlignment.Center);
        }
    }

    /// <summary>A button with a drop-down part: a click on the arrow (or anywhere, with ActAsDropDown) opens DropDownControl.</summary>
    public class DropDownButton : SimpleButton
    {
        const int ArrowWidth = 16;
        Point lastMouse;
        public DropDownArrowStyle DropDownArrowStyle { get; set; }
        public object DropDownControl { get; set; }
        public bool ActAsDropDown { get; set; }
        public event EventHandler ArrowButtonClick;
        bool HasArrow => DropDownControl != null; // shown whatever the style, so that the drop-down can be found
        protected override void OnMouseUp(MouseEventArgs e) { lastMouse = e.Location; base.OnMouseUp(e); }
        protected override void OnClick(EventArgs e)
        {
            if (DropDownControl != null && (ActAsDropDown || (HasArrow && lastMouse.X >= Width - ArrowWidth)))
            {
                lastMouse = Point.Empty;
                ArrowButtonClick?.Invoke(this, e);
                ShowDropDown();
                return;
            }
            base.OnClick(e);
        }
        public void ShowDropDown()
        {
            if (DropDownControl is DevExpress.XtraBars.PopupMenu menu) menu.ShowPopup(PointToScreen(new Point(0, Height)));
            else if (DropDownControl is ContextMenuStrip cms) cms.Show(this, new Point(0, Height));
        }
        protected override void OnPaint(PaintEventArgs pevent)
        {
            base.OnPaint(pevent);
            if (!HasArrow) return;
            int x = Width - ArrowWidth, y = Height / 2;
            pevent.Graphics.DrawLine(SystemPens.ControlDark, x, 3, x, Height - 4);
            pevent.Graphics.FillPolygon(SystemBrushes.ControlText, new[] { new Point(x + 4, y - 2), new Point(x + 12, y - 2), new Point(x + 8, y + 2) });
        }
    }

    /// <summary>
    /// Checked is a plain property here and a click never changes it. In DevExpress a click toggles
    /// Checked.
    /// </summary>
    public class CheckButton : SimpleButton { public bool Checked { get; set; } }

    /// <summary>Text label (Label).</summary>
    public class LabelControl : Label
    {
        LabelAutoSizeMode autoSizeMode;
        public LabelControl()
        {
            AutoSize = true;
            Appearance.Changed += (s, e) => Appearance.ApplyTo(this);
        }
        public AppearanceObject Appearance { get; } = new AppearanceObject();
        public LabelAutoSizeMode AutoSizeMode { get => autoSizeMode; set { autoSizeMode = value; AutoSize = value != LabelAutoSizeMode.None; } }
        public bool AllowHtmlString { get; set; }
        public DefaultBoolean AllowHtmlTextInToolTip { get; set; }
        public object StyleController { get; set; }
        public LabelLineStyle LineVisible { get; set; }
        public override string Text
        {
            get => base.Text;
            // With AllowHtmlString set, DevExpress renders the supported tags as formatting. This
            // stub strips every tag, so only plain text is left.
            set => base.Text = AllowHtmlString && value != null ? System.Text.RegularExpressions.Regex.Replace(value, "<[^>]+>", "") : value;
        }
        protected override void OnCreateControl()
        {
            base.OnCreateControl();
            Appearance.ApplyTo(this);
            TextAlign = AppearanceObject.ToContent(Appearance.TextOptions.HAlignment, Appearance.TextOptions.VAlignment);
        }
    }
    public enum LabelLineStyle { Default }

    /// <summary>Panel (Panel) with an optional border.</summary>
    public class PanelControl : Panel, ISupportInitialize
    {
        DevExpress.XtraEditors.Controls.BorderStyles borderStyle;
        public PanelControl()
        {
            base.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            Appearance.Changed += (s, e) => Appearance.ApplyTo(this);
        }
        public new DevExpress.XtraEditors.Controls.BorderStyles BorderStyle
        {
            get => borderStyle;
            set { borderStyle = value; base.BorderStyle = value == DevExpress.XtraEditors.Controls.BorderStyles.NoBorder ? System.Windows.Forms.BorderStyle.None : System.Windows.Forms.BorderStyle.FixedSingle; }
        }
        public AppearanceObject Appearance { get; } = new AppearanceObject();
        public Image ContentImage { get; set; }
        [Browsable(true)] public override string Text { get => base.Text; set => base.Text = value; }
        public void BeginInit() { }
        public void EndInit() { }
    }

    public class CaptionImageOptions { public Image Image { get; set; } public ImageLocation Location { get; set; } }

    /// <summary>Panel with a caption strip and header buttons.</summary>
    public class GroupControl : PanelControl
    {
        const int CaptionHeight = 22;
        bool showCaption = true;
        readonly FlowLayoutPanel headerButtons = new FlowLayoutPanel { AutoSize = true, AutoSizeMode = AutoSizeMode.GrowAndShrink, WrapContents = false, Height = CaptionHeight - 2, Margin = Padding.Empty, Padding = Padding.Empty, BackColor = Color.Transparent };
        public GroupControl()
        {
            base.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.Simple;
            Padding = new Padding(0, CaptionHeight, 0, 0);
            AppearanceCaption.Changed += (s, e) => Invalidate();
            CustomHeaderButtons.Changed += RebuildHeaderButtons;
            Controls.Add(headerButtons);
        }
        public bool ShowCaption { get => showCaption; set { showCaption = value; Padding = new Padding(0, value ? CaptionHeight : 0, 0, 0); headerButtons.Visible = value; Invalidate(); } }
        public AppearanceObject AppearanceCaption { get; } = new AppearanceObject();
        public CaptionImageOptions CaptionImageOptions { get; } = new CaptionImageOptions();
        public Locations CaptionLocation { get; set; }
        public GroupElementLocation CustomHeaderButtonsLocation { get; set; }
        public BaseButtonCollection CustomHeaderButtons { get; } = new BaseButtonCollection();
        public event DevExpress.XtraBars.Docking2010.BaseButtonEventHandler CustomButtonClick;
        public event DevExpress.XtraBars.Docking2010.BaseButtonEventHandler CustomButtonChecked;
        public event DevExpress.XtraBars.Docking2010.BaseButtonEventHandler CustomButtonUnchecked;
        void RebuildHeaderButtons()
        {
            headerButtons.Controls.Clear();
            foreach (var b in CustomHeaderButtons)
            {
                var p = b.Properties;
                if (!p.Visible) continue;
                var btn = new Button { Text = p.Caption, Image = (b as ButtonsPanelControl.GroupBoxButton)?.ImageOptions.Image, AutoSize = true, Height = CaptionHeight - 4, Margin = new Padding(1, 1, 1, 0), Enabled = p.Enabled, Tag = b, FlatStyle = FlatStyle.System, TextImageRelation = TextImageRelation.ImageBeforeText };
                // Header buttons here only raise CustomButtonClick. A check-style button never
                // toggles, and CustomButtonChecked and CustomButtonUnchecked are never raised. In
                // DevExpress a click on a CheckButton-style header button toggles it and raises
                // one of these two events.
                btn.Click += (s, e) => CustomButtonClick?.Invoke(this, new DevExpress.XtraBars.Docking2010.BaseButtonEventArgs((IBaseButton)((Button)s).Tag));
                headerButtons.Controls.Add(btn);
            }
            PlaceHeaderButtons();
        }
        void PlaceHeaderButtons() => headerButtons.Location = new Point(Math.Max(0, Width - headerButtons.Width - 3), 1);
        protected override void OnLayout(LayoutEventArgs levent) { base.OnLayout(levent); PlaceHeaderButtons(); }
        protected override void OnCreateControl() { base.OnCreateControl(); RebuildHeaderButtons(); }
        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            if (!showCaption) return;
            var r = new Rectangle(0, 0, Width, CaptionHeight);
            using (var back = new SolidBrush(SystemColors.ControlLight)) e.Graphics.FillRectangle(back, r);
            int x = 4;
            if (CaptionImageOptions.Image != null) { e.Graphics.DrawImage(CaptionImageOptions.Image, new Rectangle(x, 3, 16, 16)); x += 20; }
            var font = AppearanceCaption.Font ?? Font;
            var color = AppearanceCaption.ForeColor.IsEmpty ? ForeColor : AppearanceCaption.ForeColor;
            var flags = TextFormatFlags.VerticalCenter | (AppearanceCaption.TextOptions.HAlignment == HorzAlignment.Center ? TextFormatFlags.HorizontalCenter : AppearanceCaption.TextOptions.HAlignment == HorzAlignment.Far ? TextFormatFlags.Right : TextFormatFlags.Left);
            TextRenderer.DrawText(e.Graphics, Text, font, new Rectangle(x, 0, Width - x - headerButtons.Width - 6, CaptionHeight), color, flags);
        }
        protected override void OnTextChanged(EventArgs e) { base.OnTextChanged(e); Invalidate(); }
    }

    public class XtraForm : Form
    {
        public XtraForm() { AutoScaleMode = AutoScaleMode.None; }
        public AppearanceObject Appearance { get; } = new AppearanceObject();
        public object LookAndFeel { get; set; }
        public FormIconOptions IconOptions { get; } = new FormIconOptions();
    }
    public class FormIconOptions { public Image Image { get; set; } public Icon Icon { get; set; } public bool ShowIcon { get; set; } = true; }

    public class XtraUserControl : UserControl { }

    public static class XtraMessageBox
    {
        public static DialogResult Show(string text) => MessageBox.Show(text);
        public static DialogResult Show(string text, string caption) => MessageBox.Show(text, caption);
        public static DialogResult Show(string text, string caption, MessageBoxButtons buttons) => MessageBox.Show(text, caption, buttons);
        public static DialogResult Show(string text, string caption, MessageBoxButtons buttons, MessageBoxIcon icon) => MessageBox.Show(text, caption, buttons, icon);
        public static DialogResult Show(string text, string caption, MessageBoxButtons buttons, MessageBoxIcon icon, MessageBoxDefaultButton defaultButton) => MessageBox.Show(text, caption, buttons, icon, defaultButton);
        public static DialogResult Show(IWin32Window owner, string text) => MessageBox.Show(owner, text);
        public static DialogResult Show(IWin32Window owner, string text, string caption) => MessageBox.Show(owner, text, caption);
        public static DialogResult Show(IWin32Window owner, string text, string caption, MessageBoxButtons buttons) => MessageBox.Show(owner, text, caption, buttons);
        public static DialogResult Show(IWin32Window owner, string text, string caption, MessageBoxButtons buttons, MessageBoxIcon icon) => MessageBox.Show(owner, text, caption, buttons, icon);
    }

    /// <summary>Two panels and a splitter (SplitContainer); SplitterPosition is the first panel's size.</summary>
    public class SplitContainerControl : SplitContainer
    {
        public int SplitterPosition { get => SplitterDistance; set { try { SplitterDistance = value; } catch (InvalidOperationException) { } catch (ArgumentException) { } } }
        public bool Horizontal { get => Orientation == Orientation.Vertical; set => Orientation = value ? Orientation.Vertical : Orientation.Horizontal; }
        public SplitFixedPanel FixedPanel2 { get; set; }
        [Browsable(true)] public override string Text { get => base.Text; set => base.Text = value; }
    }
    public enum SplitFixedPanel { None, Panel1, Panel2 }

    /// <summary>A horizontal rule.</summary>
    public class SeparatorControl : Control, ISupportInitialize
    {
        public void BeginInit() { }
        public void EndInit() { }
        public SeparatorControl() { Height = 10; }
        public Color LineColor { get; set; } = SystemColors.ControlDark;
        public int LineThickness { get; set; } = 1;
        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            using (var pen = new Pen(LineColor, LineThickness)) e.Graphics.DrawLine(pen, 0, Height / 2, Width, Height / 2);
        }
    }

    public class PopupContainerControl : PanelControl
    {
        public PopupContainerEdit OwnerEdit { get; internal set; }
    }

    /// <summary>Editor whose drop-down shows Properties.PopupControl.</summary>
    public class PopupContainerEdit : PopupBaseEdit
    {
        ToolStripDropDown dropDown;
        protected override DevExpress.XtraEditors.Repository.RepositoryItem CreateRepositoryItem() => new DevExpress.XtraEditors.Repository.RepositoryItemPopupContainerEdit();
        public new DevExpress.XtraEditors.Repository.RepositoryItemPopupContainerEdit Properties => (DevExpress.XtraEditors.Repository.RepositoryItemPopupContainerEdit)base.Properties;
        protected override bool IsOwnButton(DevExpress.XtraEditors.Controls.EditorButton b) => false;
        public override void ShowPopup()
        {
            var content = Properties.PopupControl;
            if (content == null) return;
            RaiseBeforePopup();
            content.OwnerEdit = this;
            dropDown = dropDown ?? new ToolStripDropDown { Padding = Padding.Empty };
            dropDown.Items.Clear();
            dropDown.Items.Add(HostItem.Of(new ToolStripControlHost(content) { AutoSize = false, Size = content.Size, Margin = Padding.Empty }));
            RaisePopup();
            dropDown.Show(this, new Point(0, Height));
        }
        public override void ClosePopup() => dropDown?.Close();
    }

    public class TileItemElement
    {
        public string Text { get; set; }
        public TileItemContentAlignment TextAlignment { get; set; }
        public Image Image { get; set; }
    }
    public enum TileItemContentAlignment { Default, TopLeft, TopCenter, TopRight, MiddleLeft, MiddleCenter, MiddleRight, BottomLeft, BottomCenter, BottomRight, Manual }
    public enum TileItemSize { Default, Small, Medium, Wide, Large }
    public enum TileItemCheckMode { None, Single, Multiple }

    /// <summary>One tile: a toggle button on its TileControl.</summary>
    public class TileItem
    {
        bool isChecked, visible = true;
        internal TileControl Owner;
        public object Tag { get; set; }
        public int Id { get; set; }
        public string Name { get; set; }
        public TileItemSize ItemSize { get; set; }
        public List<TileItemElement> Elements { get; } = new List<TileItemElement>();
        public string Text { get => Elements.Count > 0 ? Elements[0].Text : null; set { if (Elements.Count == 0) Elements.Add(new TileItemElement()); Elements[0].Text = value; } }
        public bool Checked { get => isChecked; set { if (isChecked == value) return; isChecked = value; Owner?.OnItemChecked(this); } }
        public bool Visible { get => visible; set { visible = value; Owner?.Rebuild(); } }
        public bool Enabled { get; set; } = true;
    }

    public class TileItemCollection : List<TileItem>
    {
        internal TileGroup Group;
        public new void Add(TileItem item) { base.Add(item); Group?.Owner?.Rebuild(); }
    }

    public class TileGroup
    {
        internal TileControl Owner;
        public TileGroup() { Items = new TileItemCollection { Group = this }; }
        public TileItemCollection Items { get; }
        public string Text { get; set; }
        public string Name { get; set; }
    }

    public class TileGroupCollection : List<TileGroup>
    {
        internal TileControl Owner;
        public new void Add(TileGroup g) { g.Owner = Owner; base.Add(g); Owner.Rebuild(); }
        public new void Clear() { base.Clear(); Owner.Rebuild(); }
    }

    public class TileItemEventArgs : EventArgs
    {
        public TileItemEventArgs(TileItem item) { Item = item; }
        public TileItem Item { get; }
    }
    public delegate void TileItemClickEventHandler(object sender, TileItemEventArgs e);

    /// <summary>Rows of tiles (a FlowLayoutPanel of toggle check boxes).</summary>
    public class TileControl : Control, ISupportInitialize
    {
        readonly FlowLayoutPanel panel = new FlowLayoutPanel { Dock = DockStyle.Fill, AutoScroll = true };
        public TileControl()
        {
            Groups = new TileGroupCollection { Owner = this };
            Controls.Add(panel);
        }
        public TileGroupCollection Groups { get; }
        public TileItemCheckMode ItemCheckMode { get; set; } = TileItemCheckMode.Multiple;
        public int MaxId { get; set; }
        public event TileItemClickEventHandler ItemClick;
        public event TileItemClickEventHandler ItemCheckedChanged;
        internal void Rebuild()
        {
            panel.Controls.Clear();
            foreach (var g in Groups)
                foreach (var it in g.Items)
                {
                    it.Owner = this;
                    if (!it.Visible) continue;
                    var cb = new CheckBox { Appearance = Appearance.Button, Text = it.Text, Checked = it.Checked, AutoSize = true, Tag = it, Enabled = it.Enabled };
                    cb.Click += (s, e) =>
                    {
                        var item = (TileItem)((CheckBox)s).Tag;
                        ItemClick?.Invoke(this, new TileItemEventArgs(item));
                        item.Checked = ((CheckBox)s).Checked;
                    };
                    panel.Controls.Add(cb);
                }
        }
        internal void OnItemChecked(TileItem item)
        {
            if (item.Checked && ItemCheckMode == TileItemCheckMode.Single)
                foreach (var other in GetCheckedItems()) if (other != item) other.Checked = false;
            foreach (CheckBox cb in panel.Controls) if (cb.Tag == item) cb.Checked = item.Checked;
            ItemCheckedChanged?.Invoke(this, new TileItemEventArgs(item));
        }
        public List<TileItem> GetCheckedItems() => Groups.SelectMany(g => g.Items).Where(i => i.Checked).ToList();
        public void BeginInit() { }
        public void EndInit() { }
        public void BeginUpdate() { }
        public void EndUpdate() => Rebuild();
    }

    /// <summary>List of check boxes (CheckedListBox) over CheckedListBoxItem objects.</summary>
    public class CheckedListBoxControl : Control, ISupportInitialize
    {
        readonly CheckedListBox box = new CheckedListBox { Dock = DockStyle.Fill, CheckOnClick = true };
        bool filling;
        public CheckedListBoxControl()
        {
            Controls.Add(box);
            Items.CollectionChanged += (s, e) => Refill();
            box.ItemCheck += (s, e) =>
            {
                if (filling) return;
                Items[e.Index].CheckState = e.NewValue;
                ItemCheck?.Invoke(this, new DevExpress.XtraEditors.Controls.ItemCheckEventArgs(e.Index, e.NewValue));
            };
        }
        void Refill()
        {
            filling = true;
            box.Items.Clear();
            foreach (var it in Items) box.Items.Add(it, it.CheckState);
            filling = false;
        }
        public DevExpress.XtraEditors.Controls.CheckedListBoxItemCollection Items { get; } = new DevExpress.XtraEditors.Controls.CheckedListBoxItemCollection();
        public List<int> CheckedIndices => Items.Select((it, i) => new { it, i }).Where(x => x.it.CheckState == CheckState.Checked).Select(x => x.i).ToList();
        public event DevExpress.XtraEditors.Controls.ItemCheckEventHandler ItemCheck;
        public int SelectedIndex { get => box.SelectedIndex; set => box.SelectedIndex = value; }
        public void SetItemChecked(int index, bool value) { box.SetItemChecked(index, value); }
        public void BeginInit() { }
        public void EndInit() { }
    }
}

namespace DevExpress.XtraEditors.ButtonPanel
{
    public interface IButtonProperties
    {
        string Caption { get; set; }
        object Tag { get; set; }
        bool Visible { get; set; }
        bool Enabled { get; set; }
        bool Checked { get; set; }
    }
    public interface IBaseButton
    {
        IButtonProperties Properties { get; }
    }

    public class BaseButtonCollection : List<IBaseButton>
    {
        internal event Action Changed;
        public new void AddRange(IEnumerable<IBaseButton> buttons)
        {
            foreach (var b in buttons) { base.Add(b); if (b is DevExpress.XtraBars.Docking2010.BaseButton bb) bb.Changed += () => Changed?.Invoke(); }
            Changed?.Invoke();
        }
        public new void Add(IBaseButton b) => AddRange(new[] { b });
        public new void Clear() { base.Clear(); Changed?.Invoke(); }
    }
}

namespace DevExpress.XtraEditors.ButtonsPanelControl
{
    public class ButtonImageOptions { public Image Image { get; set; } public ImageLocation Location { get; set; } }

    public class GroupBoxButton : DevExpress.XtraBars.Docking2010.BaseButton
    {
        public GroupBoxButton() { }
        public GroupBoxButton(string caption, bool useCaption, ButtonImageOptions imageOptions) { Caption = useCaption ? caption : ""; if (imageOptions != null) ImageOptions = imageOptions; }
        public GroupBoxButton(string caption, bool useCaption, ButtonImageOptions imageOptions, DevExpress.XtraBars.Docking2010.ButtonStyle style, string toolTip, int groupIndex,
            bool enabled, object superTip, bool useImage, bool isChecked, bool visible, object tag, int visibleIndex) : this(caption, useCaption, imageOptions)
        {
            // groupIndex, superTip, useImage and visibleIndex are ignored in this stub. In
            // DevExpress they set the button's group, its super tip, whether its image is used,
            // and its position among the buttons.
            Style = style; ToolTip = toolTip; Enabled = enabled; Checked = isChecked; Visible = visible; Tag = tag;
        }
        public ButtonImageOptions ImageOptions { get; private set; } = new ButtonImageOptions();
        public DevExpress.XtraBars.Docking2010.ButtonStyle Style { get; set; }
    }
}

namespace DevExpress.XtraEditors.Popup
{
    /// <summary>The pop-up window of a drop-down editor.</summary>
    public class PopupContainerForm : Form
    {
        public void ClosePopup() => Close();
    }
    public class CheckedPopupContainerForm : PopupContainerForm
    {
        public Button OkButton { get; } = new Button { Text = "OK" };
        public Button CloseButton { get; } = new Button { Text = "Cancel" };
    }
}

namespace DevExpress.XtraEditors.DXErrorProvider
{
    /// <summary>Error icons beside controls (ErrorProvider).</summary>
    public class DXErrorProvider : ErrorProvider
    {
        // Mono's ErrorProvider shows no icon while it blinks, for the first seconds; DevExpress's does not blink.
        public DXErrorProvider() { BlinkStyle = ErrorBlinkStyle.NeverBlink; }
        public DXErrorProvider(IContainer container) : base(container) { BlinkStyle = ErrorBlinkStyle.NeverBlink; }
        /// <summary>
        /// The ErrorType is dropped here, so every error shows the same icon. DevExpress picks a
        /// different icon for each type.
        /// </summary>
        public void SetError(Control control, string text, ErrorType type) => SetError(control, text);
        /// <summary>
        /// HasErrors is fixed at false in this stub. In DevExpress it is true while any control
        /// carries an error.
        /// </summary>
        public new bool HasErrors => false;
    }
    public enum ErrorType { None, Default, Information, Warning, Critical, User1 }
}

namespace DevExpress.XtraBars.Docking2010
{
    using DevExpress.XtraEditors.ButtonPanel;

    public enum ButtonStyle { PushButton, CheckButton }

    /// <summary>A header or panel button; Properties is itself.</summary>
    public class BaseButton : IBaseButton, IButtonProperties
    {
        bool visible = true;
        internal event Action Changed;
        public string Caption { get; set; }
        public object Tag { get; set; }
        public bool Visible { get => visible; set { visible = value; Changed?.Invoke(); } }
        bool enabled = true;
        public bool Enabled { get => enabled; set { enabled = value; Changed?.Invoke(); } }
        public bool Checked { get; set; }
        public string ToolTip { get; set; }
        public IButtonProperties Properties => this;
    }

    public class BaseButtonEventArgs : EventArgs
    {
        public BaseButtonEventArgs(IBaseButton button) { Button = button; }
        public IBaseButton Button { get; }
    }
    public delegate void BaseButtonEventHandler(object sender, BaseButtonEventArgs e);
}
