// Stand-in for DevExpress.XtraGrid (GridControl, GridView, BandedGridView, columns): the commercial suite is served by no registry here.
// The grid is a DataGridView over a BindingSource; columns come from the view; groups, bands and footers are flattened away.
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using DevExpress.Data;
using DevExpress.Utils;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Base;
using DevExpress.XtraGrid.Views.Grid;

namespace DevExpress.XtraGrid
{
    public class ViewCollection : List<BaseView>
    {
        public new void AddRange(IEnumerable<BaseView> views) => base.AddRange(views);
    }

    public class NavigatorButton { public bool Visible { get; set; } = true; public bool Enabled { get; set; } = true; public string Hint { get; set; } }
    public class NavigatorButtons
    {
        public NavigatorButton Append { get; } = new NavigatorButton();
        public NavigatorButton Remove { get; } = new NavigatorButton();
        public NavigatorButton Edit { get; } = new NavigatorButton();
        public NavigatorButton EndEdit { get; } = new NavigatorButton();
        public NavigatorButton CancelEdit { get; } = new NavigatorButton();
        public NavigatorButton First { get; } = new NavigatorButton();
        public NavigatorButton Last { get; } = new NavigatorButton();
        public NavigatorButton Next { get; } = new NavigatorButton();
        public NavigatorButton Prev { get; } = new NavigatorButton();
    }
    public class ControlNavigator
    {
        public NavigatorButtons Buttons { get; } = new NavigatorButtons();
        public string TextStringFormat { get; set; }
        public AppearanceObject Appearance { get; } = new AppearanceObject();
    }

    /// <summary>Grid of rows (DataGridView) shown through its MainView.</summary>
    public class GridControl : Control, ISupportInitialize
    {
        public const int InvalidRowHandle = int.MinValue;
        public const int NewItemRowHandle = int.MinValue + 1;
        public const int AutoFilterRowHandle = int.MinValue + 2;
        internal readonly DataGridView Grid = new DataGridView
        {
            Dock = DockStyle.Fill, AllowUserToAddRows = false, AllowUserToDeleteRows = false, AutoGenerateColumns = false,
            SelectionMode = DataGridViewSelectionMode.FullRowSelect, MultiSelect = false, RowHeadersWidth = 24, BackgroundColor = SystemColors.Window
        };
        readonly BindingSource ownSource = new BindingSource();
        /// <summary>The form's BindingSource when the grid is given one (so bound editors follow the focused row), else the grid's own.</summary>
        internal BindingSource Source => dataSource as BindingSource ?? ownSource;
        BindingNavigator navigator;
        BaseView mainView;
        object dataSource;
        string dataMember = "";
        int initCount;

        public GridControl()
        {
            Size = new Size(400, 200);
            Controls.Add(Grid);
            Grid.DataSource = ownSource;
            Grid.DataError += (s, e) => e.ThrowException = false;
            // Once a dialog has closed, Mono's DataGridView no longer takes the focus on a click, and the keys typed into its cell go elsewhere.
            Grid.MouseDown += (s, e) => { if (!Grid.ContainsFocus) Grid.Focus(); };
        }
        public BaseView MainView
        {
            get => mainView;
            set
            {
                mainView = value;
                if (value != null) { value.GridControl = this; if (!ViewCollection.Contains(value)) ViewCollection.Add(value); }
                Rebind();
            }
        }
        /// <summary>
        /// Setting FocusedView replaces MainView and rebinds the grid. In DevExpress, FocusedView
        /// can be a detail view and setting it does not change MainView.
        /// </summary>
        public BaseView FocusedView { get => mainView; set => MainView = value; }
        public BaseView DefaultView => mainView;
        public ViewCollection ViewCollection { get; } = new ViewCollection();
        public RepositoryItemCollection RepositoryItems { get; } = new RepositoryItemCollection();
        public ControlNavigator EmbeddedNavigator { get; } = new ControlNavigator();
        /// <summary>
        /// Turning this on adds a WinForms BindingNavigator over Source. The buttons, hint and
        /// format settings in EmbeddedNavigator are never read, so unlike the DevExpress navigator
        /// they change nothing.
        /// </summary>
        public bool UseEmbeddedNavigator
        {
            get => navigator != null;
            set
            {
                if (value && navigator == null) { navigator = new BindingNavigator(true) { Dock = DockStyle.Bottom, BindingSource = Source }; foreach (ToolStripItem item in navigator.Items) HostItem.Of(item); Controls.Add(navigator); }
                else if (!value && navigator != null) { Controls.Remove(navigator); navigator = null; }
            }
        }
        public object DataSource { get => dataSource; set { dataSource = value; Rebind(); } }
        public string DataMember { get => dataMember; set { dataMember = value ?? ""; Rebind(); } }
        public void BeginInit() => initCount++;
        public void EndInit() { if (--initCount <= 0) { initCount = 0; Rebind(); } }
        public void BeginUpdate() => initCount++;
        public void EndUpdate() => EndInit();
        public void ForceInitialize() => Rebind();
        public void RefreshDataSource() { Source.ResetBindings(false); mainView?.ApplyFilterAndSort(); }

        internal void Rebind()
        {
            if (initCount > 0) return;
            var view = mainView as ColumnView;
            Grid.DataSource = null; // else Mono's DataGridView moves to the old row index, past the end of a shorter list
            if (dataSource is BindingSource)
            {
                ownSource.DataSource = null;
                Grid.DataSource = dataSource;
            }
            else
            {
                ownSource.RaiseListChangedEvents = false;
                ownSource.DataMember = "";
                ownSource.DataSource = dataSource;
                if (dataMember.Length > 0) ownSource.DataMember = dataMember;
                ownSource.RaiseListChangedEvents = true;
                if (Grid.DataSource != ownSource) Grid.DataSource = ownSource;
            }
            if (navigator != null) navigator.BindingSource = Source;
            if (view != null)
            {
                if (view.Columns.Count == 0 && dataSource != null) view.PopulateColumns();
                view.SyncColumns();
                view.ApplyFilterAndSort();
            }
            Source.ResetBindings(true);
            view?.RaiseFocusedRowChanged(InvalidRowHandle);
        }
    }

