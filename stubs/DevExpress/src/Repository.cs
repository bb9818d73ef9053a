// Stand-in for DevExpress.XtraEditors.Repository and .Controls (editor settings, buttons, items): the commercial suite is served by no registry here.
// Plain property bags that the WinForms-based editors read; only the members PELBETOR calls.
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using DevExpress.Utils;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraEditors.Mask;

namespace DevExpress.XtraEditors.Controls
{
    public enum ButtonPredefines { Ellipsis, Down, Up, Left, Right, Combo, SpinUp, SpinDown, SpinLeft, SpinRight, Minus, Plus, Redo, Undo, Delete, OK, Close, Separator, DropDown, Glyph, Clear, Search }
    public enum TextEditStyles { Standard, DisableTextEditor, HideTextEditor }
    public enum BorderStyles { Default, NoBorder, Simple, Flat, HotFlat, UltraFlat, Style3D, Office2003 }
    public enum BestFitMode { None, BestFit, BestFitResizePopup }
    public enum EditValueChangedFiringMode { Default, Buffered }
    public enum PictureSizeMode { Clip, Stretch, Zoom, Squeeze, StretchHorizontal, StretchVertical }
    public enum PictureStoreMode { Default, Image, ByteArray }
    public enum CameraMenuItemVisibility { Auto, Always, Never }
    public enum FilterButtonShowMode { Default, SmartTag, Button }

    public class EditorButtonImageOptions : DevExpress.XtraEditors.SimpleButtonImageOptions { }

    /// <summary>A button of a ButtonEdit.</summary>
    public class EditorButton
    {
        public EditorButton() : this(ButtonPredefines.Ellipsis) { }
        public EditorButton(ButtonPredefines kind) { Kind = kind; }
        public EditorButton(EditorButtonImageOptions imageOptions) : this(ButtonPredefines.Glyph) { if (imageOptions != null) ImageOptions = imageOptions; }
        public EditorButton(EditorButtonImageOptions imageOptions, ButtonPredefines kind, object tag) : this(kind) { if (imageOptions != null) ImageOptions = imageOptions; Tag = tag; }
        public EditorButton(ButtonPredefines kind, string caption, int width, bool enabled, bool visible, bool isLeft, EditorButtonImageOptions imageOptions, KeyShortcut shortcut, string toolTip)
            : this(kind) { Caption = caption; Width = width; Enabled = enabled; Visible = visible; IsLeft = isLeft; if (imageOptions != null) ImageOptions = imageOptions; Shortcut = shortcut; ToolTip = toolTip; }
        public EditorButton(ButtonPredefines kind, string caption, int width, bool enabled, bool visible, bool isLeft, EditorButtonImageOptions imageOptions, KeyShortcut shortcut, string toolTip, object tag)
            : this(kind, caption, width, enabled, visible, isLeft, imageOptions, shortcut, toolTip) { Tag = tag; }
        /// <summary>
        /// In this stub, appearance, appearanceHovered, appearancePressed, appearanceDisabled and
        /// superTip are accepted but dropped. The DevExpress EditorButton keeps them as its
        /// appearance and SuperTip settings.
        /// </summary>
        public EditorButton(ButtonPredefines kind, string caption, int width, bool enabled, bool visible, bool isLeft, EditorButtonImageOptions imageOptions, KeyShortcut shortcut,
            AppearanceObject appearance, AppearanceObject appearanceHovered, AppearanceObject appearancePressed, AppearanceObject appearanceDisabled, string toolTip, object tag, object superTip)
            : this(kind, caption, width, enabled, visible, isLeft, imageOptions, shortcut, toolTip) { Tag = tag; }
        /// <summary>
        /// In this stub, appearance and superTip are ignored, unlike the DevExpress button, which
        /// applies them.
        /// </summary>
        public EditorButton(ButtonPredefines kind, string caption, int width, bool enabled, bool visible, bool isLeft, ImageLocation imageLocation, Image image, KeyShortcut shortcut,
            AppearanceObject appearance, string toolTip, object tag, object superTip, bool enableImageTransparency)
            : this(kind, caption, width, enabled, visible, isLeft, null, shortcut, toolTip) { ImageOptions.Image = image; ImageOptions.Location = imageLocation; Tag = tag; }

