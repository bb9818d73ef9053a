// Stand-in for DevExpress.XtraEditors (the editors): the commercial suite is served by no registry here.
// Each editor is a Control that hosts the matching WinForms control; only the members PELBETOR calls.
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
using DevExpress.XtraEditors.Repository;

namespace DevExpress.XtraEditors
{
    public enum DropDownArrowStyle { Default, Hide, Show, SplitButton }
    public enum ImageAlignToText { None, LeftTop, LeftCenter, LeftBottom, RightTop, RightCenter, RightBottom, TopLeft, TopCenter, TopRight, BottomLeft, BottomCenter, BottomRight }
    public enum ImageLocation { Default, TopLeft, TopCenter, TopRight, MiddleLeft, MiddleCenter, MiddleRight, BottomLeft, BottomCenter, BottomRight }
    public enum LabelAutoSizeMode { Default, None, Horizontal, Vertical }
    public enum PopupFilterMode { Default, StartsWith, Contains }
    [Flags] public enum VistaCalendarViewStyle { Default = 0, MonthView = 1, YearView = 2, QuarterView = 4, YearsGroupView = 8, CenturyView = 16, All = 31 }
    public enum TokenEditAutoHeightMode { Default, RestrictedExpand, Expand }

    /// <summary>Base of every editor: a Control around one WinForms control, with EditValue and a Properties object.</summary>
    [DefaultBindingProperty("EditValue")]
    public class BaseEdit : Control, ISupportInitialize
    {
        object editValue, oldEditValue;
        RepositoryItem properties;
        Control editor;
        protected bool updatingEditor;

        public BaseEdit()
        {
            Size = new Size(100, 20);
            // Mono hands an empty editor's null to an object's property as DBNull, which the property refuses, and the binding then keeps the focus in the editor.
            DataBindings.CollectionChanged += (s, e) =>
            {
                if (e.Action == CollectionChangeAction.Add && e.Element is Binding b)
                    b.Parse += (bs, be) => { if (be.Value == DBNull.Value && !(b.BindingManagerBase?.Current is DataRowView)) be.Value = null; };
            };
        }
        protected virtual RepositoryItem CreateRepositoryItem() => new RepositoryItem();
        public RepositoryItem Properties
        {
            get
            {
                if (properties == null) { properties = CreateRepositoryItem(); properties.OwnerEdit = this; }
                return properties;
            }
        }
        /// <summary>The WinForms control that shows the value.</summary>
        protected Control Editor
        {
            get => editor;
            set
            {
                editor = value;
                editor.Dock = DockStyle.Fill;
                Controls.Add(editor);
                editor.KeyDown += (s, e) => OnKeyDown(e);
                editor.KeyUp += (s, e) => OnKeyUp(e);
                editor.KeyPress += (s, e) => OnKeyPress(e);
                editor.PreviewKeyDown += (s, e) => OnPreviewKeyDown(e);
                editor.GotFocus += (s, e) => OnGotFocus(e);
                editor.Click += (s, e) => OnClick(e);
                editor.DoubleClick += (s, e) => OnDoubleClick(e);
                editor.MouseUp += (s, e) => OnMouseUp(e);
            }
        }
        public event EventHandler EditValueChanged;
        public event ChangingEventHandler EditValueChanging;
        public object OldEditValue => oldEditValue;
        [Bindable(true)]
        public virtual object EditValue
        {
            get => editValue;
            set
            {
                if (Equals(editValue, value)) { UpdateEditor(); return; }
                if (EditValueChanging != null)
                {
                    var e = new ChangingEventArgs(editValue, value);
                    EditValueChanging(this, e);
                    if (e.Cancel) { UpdateEditor(); return; }
                    value = e.NewValue;
                }
                oldEditValue = editValue;
                editValue = value;
                UpdateEditor();
                OnEditValueChanged();
            }
        }
        protected virtual void OnEditValueChanged()
        {
            EditValueChanged?.Invoke(this, EventArgs.Empty);
            Properties.RaiseEditValueChanged(this);
        }
        /// <summary>The user changed the value in the inner control.</summary>
        protected void SetValueFromEditor(object value)
        {
            if (updatingEditor) return;
            updatingEditor = true;
            try { EditValue = value; } finally { updatingEditor = false; }
        }
        /// <summary>Shows EditValue in the inner control.</summary>
        protected virtual void UpdateEditor() { }
        public void RefreshEditValue() => UpdateEditor();
        public override string Text
        {
            get => editor != null ? editor.Text : base.Text;
            set { if (editor != null) EditValue = value; else base.Text = value; }
        }
        public bool ReadOnly { get => Properties.ReadOnly; set => Properties.ReadOnly = value; }
        internal protected virtual void ApplyReadOnly() { if (editor is TextBoxBase t) t.ReadOnly = Properties.ReadOnly; else if (editor != null) editor.Enabled = !Properties.ReadOnly; }
        internal protected virtual void ApplyAppearance()
        {
            if (editor == null) return;
            Properties.Appearance.ApplyTo(editor);
            if (editor is TextBox t && Properties.Appearance.TextOptions.HAlignment != HorzAlignment.Default)
                t.TextAlign = AppearanceObject.ToHorizontal(Properties.Appearance.TextOptions.HAlignment);
        }
        /// <summary>
        /// Stored only and never read here, so a style controller's appearance and border reach no
        /// editor, unlike DevExpress, which applies them.
        /// </summary>
        public object StyleController { get; set; }
        /// <summary>
        /// ToolTip, ToolTipTitle and ToolTipIconType are stored only and never shown here, unlike
        /// DevExpress, which shows the tip when the pointer rests on the editor.
        /// </summary>
        public string ToolTip { get; set; }
        public string ToolTipTitle { get; set; }
        public ToolTipIconType ToolTipIconType { get; set; }
        /// <summary>
        /// Nothing in this stub ever sets IsModified, so it stays false unless a caller sets it.
        /// DevExpress sets it when the user changes the value.
        /// </summary>
        public bool IsModified { get; set; }
        public new bool Focus() => editor != null ? editor.Focus() : base.Focus();
        public new void Select() { if (editor != null) editor.Select(); else base.Select(); }
        protected override void OnGotFocus(EventArgs e)
        {
            base.OnGotFocus(e);
            if (editor != null && !editor.Focused && editor.CanFocus) editor.Focus();
        }
        public bool DoValidate()
        {
            var e = new CancelEventArgs();
            OnValidating(e);
            if (!e.Cancel) OnValidated(EventArgs.Empty);
            return !e.Cancel;
        }
        protected override void OnCreateControl()
        {
            base.OnCreateControl();
            ApplyAppearance();
            ApplyReadOnly();
            UpdateEditor();
        }
        public virtual void BeginInit() { }
        public virtual void EndInit() { }
        public virtual void ShowPopup() { }
        public virtual void ClosePopup() { }
    }