    public class GridSummaryItem
    {
        public GridSummaryItem() { }
        public GridSummaryItem(SummaryItemType type, string fieldName, string displayFormat) { SummaryType = type; FieldName = fieldName; DisplayFormat = displayFormat; }
        public SummaryItemType SummaryType { get; set; }
        public string FieldName { get; set; }
        public string DisplayFormat { get; set; }
        public object Tag { get; set; }
    }
    public class GridColumnSummaryItem : GridSummaryItem
    {
        public GridColumnSummaryItem() { }
        public GridColumnSummaryItem(SummaryItemType type, string fieldName, string displayFormat) : base(type, fieldName, displayFormat) { }
    }
    public class GridColumnSummaryItemCollection : List<GridSummaryItem>
    {
        public GridColumnSummaryItem Add(SummaryItemType type, string fieldName, string displayFormat) { var i = new GridColumnSummaryItem(type, fieldName, displayFormat); base.Add(i); return i; }
    }
    public class GridGroupSummaryItem : GridSummaryItem { public GridColumn ShowInGroupColumnFooter { get; set; } }
    public class GridGroupSummaryItemCollection : List<GridGroupSummaryItem>
    {
        public GridGroupSummaryItem Add(SummaryItemType type, string fieldName, GridColumn showIn, string displayFormat) { var i = new GridGroupSummaryItem { SummaryType = type, FieldName = fieldName, DisplayFormat = displayFormat, ShowInGroupColumnFooter = showIn }; base.Add(i); return i; }
    }
}

namespace DevExpress.XtraGrid.Localization
{
    public class GridLocalizer
    {
        public static GridLocalizer Active { get; set; } = new GridLocalizer();
        /// <summary>
        /// Returns the enum member's name rather than a localized string, unlike DevExpress, whose
        /// localizer returns display text for each id.
        /// </summary>
        public virtual string GetLocalizedString(GridStringId id) => id.ToString();
    }
    public enum GridStringId { None }
}

namespace DevExpress.XtraGrid.Columns
{
    public enum AutoFilterCondition { Default, Like, Equals, Contains, BeginsWith, EndsWith }
    public enum FixedStyle { None, Left, Right }

    public class OptionsColumn
    {
        public bool AllowEdit { get; set; } = true;
        public bool ReadOnly { get; set; }
        public bool AllowFocus { get; set; } = true;
        public DefaultBoolean AllowGroup { get; set; }
        public DefaultBoolean AllowMerge { get; set; }
        public bool AllowMove { get; set; } = true;
        public bool AllowShowHide { get; set; } = true;
        public bool AllowSize { get; set; } = true;
        public bool AllowSort { get; set; } = true;
        public bool FixedWidth { get; set; }
        public bool ShowCaption { get; set; } = true;
    }
    public class OptionsColumnFilter
    {
        public AutoFilterCondition AutoFilterCondition { get; set; }
        public bool AllowAutoFilter { get; set; } = true;
        public bool AllowFilter { get; set; } = true;
        public bool ImmediateUpdateAutoFilter { get; set; } = true;
    }

    /// <summary>A column of a view; it becomes one DataGridView column.</summary>
    public class GridColumn : Component
    {
        string fieldName = "", caption;
        bool visible;
        int visibleIndex = -1, width = 75;
        ColumnSortOrder sortOrder;
        internal ColumnView OwnerView;
        void Changed() => OwnerView?.ColumnsChanged();
        public string FieldName { get => fieldName; set { fieldName = value ?? ""; Changed(); } }
        public string Caption { get => caption ?? fieldName; set { caption = value; Changed(); } }
        public string Name { get; set; }
        public bool Visible
        {
            get => visible;
            set
            {
                if (visible == value) return;
                visible = value;
                if (value && visibleIndex < 0 && OwnerView != null) visibleIndex = OwnerView.Columns.Count(c => c.visible && c != this);
                if (!value) visibleIndex = -1;
                Changed();
            }
        }
        public int VisibleIndex
        {
            get => visible ? visibleIndex : -1;
            set { visibleIndex = value; visible = value >= 0; Changed(); }
        }
        public int Width { get => width; set { width = value; Changed(); } }
        public int MinWidth { get; set; }
        public int MaxWidth { get; set; }
        public FixedStyle Fixed { get; set; }
        public RepositoryItem ColumnEdit { get; set; }
        public UnboundColumnType UnboundType { get; set; }
        public string UnboundExpression { get; set; }
        public FormatInfo DisplayFormat { get; } = new FormatInfo();
        public AppearanceObject AppearanceHeader { get; } = new AppearanceObject();
        public AppearanceObject AppearanceCell { get; } = new AppearanceObject();
        public OptionsColumn OptionsColumn { get; } = new OptionsColumn();
        public OptionsColumnFilter OptionsFilter { get; } = new OptionsColumnFilter();
        /// <summary>
        /// Summary items are kept but nothing draws them. No footer or group footer shows their
        /// totals, as DevExpress would when footers are shown.
        /// </summary>
        public GridColumnSummaryItemCollection Summary { get; } = new GridColumnSummaryItemCollection();
        public GridSummaryItem SummaryItem { get; } = new GridSummaryItem();
        public ColumnSortOrder SortOrder { get => sortOrder; set { sortOrder = value; OwnerView?.ApplyFilterAndSort(); } }
        public int SortIndex { get; set; } = -1;
        /// <summary>
        /// GroupIndex is stored but never read, so setting it groups nothing, unlike DevExpress,
        /// where a column with GroupIndex of 0 or more groups the rows.
        /// </summary>
        public int GroupIndex { get; set; } = -1;
        public object Tag { get; set; }
        public string ToolTip { get; set; }
        public ColumnView View => OwnerView;
        public int AbsoluteIndex => OwnerView?.Columns.IndexOf(this) ?? -1;
        public Type ColumnType { get; internal set; } = typeof(object);
        public void BestFit() => OwnerView?.BestFitColumns();
        public override string ToString() => Caption;
    }