        bool visible = true;
        public ButtonPredefines Kind { get; set; }
        public string Caption { get; set; } = "";
        public int Width { get; set; } = -1;
        public bool Enabled { get; set; } = true;
        public bool Visible { get => visible; set { visible = value; Collection?.Owner?.RaiseButtonsChanged(); } }
        public bool IsLeft { get; set; }
        public EditorButtonImageOptions ImageOptions { get; private set; } = new EditorButtonImageOptions();
        public Image Image { get => ImageOptions.Image; set => ImageOptions.Image = value; }
        public KeyShortcut Shortcut { get; set; }
        public string ToolTip { get; set; }
        public object Tag { get; set; }
        public int Index => Collection?.IndexOf(this) ?? -1;
        internal EditorButtonCollection Collection;
        internal string DisplayText
        {
            get
            {
                if (!string.IsNullOrEmpty(Caption)) return Caption;
                if (ImageOptions.Image != null) return "";
                if (Kind == ButtonPredefines.Glyph && !string.IsNullOrEmpty(ToolTip)) return ToolTip;
                switch (Kind)
                {
                    case ButtonPredefines.Plus: return "+";
                    case ButtonPredefines.Minus: return "-";
                    case ButtonPredefines.OK: return "OK";
                    case ButtonPredefines.Close: case ButtonPredefines.Delete: case ButtonPredefines.Clear: return "×";
                    case ButtonPredefines.Search: return "?";
                    case ButtonPredefines.Left: return "<";
                    case ButtonPredefines.Right: return ">";
                    case ButtonPredefines.Combo: case ButtonPredefines.Down: case ButtonPredefines.DropDown: return "▼";
                    default: return "…";
                }
            }
        }
    }

    public class EditorButtonCollection : NotifyCollection<EditorButton>
    {
        internal DevExpress.XtraEditors.Repository.RepositoryItemButtonEdit Owner;
        public void AddRange(EditorButton[] buttons) { foreach (var b in buttons) Add(b); }
        protected override void InsertItem(int index, EditorButton item) { item.Collection = this; base.InsertItem(index, item); Owner?.RaiseButtonsChanged(); }
        protected override void RemoveItem(int index) { base.RemoveItem(index); Owner?.RaiseButtonsChanged(); }
        protected override void ClearItems() { base.ClearItems(); Owner?.RaiseButtonsChanged(); }
        public EditorButton this[string caption] => this.FirstOrDefault(b => b.Caption == caption);
    }

    /// <summary>Collection with change notice, used by the item lists of the editors.</summary>
    public class NotifyCollection<T> : System.Collections.ObjectModel.Collection<T>
    {
        public event EventHandler CollectionChanged;
        int lockCount;
        protected void Changed() { if (lockCount == 0) CollectionChanged?.Invoke(this, EventArgs.Empty); }
        protected override void InsertItem(int index, T item) { base.InsertItem(index, item); Changed(); }
        protected override void RemoveItem(int index) { base.RemoveItem(index); Changed(); }
        protected override void ClearItems() { base.ClearItems(); Changed(); }
        protected override void SetItem(int index, T item) { base.SetItem(index, item); Changed(); }
        public void BeginUpdate() => lockCount++;
        public void EndUpdate() { if (--lockCount <= 0) { lockCount = 0; Changed(); } }
    }

    public class ButtonPressedEventArgs : EventArgs
    {
        public ButtonPressedEventArgs(EditorButton button) { Button = button; }
        public EditorButton Button { get; }
    }
    public delegate void ButtonPressedEventHandler(object sender, ButtonPressedEventArgs e);

    public class ChangingEventArgs : CancelEventArgs
    {
        public ChangingEventArgs(object oldValue, object newValue) { OldValue = oldValue; NewValue = newValue; }
        public object OldValue { get; }
        public object NewValue { get; set; }
    }
    public delegate void ChangingEventHandler(object sender, ChangingEventArgs e);