    /// <summary>Single-line text box (TextBox).</summary>
    public class TextEdit : BaseEdit
    {
        public TextEdit() : this(null) { }
        protected TextEdit(Control inner)
        {
            if (inner == null)
            {
                var box = new TextBox { BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle };
                box.TextChanged += (s, e) => SetValueFromEditor(box.Text);
                inner = box;
            }
            Editor = inner;
        }
        protected TextBox MaskBox => Editor as TextBox;
        protected override RepositoryItem CreateRepositoryItem() => new RepositoryItemTextEdit();
        public new RepositoryItemTextEdit Properties => (RepositoryItemTextEdit)base.Properties;
        protected override void UpdateEditor()
        {
            var box = MaskBox;
            if (box == null) return;
            var text = EditValue is string s ? s : Properties.DisplayFormat.GetDisplayText(EditValue);
            if (box.Text != text)
            {
                bool was = updatingEditor;
                updatingEditor = true;
                try { box.Text = text; } finally { updatingEditor = was; }
            }
        }
        protected internal override void ApplyAppearance()
        {
            base.ApplyAppearance();
            if (MaskBox != null)
            {
                if (Properties.PasswordChar != '\0') MaskBox.PasswordChar = Properties.PasswordChar;
                MaskBox.CharacterCasing = Properties.CharacterCasing;
                if (Properties.BorderStyle == BorderStyles.NoBorder) MaskBox.BorderStyle = System.Windows.Forms.BorderStyle.None;
            }
        }
        public int SelectionStart { get => MaskBox?.SelectionStart ?? 0; set { if (MaskBox != null) MaskBox.SelectionStart = value; } }
        public int SelectionLength { get => MaskBox?.SelectionLength ?? 0; set { if (MaskBox != null) MaskBox.SelectionLength = value; } }
        public void SelectAll() => MaskBox?.SelectAll();
        public void ScrollToCaret() => MaskBox?.ScrollToCaret();
        public void DeselectAll() => MaskBox?.DeselectAll();
    }

    /// <summary>Multi-line text box.</summary>
    public class MemoEdit : TextEdit
    {
        public MemoEdit()
        {
            MaskBox.Multiline = true;
            MaskBox.ScrollBars = ScrollBars.Vertical;
            MaskBox.AcceptsReturn = true;
            Size = new Size(100, 96);
        }
        protected override RepositoryItem CreateRepositoryItem() => new RepositoryItemMemoEdit();
        public new RepositoryItemMemoEdit Properties => (RepositoryItemMemoEdit)base.Properties;
        protected internal override void ApplyAppearance()
        {
            base.ApplyAppearance();
            MaskBox.ScrollBars = Properties.ScrollBars;
            MaskBox.WordWrap = Properties.WordWrap;
        }
    }

    /// <summary>Text box with the buttons of Properties.Buttons beside it.</summary>
    public class ButtonEdit : TextEdit
    {
        readonly Panel buttonPanel = new Panel { Dock = DockStyle.Right, Width = 0, Margin = Padding.Empty, Padding = Padding.Empty };
        public ButtonEdit() : this(null) { }
        protected ButtonEdit(Control inner) : base(inner)
        {
            Controls.Add(buttonPanel);
            buttonPanel.SendToBack();
            Editor.BringToFront();
        }
        protected override RepositoryItem CreateRepositoryItem() => new RepositoryItemButtonEdit();
        public new RepositoryItemButtonEdit Properties => (RepositoryItemButtonEdit)base.Properties;
        public event ButtonPressedEventHandler ButtonClick;
        public event ButtonPressedEventHandler ButtonPressed;
        /// <summary>Kinds that the inner control shows itself (a drop-down arrow), so no extra button is drawn.</summary>
        protected virtual bool IsOwnButton(EditorButton b) => false;
        internal void RebuildButtons()
        {
            buttonPanel.SuspendLayout();
            buttonPanel.Controls.Clear();
            int width = 0;
            foreach (EditorButton b in Properties.Buttons)
            {
                if (!b.Visible || IsOwnButton(b)) continue;
                // Docked right in order, the first button stands leftmost; each takes the editor's height.
                var btn = new SmallButton { Caption = b.DisplayText, Image = b.ImageOptions.Image, Dock = DockStyle.Right, Width = b.Width > 0 ? b.Width : Math.Max(22, b.ImageOptions.Image != null ? b.ImageOptions.Image.Width + 8 : TextRenderer.MeasureText(b.DisplayText, Font).Width + 10), Margin = Padding.Empty, Enabled = b.Enabled, Tag = b };
                btn.Click += (s, e) => PerformClick((EditorButton)((Button)s).Tag);
                buttonPanel.Controls.Add(btn);
                width += btn.Width;
            }
            buttonPanel.Width = width;
            buttonPanel.ResumeLayout();
        }
        public void PerformClick(EditorButton button)
        {
            var e = new ButtonPressedEventArgs(button);
            ButtonPressed?.Invoke(this, e);
            Properties.RaiseButtonPressed(this, e);
            ButtonClick?.Invoke(this, e);
            Properties.RaiseButtonClick(this, e);
        }
        protected internal override void ApplyReadOnly()
        {
            base.ApplyReadOnly();
            if (MaskBox != null && Properties.TextEditStyle == TextEditStyles.DisableTextEditor) MaskBox.ReadOnly = true;
            if (MaskBox != null) MaskBox.Visible = Properties.TextEditStyle != TextEditStyles.HideTextEditor;
        }
        protected override void OnCreateControl()
        {
            RebuildButtons();
            base.OnCreateControl();
        }
    }

