using DevExpress.Data;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Base;
using DevExpress.XtraGrid.Views.Grid;
using PELBETOR.Common;
using PELBETOR.Common.Gas;
using System;
using System.Collections;
using System.Collections.Generic;
using System.Diagnostics;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;

namespace PELBETOR.CtrlDev
{
    /// <summary>
    /// Lưới dữ liệu: khởi tạo cột theo kiểu, hiện/ẩn và đổi tiêu đề cột, sắp xếp, gán nguồn dữ liệu.
    /// </summary>
    public static class ClsGridView
    {
        /// <summary>View chính của lưới (tạo GridView khi chưa có).</summary>
        public static GridView MainGridView(this GridControl grid)
        {
            if (!(grid.MainView is GridView view))
            {
                view = new GridView(grid);
                grid.MainView = view;
            }
            return view;
        }

        /// <summary>Một cột (ẩn) cho mỗi thuộc tính public của kiểu T; nguồn dữ liệu là danh sách rỗng của T.</summary>
        public static void InitGridControl<T>(this GridControl grid) => grid.InitGridControl(typeof(T));

        public static void InitGridControl(this GridControl grid, Type type)
        {
            try
            {
                var view = grid.MainGridView();
                view.Columns.Clear();
                foreach (PropertyInfo p in type.GetProperties(BindingFlags.Public | BindingFlags.Instance))
                    view.Columns.Add(new GridColumn { FieldName = p.Name, Name = "col" + p.Name, Caption = p.Name, Visible = false });
                grid.DataSource = Activator.CreateInstance(typeof(List<>).MakeGenericType(type));
            }
            catch (Exception ex) { throw CommonMethod.LogException(ex, new StackFrame().GetMethod(), grid, type); }
        }

        /// <summary>Hiện các cột theo thứ tự của dicCaption (tên trường → tiêu đề), ẩn các cột còn lại.</summary>
        public static void SetVisibleTrueAndReIndexAndChangeCaption(this GridControl grid, Dictionary<string, string> dicCaption)
        {
            grid.SetVisibleTrueAndReIndex(dicCaption.Keys.ToArray());
            grid.changeCaption(dicCaption);
        }

        /// <summary>Hiện các cột fieldNames theo đúng thứ tự, ẩn các cột còn lại.</summary>
        public static void SetVisibleTrueAndReIndex(this GridControl grid, params string[] fieldNames)
        {
            var view = grid.MainGridView();
            foreach (GridColumn c in view.Columns) c.Visible = false;
            int index = 0;
            foreach (var field in fieldNames)
            {
                var col = view.Columns.ColumnByFieldName(field);
                if (col != null) col.VisibleIndex = index++;
            }
        }

        public static void changeCaption(this GridControl grid, Dictionary<string, string> dicCaption)
        {
            foreach (var pair in dicCaption)
            {
                var col = grid.GetColumnByFileName(pair.Key);
                if (col != null) col.Caption = pair.Value;
            }
        }

        public static GridColumn GetColumnByFileName(this GridControl grid, string fieldName) => grid.MainGridView().Columns.ColumnByFieldName(fieldName);

        public static void AddGroupRow(this GridControl grid, string fieldName)
        {
            var view = grid.MainGridView();
            var col = view.Columns.ColumnByFieldName(fieldName);
            if (col == null) return;
            col.GroupIndex = view.Columns.Count(c => c.GroupIndex >= 0);
            view.OptionsBehavior.AutoExpandAllGroups = true;
        }

        /// <summary>Cột hiển thị nhiều dòng (MemoEdit), dòng tự giãn chiều cao.</summary>
        public static void AddRepositoryItemMemoEditToGridView(this GridControl grid, string fieldName)
        {
            var col = grid.GetColumnByFileName(fieldName);
            if (col == null) return;
            var memo = new RepositoryItemMemoEdit();
            grid.RepositoryItems.Add(memo);
            col.ColumnEdit = memo;
            grid.MainGridView().OptionsView.RowAutoHeight = true;
        }

        public static void AddSort(this GridControl grid, string fieldName, ColumnSortOrder sortOrder)
        {
            var col = grid.GetColumnByFileName(fieldName);
            if (col != null) col.SortOrder = sortOrder;
        }

        public static void ChangeDataSource(this GridControl grid, object dataSource)
        {
            grid.DataSource = dataSource;
            grid.RefreshDataSource();
        }

        public static void BestFixColumn(this GridControl grid) => grid.MainGridView().BestFitColumns();

        /// <summary>Nguồn dữ liệu của lưới dưới dạng List&lt;T&gt;.</summary>
        public static List<T> DataSource<T>(this GridControl grid)
        {
            if (grid.DataSource is List<T> list) return list;
            return grid.DataSource is IEnumerable items ? items.OfType<T>().ToList() : new List<T>();
        }