    public class ItemCheckEventArgs : EventArgs
    {
        public ItemCheckEventArgs(int index, CheckState state) { Index = index; State = state; }
        public int Index { get; }
        public CheckState State { get; }
    }
    public delegate void ItemCheckEventHandler(object sender, ItemCheckEventArgs e);

    public class CheckedListBoxItem
    {
        public CheckedListBoxItem() { }
        public CheckedListBoxItem(object value) { Value = value; }
        public CheckedListBoxItem(object value, string description) { Value = value; Description = description; }
        public CheckedListBoxItem(object value, string description, CheckState state) : this(value, description) { CheckState = state; }
        public CheckedListBoxItem(object value, bool isChecked) : this(value) { CheckState = isChecked ? CheckState.Checked : CheckState.Unchecked; }
        public object Value { get; set; }
        public string Description { get; set; }
        public CheckState CheckState { get; set; }
        public bool Enabled { get; set; } = true;
        public object Tag { get; set; }
        public override string ToString() => Description ?? Convert.ToString(Value);
    }

    public class CheckedListBoxItemCollection : NotifyCollection<CheckedListBoxItem>
    {
        public CheckedListBoxItem Add(object value)
        {
            var item = value as CheckedListBoxItem ?? new CheckedListBoxItem(value);
            base.Add(item);
            return item;
        }
        public CheckedListBoxItem Add(object value, string description) { var i = new CheckedListBoxItem(value, description); base.Add(i); return i; }
        public CheckedListBoxItem Add(object value, bool isChecked) { var i = new CheckedListBoxItem(value, isChecked); base.Add(i); return i; }
        public void AddRange(CheckedListBoxItem[] items) { foreach (var i in items) base.Add(i); }
        public bool Contains(object value) => this.Any(i => Equals(i.Value, value) || ReferenceEquals(i, value));
        public List<object> GetCheckedValues() => this.Where(i => i.CheckState == CheckState.Checked).Select(i => i.Value).ToList();
        public new CheckedListBoxItem this[int index] => base[index];
        public CheckedListBoxItem this[object value] => this.FirstOrDefault(i => Equals(i.Value, value));
    }

    public class ComboBoxItemCollection : NotifyCollection<object>
    {
        public void AddRange(object[] items) { BeginUpdate(); foreach (var i in items) Add(i); EndUpdate(); }
        public void AddRange(ICollection items) { BeginUpdate(); foreach (var i in items) Add(i); EndUpdate(); }
    }

    public class RadioGroupItem
    {
        public RadioGroupItem() { }
        public RadioGroupItem(object value, string description) { Value = value; Description = description; }
        public object Value { get; set; }
        public string Description { get; set; }
        public bool Enabled { get; set; } = true;
    }

    public class RadioGroupItemCollection : NotifyCollection<RadioGroupItem>
    {
        public void AddRange(RadioGroupItem[] items) { BeginUpdate(); foreach (var i in items) Add(i); EndUpdate(); }
        public void AddEnum<T>(Converter<T, string> displayText)
        {
            BeginUpdate();
            foreach (T v in Enum.GetValues(typeof(T)).Cast<T>().Distinct()) Add(new RadioGroupItem(v, displayText(v))); // one item a value, however many names it has
            EndUpdate();
        }
        public void AddEnum(Type enumType) { BeginUpdate(); foreach (var v in Enum.GetValues(enumType)) Add(new RadioGroupItem(v, v.ToString())); EndUpdate(); }
        public void AddEnum<T>() => AddEnum(typeof(T));
    }

    public class LookUpColumnInfo
    {
        public LookUpColumnInfo() { }
        public LookUpColumnInfo(string fieldName) { FieldName = fieldName; }
        public LookUpColumnInfo(string fieldName, string caption) { FieldName = fieldName; Caption = caption; }
        public LookUpColumnInfo(string fieldName, string caption, int width) : this(fieldName, caption) { Width = width; }
        public string FieldName { get; set; }
        public string Caption { get; set; }
        public int Width { get; set; }
        public bool Visible { get; set; } = true;
    }

