using DevExpress.XtraEditors;
using DevExpress.XtraTab;
using PELBETOR.Common;
using System;
using System.Collections;
using System.Data;
using System.Windows.Forms;

namespace PELBETOR.CtrlDev
{
    /// <summary>Tiện ích cho các editor: thêm giá trị chọn, lấy giá trị của dòng chọn, nạp enum, hiện bảng trên tab.</summary>
    public static class ClsEditExtensions
    {
        /// <summary>Thêm value vào các giá trị đã đánh dấu (nối bằng ký tự phân cách).</summary>
        public static void AddOneCheckEditValue(this CheckedComboBoxEdit checkedCombo, object value)
        {
            string old = checkedCombo.EditValue + "";
            checkedCombo.SetEditValue(old.Trim().Length == 0 ? value : old + checkedCombo.Properties.SeparatorChar + value);
        }

        /// <summary>Giá trị trường keyOfRow của dòng đang chọn; null khi chưa chọn.</summary>
        public static object GetSelectValue(this SearchLookUpEdit searchLookUp, string keyOfRow)
        {
            var row = searchLookUp.GetSelectedDataRow();
            if (row is DataRowView drv) return drv.Row.Table.Columns.Contains(keyOfRow) ? drv[keyOfRow] : null;
            if (row is DataRow dr) return dr.Table.Columns.Contains(keyOfRow) ? dr[keyOfRow] : null;
            return row?.GetValueProperty(keyOfRow);
        }

        /// <summary>Một lựa chọn cho mỗi giá trị của enum T, tiêu đề lấy từ caption.</summary>
        public static void AddEnum<T>(this RadioGroup radioGroup, Converter<T, string> caption) => radioGroup.Properties.Items.AddEnum(caption);

        /// <summary>Hiện bảng lên tab trong một lưới phủ kín tab.</summary>
        public static void DataSourceOnControl(this XtraTabPage tabPage, DataTable table) => ClsGridView.DataSourceOnControlFixleft(tabPage, table, 0, 0);
    }
}