    public class GridColumnCollection : System.Collections.ObjectModel.Collection<GridColumn>
    {
        readonly ColumnView view;
        public GridColumnCollection(ColumnView view) { this.view = view; }
        protected override void InsertItem(int index, GridColumn item) { item.OwnerView = view; base.InsertItem(index, item); view.ColumnsChanged(); }
        protected override void RemoveItem(int index) { base.RemoveItem(index); view.ColumnsChanged(); }
        protected override void ClearItems() { base.ClearItems(); view.ColumnsChanged(); }
        public void AddRange(GridColumn[] columns) { foreach (var c in columns) Add(c); }
        public GridColumn AddField(string fieldName) { var c = view.CreateColumn(); c.FieldName = fieldName; Add(c); return c; }
        public GridColumn AddVisible(string fieldName) { var c = AddField(fieldName); c.Visible = true; return c; }
        public GridColumn AddVisible(string fieldName, string caption) { var c = AddVisible(fieldName); c.Caption = caption; return c; }
        public GridColumn ColumnByFieldName(string fieldName) => this.FirstOrDefault(c => string.Equals(c.FieldName, fieldName, StringComparison.OrdinalIgnoreCase));
        public GridColumn ColumnByName(string name) => this.FirstOrDefault(c => c.Name == name);
        public GridColumn this[string fieldName] => ColumnByFieldName(fieldName);
    }
}

namespace DevExpress.XtraGrid.Views.Base
{
    public enum ShowFilterPanelMode { Default, ShowAlways, Never }

    public class FocusedRowChangedEventArgs : EventArgs
    {
        public FocusedRowChangedEventArgs(int prevFocusedRowHandle, int focusedRowHandle) { PrevFocusedRowHandle = prevFocusedRowHandle; FocusedRowHandle = focusedRowHandle; }
        public int PrevFocusedRowHandle { get; }
        public int FocusedRowHandle { get; }
    }
    public delegate void FocusedRowChangedEventHandler(object sender, FocusedRowChangedEventArgs e);

    public class CustomColumnDataEventArgs : EventArgs
    {
        public GridColumn Column { get; internal set; }
        public int ListSourceRowIndex { get; internal set; }
        public object Row { get; internal set; }
        public bool IsGetData { get; internal set; }
        public bool IsSetData => !IsGetData;
        public object Value { get; set; }
    }
    public delegate void CustomColumnDataEventHandler(object sender, CustomColumnDataEventArgs e);

    public class CellValueChangedEventArgs : EventArgs
    {
        public CellValueChangedEventArgs(int rowHandle, GridColumn column, object value) { RowHandle = rowHandle; Column = column; Value = value; }
        public int RowHandle { get; }
        public GridColumn Column { get; }
        public object Value { get; }
    }
    public delegate void CellValueChangedEventHandler(object sender, CellValueChangedEventArgs e);

    public class SelectionChangedEventArgs : EventArgs { }
    public delegate void SelectionChangedEventHandler(object sender, SelectionChangedEventArgs e);

    /// <summary>Data helpers of a view.</summary>
    public class DataController
    {
        readonly ColumnView view;
        internal DataController(ColumnView view) { this.view = view; }
        /// <summary>The distinct values of a field over the rows the filter shows, or over all rows of the data source with includeFilteredOut.</summary>
        public object[] GetUniqueColumnValues(string fieldName, int maxCount, bool includeFilteredOut, bool roundDateTime, object completed)
        {
            // The roundDateTime and completed arguments are not read here. Dates come back as they
            // are stored, and the call always runs to the end synchronously.
            var values = new List<object>();
            foreach (var row in view.AllRows(includeFilteredOut))
            {
                var v = ColumnView.ValueOf(row, fieldName);
                if (v == null || v == DBNull.Value || values.Contains(v)) continue;
                values.Add(v);
                if (maxCount > 0 && values.Count >= maxCount) break;
            }
            return values.ToArray();
        }
        public int ListSourceRowCount => view.AllRows().Count();
        public object GetListSourceRowCellValue(int listSourceRowIndex, string fieldName) => ColumnView.ValueOf(view.AllRows().ElementAtOrDefault(listSourceRowIndex), fieldName);
    }

    /// <summary>A view of a GridControl; the stand-in has one real kind, ColumnView and its children.</summary>
    public class BaseView : Component, ISupportInitialize
    {
        GridControl gridControl;
        public GridControl GridControl { get => gridControl; set { gridControl = value; OnGridControlChanged(); } }
        protected virtual void OnGridControlChanged() { }
        public string Name { get; set; }
        public object Tag { get; set; }
        public event EventHandler Click;
        public event EventHandler DoubleClick;
        public event KeyEventHandler KeyDown;
        protected void RaiseClick(EventArgs e) => Click?.Invoke(this, e);
        protected void RaiseDoubleClick(EventArgs e) => DoubleClick?.Invoke(this, e);
        protected void RaiseKeyDown(KeyEventArgs e) => KeyDown?.Invoke(this, e);
        public virtual void BeginInit() { }
        public virtual void EndInit() { }
        public virtual void RefreshData() => gridControl?.RefreshDataSource();
        internal virtual void ApplyFilterAndSort() { }
        internal virtual void RaiseFocusedRowChanged(int previous) { }
        /// <summary>
        /// Always false here, even during BeginInit/EndInit.
        /// </summary>
        public bool IsLoading => false;
    }

