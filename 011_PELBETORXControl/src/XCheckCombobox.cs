using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraGrid.Columns;
using PELBETOR.Common;
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Windows.Forms;

namespace PELBETOR.XControl
{
    /// <summary>
    /// Combobox chọn nhiều giá trị
    /// </summary>
    public partial class XCheckCombobox : DevExpress.XtraEditors.XtraUserControl
    {
        /// <summary>
        /// Hiển thị xSearch
        /// </summary>
        bool m_xSearchVisible = true;

        /// <summary>
        /// Có thể phép chọn nhiều giá trị trên combobox hay không
        /// </summary>
        bool m_AllowMultiSelect = true;

        /// <summary>
        /// Chỉ số của column cần cố định bên trái trên xSearch (search box trên lưới của combobox)
        /// </summary>
        int m_IndexColumnFixLeftOnSearchLookup = -1;

        /// <summary>
        /// Hiển thị toàn bộ dữ liệu trên xSearch
        /// </summary>
        public bool m_ShowAllPropertyInSearchLookup = true;

        /// <summary>
        /// Hỗ trợ combobox chọn nhiều giá trị
        /// </summary>
        public XCheckCombobox()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Giá trị của combobox, dạng multi select thì là mã multi (1,2,3)
        /// </summary>
        public object xEditValue
        {
            get
            {
                return xCbo.EditValue;
            }
            set
            {
                xCbo.SetEditValue(value);
            }
        }

        /// <summary>
        /// Trả về địa chỉ (reference) của list source khi có đối tượng DataTable hoặc List. Nếu như đối tượng có nội dung Check là null thì trả về null
        /// </summary>
        public object xListEditValue
        {
            get
            {
                List<object> lstChecked = xCbo.Properties.GetItems().GetCheckedValues();
                if (lstChecked.Any())
                {

                    if (xCbo.Properties.DataSource.IsList())
                    {
                        var dsListSource = xCbo.Properties.DataSource.toListObject();

                        // The result holds the source's own item references, filtered by the value
                        // member.
                        return dsListSource.Where(o => lstChecked.Contains(o.GetValueProperty(xValueMember))).ToList();
                    }
                    else if (xCbo.Properties.DataSource.IsTypeOf2<DataTable>())
                    {
                        DataTable dtSource = xCbo.Properties.DataSource.CastToModel<DataTable>();
                        // Each row's raw value is compared, as in the list branch. CopyToDataTable
                        // throws when no row matches, so this needs at least one checked value to
                        // be present in the table.
                        return dtSource.AsEnumerable().Where(r => lstChecked.Contains(r[xValueMember])).CopyToDataTable();
                    }
                }

                // Returns null when nothing is checked, or when the source is neither a list nor a
                // DataTable.
                return null;
            }

        }

        /// <summary>
        /// Thông tin danh sách của datasource
        /// </summary>
        /// <typeparam name="T">Kiểu dữ liệu</typeparam>
        /// <returns>Danh sách dữ liệu of T</returns>
       public List<T> xListEditValueOfT<T>()
        {
            // xListEditValue is evaluated twice, so the filtered result is built twice. It returns
            // null for a DataTable source or when T does not match the item type.
            if (xListEditValue.IsListTypeOf2<T>()) return xListEditValue.CastToList<T>().ToList(); else return null; 
        }

        /// <summary>
        /// Nội dung của text (có thể sử dụng với combobox chọn nhiều
        /// </summary>
        public object xText
        {
            get
            {
                return xCbo.Text;
            }

        }

        /// <summary>
        /// Trả giá trị đối tượng EditValue dưới dạng A,B,C - > IN (A,B,C)
        /// </summary>
        public object xEditValueWithSQLIN
        {
            get
            {
                // A null or empty value gives an empty string, not '', so the caller must handle
                // the empty case before building IN ().
                if (xCbo.EditValue + "" == "") return "";
                // Single quotes are doubled before the separators are turned into quote pairs. If
                // the order were swapped, the quotes added around each value would be doubled too.
                // It relies on the checked values being joined by a comma and a space; for example
                // "A, B'C" becomes 'A','B''C'.
                return "'" + xCbo.EditValue.ToString().Replace("'", "''").Replace(", ", @"','") + "'";
            }
        }