        /// <summary>Dòng đang chọn của lưới dưới dạng T.</summary>
        public static T GetFocusedRow<T>(this GridControl grid) => ((ColumnView)grid.MainView).GetFocusedRow<T>();

        /// <summary>Cột không gắn nguồn dữ liệu (giá trị lấy qua CustomUnboundColumnData), hiện ở vị trí visibleIndex.</summary>
        public static GridColumn addUnboundColumn(GridView view, string fieldName, string caption, int visibleIndex)
        {
            var col = new GridColumn { FieldName = fieldName, Name = "col" + fieldName, Caption = caption, UnboundType = UnboundColumnType.String };
            view.Columns.Add(col);
            col.VisibleIndex = visibleIndex;
            return col;
        }

        /// <summary>Giá trị trường của dòng nguồn mà sự kiện CustomUnboundColumnData đang hỏi.</summary>
        public static object GetListSourceRowCellValue(ColumnView view, CustomColumnDataEventArgs e, string fieldName) => view.GetListSourceRowCellValue(e.ListSourceRowIndex, fieldName);

        /// <summary>Định dạng hiển thị (vd. "dd/MM/yyyy") cho các cột fieldNames.</summary>
        public static void setColumnFormat(GridControl grid, string format, params string[] fieldNames)
        {
            foreach (var field in fieldNames)
            {
                var col = grid.GetColumnByFileName(field);
                if (col == null) continue;
                col.DisplayFormat.FormatType = format.Contains("yy") ? DevExpress.Utils.FormatType.DateTime : DevExpress.Utils.FormatType.Numeric;
                col.DisplayFormat.FormatString = format;
            }
        }

        /// <summary>Kiểu thường dùng cho lưới xem: chỉ đọc, không nhóm, có dòng lọc.</summary>
        public static void SetUsuallyStyle(GridControl grid)
        {
            var view = grid.MainGridView();
            view.OptionsBehavior.Editable = false;
            view.OptionsView.ShowGroupPanel = false;
            view.OptionsView.ShowAutoFilterRow = true;
        }

        /// <summary>numColumns cột hiện đầu tiên cố định bên trái.</summary>
        public static void FixLeftColumn(GridControl grid, int numColumns)
        {
            foreach (var col in grid.MainGridView().Columns.Where(c => c.Visible).OrderBy(c => c.VisibleIndex).Take(numColumns))
                col.Fixed = FixedStyle.Left;
        }

        /// <summary>Dòng tổng (Sum) cho mọi cột số.</summary>
        public static void AddTotalSumaryAuto(GridControl grid)
        {
            var view = grid.MainGridView();
            foreach (var col in view.Columns.Where(c => c.Visible))
            {
                var type = Nullable.GetUnderlyingType(col.ColumnType) ?? col.ColumnType;
                if (type == typeof(decimal) || type == typeof(double) || type == typeof(float) || type == typeof(int) || type == typeof(long) || type == typeof(short))
                {
                    col.Summary.Clear();
                    col.Summary.Add(SummaryItemType.Sum, col.FieldName, "{0:n0}");
                }
            }
            view.OptionsView.ShowFooter = true;
        }

        /// <summary>Khóa lưới (không đổi dòng đang chọn) khi isLock.</summary>
        public static void SetLockGridview(GridControl grid, bool isLock) => grid.Enabled = !isLock;

        /// <summary>Dòng đang chọn của view dưới dạng T.</summary>
        public static T GetFocusedRow<T>(this ColumnView view)
        {
            var row = view.GetFocusedRow();
            if (row is System.Data.DataRowView drv)
            {
                if (typeof(T) == typeof(System.Data.DataRow)) return (T)(object)drv.Row;
                return drv.Row.createEntityFromRow<T>();
            }
            return row.CastToModel<T>();
        }

        /// <summary>
        /// Đặt một lưới (GridView) phủ kín parent, hiện dataSource với numFixLeft cột đầu cố định bên trái;
        /// heightRow &gt; 0 đặt chiều cao dòng.
        /// </summary>
        public static GridControl DataSourceOnControlFixleft(Control parent, object dataSource, int numFixLeft, int heightRow)
        {
            try
            {
                parent.Controls.Clear();
                var grid = new GridControl { Dock = DockStyle.Fill };
                var view = new GridView(grid) { Name = "gridView" };
                grid.MainView = view;
                view.OptionsBehavior.Editable = false;
                view.OptionsView.ColumnAutoWidth = false;
                if (heightRow > 0) view.RowHeight = heightRow;
                parent.Controls.Add(grid);
                grid.DataSource = dataSource;
                foreach (var col in view.Columns.Where(c => c.Visible).OrderBy(c => c.VisibleIndex).Take(numFixLeft))
                    col.Fixed = FixedStyle.Left;
                view.BestFitColumns();
                return grid;
            }
            catch (Exception ex) { throw CommonMethod.LogException(ex, new StackFrame().GetMethod(), parent, numFixLeft, heightRow); }
        }
    }
}