    public class ColumnViewOptionsView
    {
        /// <summary>
        /// Of these view options, SyncColumns reads only ColumnAutoWidth, RowAutoHeight,
        /// ShowIndicator and ShowColumnHeaders. The group panel, footer, auto-filter row and filter
        /// panel settings never show anything, unlike in DevExpress.
        /// </summary>
        public bool ShowGroupPanel { get; set; } = true;
        public bool ShowFooter { get; set; }
        public bool ShowAutoFilterRow { get; set; }
        public bool ColumnAutoWidth { get; set; } = true;
        public bool RowAutoHeight { get; set; }
        public DefaultBoolean ShowPreviewRowLines { get; set; }
        public bool ShowIndicator { get; set; } = true;
        public bool ShowColumnHeaders { get; set; } = true;
        public bool ShowDetailButtons { get; set; }
        public bool ShowGroupedColumns { get; set; }
        public bool ShowHorizontalLines { get; set; } = true;
        public bool ShowVerticalLines { get; set; } = true;
        public bool EnableAppearanceEvenRow { get; set; }
        public bool ShowBands { get; set; } = true;
        public DevExpress.XtraEditors.Controls.FilterButtonShowMode HeaderFilterButtonShowMode { get; set; }
        public ShowFilterPanelMode ShowFilterPanelMode { get; set; }
    }
    public class ColumnViewOptionsSelection
    {
        public bool MultiSelect { get; set; }
        public GridMultiSelectMode MultiSelectMode { get; set; }
        public bool EnableAppearanceFocusedCell { get; set; } = true;
        public bool EnableAppearanceFocusedRow { get; set; } = true;
        public bool EnableAppearanceHideSelection { get; set; } = true;
    }
    public class ColumnViewOptionsBehavior
    {
        public bool Editable { get; set; } = true;
        public bool ReadOnly { get; set; }
        public bool AutoExpandAllGroups { get; set; }
        public bool AllowIncrementalSearch { get; set; }
        public bool AutoPopulateColumns { get; set; } = true;
    }
    public class ColumnViewOptionsCustomization
    {
        public bool AllowRowSizing { get; set; }
        public bool AllowColumnMoving { get; set; } = true;
        public bool AllowFilter { get; set; } = true;
        public bool AllowGroup { get; set; } = true;
        public bool AllowSort { get; set; } = true;
        public bool AllowQuickHideColumns { get; set; } = true;
    }
    public class ColumnViewOptionsNavigation { public bool EnterMoveNextColumn { get; set; } public bool AutoFocusNewRow { get; set; } }
    public class ColumnViewOptionsFind { public bool AlwaysVisible { get; set; } }
    public class ViewAppearances
    {
        public AppearanceObject HeaderPanel { get; } = new AppearanceObject();
        public AppearanceObject Row { get; } = new AppearanceObject();
        public AppearanceObject FocusedRow { get; } = new AppearanceObject();
        public AppearanceObject SelectedRow { get; } = new AppearanceObject();
        public AppearanceObject FooterPanel { get; } = new AppearanceObject();
        public AppearanceObject GroupRow { get; } = new AppearanceObject();
        public AppearanceObject EvenRow { get; } = new AppearanceObject();
        public AppearanceObject OddRow { get; } = new AppearanceObject();
        public AppearanceObject BandPanel { get; } = new AppearanceObject();
    }

    /// <summary>A cell of the check-box column: Mono paints a check-box cell from its value, so the value is whether the row is ticked.</summary>
    class SelectorCell : DataGridViewCheckBoxCell
    {
        internal ColumnView View;
        public override object Clone() { var c = (SelectorCell)base.Clone(); c.View = View; return c; }
        protected override object GetValue(int rowIndex) => View.IsRowSelected(rowIndex);
    }

    /// <summary>A view with columns over the grid's DataGridView: row handles are its visible row indexes.</summary>
    public class ColumnView : BaseView
    {
        string activeFilter = "";
        bool syncing;
        /// <summary>Rows ticked in the check-box column (MultiSelectMode = CheckBoxRowSelect).</summary>
        readonly HashSet<object> checkedRows = new HashSet<object>();
        const string CheckColumnName = "DX$CheckboxSelectorColumn";
        bool CheckBoxSelect => OptionsSelection.MultiSelect && OptionsSelection.MultiSelectMode == GridMultiSelectMode.CheckBoxRowSelect;
        static object Key(object row) => row is DataRowView drv ? drv.Row : row;
        public ColumnView()
        {
            Columns = new GridColumnCollection(this);
            DataController = new DataController(this);
        }
        public GridColumnCollection Columns { get; }
        public DataController DataController { get; }
        public ColumnViewOptionsView OptionsView { get; } = new ColumnViewOptionsView();
        public ColumnViewOptionsSelection OptionsSelection { get; } = new ColumnViewOptionsSelection();
        public ColumnViewOptionsBehavior OptionsBehavior { get; } = new ColumnViewOptionsBehavior();
        public ColumnViewOptionsCustomization OptionsCustomization { get; } = new ColumnViewOptionsCustomization();
        public ColumnViewOptionsNavigation OptionsNavigation { get; } = new ColumnViewOptionsNavigation();
        public ColumnViewOptionsFind OptionsFind { get; } = new ColumnViewOptionsFind();
        public ViewAppearances Appearance { get; } = new ViewAppearances();
        public DrawFocusRectStyle FocusRectStyle { get; set; }
        public string ViewCaption { get; set; }
        /// <summary>
        /// Always 0 because rows are never grouped. In DevExpress this counts the columns the view
        /// is grouped by.
        /// </summary>
        public int GroupCount => 0;
        public event FocusedRowChangedEventHandler FocusedRowChanged;
        public event CustomColumnDataEventHandler CustomUnboundColumnData;
        public event CellValueChangedEventHandler CellValueChanged;
        public event SelectionChangedEventHandler SelectionChanged;
        public event EventHandler ColumnFilterChanged;
        public event EventHandler RowCountChanged;

        DataGridView Grid => GridControl?.Grid;
        BindingSource Source => GridControl?.Source;
        internal virtual GridColumn CreateColumn() => new GridColumn();