        /// <summary>
        /// Giá trị cũ của combobox
        /// </summary>
        public object xOldEditValue
        {
            get
            {
                return xCbo.OldEditValue;
            }

        }

        /// <summary>
        /// Tên cột hiển thị trên combobox
        /// </summary>
        public string xDisplayMember
        {
            get
            {
                return xCbo.Properties.DisplayMember;
            }
            set
            {
                xCbo.Properties.DisplayMember = value;
                // The combobox, the search box and the search column must keep the same field
                // name. Otherwise the search results would not map onto the checked items.
                xSearch.Properties.DisplayMember = value;
                colDisplayMember.FieldName = value;
            }
        }

        /// <summary>
        /// Tên cột lưu trữ giá trị trên combobox
        /// </summary>
        public string xValueMember
        {
            get
            {
                return xCbo.Properties.ValueMember;
            }
            set
            {
                xCbo.Properties.ValueMember = value;
                // Kept in sync for the same reason as the display member.
                xSearch.Properties.ValueMember = value;
                colValueMember.FieldName = value;
            }
        }

        /// <summary>
        /// Title của cột hiển thị
        /// </summary>
        public string xCaptionDisplayMember
        {
            get
            {
                return colDisplayMember.Caption;
            }
            set
            {
                colDisplayMember.Caption = value;
            }
        }

        /// <summary>
        /// Title của cột lưu trữ giá trị tương ứng với xValueMember
        /// </summary>
        public string xCaptionValueMember
        {
            get
            {
                return colValueMember.Caption;
            }
            set
            {
                colValueMember.Caption = value;
            }
        }

        /// <summary>
        /// Thiết lập hiển thị ô tìm kiếm hoặc không
        /// </summary>
        public bool xSearchVisible
        {
            get
            {
                return m_xSearchVisible;
            }
            set
            {
                m_xSearchVisible = value;
                // Only hides the search box; the combobox keeps working on its own.
                xSearch.Visible = m_xSearchVisible;
            }
        }

        /// <summary>
        /// Có cho phép chọn nhiều giá trị hay không
        /// </summary>
        public bool xAllowMultiSelect
        {
            get
            {
                return m_AllowMultiSelect;
            }
            set
            {
                m_AllowMultiSelect = value;
                // Only the combobox property is set here. Single selection is also enforced by the
                // Popup, ItemCheck and EditValueChanging handlers, which read m_AllowMultiSelect.
                xCbo.Properties.AllowMultiSelect = m_AllowMultiSelect;
            }
        }

        /// <summary>
        /// Cố định cột bên trái trên combobox
        /// </summary>
        public int xIndexColumnFixLeftOnSearchLookup
        {
            get
            {
                return m_IndexColumnFixLeftOnSearchLookup;
            }
            set
            {
                // Takes effect only at the next SetSource call.
                m_IndexColumnFixLeftOnSearchLookup = value;
            }
        }