    public class LookUpColumnInfoCollection : NotifyCollection<LookUpColumnInfo>
    {
        public void AddRange(LookUpColumnInfo[] columns) { foreach (var c in columns) Add(c); }
        public LookUpColumnInfo this[string fieldName] => this.FirstOrDefault(c => c.FieldName == fieldName);
    }

    /// <summary>Text resources of the editors; the stand-in keeps the default texts.</summary>
    public class Localizer
    {
        public static Localizer Active { get; set; } = new Localizer();
        /// <summary>
        /// In this stub this gives the name of the id's enum value. The DevExpress localizer
        /// returns the user-facing text for the id.
        /// </summary>
        public virtual string GetLocalizedString(StringId id) => id.ToString();
    }
    public enum StringId { None }
}

namespace DevExpress.XtraEditors.Mask
{
    public enum MaskType { None, DateTime, DateTimeAdvancingCaret, Numeric, RegEx, Regular, Simple, Custom }
    public class MaskProperties
    {
        public MaskType MaskType { get; set; }
        public string EditMask { get; set; } = "";
        public bool UseMaskAsDisplayFormat { get; set; }
        public bool IgnoreMaskBlank { get; set; } = true;
        public bool SaveLiteral { get; set; } = true;
    }
}

namespace DevExpress.XtraEditors.Repository
{
    /// <summary>The settings of one editor (its Properties), or of a grid column's in-place editor.</summary>
    public class RepositoryItem : Component, ISupportInitialize
    {
        bool readOnly;
        public RepositoryItem()
        {
            Appearance.Changed += (s, e) => OwnerEdit?.ApplyAppearance();
        }
        public BaseEdit OwnerEdit { get; internal set; }
        public string Name { get; set; }
        public object Tag { get; set; }
        public bool AutoHeight { get; set; } = true;
        public bool ReadOnly { get => readOnly; set { readOnly = value; OwnerEdit?.ApplyReadOnly(); } }
        public bool AllowFocused { get; set; } = true;
        public AppearanceObject Appearance { get; } = new AppearanceObject();
        public AppearanceObject AppearanceDisabled { get; } = new AppearanceObject();
        public AppearanceObject AppearanceFocused { get; } = new AppearanceObject();
        public AppearanceObject AppearanceReadOnly { get; } = new AppearanceObject();
        public FormatInfo DisplayFormat { get; } = new FormatInfo();
        public FormatInfo EditFormat { get; } = new FormatInfo();
        public BorderStyles BorderStyle { get; set; }
        public EditValueChangedFiringMode EditValueChangedFiringMode { get; set; }
        public int EditValueChangedDelay { get; set; }
        public string NullText { get; set; }
        public string NullValuePrompt { get; set; }
        public bool NullValuePromptShowForEmptyValue { get; set; }
        public bool ShowNullValuePromptWhenFocused { get; set; }
        public event EventHandler EditValueChanged;
        internal void RaiseEditValueChanged(object sender) => EditValueChanged?.Invoke(sender, EventArgs.Empty);
        /// <summary>
        /// BeginUpdate does nothing in this stub, so each setting made before EndUpdate still takes
        /// effect at once. DevExpress holds those updates back until EndUpdate.
        /// </summary>
        public void BeginUpdate() { }
        public void EndUpdate() { OwnerEdit?.RefreshEditValue(); }
        public void BeginInit() { }
        public void EndInit() { }
        public virtual string GetDisplayText(object value) => DisplayFormat.GetDisplayText(value);
    }

    public class RepositoryItemCollection : List<RepositoryItem>
    {
        public void AddRange(RepositoryItem[] items) => base.AddRange(items);
    }

    public class RepositoryItemTextEdit : RepositoryItem
    {
        public char PasswordChar { get; set; }
        public CharacterCasing CharacterCasing { get; set; }
        public int MaxLength { get; set; }
        public MaskProperties Mask { get; } = new MaskProperties();
        public string EditMask { get => Mask.EditMask; set => Mask.EditMask = value; }
        public bool UseSystemPasswordChar { get; set; }
    }