        DataGridView hooked;
        protected override void OnGridControlChanged()
        {
            var g = Grid;
            if (g == null || g == hooked) return;
            hooked = g;
            int prev = -1;
            g.CurrentCellChanged += (s, e) =>
            {
                int now = FocusedRowHandle;
                if (now == prev) return;
                var old = prev; prev = now;
                FocusedRowChanged?.Invoke(this, new FocusedRowChangedEventArgs(old, now));
            };
            g.SelectionChanged += (s, e) => SelectionChanged?.Invoke(this, new SelectionChangedEventArgs());
            g.CellClick += (s, e) => { if (e.RowIndex >= 0) RaiseClick(e); };
            g.CellContentClick += (s, e) =>
            {
                if (e.RowIndex < 0 || e.ColumnIndex < 0 || g.Columns[e.ColumnIndex].Name != CheckColumnName) return;
                var key = Key(g.Rows[e.RowIndex].DataBoundItem);
                if (!checkedRows.Remove(key)) checkedRows.Add(key);
                g.InvalidateCell(e.ColumnIndex, e.RowIndex);
                SelectionChanged?.Invoke(this, new SelectionChangedEventArgs());
            };
            g.CellDoubleClick += (s, e) => { if (e.RowIndex >= 0) RaiseDoubleClick(e); };
            g.KeyDown += (s, e) => RaiseKeyDown(e);
            g.CellValueChanged += (s, e) =>
            {
                if (e.RowIndex < 0 || e.ColumnIndex < 0) return;
                var col = g.Columns[e.ColumnIndex].Tag as GridColumn;
                CellValueChanged?.Invoke(this, new CellValueChangedEventArgs(e.RowIndex, col, g.Rows[e.RowIndex].Cells[e.ColumnIndex].Value));
            };
            g.CellFormatting += (s, e) =>
            {
                if (e.RowIndex < 0 || e.ColumnIndex < 0 || !(g.Columns[e.ColumnIndex].Tag is GridColumn col)) return;
                if (col.UnboundType != UnboundColumnType.Bound && CustomUnboundColumnData != null)
                {
                    var args = new CustomColumnDataEventArgs { Column = col, IsGetData = true, Row = g.Rows[e.RowIndex].DataBoundItem, ListSourceRowIndex = GetDataSourceRowIndex(e.RowIndex) };
                    CustomUnboundColumnData(this, args);
                    e.Value = args.Value;
                }
                if (col.DisplayFormat.FormatType != FormatType.None && !string.IsNullOrEmpty(col.DisplayFormat.FormatString) && e.Value != null && !(e.Value is string))
                {
                    e.Value = col.DisplayFormat.GetDisplayText(e.Value);
                    e.FormattingApplied = true;
                }
            };
            g.RowsAdded += (s, e) => RowCountChanged?.Invoke(this, EventArgs.Empty);
            g.RowsRemoved += (s, e) => RowCountChanged?.Invoke(this, EventArgs.Empty);
        }
        internal override void RaiseFocusedRowChanged(int previous)
        {
            if (FocusedRowHandle != previous) FocusedRowChanged?.Invoke(this, new FocusedRowChangedEventArgs(previous, FocusedRowHandle));
        }

        internal void ColumnsChanged() { if (!syncing && GridControl != null && GridControl.MainView == this) SyncColumns(); }

        /// <summary>Adds a column for each field of the data source (what the grid does when the view has none).</summary>
        public void PopulateColumns()
        {
            if (Source == null) return;
            syncing = true;
            try
            {
                foreach (PropertyDescriptor p in ((ITypedList)Source).GetItemProperties(null))
                {
                    if (Columns.ColumnByFieldName(p.Name) != null) continue;
                    var c = CreateColumn();
                    c.FieldName = p.Name;
                    c.Name = "col" + p.Name;
                    Columns.Add(c);
                    c.Visible = true;
                }
            }
            finally { syncing = false; }
        }

        /// <summary>Builds the DataGridView columns from Columns: visible ones in VisibleIndex order.</summary>
        internal void SyncColumns()
        {
            var g = Grid;
            if (g == null) return;
            syncing = true;
            try
            {
                var props = Source != null ? ((ITypedList)Source).GetItemProperties(null) : null;
                g.Columns.Clear();
                foreach (var c in Columns.Where(c => c.Visible).OrderBy(c => c.VisibleIndex))
                {
                    var p = props?.Find(c.FieldName, true);
                    if (p != null) c.ColumnType = p.PropertyType;
                    bool isBool = c.ColumnEdit is RepositoryItemCheckEdit || c.ColumnType == typeof(bool) || c.ColumnType == typeof(bool?);
                    DataGridViewColumn dc = isBool ? new DataGridViewCheckBoxColumn() : (DataGridViewColumn)new DataGridViewTextBoxColumn();
                    if (c.UnboundType == UnboundColumnType.Bound && p != null) dc.DataPropertyName = p.Name;
                    dc.Name = string.IsNullOrEmpty(c.Name) ? c.FieldName : c.Name;
                    dc.HeaderText = c.Caption;
                    dc.Width = Math.Max(c.Width, 20);
                    if (c.MinWidth > 0) dc.MinimumWidth = Math.Min(c.MinWidth, dc.Width);
                    dc.ReadOnly = c.OptionsColumn.ReadOnly || !c.OptionsColumn.AllowEdit || !OptionsBehavior.Editable || OptionsBehavior.ReadOnly;
                    dc.Frozen = c.Fixed == FixedStyle.Left;
                    dc.SortMode = DataGridViewColumnSortMode.Automatic;
                    dc.Tag = c;
                    if (c.AppearanceCell.TextOptions.HAlignment != HorzAlignment.Default)
                        dc.DefaultCellStyle.Alignment = (DataGridViewContentAlignment)AppearanceObject.ToContent(c.AppearanceCell.TextOptions.HAlignment, VertAlignment.Center);
                    if (c.AppearanceHeader.Font != null) dc.HeaderCell.Style.Font = c.AppearanceHeader.Font;
                    g.Columns.Add(dc);
                }
                if (CheckBoxSelect) g.Columns.Insert(0, new DataGridViewCheckBoxColumn { Name = CheckColumnName, HeaderText = "", Width = 24, ReadOnly = true, CellTemplate = new SelectorCell { View = this } });
                g.AutoSizeColumnsMode = OptionsView.ColumnAutoWidth && !g.Columns.Cast<DataGridViewColumn>().Any(c => c.Frozen) ? DataGridViewAutoSizeColumnsMode.Fill : DataGridViewAutoSizeColumnsMode.None;
                g.MultiSelect = OptionsSelection.MultiSelect;
                g.ReadOnly = !OptionsBehavior.Editable || OptionsBehavior.ReadOnly;
                g.AutoSizeRowsMode = OptionsView.RowAutoHeight ? DataGridViewAutoSizeRowsMode.AllCells : DataGridViewAutoSizeRowsMode.None;
                g.RowHeadersVisible = OptionsView.ShowIndicator;
                g.ColumnHeadersVisible = OptionsView.ShowColumnHeaders;
                if (Appearance.HeaderPanel.Font != null) g.ColumnHeadersDefaultCellStyle.Font = Appearance.HeaderPanel.Font;
                if (Appearance.Row.Font != null) g.DefaultCellStyle.Font = Appearance.Row.Font;
                if (!Appearance.SelectedRow.BackColor.IsEmpty)
                {
                    g.DefaultCellStyle.SelectionBackColor = Appearance.SelectedRow.BackColor;
                    g.DefaultCellStyle.SelectionForeColor = Appearance.SelectedRow.ForeColor.IsEmpty ? SystemColors.ControlText : Appearance.SelectedRow.ForeColor;
                }
            }
            finally { syncing = false; }
        }