        /// <summary>
        /// Đưa dữ liệu vào combobox
        /// </summary>
        /// <param name="dtSoruce">Đối tượng nguồn, có thể dạng DataTable hoặc List</param>
        public void SetSource(object dtSoruce)
        {
            // xValueMember and xDisplayMember must be set before this call. The column filter
            // below uses them, and the designer columns already cover those two fields.
            xCbo.Properties.DataSource = dtSoruce;
            if (m_ShowAllPropertyInSearchLookup)
            {
                //Lấy danh sách các cột
                List<string> lstColumn = null;

                if (dtSoruce.IsTypeOf2<DataTable>())
                {
                    DataTable dtSource = dtSoruce.CastToModel<DataTable>();
                    // The value and display columns are left out because the designer columns
                    // already show them.
                    lstColumn = dtSource.Columns.Cast<DataColumn>().Where(x => x.ColumnName.forceEqual(xValueMember).IsFasle() && x.ColumnName.forceEqual(xDisplayMember).IsFasle()).Select(x => x.ColumnName).ToList();
                }
                else if (dtSoruce.IsList())
                {
                    // For a list, the columns come from a new item of the list's element type. If
                    // none can be created, no extra columns are added.
                    var item = dtSoruce.newItemOfList();
                    if (item.IsNotNull())
                        lstColumn = item.GetType().ListPropertyWithDefine().Where(x => x.forceEqual(xValueMember).IsFasle() && x.forceEqual(xDisplayMember).IsFasle()).ToList();
                }

                if (lstColumn.IsNotNull() && lstColumn.Any())
                {
                    lstColumn.ForEachIfNotNull(x =>
                    {
                        GridColumn col = new GridColumn();
                        col.AppearanceHeader.Options.UseTextOptions = true;
                        col.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
                        col.FieldName = x;

                        col.OptionsFilter.AutoFilterCondition = DevExpress.XtraGrid.Columns.AutoFilterCondition.Contains;
                        col.Visible = true;
                        // Each extra column is placed after the columns already present. Calling
                        // SetSource again adds them again.
                        col.VisibleIndex = xsearchView.Columns.Count;
                        xsearchView.Columns.Add(col);
                    }
                    );
                }

                // -1 means no column is fixed.
                if (m_IndexColumnFixLeftOnSearchLookup != -1)
                {
                    // Auto width is turned off so the fixed columns keep their best-fit widths and
                    // the rest can scroll.
                    xsearchView.OptionsView.ColumnAutoWidth = false;
                    // Columns 0 up to the index, inclusive, are fixed. The index must be below the
                    // column count. For example, an index of 1 fixes the value and display
                    // columns.
                    for (int i = 0; i <= m_IndexColumnFixLeftOnSearchLookup; i++)
                        xsearchView.Columns[i].Fixed = DevExpress.XtraGrid.Columns.FixedStyle.Left;

                    xsearchView.BestFitColumns(true);
                }
            }

            // The search box receives the source only after its columns exist.
            xSearch.Properties.DataSource = dtSoruce;
        }

        /// <summary>
        /// Chọn tất cả dữ liệu dưới dạng checkall
        /// </summary>
        public void CheckAll()
        {
            xCbo.CheckAll();

        }

        /// <summary>
        /// Trả về object khi sử dụng database sử lý (IN xxx)
        /// </summary>
        /// <returns></returns>
        public object GetCheckedItems()
        {
            return xCbo.Properties.GetCheckedItems();
        }

        /// <summary>
        /// Event SelectedIndexChanged
        /// </summary>
        public event EventHandler xEditValueChanged;

        /// <summary>
        /// XCbo
        /// </summary>
        public CheckedComboBoxEdit XCbo
        {
            get
            {
                return xCbo;
            }
            set
            {
                // A replacement control does not get the handlers attached in InitializeComponent
                // and is not added to Controls.
                xCbo = value;
            }
        }

        /// <summary>
        /// DataSource
        /// </summary>
        public object DataSource
        {
            get
            {
                return xCbo.Properties.DataSource;
            }
            set
            {
                // Unlike SetSource, this setter does not update xSearch or the search columns.
                xCbo.Properties.DataSource = value;
            }
        }

        /// <summary>
        /// Hiển thị toàn bộ thông tin trên xSearch hay không
        /// </summary>
        public bool xShowAllPropertyInSearchLookup
        {
            get
            {
                return m_ShowAllPropertyInSearchLookup;
            }
            set
            {
                // Like the fixed-column index, this is read only inside SetSource.
                m_ShowAllPropertyInSearchLookup = value;
            }
        }

