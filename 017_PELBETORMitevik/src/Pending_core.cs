using System.Windows.Forms;
using DevExpress.XtraBars;

namespace PELBETOR.CtrlDev
{
    // Pending: core (PELBETOR.CtrlDev, also called by 008 and 015). Remove when core has it.
    /// <summary>A popup menu with one item per caption; a click goes to the handler.</summary>
    public class ClsPopupMenu
    {
        public PopupMenu popupMenu { get; } = new PopupMenu();

        public ClsPopupMenu(Form form, ItemClickEventHandler itemClick, params string[] captions)
        {
            foreach (var caption in captions)
            {
                var item = new BarButtonItem { Caption = caption, Name = caption };
                item.ItemClick += itemClick;
                popupMenu.ItemLinks.Add(item);
            }
        }
    }
}

namespace PELBETOR.CtrlDev
{
    using System;
    using System.Collections.Generic;
    using System.ComponentModel.DataAnnotations;
    using System.Linq;
    using DevExpress.Data;
    using DevExpress.Utils;
    using DevExpress.XtraGrid;
    using DevExpress.XtraGrid.Columns;
    using DevExpress.XtraGrid.Views.Base;
    using DevExpress.XtraGrid.Views.Grid;
    using PELBETOR.Common;

    // Pending: core (PELBETOR.CtrlDev.ClsGridView, called by 011, 015 and 017). Remove when core has it.
    /// <summary>Grid set-up and access by field name.</summary>
    public static class ClsGridView
    {
        private static GridView View(GridControl grid) => grid.MainView as GridView;

        /// <summary>One column per public property, captioned by its Display name.</summary>
        public static void InitGridControl(this GridControl grid, Type type)
        {
            if (grid.MainView == null) grid.MainView = new GridView(grid);
            var view = View(grid);
            view.Columns.Clear();
            foreach (var pro in type.GetProperties().Where(x => x.GetIndexParameters().Length == 0 && !(x.PropertyType != typeof(string) && typeof(System.Collections.IEnumerable).IsAssignableFrom(x.PropertyType))))
            {
                var display = pro.GetCustomAttributes(typeof(DisplayAttribute), true).Cast<DisplayAttribute>().FirstOrDefault();
                view.Columns.AddVisible(pro.Name, display?.Name ?? pro.Name);
            }
        }

        public static void InitGridControl<T>(GridControl grid) => InitGridControl(grid, typeof(T));

        public static void changeCaption(this GridControl grid, Dictionary<string, string> dicCaptions)
        {
            foreach (var x in dicCaptions) { var col = GetColumnByFileName(grid, x.Key); if (col != null) col.Caption = x.Value; }
        }

        /// <summary>Only the named columns stay visible, in the given order.</summary>
        public static void SetVisibleTrueAndReIndex(this GridControl grid, params string[] fields)
        {
            foreach (GridColumn col in View(grid).Columns) col.Visible = false;
            for (int i = 0; i < fields.Length; i++)
            {
                var col = GetColumnByFileName(grid, fields[i]);
                if (col != null) { col.Visible = true; col.VisibleIndex = i; }
            }
        }

        public static void SetVisibleTrueAndReIndexAndChangeCaption(GridControl grid, Dictionary<string, string> dicCaptions)
        {
            SetVisibleTrueAndReIndex(grid, dicCaptions.Keys.ToArray());
            changeCaption(grid, dicCaptions);
        }

        public static void AddSort(this GridControl grid, string field, ColumnSortOrder sortOrder)
        {
            var col = GetColumnByFileName(grid, field);
            if (col != null) col.SortOrder = sortOrder;
        }

        /// <summary>A column whose values the view's CustomUnboundColumnData gives.</summary>
        public static void addUnboundColumn(GridView view, string field, string caption, int visibleIndex)
        {
            var col = view.Columns.AddVisible(field, caption);
            col.UnboundType = UnboundColumnType.String;
            col.VisibleIndex = visibleIndex;
        }

        public static void ChangeDataSource(GridControl grid, object dataSource)
        {
            grid.DataSource = dataSource;
            View(grid)?.RefreshData();
        }

        public static List<T> DataSource<T>(GridControl grid) => grid.DataSource as List<T>;

        public static T GetFocusedRow<T>(GridControl grid) => GetFocusedRow<T>(View(grid));

        public static T GetFocusedRow<T>(ColumnView view) => view?.GetFocusedRow() is T t ? t : default(T);

        public static object GetListSourceRowCellValue(ColumnView view, CustomColumnDataEventArgs e, string field) => view.GetListSourceRowCellValue(e.ListSourceRowIndex, field);