    public class RepositoryItemMemoEdit : RepositoryItemTextEdit
    {
        public ScrollBars ScrollBars { get; set; } = ScrollBars.Vertical;
        public int LinesCount { get; set; }
        public bool WordWrap { get; set; } = true;
        public bool AcceptsTab { get; set; }
    }

    public class RepositoryItemButtonEdit : RepositoryItemTextEdit
    {
        TextEditStyles textEditStyle;
        public RepositoryItemButtonEdit()
        {
            Buttons = new EditorButtonCollection { Owner = this };
        }
        public EditorButtonCollection Buttons { get; }
        public TextEditStyles TextEditStyle { get => textEditStyle; set { textEditStyle = value; OwnerEdit?.ApplyReadOnly(); } }
        public event ButtonPressedEventHandler ButtonClick;
        public event ButtonPressedEventHandler ButtonPressed;
        internal void RaiseButtonClick(object sender, ButtonPressedEventArgs e) => ButtonClick?.Invoke(sender, e);
        internal void RaiseButtonPressed(object sender, ButtonPressedEventArgs e) => ButtonPressed?.Invoke(sender, e);
        internal void RaiseButtonsChanged() => (OwnerEdit as ButtonEdit)?.RebuildButtons();
    }

    public class RepositoryItemPopupBase : RepositoryItemButtonEdit
    {
        public bool PopupSizeable { get; set; } = true;
        public Size PopupFormMinSize { get; set; }
        public Size PopupFormSize { get; set; }
        public bool CloseOnLostFocus { get; set; } = true;
        public bool CloseOnOuterMouseClick { get; set; } = true;
        public bool ShowPopupCloseButton { get; set; } = true;
        public AppearanceObject AppearanceDropDown { get; } = new AppearanceObject();
        public event EventHandler Popup;
        public event EventHandler BeforePopup;
        public event EventHandler CloseUp;
        internal void RaisePopup(object sender) => Popup?.Invoke(sender, EventArgs.Empty);
        internal void RaiseBeforePopup(object sender) => BeforePopup?.Invoke(sender, EventArgs.Empty);
    }

    public class RepositoryItemDateEdit : RepositoryItemPopupBase
    {
        public DateTime MinValue { get; set; }
        public DateTime MaxValue { get; set; }
        public RepositoryItemTimeEdit CalendarTimeProperties { get; } = new RepositoryItemTimeEdit();
        public DefaultBoolean VistaDisplayMode { get; set; }
        public DefaultBoolean VistaEditTime { get; set; }
        public DefaultBoolean CalendarTimeEditing { get; set; }
        public DevExpress.XtraEditors.VistaCalendarViewStyle VistaCalendarViewStyle { get; set; }
        public DevExpress.XtraEditors.VistaCalendarViewStyle VistaCalendarInitialViewStyle { get; set; }
        public DayOfWeek FirstDayOfWeek { get; set; }
        public bool ShowClear { get; set; } = true;
        public bool ShowToday { get; set; } = true;
    }

    public class RepositoryItemTimeEdit : RepositoryItemButtonEdit { }

    public class RepositoryItemComboBox : RepositoryItemPopupBase
    {
        public RepositoryItemComboBox()
        {
            Items.CollectionChanged += (s, e) => (OwnerEdit as ComboBoxEdit)?.RefillItems();
        }
        public ComboBoxItemCollection Items { get; } = new ComboBoxItemCollection();
        public int DropDownRows { get; set; } = 7;
        public bool Sorted { get; set; }
    }

    public class RepositoryItemImageComboBox : RepositoryItemComboBox { }