        public string ActiveFilterString
        {
            get => activeFilter;
            set { activeFilter = value ?? ""; ApplyFilterAndSort(); ColumnFilterChanged?.Invoke(this, EventArgs.Empty); }
        }
        public string RowFilter => Source?.Filter ?? "";
        public void ClearColumnsFilter() => ActiveFilterString = "";
        internal override void ApplyFilterAndSort()
        {
            var src = Source;
            if (src == null) return;
            if (src.SupportsFiltering) src.Filter = activeFilter.Length > 0 ? activeFilter : null;
            if (src.SupportsSorting)
            {
                var sort = string.Join(", ", Columns.Where(c => c.SortOrder != ColumnSortOrder.None && c.FieldName.Length > 0)
                    .OrderBy(c => c.SortIndex < 0 ? int.MaxValue : c.SortIndex)
                    .Select(c => "[" + c.FieldName + "]" + (c.SortOrder == ColumnSortOrder.Descending ? " DESC" : " ASC")));
                try { src.Sort = sort.Length > 0 ? sort : null; } catch (ArgumentException) { }
            }
        }

        internal IEnumerable<object> AllRows(bool includeFilteredOut = false)
        {
            var src = Source;
            if (src == null) yield break;
            IList list = src.List;
            if (list is DataView dv) { foreach (DataRowView r in includeFilteredOut ? new DataView(dv.Table) : dv.Table.DefaultView) yield return r; yield break; }
            foreach (var r in list) yield return r;
        }
        internal static object ValueOf(object row, string fieldName)
        {
            if (row == null || string.IsNullOrEmpty(fieldName)) return null;
            if (row is DataRowView drv) return drv.Row.Table.Columns.Contains(fieldName) ? drv[fieldName] : null;
            if (row is DataRow dr) return dr.Table.Columns.Contains(fieldName) ? dr[fieldName] : null;
            return TypeDescriptor.GetProperties(row).Find(fieldName, true)?.GetValue(row);
        }