        /// <summary>
        /// Sự kiện thay đổi giá trị trên xSearch
        /// </summary>
        /// <param name="sender">Đối tượng vừa chọn</param>
        /// <param name="e">Sự kiện</param>
        private void xSearch_EditValueChanged(object sender, EventArgs e)
        {
            if (!m_AllowMultiSelect)
            {
                var lstItemChanged = xCbo.Properties.GetItems();
                if (lstItemChanged.IsNotNullAndAny())
                {
                    object value = GetSelectValue(sender, xValueMember);
                    lstItemChanged.ForEachIfNotNull(x =>
                    {
                        // In single-select mode only the item whose value equals the search result
                        // stays checked. A null result unchecks all items.
                        if (x.Value.Equals(value))
                            x.CheckState = CheckState.Checked;
                        else x.CheckState = CheckState.Unchecked;
                    });
                }
            }
            else
            {
                // Both branches make the same call, whatever the source type.
                if (sender.CastToModel<SearchLookUpEdit>().Properties.DataSource.IsList()) AddOneCheckEditValue(xCbo, GetSelectValue(sender, xValueMember)); else AddOneCheckEditValue(xCbo, GetSelectValue(sender, xValueMember));
            }
        }

        /// <summary>
        /// Khi xCbo có sự thay đổi giá trị
        /// </summary>
        /// <param name="sender">Đối tượng thay đổi</param>
        /// <param name="e">Sự kiện</param>
        private void XCbo_EditValueChanging(object sender, ChangingEventArgs e)
        {
            if (!m_AllowMultiSelect)
            {
                // In single-select mode every checked item is cleared before the new value is
                // applied, so only one value can remain.
                var lstItemChanged = xCbo.Properties.GetItems().newIfNull().Where(x => x.CheckState == CheckState.Checked);
                if (lstItemChanged.IsNotNullAndAny())
                {
                    lstItemChanged.ForEachIfNotNull(x =>
                    {
                        x.CheckState = CheckState.Unchecked;
                    });
                }
            }
        }

        /// <summary>
        /// Thực hiện event khi có sự kiện thay đổi
        /// </summary>
        /// <param name="sender">Đối tượng</param>
        /// <param name="e">Sự kiện</param>
        private void xCbo_EditValueChanged(object sender, EventArgs e)
        {
            // Forwards the event with xCbo as the sender, not this control.
            if (xEditValueChanged != null)
                xEditValueChanged(sender, e);
        }

        /// <summary>
        /// Add các giá trị vào combobox
        /// </summary>
        /// <param name="sender">Control checkedcombox</param>
        /// <param name="value">Tên hiển thị khi edit checked</param>
        private void AddOneCheckEditValue(object sender, object value)
        {
            if (sender.IsTypeOf2<CheckedComboBoxEdit>().IsFasle()) throw new Exception("Không thuộc đối tượng DevExpress.XtraEditors.CheckedComboBoxEdit");
            var xbox = (CheckedComboBoxEdit)sender;
            // Appends the new value to the current value with the separator. It does not check
            // whether the value is already checked.
            value = (xbox.EditValue + "" == "" ? "" : xbox.EditValue + xbox.Properties.SeparatorChar.ToString()) + value;
            xbox.SetEditValue(value);
        }

        /// <summary>
        /// Lấy thông tin check đã chọn
        /// </summary>
        /// <param name="objSender">Control xDev input</param>
        /// <param name="keyOfRow">Key mapping</param>
        /// <returns>Giá trị tương ứng với keyofrow</returns>
        private object GetSelectValue(object objSender, string keyOfRow)
        {
            if (objSender.IsTypeOf2<SearchLookUpEdit>().IsFasle()) throw new Exception("Không phải đối tượng evExpress.XtraEditors.SearchLookUpEdit");