    /// <summary>Settings shared by the data-bound drop-downs: rows come from DataSource, shown by DisplayMember, valued by ValueMember.</summary>
    public class RepositoryItemLookUpEditBase : RepositoryItemPopupBase
    {
        object dataSource;
        string displayMember = "", valueMember = "";
        public object DataSource { get => dataSource; set { dataSource = value; OnDataSourceChanged(); } }
        public string DisplayMember { get => displayMember; set { displayMember = value; OnDataSourceChanged(); } }
        public string ValueMember { get => valueMember; set { valueMember = value; OnDataSourceChanged(); } }
        public DevExpress.XtraEditors.PopupFilterMode PopupFilterMode { get; set; }
        public bool ShowFooter { get; set; } = true;
        public bool ShowHeader { get; set; } = true;
        public BestFitMode BestFitMode { get; set; }
        public int DropDownRows { get; set; } = 7;
        public int PopupWidth { get; set; }
        protected virtual void OnDataSourceChanged() => (OwnerEdit as LookUpEditBase)?.Rebind();
        internal IEnumerable<object> Rows() => ListRows(DataSource);
        internal static IEnumerable<object> ListRows(object source)
        {
            if (source == null) yield break;
            IEnumerable list = source is DataTable t ? t.DefaultView : source is DataSet ds && ds.Tables.Count > 0 ? ds.Tables[0].DefaultView : source is IListSource ls ? ls.GetList() : source as IEnumerable;
            if (list == null || source is string) yield break;
            foreach (var row in list) yield return row;
        }
        internal static object ValueOf(object row, string member)
        {
            if (row == null) return null;
            if (string.IsNullOrEmpty(member)) return row;
            if (row is DataRowView drv) return drv.Row.Table.Columns.Contains(member) ? drv[member] : null;
            if (row is DataRow dr) return dr.Table.Columns.Contains(member) ? dr[member] : null;
            var p = TypeDescriptor.GetProperties(row).Find(member, true);
            return p?.GetValue(row);
        }
        internal object GetValue(object row, string member) => ValueOf(row, member);
        internal string GetDisplay(object row) => Convert.ToString(ValueOf(row, string.IsNullOrEmpty(DisplayMember) ? ValueMember : DisplayMember));
        public void RefreshDataSource() => OnDataSourceChanged();
    }

    public class RepositoryItemLookUpEdit : RepositoryItemLookUpEditBase
    {
        public LookUpColumnInfoCollection Columns { get; } = new LookUpColumnInfoCollection();
        public bool ShowLines { get; set; } = true;
        public DevExpress.XtraEditors.Controls.SearchMode SearchMode { get; set; }
        public bool AutoSearchColumnIndex { get; set; }
    }

    public class RepositoryItemGridLookUpEdit : RepositoryItemLookUpEditBase
    {
        DevExpress.XtraGrid.Views.Grid.GridView view;
        public DevExpress.XtraGrid.Views.Grid.GridView View { get => view ?? (view = new DevExpress.XtraGrid.Views.Grid.GridView()); set => view = value; }
        public DevExpress.XtraGrid.Views.Grid.GridView PopupView => View;
    }

    public class RepositoryItemSearchLookUpEdit : RepositoryItemGridLookUpEdit
    {
        public bool ShowClearButton { get; set; } = true;
        public bool ShowAddNewButton { get; set; }
    }