        bool Valid(int rowHandle) => Grid != null && rowHandle >= 0 && rowHandle < Grid.Rows.Count;
        public int RowCount => Grid == null ? 0 : Grid.ColumnCount > 0 ? Grid.Rows.Count : Source.Count; // a DataGridView with no column holds no row
        public int DataRowCount => Source?.Count ?? 0;
        public int SelectedRowsCount => GetSelectedRows().Length;
        public int FocusedRowHandle
        {
            get => Grid?.CurrentCell != null ? Grid.CurrentCell.RowIndex : Grid != null && Grid.Rows.Count > 0 && Source.Position >= 0 ? Source.Position : GridControl.InvalidRowHandle;
            set
            {
                if (!Valid(value)) return;
                var firstVisible = Grid.Columns.Cast<DataGridViewColumn>().FirstOrDefault(c => c.Visible);
                if (firstVisible != null && Grid.IsHandleCreated) Grid.CurrentCell = Grid.Rows[value].Cells[firstVisible.Index];
                else Source.Position = value;
                Grid.ClearSelection();
                Grid.Rows[value].Selected = true;
            }
        }
        public GridColumn FocusedColumn
        {
            get => Grid?.CurrentCell != null ? Grid.Columns[Grid.CurrentCell.ColumnIndex].Tag as GridColumn : null;
            set { var dc = Grid?.Columns.Cast<DataGridViewColumn>().FirstOrDefault(c => c.Tag == value); if (dc != null && Grid.CurrentCell != null) Grid.CurrentCell = Grid.Rows[Grid.CurrentCell.RowIndex].Cells[dc.Index]; }
        }
        public bool IsDataRow(int rowHandle) => Valid(rowHandle);
        public bool IsValidRowHandle(int rowHandle) => Valid(rowHandle);
        /// <summary>
        /// Always false, since no group rows exist here. DevExpress gives group rows negative
        /// handles and returns true for them.
        /// </summary>
        public bool IsGroupRow(int rowHandle) => false;
        public object GetRow(int rowHandle) => Valid(rowHandle) ? Grid.Rows[rowHandle].DataBoundItem : null;
        public DataRow GetDataRow(int rowHandle) => (GetRow(rowHandle) as DataRowView)?.Row;
        public object GetFocusedRow() => GetRow(FocusedRowHandle);
        public DataRow GetFocusedDataRow() => GetDataRow(FocusedRowHandle);
        public int GetDataSourceRowIndex(int rowHandle)
        {
            var row = GetRow(rowHandle);
            if (row is DataRowView drv) return drv.Row.Table.Rows.IndexOf(drv.Row);
            return row == null ? -1 : AllRows().ToList().IndexOf(row);
        }
        public int GetRowHandle(int dataSourceIndex)
        {
            var row = AllRows().ElementAtOrDefault(dataSourceIndex);
            if (row == null || Grid == null) return GridControl.InvalidRowHandle;
            for (int i = 0; i < Grid.Rows.Count; i++)
            {
                var b = Grid.Rows[i].DataBoundItem;
                if (ReferenceEquals(b, row) || (b is DataRowView x && row is DataRowView y && x.Row == y.Row)) return i;
            }
            return GridControl.InvalidRowHandle;
        }
        public object GetRowCellValue(int rowHandle, string fieldName)
        {
            var col = Columns.ColumnByFieldName(fieldName);
            if (col != null && col.UnboundType != UnboundColumnType.Bound) return GetRowCellValue(rowHandle, col);
            return ValueOf(GetRow(rowHandle), fieldName);
        }
        public object GetRowCellValue(int rowHandle, GridColumn column)
        {
            if (column == null) return null;
            if (column.UnboundType != UnboundColumnType.Bound && CustomUnboundColumnData != null && Valid(rowHandle))
            {
                var args = new CustomColumnDataEventArgs { Column = column, IsGetData = true, Row = GetRow(rowHandle), ListSourceRowIndex = GetDataSourceRowIndex(rowHandle) };
                CustomUnboundColumnData(this, args);
                return args.Value;
            }
            return ValueOf(GetRow(rowHandle), column.FieldName);
        }
        /// <summary>
        /// This overload converts the raw value with Convert.ToString and skips the column's
        /// DisplayFormat, which the GridColumn overload below applies. DevExpress formats both the
        /// same way.
        /// </summary>
        public string GetRowCellDisplayText(int rowHandle, string fieldName) => Convert.ToString(GetRowCellValue(rowHandle, fieldName));
        public string GetRowCellDisplayText(int rowHandle, GridColumn column) => column == null ? "" : column.DisplayFormat.GetDisplayText(GetRowCellValue(rowHandle, column));
        public object GetFocusedRowCellValue(string fieldName) => GetRowCellValue(FocusedRowHandle, fieldName);
        public object GetFocusedRowCellValue(GridColumn column) => GetRowCellValue(FocusedRowHandle, column);
        public object GetListSourceRowCellValue(int listSourceRowIndex, string fieldName) => DataController.GetListSourceRowCellValue(listSourceRowIndex, fieldName);
        public void SetRowCellValue(int rowHandle, string fieldName, object value)
        {
            var row = GetRow(rowHandle);
            if (row is DataRowView drv) drv[fieldName] = value ?? DBNull.Value;
            else TypeDescriptor.GetProperties(row).Find(fieldName, true)?.SetValue(row, value);
            Grid?.InvalidateRow(rowHandle);
            CellValueChanged?.Invoke(this, new CellValueChangedEventArgs(rowHandle, Columns.ColumnByFieldName(fieldName), value));
        }
        public void SetRowCellValue(int rowHandle, GridColumn column, object value) => SetRowCellValue(rowHandle, column.FieldName, value);
        public void SetFocusedRowCellValue(string fieldName, object value) => SetRowCellValue(FocusedRowHandle, fieldName, value);
        public int[] GetSelectedRows()
        {
            if (Grid == null) return new int[0];
            if (CheckBoxSelect) return Enumerable.Range(0, Grid.Rows.Count).Where(i => checkedRows.Contains(Key(Grid.Rows[i].DataBoundItem))).ToArray();
            var rows = Grid.SelectedRows.Cast<DataGridViewRow>().Select(r => r.Index).OrderBy(i => i).ToArray();
            if (rows.Length == 0 && Valid(FocusedRowHandle) && !OptionsSelection.MultiSelect) rows = new[] { FocusedRowHandle };
            return rows;
        }
        public void SelectRow(int rowHandle) { if (!Valid(rowHandle)) return; if (CheckBoxSelect) { checkedRows.Add(Key(GetRow(rowHandle))); Grid.InvalidateRow(rowHandle); } else Grid.Rows[rowHandle].Selected = true; }
        public void UnselectRow(int rowHandle) { if (!Valid(rowHandle)) return; if (CheckBoxSelect) { checkedRows.Remove(Key(GetRow(rowHandle))); Grid.InvalidateRow(rowHandle); } else Grid.Rows[rowHandle].Selected = false; }
        public void SelectAll() { if (CheckBoxSelect) { for (int i = 0; i < RowCount; i++) SelectRow(i); } else Grid?.SelectAll(); }
        public void ClearSelection() { checkedRows.Clear(); Grid?.ClearSelection(); Grid?.Invalidate(); }
        public bool IsRowSelected(int rowHandle) => Valid(rowHandle) && (CheckBoxSelect ? checkedRows.Contains(Key(GetRow(rowHandle))) : Grid.Rows[rowHandle].Selected);
        public void DeleteRow(int rowHandle)
        {
            var row = GetRow(rowHandle);
            if (row is DataRowView drv) drv.Delete();
            else if (row != null) Source.Remove(row);
        }
        public void DeleteSelectedRows()
        {
            var rows = GetSelectedRows().Select(GetRow).Where(r => r != null).ToList();
            foreach (var row in rows) { if (row is DataRowView drv) drv.Delete(); else Source.Remove(row); }
        }
        public void AddNewRow() { Source?.AddNew(); }
        public void MoveFirst() => FocusedRowHandle = 0;
        public void MoveLast() => FocusedRowHandle = RowCount - 1;
        public void MoveNext() => FocusedRowHandle = FocusedRowHandle + 1;
        public void MovePrev() => FocusedRowHandle = FocusedRowHandle - 1;
        /// <summary>
        /// PostEditor and UpdateCurrentRow return true even when the edit is not accepted.
        /// DevExpress returns false when validation fails.
        /// </summary>
        public bool PostEditor() { Grid?.EndEdit(); return true; }
        public bool UpdateCurrentRow() { Grid?.EndEdit(); Source?.EndEdit(); return true; }
        public void CloseEditor() => Grid?.EndEdit();
        public void ShowEditor() => Grid?.BeginEdit(true);
        public void BestFitColumns() => Grid?.AutoResizeColumns(DataGridViewAutoSizeColumnsMode.AllCells);
        public void BestFitColumns(bool fast) => BestFitColumns();
        /// <summary>
        /// ExpandAllGroups and CollapseAllGroups do nothing, as there are no groups to expand.
        /// </summary>
        public void ExpandAllGroups() { }
        public void CollapseAllGroups() { }
        public void BeginUpdate() => syncing = true;
        public void EndUpdate() { syncing = false; ColumnsChanged(); }
        public void BeginDataUpdate() { }
        public void EndDataUpdate() => RefreshData();
        public void BeginSort() { }
        public void EndSort() => ApplyFilterAndSort();
        public void ClearSorting() { foreach (var c in Columns) c.SortOrder = ColumnSortOrder.None; }
        /// <summary>
        /// The source argument is ignored and the columns come from the grid's current Source.
        /// DevExpress builds the columns from the object passed in.
        /// </summary>
        public void PopulateColumns(object source) => PopulateColumns();
        /// <summary>
        /// Opens no customization form, unlike DevExpress.
        /// </summary>
        public void ShowCustomization() { }
        /// <summary>
        /// Xlsx and Xls export both write quoted comma-separated UTF-8 text to the path, not an
        /// Excel workbook as DevExpress does, whatever the file extension.
        /// </summary>
        public void ExportToXlsx(string path) => GridExport.ToCsv(this, path);
        public void ExportToXls(string path) => GridExport.ToCsv(this, path);
        public void ExportToCsv(string path) => GridExport.ToCsv(this, path);
    }