        public static GridColumn GetColumnByFileName(GridControl grid, string field) => View(grid)?.Columns.ColumnByFieldName(field);

        public static void setColumnFormat(GridControl grid, string format, params string[] fields)
        {
            foreach (var field in fields)
            {
                var col = GetColumnByFileName(grid, field);
                if (col == null) continue;
                col.DisplayFormat.FormatType = FormatType.DateTime;
                col.DisplayFormat.FormatString = format;
            }
        }

        public static void SetLockGridview(GridControl grid, bool isLock) => grid.Enabled = !isLock;

        public static void BestFixColumn(GridControl grid) => View(grid)?.BestFitColumns();

        public static void SetUsuallyStyle(GridControl grid)
        {
            View(grid).OptionsView.ShowGroupPanel = false;
            View(grid).OptionsBehavior.Editable = false;
        }

        public static void FixLeftColumn(GridControl grid, int columnIndex)
        {
            var view = View(grid);
            if (columnIndex < view.Columns.Count) view.Columns[columnIndex].Fixed = FixedStyle.Left;
        }

        /// <summary>A footer total under every numeric column.</summary>
        public static void AddTotalSumaryAuto(GridControl grid)
        {
            var view = View(grid);
            view.OptionsView.ShowFooter = true;
            foreach (GridColumn col in view.Columns)
                if (col.ColumnType.IsNumericType() && col.Summary.Count == 0) col.Summary.Add(SummaryItemType.Sum, col.FieldName, "{0:n0}");
        }
    }
}

namespace PELBETOR.Common
{
    using System;
    using System.Linq;
    using System.Windows.Forms;
    using Newtonsoft.Json;

    // Pending: core (PELBETOR.Common.ClsShowForm, also called by 008). Remove when core has it.
    /// <summary>Opens a form of a type with its constructor's arguments, inside the parent when it holds MDI children.</summary>
    public static class ClsShowForm
    {
        private static Form Create(Type type, Form parent, object[] args)
        {
            var form = (Form)Activator.CreateInstance(type, args);
            if (parent != null && parent.IsMdiContainer) form.MdiParent = parent;
            return form;
        }

        /// <summary>A form of the type already open is brought to the front instead.</summary>
        public static Form Show(Type type, Form parent, params object[] args)
        {
            var open = Application.OpenForms.Cast<Form>().FirstOrDefault(x => x.GetType() == type && x.Tag == null);
            if (open != null) { open.Activate(); return open; }
            var form = Create(type, parent, args);
            form.Show();
            return form;
        }

        /// <summary>One form per key: the form opened under the key is brought to the front.</summary>
        public static Form ShowWithKey(Type type, Form parent, string key, params object[] args)
        {
            var open = Application.OpenForms.Cast<Form>().FirstOrDefault(x => x.GetType() == type && Equals(x.Tag, key));
            if (open != null) { open.Activate(); return open; }
            var form = Create(type, null, args);
            form.Tag = key;
            if (parent != null && parent.IsMdiContainer) form.MdiParent = parent;
            form.Show();
            return form;
        }

        public static DialogResult ShowDialog(Type type, Form parent, params object[] args)
        {
            using (var form = (Form)Activator.CreateInstance(type, args)) return form.ShowDialog(parent);
        }
    }

    // Pending: core (PELBETOR.Common.ObjectProperties). Remove when core has it.
    public static class ObjectProperties
    {
        public static T newOf<T>() where T : new() => new T();

        public static object GetValueProperty(object obj, string propertyName) => obj.GetValueProperty(propertyName);

        /// <summary>Sets the property from a value of another type (text to number, date …); an empty text clears it.</summary>
        public static void ForceSetValueProperty(object obj, string propertyName, object value)
        {
            var pro = obj.GetProperty(propertyName);
            if (pro == null || !pro.CanWrite) return;
            if (value == null || pro.PropertyType.IsInstanceOfType(value)) { pro.SetValue(obj, value, null); return; }
            if (value is string s && s == "" && pro.PropertyType != typeof(string)) { pro.SetValue(obj, null, null); return; }
            pro.SetValue(obj, JsonConvert.DeserializeObject(JsonConvert.SerializeObject(value), pro.PropertyType), null);
        }
    }
}

namespace PELBETOR.Common.Gas
{
    using System.Windows.Forms;

    // Pending: core (PELBETOR.Common.Gas.CommonSystem). Remove when core has it.
    public static class CommonSystem
    {
        /// <summary>The Windows Forms defaults, before the first window is made.</summary>
        public static void SetDefaultWindowForms()
        {
            Application.EnableVisualStyles();
            Application.SetCompatibleTextRenderingDefault(false);
        }
    }
}