    /// <summary>Settings of a CheckedComboBoxEdit: its Items, filled from DataSource when one is set.</summary>
    public class RepositoryItemCheckedComboBoxEdit : RepositoryItemPopupBase
    {
        object dataSource;
        string displayMember = "", valueMember = "";
        public object DataSource { get => dataSource; set { dataSource = value; (OwnerEdit as CheckedComboBoxEdit)?.ResetSource(); } }
        public string DisplayMember { get => displayMember; set { displayMember = value; (OwnerEdit as CheckedComboBoxEdit)?.ResetSource(); } }
        public string ValueMember { get => valueMember; set { valueMember = value; (OwnerEdit as CheckedComboBoxEdit)?.ResetSource(); } }
        public char SeparatorChar { get; set; } = ',';
        public bool AllowMultiSelect { get; set; }
        public string SelectAllItemCaption { get; set; }
        public bool SelectAllItemVisible { get; set; } = true;
        public bool IncrementalSearch { get; set; }
        public bool ItemAutoHeight { get; set; }
        public CheckedListBoxItemCollection Items { get; } = new CheckedListBoxItemCollection();
        internal IEnumerable<object> Rows() => RepositoryItemLookUpEditBase.ListRows(DataSource);
        internal object GetValue(object row, string member) => RepositoryItemLookUpEditBase.ValueOf(row, member);
        internal string GetDisplay(object row) => Convert.ToString(GetValue(row, string.IsNullOrEmpty(DisplayMember) ? ValueMember : DisplayMember));
        public CheckedListBoxItemCollection GetItems() { (OwnerEdit as CheckedComboBoxEdit)?.SyncItems(); return Items; }
        /// <summary>The checked values joined by the separator, as EditValue holds them.</summary>
        public object GetCheckedItems() => GetCheckedValuesString();
        internal string GetCheckedValuesString() => string.Join(SeparatorChar + " ", Items.Where(i => i.CheckState == CheckState.Checked).Select(i => Convert.ToString(i.Value)));
        internal string GetCheckedDisplayString() => string.Join(SeparatorChar + " ", Items.Where(i => i.CheckState == CheckState.Checked).Select(i => i.ToString()));
        internal void ApplyEditValue(object editValue)
        {
            var values = new HashSet<string>(Convert.ToString(editValue ?? "").Split(SeparatorChar).Select(v => v.Trim()).Where(v => v.Length > 0));
            foreach (var it in Items) it.CheckState = values.Contains(Convert.ToString(it.Value).Trim()) ? CheckState.Checked : CheckState.Unchecked;
        }
        public void RefreshDataSource() => (OwnerEdit as CheckedComboBoxEdit)?.ResetSource();
    }

    public class RepositoryItemCheckEdit : RepositoryItem
    {
        string caption = "";
        public string Caption { get => caption; set { caption = value; OwnerEdit?.RefreshEditValue(); } }
        public bool AutoWidth { get; set; }
        public object ValueGrayed { get; set; }
        public object ValueChecked { get; set; } = true;
        public object ValueUnchecked { get; set; } = false;
        public bool AllowGrayed { get; set; }
    }

    public class RepositoryItemSpinEdit : RepositoryItemButtonEdit
    {
        public decimal MinValue { get; set; }
        public decimal MaxValue { get; set; }
        public bool IsFloatValue { get; set; } = true;
        public decimal Increment { get; set; } = 1;
    }

    public class RepositoryItemRadioGroup : RepositoryItem
    {
        public RepositoryItemRadioGroup()
        {
            Items.CollectionChanged += (s, e) => (OwnerEdit as RadioGroup)?.Rebuild();
        }
        public RadioGroupItemCollection Items { get; } = new RadioGroupItemCollection();
        public int Columns { get; set; }
    }

    public class RepositoryItemPictureEdit : RepositoryItem
    {
        public PictureStoreMode PictureStoreMode { get; set; }
        public PictureSizeMode SizeMode { get; set; }
        public CameraMenuItemVisibility ShowCameraMenuItem { get; set; }
        public double ZoomAccelerationFactor { get; set; } = 1;
        public bool ShowMenu { get; set; } = true;
    }

    public class RepositoryItemHyperLinkEdit : RepositoryItemButtonEdit { }

    public class RepositoryItemProgressBar : RepositoryItem
    {
        public int Maximum { get; set; } = 100;
        public int Minimum { get; set; }
        public bool ShowTitle { get; set; }
        public Color StartColor { get; set; }
        public Color EndColor { get; set; }
        public int Step { get; set; } = 10;
    }

    public class RepositoryItemTokenEdit : RepositoryItem
    {
        public List<TokenEditToken> Tokens { get; } = new List<TokenEditToken>();
        public List<string> Separators { get; } = new List<string>();
        public TokenEditAutoHeightMode AutoHeightMode { get; set; }
        public int MaxExpandLines { get; set; }
    }

    public class RepositoryItemPopupContainerEdit : RepositoryItemPopupBase
    {
        public PopupContainerControl PopupControl { get; set; }
        public bool ShowPopupShadow { get; set; }
    }
}

namespace DevExpress.XtraEditors.Controls
{
    public enum SearchMode { OnlyInPopup, AutoComplete, AutoFilter, AutoSearch }
}