    static class GridExport
    {
        /// <summary>Writes the visible rows and columns as comma-separated text.</summary>
        internal static void ToCsv(ColumnView view, string path)
        {
            var cols = view.Columns.Where(c => c.Visible).OrderBy(c => c.VisibleIndex).ToList();
            string Q(object v) => "\"" + Convert.ToString(v).Replace("\"", "\"\"") + "\"";
            var lines = new List<string> { string.Join(",", cols.Select(c => Q(c.Caption))) };
            for (int i = 0; i < view.RowCount; i++) lines.Add(string.Join(",", cols.Select(c => Q(view.GetRowCellDisplayText(i, c)))));
            System.IO.File.WriteAllLines(path, lines, System.Text.Encoding.UTF8);
        }
    }
}

namespace DevExpress.XtraGrid.Views.Grid
{
    public enum DrawFocusRectStyle { None, CellFocus, RowFocus, RowFullFocus }
    public enum GridMultiSelectMode { RowSelect, CellSelect, CheckBoxRowSelect }

    public class GridView : ColumnView
    {
        public GridView() { }
        public GridView(GridControl grid) { GridControl = grid; }
        /// <summary>
        /// RowHeight, IndicatorWidth and GroupPanelText are stored but never applied to the
        /// DataGridView.
        /// </summary>
        public int RowHeight { get; set; } = -1;
        public int IndicatorWidth { get; set; } = -1;
        public string GroupPanelText { get; set; }
    }
}

namespace DevExpress.XtraGrid.Views.BandedGrid
{
    public class BandedGridColumn : GridColumn
    {
        public GridBand OwnerBand { get; set; }
        public int RowIndex { get; set; }
        public int ColIndex { get; set; }
    }
    public class BandedGridColumnCollection : List<BandedGridColumn>
    {
        internal GridBand Band;
        public new void Add(BandedGridColumn c) { c.OwnerBand = Band; base.Add(c); }
        public void AddRange(BandedGridColumn[] columns) { foreach (var c in columns) Add(c); }
    }
    public class OptionsBand { public bool AllowMove { get; set; } = true; public bool AllowSize { get; set; } = true; public bool FixedWidth { get; set; } public bool AllowHotTrack { get; set; } = true; public bool ShowCaption { get; set; } = true; }

    /// <summary>A caption over a group of columns; the stand-in shows the columns flat.</summary>
    public class GridBand : Component
    {
        public GridBand() { Columns = new BandedGridColumnCollection { Band = this }; Children = new GridBandCollection(); }
        public string Caption { get; set; }
        public string Name { get; set; }
        public bool Visible { get; set; } = true;
        public int VisibleIndex { get; set; }
        public int Width { get; set; }
        public int RowCount { get; set; } = 1;
        public object Tag { get; set; }
        public FixedStyle Fixed { get; set; }
        public BandedGridColumnCollection Columns { get; }
        public GridBandCollection Children { get; }
        public GridBand ParentBand { get; internal set; }
        public OptionsBand OptionsBand { get; } = new OptionsBand();
        public AppearanceObject AppearanceHeader { get; } = new AppearanceObject();
    }
    public class GridBandCollection : List<GridBand>
    {
        public GridBand AddBand(string caption) { var b = new GridBand { Caption = caption }; Add(b); return b; }
        public new void AddRange(IEnumerable<GridBand> bands) => base.AddRange(bands);
        public GridBand this[string name] => this.FirstOrDefault(b => b.Name == name);
    }

    public class BandedGridView : GridView
    {
        /// <summary>
        /// Bands are kept but never drawn. SyncColumns lays the columns out flat by VisibleIndex,
        /// so band captions, nesting and the RowIndex/ColIndex positions have no effect, unlike in
        /// DevExpress.
        /// </summary>
        public GridBandCollection Bands { get; } = new GridBandCollection();
        internal override GridColumn CreateColumn() => new BandedGridColumn();
    }
    public class AdvBandedGridView : BandedGridView { }
}