            if (objSender.CastToModel<SearchLookUpEdit>().Properties.DataSource.IsList())
            {
                var row = objSender.CastToModel<SearchLookUpEdit>().GetSelectedDataRow();
                if (row.IsNotNull()) return row.GetValueProperty(keyOfRow); else return null;
            }
            else
            {
                DataRow row = GetSelectDataRow(objSender);
                if (row != null && row.Table.Columns.Contains(keyOfRow))
                    return row[keyOfRow];
                else
                {
                    // Shows a message and returns null both when no row is selected and when the
                    // key column is missing.
                    XtraMessageBox.Show("Không tìm thấy [keyOfRow]: " + keyOfRow);
                    return null;
                }
            }
        }

        /// <summary>
        /// Lấy về dòng row được chọn trên combobox khi trả về DataRow
        /// </summary>
        /// <param name="sender">Control xDev input</param>
        /// <returns>Dòng dữ liệu DataRow</returns>
        private DataRow GetSelectDataRow(object objSender)
        {
            if (objSender.IsTypeOf2<SearchLookUpEdit>().IsFasle()) throw new Exception("Không phải đối tượng evExpress.XtraEditors.SearchLookUpEdit");
            // For a non-list source the selected row is cast to DataRowView. Any other row type
            // throws here.
            DataRowView row = (DataRowView)((SearchLookUpEdit)objSender).GetSelectedDataRow();

            return row == null ? null : row.Row;
        }

        /// <summary>
        /// Sự kiện list source combobox, chỉ cho phép chọn và hiển thị 1 giá trị duy nhất
        /// </summary>
        /// <param name="sender">Control CheckedListBoxControl</param>
        /// <param name="e">Sự kiện cho biết item nào đã check</param>
        private void list_ItemCheck(object sender, DevExpress.XtraEditors.Controls.ItemCheckEventArgs e)
        {
            if (e.State == CheckState.Checked)
            {
                CheckedListBoxControl checkedListBox = sender as CheckedListBoxControl;

                // Iterate through the collection of all checked items.
                List<CheckedListBoxItem> items_to_uncheck = new List<CheckedListBoxItem>();
                // Items are collected first and unchecked afterwards, because changing CheckState
                // while enumerating CheckedIndices would change that collection during the loop.
                foreach (int j in checkedListBox.CheckedIndices)
                {
                    // Allow the currently checked item to be checked again.
                    if (j == e.Index) continue;

                    // Add any other checked items to the collection.
                    items_to_uncheck.Add(checkedListBox.Items[j]);
                }

                // Iterate through all checked items from the collection.
                foreach (CheckedListBoxItem item in items_to_uncheck)
                    item.CheckState = CheckState.Unchecked;
            }
        }


        /// <summary>
        /// Sự kiện popup của XCheckBox khi chỉ cho phép chọn 1 giá trị duy nhất
        /// </summary>
        /// <param name="sender">Control CheckedListBoxControl</param>
        /// <param name="e">Các sự kiện</param>
        private void xCbo_Properties_Popup(object sender, EventArgs e)
        {
            if (!m_AllowMultiSelect)
            {
                // Finds the checked list inside the popup window's container. First() throws if
                // that layout is not present. The handler is attached each time the popup opens in
                // single-select mode.
                CheckedListBoxControl chkList = (CheckedListBoxControl)((PopupContainerControl)((sender as DevExpress.Utils.Win.IPopupControl).PopupWindow.Controls).OfType<PopupContainerControl>().First()).Controls.OfType<CheckedListBoxControl>().First();
                chkList.ItemCheck += new DevExpress.XtraEditors.Controls.ItemCheckEventHandler(list_ItemCheck);

                //Vô hiệu hoá check all
                if (chkList.Items.IsNotNullAndAny())
                {
                    foreach (CheckedListBoxItem item in chkList.Items)
                    {
                        // The select-all item is found by comparing its text with
                        // SelectAllItemCaption, so both must stay the same string.
                        if (item.Value.toVString() == xCbo.Properties.SelectAllItemCaption)
                        {
                            item.Enabled = false;
                            break;
                        }
                    }
                }
            }

        }
    }
}