    /// <summary>A button as low as an editor: Mono draws no text on a button shorter than its line, so the caption is drawn here.</summary>
    class SmallButton : Button
    {
        public string Caption { get; set; } = "";
        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            if (Image == null)
                TextRenderer.DrawText(e.Graphics, Caption, Font, ClientRectangle, Enabled ? ForeColor : SystemColors.GrayText,
                    TextFormatFlags.HorizontalCenter | TextFormatFlags.VerticalCenter | TextFormatFlags.SingleLine | TextFormatFlags.NoPadding);
        }
    }

    /// <summary>Base of the drop-down editors.</summary>
    public class PopupBaseEdit : ButtonEdit
    {
        public PopupBaseEdit() : this(null) { }
        protected PopupBaseEdit(Control inner) : base(inner) { }
        protected override bool IsOwnButton(EditorButton b) => b.Kind == ButtonPredefines.Combo || b.Kind == ButtonPredefines.DropDown;
        public event EventHandler Popup;
        public event CancelEventHandler QueryPopUp;
        public event EventHandler Closed;
        protected void RaisePopup()
        {
            Popup?.Invoke(this, EventArgs.Empty);
            ((RepositoryItemPopupBase)base.Properties).RaisePopup(this);
        }
        protected void RaiseBeforePopup() => ((RepositoryItemPopupBase)base.Properties).RaiseBeforePopup(this);
        protected void RaiseClosed() => Closed?.Invoke(this, EventArgs.Empty);
    }

    /// <summary>Date editor: a text box that takes a date typed in the editor's format, and a drop-down MonthCalendar; an empty value shows a blank box.</summary>
    public class DateEdit : PopupBaseEdit
    {
        // Mono's MonthCalendar draws no day numbers at the default font size.
        readonly MonthCalendar calendar = new MonthCalendar { MaxSelectionCount = 1, Font = new Font(SystemFonts.DefaultFont.FontFamily, 11f) };
        readonly ToolStripDropDown dropDown = new ToolStripDropDown { Padding = Padding.Empty };
        readonly SmallButton arrow = new SmallButton { Caption = "▼", Dock = DockStyle.Right, Width = 20 };
        public DateEdit() : base(new TextBox { BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle })
        {
            Controls.Add(arrow);
            arrow.SendToBack();
            arrow.Click += (s, e) => ShowPopup();
            MaskBox.TextChanged += (s, e) => { if (MaskBox.Text.Trim().Length == 0) SetValueFromEditor(null); else if (TryParse(MaskBox.Text, out var d)) SetValueFromEditor(d); };
            MaskBox.Leave += (s, e) => UpdateEditor(); // text that is no date gives way to the value
            dropDown.Items.Add(HostItem.Of(new ToolStripControlHost(calendar) { Margin = Padding.Empty }));
            dropDown.Closed += (s, e) => RaiseClosed();
            calendar.DateSelected += (s, e) => { dropDown.Close(); SetValueFromEditor(e.Start.Date + (EditValue is DateTime d ? d.TimeOfDay : TimeSpan.Zero)); };
        }
        protected override RepositoryItem CreateRepositoryItem() => new RepositoryItemDateEdit();
        public new RepositoryItemDateEdit Properties => (RepositoryItemDateEdit)base.Properties;
        public DateTime DateTime
        {
            get => EditValue is DateTime d ? d : EditValue is string s && DateTime.TryParse(s, out var p) ? p : DateTime.MinValue;
            set => EditValue = value;
        }
        static readonly DateTime CalendarMin = new DateTime(1753, 1, 1), CalendarMax = new DateTime(9998, 12, 31);
        static DateTime Clamp(DateTime d, DateTime lo, DateTime hi) => d < lo ? lo : d > hi ? hi : d;
        DateTime Min => Properties.MinValue > CalendarMin ? Properties.MinValue : CalendarMin;
        DateTime Max => Properties.MaxValue > Min && Properties.MaxValue < CalendarMax ? Properties.MaxValue : CalendarMax;
        string Format()
        {
            var f = !string.IsNullOrEmpty(Properties.Mask.EditMask) ? Properties.Mask.EditMask : Properties.DisplayFormat.FormatString;
            // With no mask or display format, dd/MM/yyyy is used whatever the culture, and parsing
            // and display always use the invariant culture. DevExpress follows the current
            // culture's date pattern instead.
            if (string.IsNullOrEmpty(f)) return "dd/MM/yyyy";
            if (f.Length == 1) return f == "g" || f == "G" ? "dd/MM/yyyy HH:mm" : "dd/MM/yyyy";
            return f.Replace("{0:", "").Replace("}", "");
        }
        /// <summary>A date typed in the format, with or without its separators (15/03/1990 or 15031990), within MinValue and MaxValue.</summary>
        bool TryParse(string text, out DateTime d) =>
            DateTime.TryParseExact(text.Trim(), new[] { Format().Replace("dd", "d").Replace("MM", "M"), Format().Replace("/", "") }, System.Globalization.CultureInfo.InvariantCulture, System.Globalization.DateTimeStyles.AllowWhiteSpaces, out d) && d >= Min && d <= Max;
        protected override void UpdateEditor()
        {
            var text = EditValue is DateTime d ? d.ToString(Format(), System.Globalization.CultureInfo.InvariantCulture) : "";
            if (MaskBox.Text == text) return;
            bool was = updatingEditor;
            updatingEditor = true;
            try { MaskBox.Text = text; MaskBox.SelectionStart = text.Length; } finally { updatingEditor = was; }
        }
        public override object EditValue
        {
            get => base.EditValue;
            set => base.EditValue = value is string s && DateTime.TryParse(s, out var d) ? d : value == DBNull.Value ? null : value;
        }
        public override void ShowPopup()
        {
            if (Properties.ReadOnly) return;
            RaiseBeforePopup();
            calendar.MinDate = CalendarMin; calendar.MaxDate = CalendarMax;
            calendar.SetDate(Clamp(EditValue is DateTime d ? d : DateTime.Today, Min, Max));
            calendar.MinDate = Min; calendar.MaxDate = Max;
            RaisePopup();
            dropDown.Show(this, new Point(0, Height));
        }
        public override void ClosePopup() => dropDown.Close();
        protected internal override void ApplyReadOnly() { base.ApplyReadOnly(); arrow.Enabled = !Properties.ReadOnly; }
    }

    /// <summary>Drop-down list of Properties.Items (ComboBox).</summary>
    public class ComboBoxEdit : PopupBaseEdit
    {
        protected ComboBox Combo => (ComboBox)Editor;
        public ComboBoxEdit() : base(new ComboBox { DropDownStyle = ComboBoxStyle.DropDown })
        {
            Combo.SelectedIndexChanged += (s, e) => { if (!updatingEditor) { selectedIndex = Combo.SelectedIndex; SetValueFromEditor(Combo.SelectedItem); SelectedIndexChanged?.Invoke(this, e); } };
            Combo.TextUpdate += (s, e) => SetValueFromEditor(Combo.Text);
            Combo.DropDown += (s, e) => { RaiseBeforePopup(); RaisePopup(); };
            Combo.DropDownClosed += (s, e) => RaiseClosed();
        }
        protected override RepositoryItem CreateRepositoryItem() => new RepositoryItemComboBox();
        public new RepositoryItemComboBox Properties => (RepositoryItemComboBox)base.Properties;
        public event EventHandler SelectedIndexChanged;
        internal void RefillItems()
        {
            bool was = updatingEditor;
            updatingEditor = true;
            try
            {
                Combo.Items.Clear();
                Combo.Items.AddRange(Properties.Items.Cast<object>().ToArray());
                if (Properties.DropDownRows > 0) Combo.MaxDropDownItems = Properties.DropDownRows;
            }
            finally { updatingEditor = was; }
            UpdateEditor();
        }
        int selectedIndex = -1;
        /// <summary>The chosen item's index (kept, so that equal item texts keep their own index).</summary>
        public int SelectedIndex
        {
            get => selectedIndex >= 0 && selectedIndex < Properties.Items.Count && Equals(Properties.Items[selectedIndex], EditValue) ? selectedIndex : Properties.Items.IndexOf(EditValue);
            set
            {
                selectedIndex = value >= 0 && value < Properties.Items.Count ? value : -1;
                EditValue = selectedIndex >= 0 ? Properties.Items[selectedIndex] : null;
            }
        }
        public object SelectedItem { get => SelectedIndex >= 0 ? EditValue : null; set => EditValue = value; }
        protected override void UpdateEditor()
        {
            bool was = updatingEditor;
            updatingEditor = true;
            try
            {
                int i = SelectedIndex;
                if (i >= 0 && i < Combo.Items.Count) Combo.SelectedIndex = i;
                else { Combo.SelectedIndex = -1; Combo.Text = EditValue?.ToString() ?? ""; }
            }
            finally { updatingEditor = was; }
        }
        protected internal override void ApplyReadOnly()
        {
            Combo.DropDownStyle = Properties.TextEditStyle == TextEditStyles.Standard ? ComboBoxStyle.DropDown : ComboBoxStyle.DropDownList;
            Combo.Enabled = !Properties.ReadOnly;
        }
        public override void ShowPopup() => Combo.DroppedDown = true;
        public override void ClosePopup() => Combo.DroppedDown = false;
    }

    /// <summary>
    /// No images are drawn here, and as in ComboBoxEdit the EditValue is the chosen item itself.
    /// DevExpress shows each item's image, and its EditValue is the item's value.
    /// </summary>
    public class ImageComboBoxEdit : ComboBoxEdit { }

    /// <summary>Drop-down bound to Properties.DataSource (ComboBox with DisplayMember/ValueMember); EditValue is the value member.</summary>
    public class LookUpEditBase : PopupBaseEdit
    {
        protected ComboBox Combo => (ComboBox)Editor;
        object boundSource;
        public LookUpEditBase() : base(new ComboBox { DropDownStyle = ComboBoxStyle.DropDown, AutoCompleteMode = AutoCompleteMode.SuggestAppend, AutoCompleteSource = AutoCompleteSource.ListItems })
        {
            Combo.SelectedIndexChanged += (s, e) => { if (!updatingEditor && Combo.SelectedIndex >= 0) SetValueFromEditor(ValueOf(Combo.SelectedItem)); };
            Combo.DropDown += (s, e) => { RaiseBeforePopup(); RaisePopup(); };
            Combo.DropDownClosed += (s, e) => RaiseClosed();
        }
        protected override RepositoryItem CreateRepositoryItem() => new RepositoryItemLookUpEditBase();
        public new RepositoryItemLookUpEditBase Properties => (RepositoryItemLookUpEditBase)base.Properties;
        internal void Rebind()
        {
            bool was = updatingEditor;
            updatingEditor = true;
            try
            {
                boundSource = Properties.DataSource;
                Combo.DataSource = null;
                Combo.Items.Clear();
                foreach (var row in Properties.Rows()) Combo.Items.Add(new ListItem(row, Properties.GetDisplay(row)));
            }
            finally { updatingEditor = was; }
            UpdateEditor();
        }
        class ListItem
        {
            public ListItem(object row, string text) { Row = row; Text = text; }
            public object Row; public string Text;
            public override string ToString() => Text;
        }
        private protected object RowOfItem(object item) => (item as ListItem)?.Row;
        object ValueOf(object item) => Properties.GetValue(RowOfItem(item), Properties.ValueMember);
        protected override void UpdateEditor()
        {
            if (!ReferenceEquals(boundSource, Properties.DataSource)) { Rebind(); return; }
            bool was = updatingEditor;
            updatingEditor = true;
            try
            {
                int found = -1;
                for (int i = 0; i < Combo.Items.Count; i++)
                    if (Equals(Convert.ToString(ValueOf(Combo.Items[i])), Convert.ToString(EditValue))) { found = i; break; }
                Combo.SelectedIndex = found;
                if (found < 0) Combo.Text = EditValue == null || EditValue == DBNull.Value ? "" : Properties.NullText == null ? EditValue.ToString() : "";
            }
            finally { updatingEditor = was; }
        }
        /// <summary>The data-source row whose value member equals EditValue.</summary>
        public object GetSelectedDataRow()
        {
            foreach (var row in Properties.Rows())
                if (Equals(Convert.ToString(Properties.GetValue(row, Properties.ValueMember)), Convert.ToString(EditValue))) return row;
            return null;
        }
        public object GetColumnValue(string fieldName) => Properties.GetValue(GetSelectedDataRow(), fieldName);
        protected internal override void ApplyReadOnly()
        {
            Combo.DropDownStyle = Properties.TextEditStyle == TextEditStyles.Standard ? ComboBoxStyle.DropDown : ComboBoxStyle.DropDownList;
            Combo.Enabled = !Properties.ReadOnly;
        }
        public override void ShowPopup() { if (Combo.IsHandleCreated) Combo.DroppedDown = true; }
        public override void ClosePopup() { if (Combo.IsHandleCreated) Combo.DroppedDown = false; }
    }

    /// <summary>A LookUpEditBase whose pop-up lists the columns the form declares (Properties.Columns); the box shows the display member.</summary>
    public class LookUpEdit : LookUpEditBase
    {
        int[] widths = new int[0];
        public LookUpEdit()
        {
            Properties.Columns.CollectionChanged += (s, e) => Combo.DrawMode = Properties.Columns.Count > 0 ? DrawMode.OwnerDrawFixed : DrawMode.Normal;
            Combo.DropDown += (s, e) =>
            {
                widths = PopupColumns.Select(c => Combo.Items.Cast<object>().Select(i => TextRenderer.MeasureText(Cell(i, c), Combo.Font).Width + 10).DefaultIfEmpty(c.Width).Max()).ToArray();
                Combo.DropDownWidth = Math.Max(Width, widths.Sum());
            };
            Combo.DrawItem += (s, e) =>
            {
                e.DrawBackground();
                if (e.Index < 0) return;
                int x = e.Bounds.X, n = 0;
                foreach (var c in PopupColumns)
                {
                    int w = n < widths.Length ? widths[n++] : e.Bounds.Width;
                    TextRenderer.DrawText(e.Graphics, Cell(Combo.Items[e.Index], c), e.Font, new Rectangle(x, e.Bounds.Y, w, e.Bounds.Height), e.ForeColor, TextFormatFlags.VerticalCenter | TextFormatFlags.EndEllipsis);
                    x += w;
                }
            };
        }
        List<LookUpColumnInfo> PopupColumns => Properties.Columns.Where(c => c.Visible).ToList();
        string Cell(object item, LookUpColumnInfo column) => Convert.ToString(Properties.GetValue(RowOfItem(item), column.FieldName));
        protected override RepositoryItem CreateRepositoryItem() => new RepositoryItemLookUpEdit();
        public new RepositoryItemLookUpEdit Properties => (RepositoryItemLookUpEdit)base.Properties;
    }

    /// <summary>
    /// The pop-up here is the plain list of LookUpEditBase, unlike DevExpress, which drops down a
    /// grid.
    /// </summary>
    public class GridLookUpEdit : LookUpEditBase
    {
        protected override RepositoryItem CreateRepositoryItem() => new RepositoryItemGridLookUpEdit();
        public new RepositoryItemGridLookUpEdit Properties => (RepositoryItemGridLookUpEdit)base.Properties;
    }

    /// <summary>
    /// No search panel is shown here, unlike DevExpress. The pop-up is the same plain list as in
    /// LookUpEditBase.
    /// </summary>
    public class SearchLookUpEdit : GridLookUpEdit
    {
        protected override RepositoryItem CreateRepositoryItem() => new RepositoryItemSearchLookUpEdit();
        public new RepositoryItemSearchLookUpEdit Properties => (RepositoryItemSearchLookUpEdit)base.Properties;
    }

    /// <summary>Text box showing the checked values; the drop-down is a CheckedListBox of Properties.Items.</summary>
    public class CheckedComboBoxEdit : PopupBaseEdit
    {
        readonly CheckedListBox list = new CheckedListBox { CheckOnClick = true, BorderStyle = System.Windows.Forms.BorderStyle.None };
        readonly ToolStripDropDown dropDown = new ToolStripDropDown { Padding = Padding.Empty };
        readonly SmallButton arrow = new SmallButton { Caption = "▼", Dock = DockStyle.Right, Width = 20 };
        object boundSource;
        bool filling;
        public CheckedComboBoxEdit()
        {
            MaskBox.ReadOnly = true;
            Controls.Add(arrow);
            arrow.SendToBack();
            arrow.Click += (s, e) => ShowPopup();
            MaskBox.Click += (s, e) => ShowPopup();
            dropDown.Items.Add(HostItem.Of(new ToolStripControlHost(list) { Margin = Padding.Empty }));
            dropDown.Closed += (s, e) => RaiseClosed();
            list.ItemCheck += (s, e) =>
            {
                if (filling) return;
                var item = Properties.Items[e.Index];
                item.CheckState = e.NewValue;
                BeginInvokeOrRun(() => SetValueFromEditor(Properties.GetCheckedValuesString()));
            };
        }
        void BeginInvokeOrRun(Action a) { if (IsHandleCreated) BeginInvoke(a); else a(); }
        protected override RepositoryItem CreateRepositoryItem() => new RepositoryItemCheckedComboBoxEdit();
        public new RepositoryItemCheckedComboBoxEdit Properties => (RepositoryItemCheckedComboBoxEdit)base.Properties;
        public override void ShowPopup()
        {
            if (Properties.ReadOnly) return;
            RaiseBeforePopup();
            SyncItems();
            filling = true;
            list.Items.Clear();
            foreach (CheckedListBoxItem it in Properties.Items) list.Items.Add(it, it.CheckState);
            filling = false;
            list.Size = new Size(Math.Max(Width, Properties.PopupFormMinSize.Width), Math.Max(Math.Min(300, list.ItemHeight * (list.Items.Count + 1) + 6), Properties.PopupFormMinSize.Height));
            RaisePopup();
            dropDown.Show(this, new Point(0, Height));
        }
        public override void ClosePopup() => dropDown.Close();
        /// <summary>Builds Items from DataSource when the source has changed.</summary>
        internal void SyncItems()
        {
            if (Properties.DataSource == null || ReferenceEquals(boundSource, Properties.DataSource)) return;
            boundSource = Properties.DataSource;
            Properties.Items.Clear();
            foreach (var row in Properties.Rows())
                Properties.Items.Add(new CheckedListBoxItem(Properties.GetValue(row, Properties.ValueMember), Properties.GetDisplay(row)));
            Properties.ApplyEditValue(EditValue);
        }
        internal void ResetSource() { boundSource = null; SyncItems(); UpdateEditor(); }
        protected override void UpdateEditor()
        {
            SyncItems();
            Properties.ApplyEditValue(EditValue);
            bool was = updatingEditor;
            updatingEditor = true;
            try { MaskBox.Text = Properties.GetCheckedDisplayString(); } finally { updatingEditor = was; }
        }
        public void SetEditValue(object value) => EditValue = value;
        public void CheckAll()
        {
            SyncItems();
            foreach (CheckedListBoxItem it in Properties.Items) if (it.Enabled) it.CheckState = CheckState.Checked;
            EditValue = Properties.GetCheckedValuesString();
        }
        public void SetItemChecked(int index, bool value) { Properties.Items[index].CheckState = value ? CheckState.Checked : CheckState.Unchecked; EditValue = Properties.GetCheckedValuesString(); }
        public void RefreshEditValue(bool v) => UpdateEditor();
        protected internal override void ApplyReadOnly() { arrow.Enabled = !Properties.ReadOnly; }
    }

    /// <summary>Check box (CheckBox); EditValue is a bool.</summary>
    public class CheckEdit : BaseEdit
    {
        CheckBox Box => (CheckBox)Editor;
        public CheckEdit()
        {
            Editor = new CheckBox { AutoSize = false };
            Box.CheckedChanged += (s, e) => { if (!updatingEditor) { SetValueFromEditor(Box.Checked); CheckedChanged?.Invoke(this, e); } };
            base.EditValue = false;
        }
        protected override RepositoryItem CreateRepositoryItem() => new RepositoryItemCheckEdit();
        public new RepositoryItemCheckEdit Properties => (RepositoryItemCheckEdit)base.Properties;
        public event EventHandler CheckedChanged;
        public bool Checked { get => EditValue is bool b ? b : EditValue != null && EditValue != DBNull.Value && Convert.ToBoolean(EditValue); set => EditValue = value; }
        public CheckState CheckState { get => Checked ? CheckState.Checked : CheckState.Unchecked; set => Checked = value == CheckState.Checked; }
        public override string Text { get => Properties.Caption; set => Properties.Caption = value; }
        protected override void UpdateEditor()
        {
            bool was = updatingEditor;
            updatingEditor = true;
            try { Box.Text = Properties.Caption; Box.Checked = Checked; } finally { updatingEditor = was; }
        }
        protected internal override void ApplyReadOnly() => Box.AutoCheck = !Properties.ReadOnly;
        protected override void OnEditValueChanged()
        {
            base.OnEditValueChanged();
            if (!updatingEditor) CheckedChanged?.Invoke(this, EventArgs.Empty);
        }
    }

    /// <summary>Number editor (NumericUpDown); EditValue is a decimal.</summary>
    public class SpinEdit : BaseEdit
    {
        NumericUpDown Box => (NumericUpDown)Editor;
        public SpinEdit()
        {
            Editor = new SpinBox { Minimum = decimal.MinValue, Maximum = decimal.MaxValue, DecimalPlaces = 0 };
            Box.ValueChanged += (s, e) => SetValueFromEditor(Box.Value);
            base.EditValue = 0m;
        }
        protected override RepositoryItem CreateRepositoryItem() => new RepositoryItemSpinEdit();
        public new RepositoryItemSpinEdit Properties => (RepositoryItemSpinEdit)base.Properties;
        public decimal Value { get => EditValue == null || EditValue == DBNull.Value ? 0 : Convert.ToDecimal(EditValue); set => EditValue = value; }
        protected override void UpdateEditor()
        {
            bool was = updatingEditor;
            updatingEditor = true;
            try { Box.Value = Value; } finally { updatingEditor = was; }
        }
        protected internal override void ApplyReadOnly() => Box.ReadOnly = Properties.ReadOnly;
    }

    /// <summary>Mono's NumericUpDown leaves its changing-text flag set when the text it writes is the text the box already shows,
    /// and then takes the next number typed for its own writing: the number is lost on leaving the box. The flag is cleared here.
    /// It also takes the typed number only at its LostFocus, after the editor's binding has read the value: it is taken on Validating.</summary>
    class SpinBox : NumericUpDown
    {
        protected override void UpdateEditText() { base.UpdateEditText(); ChangingText = false; }
        protected override void OnValidating(CancelEventArgs e) { ValidateEditText(); base.OnValidating(e); }
    }

    /// <summary>Row of radio buttons from Properties.Items; EditValue is the chosen item's value.</summary>
    public class RadioGroup : BaseEdit
    {
        readonly FlowLayoutPanel panel = new FlowLayoutPanel();
        public RadioGroup()
        {
            Editor = panel;
            Size = new Size(100, 96);
        }
        protected override RepositoryItem CreateRepositoryItem() => new RepositoryItemRadioGroup();
        public new RepositoryItemRadioGroup Properties => (RepositoryItemRadioGroup)base.Properties;
        public event EventHandler SelectedIndexChanged;
        internal void Rebuild()
        {
            panel.Controls.Clear();
            int cols = Properties.Columns > 0 ? Properties.Columns : Math.Max(1, Properties.Items.Count);
            foreach (RadioGroupItem it in Properties.Items)
            {
                var rb = new RadioButton { Text = it.Description, Tag = it, AutoSize = true, Enabled = it.Enabled };
                rb.CheckedChanged += (s, e) => { if (((RadioButton)s).Checked) { SetValueFromEditor(((RadioGroupItem)((RadioButton)s).Tag).Value); SelectedIndexChanged?.Invoke(this, EventArgs.Empty); } };
                panel.Controls.Add(rb);
            }
            UpdateEditor();
        }
        public int SelectedIndex
        {
            get { for (int i = 0; i < Properties.Items.Count; i++) if (Equals(Properties.Items[i].Value, EditValue)) return i; return -1; }
            set => EditValue = value >= 0 && value < Properties.Items.Count ? Properties.Items[value].Value : null;
        }
        protected override void UpdateEditor()
        {
            bool was = updatingEditor;
            updatingEditor = true;
            try { foreach (RadioButton rb in panel.Controls) rb.Checked = Equals(((RadioGroupItem)rb.Tag).Value, EditValue); }
            finally { updatingEditor = was; }
        }
        protected internal override void ApplyReadOnly() { foreach (Control c in panel.Controls) c.Enabled = !Properties.ReadOnly; }
    }

    /// <summary>Picture box; EditValue is an image or its bytes.</summary>
    public class PictureEdit : BaseEdit
    {
        PictureBox Box => (PictureBox)Editor;
        public PictureEdit() { Editor = new PictureBox { SizeMode = PictureBoxSizeMode.Zoom, BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle }; }
        protected override RepositoryItem CreateRepositoryItem() => new RepositoryItemPictureEdit();
        public new RepositoryItemPictureEdit Properties => (RepositoryItemPictureEdit)base.Properties;
        public Image Image { get => Box.Image; set => EditValue = value; }
        protected override void UpdateEditor()
        {
            if (EditValue is Image img) Box.Image = img;
            else if (EditValue is byte[] bytes && bytes.Length > 0) { try { Box.Image = Image.FromStream(new System.IO.MemoryStream(bytes)); } catch (ArgumentException) { Box.Image = null; } }
            else Box.Image = null;
            Box.SizeMode = Properties.SizeMode == PictureSizeMode.Stretch ? PictureBoxSizeMode.StretchImage : PictureSizeMode.Clip == Properties.SizeMode ? PictureBoxSizeMode.Normal : PictureBoxSizeMode.Zoom;
        }
    }

    /// <summary>Text box whose value is a link; a double click opens it.</summary>
    public class HyperLinkEdit : ButtonEdit
    {
        public HyperLinkEdit() { MaskBox.ForeColor = Color.Blue; }
        protected override RepositoryItem CreateRepositoryItem() => new RepositoryItemHyperLinkEdit();
        public new RepositoryItemHyperLinkEdit Properties => (RepositoryItemHyperLinkEdit)base.Properties;
        public event OpenLinkEventHandler OpenLink;
        protected override void OnDoubleClick(EventArgs e)
        {
            base.OnDoubleClick(e);
            // Only OpenLink is raised here, and nothing is opened whatever Handled holds.
            // DevExpress opens the link itself when Handled stays false.
            var args = new OpenLinkEventArgs(EditValue);
            OpenLink?.Invoke(this, args);
        }
    }

    /// <summary>Progress bar; EditValue is the position.</summary>
    public class ProgressBarControl : BaseEdit
    {
        ProgressBar Bar => (ProgressBar)Editor;
        public ProgressBarControl() { Editor = new ProgressBar(); base.EditValue = 0; }
        protected override RepositoryItem CreateRepositoryItem() => new RepositoryItemProgressBar();
        public new RepositoryItemProgressBar Properties => (RepositoryItemProgressBar)base.Properties;
        /// <summary>
        /// Stored only here, so no progress ever shows on the taskbar, unlike DevExpress.
        /// </summary>
        public bool ShowProgressInTaskBar { get; set; }
        public int Position { get => EditValue == null ? 0 : Convert.ToInt32(EditValue); set => EditValue = value; }
        protected override void UpdateEditor()
        {
            Bar.Minimum = Properties.Minimum;
            Bar.Maximum = Math.Max(Properties.Minimum, Properties.Maximum);
            Bar.Value = Math.Max(Bar.Minimum, Math.Min(Bar.Maximum, Position));
        }
    }

    /// <summary>
    /// No marquee animation here: this is the same bar as ProgressBarControl and shows Position.
    /// DevExpress scrolls a block endlessly instead.
    /// </summary>
    public class MarqueeProgressBarControl : ProgressBarControl { }

    public class TokenEditToken
    {
        public TokenEditToken() { }
        public TokenEditToken(object value, string description) { Value = value; Description = description; }
        public object Value { get; set; }
        public string Description { get; set; }
        public override string ToString() => Description ?? Value?.ToString();
    }

    public class TokenEditCustomDrawTokenGlyphEventArgs : EventArgs
    {
        public object Value { get; internal set; }
        public string Description { get; internal set; }
        public Graphics Graphics { get; internal set; }
        public Rectangle GlyphBounds { get; internal set; }
        public DevExpress.Utils.Drawing.GraphicsCache Cache { get; internal set; }
        public bool Handled { get; set; }
    }
    public delegate void TokenEditCustomDrawTokenGlyphEventHandler(object sender, TokenEditCustomDrawTokenGlyphEventArgs e);

    /// <summary>List of tokens (a CheckedListBox: a checked token is a selected one); EditValue is the values joined by the first separator.</summary>
    public class TokenEdit : BaseEdit
    {
        CheckedListBox Box => (CheckedListBox)Editor;
        public TokenEdit()
        {
            Editor = new CheckedListBox { CheckOnClick = true, IntegralHeight = false };
        }
        protected override RepositoryItem CreateRepositoryItem() => new RepositoryItemTokenEdit();
        public new RepositoryItemTokenEdit Properties => (RepositoryItemTokenEdit)base.Properties;
        /// <summary>
        /// Never raised in this stub, so a handler draws no glyph. DevExpress raises it when it
        /// draws a token's glyph.
        /// </summary>
        public event TokenEditCustomDrawTokenGlyphEventHandler CustomDrawTokenGlyph;
        public bool HasTokens => Properties.Tokens.Count > 0;
        public List<TokenEditToken> CheckedItems => Box.CheckedItems.Cast<TokenEditToken>().ToList();
        protected override void UpdateEditor()
        {
            var values = (EditValue?.ToString() ?? "").Split(Properties.Separators.Count > 0 ? Properties.Separators.ToArray() : new[] { "," }, StringSplitOptions.RemoveEmptyEntries);
            Box.Items.Clear();
            foreach (var t in Properties.Tokens)
                if (values.Contains(Convert.ToString(t.Value))) Box.Items.Add(t);
        }
    }

    public class OpenLinkEventArgs : EventArgs
    {
        public OpenLinkEventArgs(object editValue) { EditValue = editValue; }
        public object EditValue { get; set; }
        public bool Handled { get; set; }
    }
    public delegate void OpenLinkEventHandler(object sender, OpenLinkEventArgs e);
}

namespace DevExpress.Utils.Drawing
{
    public class GraphicsCache
    {
        public GraphicsCache(Graphics g) { Graphics = g; Paint = new GraphicsPaint(g); }
        public Graphics Graphics { get; }
        public GraphicsPaint Paint { get; }
    }
    public class GraphicsPaint
    {
        readonly Graphics g;
        public GraphicsPaint(Graphics g) { this.g = g; }
        public void DrawImage(Graphics graphics, Image image, Rectangle rect) => graphics.DrawImage(image, rect);
        public void DrawImage(Graphics graphics, Image image, Rectangle dest, Rectangle src, bool enabled) => graphics.DrawImage(image, dest, src, GraphicsUnit.Pixel);
        public void DrawImage(Image image, Rectangle rect) => g.DrawImage(image, rect);
    }
}
