/*
 * A user control that filters a DevExpress grid by one field, taking search values from a
 * multi-select checked combo or from a text box, whichever xFilterBy shows. The values are read
 * through xListEditValue, turned by xFilterActive into a parenthesised expression of OR-joined
 * equality or LIKE tests, and written to the view's ActiveFilterString by the setFilterStringOn
 * overloads. Those overloads act only when the view has a column of the configured field.
 * Depending on xFilterApply and xSetDataSourceWhenClick, edits filter the grid directly or raise
 * xCustomButtonClick for the host to handle. When xSetDataSourceWhenClick is on, the combo's item
 * list is rebuilt from the grid's distinct column values each time it opens.
 */
using DevExpress.XtraBars.Docking2010;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.ButtonsPanelControl;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Views.BandedGrid;
using DevExpress.XtraGrid.Views.Grid;
using PELBETOR.Common;
using PELBETOR.Resources;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Diagnostics;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;

namespace PELBETOR.XControl
{
    public partial class XGridFilter : XtraUserControl
    {
        /// <summary>
        /// These defaults match the designer layout, where the combo is visible and the text box
        /// hidden, so the starting mode needs no switch.
        /// </summary>
        private v_FilterBy m_xFilterBy = v_FilterBy.CheckComboBox;
        private v_FilterType m_xFilterType = v_FilterType.Equal;
        private v_FilterApply m_xFilterApply = v_FilterApply.ByClick;
        /// <summary>
        /// When true, each popup takes its items from the grid, and checking items filters the grid
        /// at once instead of going through xCustomButtonClick.
        /// </summary>
        private bool m_xSetDataSourceWhenClick = false;
        /// <summary>
        /// The grid that receives the filter; while it is null, direct filtering does nothing.
        /// </summary>
        private GridControl m_GridParent = null;
        private string m_FieldNameToFilter = "";
        public XGridFilter()
        {
            InitializeComponent();
        }
        [Category("PELBETOR"), Description("[Filter By ?] : Lọc theo CheckBox hay TextBox"), Browsable(true)]
        public v_FilterBy xFilterBy
        {
            // Assigning also swaps which editor is shown, so the visible editor always follows the
            // mode.
            set
            {
                m_xFilterBy = value;
                setActiveControlFilter(m_xFilterBy);
            }
            get
            {
                return m_xFilterBy;
            }
        }
        [Category("PELBETOR"), Description("[Filter Type ?] : Tìm chính xác | Tưng đối"), Browsable(true)]
        public v_FilterType xFilterType
        {
            set
            {
                m_xFilterType = value;
            }
            get
            {
                return m_xFilterType;
            }
        }
        [Category("PELBETOR"), Description("[Filter Apply Type] : Áp dụng khi click | Áp dụng khi giá trị thay đổi"), Browsable(true)]
        public v_FilterApply xFilterApply
        {
            set
            {
                m_xFilterApply = value;
            }
            get
            {
                return m_xFilterApply;
            }
        }
        /// <summary>
        /// Shows one editor and hides the other. Both are docked to fill the group, so the shown
        /// one is brought to the front to stay on top. The switch reads the field, which the setter
        /// has already assigned.
        /// </summary>
        private void setActiveControlFilter(v_FilterBy xFilterBy)
        {
            switch (m_xFilterBy)
            {
                case v_FilterBy.CheckComboBox:
                    xCheckBox.Visible = true;
                    xCheckBox.BringToFront();
                    xTextBox.Visible = false;
                    xTextBox.SendToBack();
                    break;
                case v_FilterBy.TextEdit:
                    xTextBox.Visible = true;
                    xTextBox.BringToFront();
                    xCheckBox.Visible = false;
                    xCheckBox.SendToBack();
                    break;
            }
        }
        [Category("PELBETOR"), Description("[Control Group] : Nhóm điều khiển"), Browsable(true)]
        public DevExpress.XtraEditors.GroupControl xCtrlGroup
        {
            get { return xGroup; }
            set
            {
                xGroup = value;
            }
        }
        [Category("PELBETOR"), Description("[Control CheckBox] : Nhóm điều khiển ComboBox"), Browsable(true)]
        public CheckedComboBoxEdit xCtrlCheckBox
        {
            get { return xCheckBox; }
            set
            {
                xCheckBox = value;
            }
        }
        [Category("PELBETOR"), Description("[Control TextBox] : Nhóm điều khiển TextBox"), Browsable(true)]
        public TextEdit xCtrlTextBox
        {
            get { return xTextBox; }
            set
            {
                xTextBox = value;
            }
        }

        [Category("PELBETOR"), Description("[Prompt Text] : Mô tả thông tin tìm kiếm"), DefaultValue("Thông tin tìm kiếm"), Browsable(true)]
        public string xPromText
        {
            // The prompt is written to both editors so that it survives a change of mode; the
            // getter reads it from the active editor only.
            set
            {
                this.xCheckBox.Properties.NullValuePrompt = value;
                this.xTextBox.Properties.NullValuePrompt = value;
            }
            get
            {
                if (m_xFilterBy == v_FilterBy.CheckComboBox)
                    return this.xCheckBox.Properties.NullValuePrompt;
                else if (m_xFilterBy == v_FilterBy.TextEdit)
                    return this.xTextBox.Properties.NullValuePrompt;
                else return "";

            }
        }
        [Category("PELBETOR"), Description("[Caption Text] : Mô tả thông tin của nhóm điều khiển"), DefaultValue("Thông tin tìm kiếm"), Browsable(true)]
        public string xCaptionText
        {
            set
            {
                this.xGroup.Text = value;

            }
            get
            {
                return this.xGroup.Text;
            }
        }
        [Category("PELBETOR"), Description("[Separator char] : Giá trị phân cách giữa các giá trị, mặc định ngăn cách bởi ký tự phẩy (,)"), DefaultValue(","), Browsable(true)]
        public char xSeparatorChar
        {
            // The combo uses this character to join checked values into its edit value, and
            // xListEditValue splits on the same character.
            set
            {
                this.xCheckBox.Properties.SeparatorChar = value;
            }
            get
            {
                return this.xCheckBox.Properties.SeparatorChar;

            }
        }
        [Category("PELBETOR"), Description("[Show Caption]: Hiển thị mô tả bên trên nhóm điều nhiển"), Browsable(true)]
        public bool xShowCaption
        {
            set
            {
                this.xGroup.ShowCaption = value;
            }
            get
            {
                return this.xGroup.ShowCaption;
            }
        }

        [Category("PELBETOR"), Description("[Set Data Source When Click]: Đặt nguồn dữ liệu khi người chọn thông tin tìm kiếm, có thể lọc được thời gian xử lý"), Browsable(true)]
        public bool xSetDataSourceWhenClick
        {
            set
            {
                m_xSetDataSourceWhenClick = value;
            }
            get
            {
                return m_xSetDataSourceWhenClick;
            }
        }
        [Category("PELBETOR"), Description("[Grid Container] : Song chứa GridControl"), Browsable(true)]
        public GridControl xGridParent
        {
            set
            {
                m_GridParent = value;
            }
            get
            {
                return m_GridParent;
            }
        }

        /// <summary>
        /// Sets the combo's items directly; when xSetDataSourceWhenClick is on, the popup handler
        /// replaces them.
        /// </summary>
        public void setDataSource(object objDataSource)
        {
            xCheckBox.Properties.DataSource = objDataSource;
        }
        /// <summary>
        /// Dispatches on the type of the grid's main view; a null grid, or a view of another type,
        /// is left untouched.
        /// </summary>
        public void setFilterStringOn(GridControl gridControl)
        {
            if (gridControl.IsNull()) return;
            if (gridControl.MainView.IsTypeOf2<GridView>())
                setFilterStringOn(gridControl.MainView.CastToModel<GridView>());
            else if (gridControl.MainView.IsTypeOf2<BandedGridView>())
                setFilterStringOn(gridControl.MainView.CastToModel<BandedGridView>());
        }
        /// <summary>
        /// Applies the filter only when some column's FieldName matches xFieldNameToFilter under
        /// forceEqual, and returns whether it did. An empty xFilterActive is assigned too, so a
        /// cleared selection replaces any earlier filter string.
        /// </summary>
        public bool setFilterStringOn(GridView gridView)
        {
            if (gridView.IsNotNull())
            {
                if (gridView.Columns.Where(col => col.FieldName.forceEqual(xFieldNameToFilter)).Any())
                {
                    gridView.ActiveFilterString = xFilterActive;
                    return true;
                }
            }
            return false;
        }
        /// <summary>
        /// Same rule as the GridView overload, for banded views.
        /// </summary>
        public bool setFilterStringOn(BandedGridView bandView)
        {
            if (bandView.IsNotNull())
            {
                if (bandView.Columns.Where(col => col.FieldName.forceEqual(xFieldNameToFilter)).Any())
                {
                    bandView.ActiveFilterString = xFilterActive;
                    return true;
                }
            }
            return false;
        }
        [Category("PELBETOR"), Description("[EditValue ]: Cung cấp giá trị dữ liệu tìm kiếm của điếu khiển"), Browsable(true)]
        public string xEditValue
        {
            // A null edit value becomes "" through the string concatenation.
            get
            {
                if (m_xFilterBy == v_FilterBy.CheckComboBox)
                    return this.xCheckBox.EditValue + "";
                else
                    return this.xTextBox.EditValue + "";

            }
        }
        [Category("PELBETOR"), Description("[List of EditValue ]: Cung cấp giá trị dữ liệu tìm kiếm của điếu khiển"), Browsable(true)]
        public List<string> xListEditValue
        {
            // Example: with separator ',' and edit value "A, B", the split gives "A" and " B",
            // trimmed to ["A","B"]. An empty value gives the one-item list [""], which
            // xFilterActive then skips. Text-box input is never split.
            get
            {
                if (m_xFilterBy == v_FilterBy.CheckComboBox)
                {
                    if ((this.xCheckBox.EditValue + "").Contains(xCheckBox.Properties.SeparatorChar.ToString()))
                    {
                        var lsValue = (this.xCheckBox.EditValue + "").Split(xCheckBox.Properties.SeparatorChar).ToList();
                        return lsValue.Select(x => x.TrimEnd().TrimStart()).ToList();
                    }
                    else
                    {
                        List<string> lsReturn = new List<string>();
                        lsReturn.Add((this.xCheckBox.EditValue + "").TrimEnd().TrimStart());
                        return lsReturn;
                    }
                }
                else
                {
                    List<string> lsReturn = new List<string>();
                    lsReturn.Add((this.xTextBox.EditValue + "").TrimEnd().TrimStart());
                    return lsReturn;
                }
            }
        }
        [Category("PELBETOR"), Description("[Field Name To Filter]: Tên trường cần lọc do GridView Data Source Cung Cấp"), Browsable(true)]
        public string xFieldNameToFilter
        {
            // ValueMember and DisplayMember follow the field, so the checked values are the raw
            // field values that xFilterActive compares against.
            set { 
                m_FieldNameToFilter = value;
                xCheckBox.Properties.ValueMember = m_FieldNameToFilter;
                xCheckBox.Properties.DisplayMember= m_FieldNameToFilter;
            }
            get { return m_FieldNameToFilter; }
        }
        [Category("PELBETOR"), Description("[Field Filter String Active]: Tên trường cần lọc do GridView Data Source Cung Cấp"), Browsable(true)]
        public string xFilterActive
        {
            // Example: field Name, values ["A","O'B"], equality mode. The loop builds " [Name] =
            // 'A' OR  [Name] = 'O''B' OR ". Trailing spaces are trimmed and the text is passed to
            // trimEndForce with "OR" before it is wrapped in parentheses.
            get
            {
                var lisvalue = xListEditValue;
                if (lisvalue == null || lisvalue.Count == 0)
                    return "";
                else
                {
                    string _ResultSQL = "";
                    foreach (var __item in lisvalue)
                    {
                        // Empty values are skipped, so all-empty input yields no filter.
                        if ((__item + "") != "")
                        {
                            // Single quotes are doubled so that a value cannot end the quoted
                            // literal early.
                            string escapedItem = __item.Replace("'", "''");
                            // LIKE with wildcards on both sides is used only for the text box in
                            // Contains mode; combo values are always matched with equality.
                            if (m_xFilterBy == v_FilterBy.TextEdit && m_xFilterType == v_FilterType.Contains)
                            {
                                _ResultSQL += " " + string.Format("[{0}] LIKE '%{1}%' OR ", m_FieldNameToFilter, escapedItem);
                            }
                            else
                            {
                                _ResultSQL += " " + string.Format("[{0}] = '{1}' OR ", m_FieldNameToFilter, escapedItem);
                            }
                        }
                    }
                    // When every value was empty, "" is returned so that the grid's filter is
                    // cleared rather than set to "()".
                    return _ResultSQL == "" ? "" : "(" + _ResultSQL.TrimEnd().trimEndForce("OR") + ")";
                }
            }
        }

        /// <summary>
        /// The button tags "applyFilter" and "clearFilter" are set in the designer. Clear empties
        /// both editors. Apply does no local work. Both buttons then raise xCustomButtonClick, so
        /// the host decides how to apply the filter.
        /// </summary>
        private void xGroup_CustomButtonClick(object sender, BaseButtonEventArgs e)
        {
            switch (e.Button.Properties.Tag + "")
            {
                case "applyFilter":
                    break;
                case "clearFilter":
                    this.xTextBox.EditValue = "";
                    this.xCheckBox.SetEditValue(null);
                    this.xCheckBox.SetEditValue("");
                    break;
            }
            if (xCustomButtonClick != null)
                xCustomButtonClick(this, e);
        }
        public event BaseButtonEventHandler xCustomButtonClick;

        /// <summary>
        /// In text-box mode, every edit filters the grid directly, whatever xFilterApply says. In
        /// combo mode with xSetDataSourceWhenClick on, the grid is filtered directly and the method
        /// returns before xFilterApply is consulted.
        /// </summary>
        private void xEditValueChanged(object sender, EventArgs e)
        {
            if (xFilterBy == v_FilterBy.TextEdit)
            {
                setFilterStringOn(this.m_GridParent);
            }
            else
            {
                if (m_xSetDataSourceWhenClick)
                {
                    if (this.m_GridParent.IsNotNull() && this.m_GridParent.FocusedView.IsNotNull())
                    {
                        setFilterStringOn(this.m_GridParent);
                    }
                    return;
                }
                // Raises the event with the first header button, which is the apply button in the
                // designer order, so the host's handler sees it as a click on apply.
                if (m_xFilterApply == v_FilterApply.ByValueChanged)
                    if (xCustomButtonClick != null)
                        xCustomButtonClick(this, new BaseButtonEventArgs(xGroup.CustomHeaderButtons[0]));
            }
        }

        /// <summary>
        /// Enter raises the same apply event as the header button.
        /// </summary>
        private void xTextBox_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return && xCustomButtonClick != null)
            {
                if (xCustomButtonClick != null)
                    xCustomButtonClick(this, new BaseButtonEventArgs(xGroup.CustomHeaderButtons[0]));
            }
        }

        /// <summary>
        /// Rebuilds the combo's items from the focused view's distinct values of the filter field
        /// just before the list opens, so the choices reflect the grid's current data.
        /// </summary>
        private void xCheckBox_BeforePopup(object sender, EventArgs e)
        {
            try
            {
                if (this.m_xSetDataSourceWhenClick && this.m_FieldNameToFilter.IsNotEmpty() && this.m_GridParent.IsNotNull() && this.m_GridParent.FocusedView.IsNotNull())
                {
                    // The popup is made at least as wide as this control.
                    this.xCheckBox.Properties.PopupFormMinSize = new Size(this.Size.Width, 150);
                    // The old source is detached before the members are reset and the new table is
                    // bound.
                    xCheckBox.Properties.DataSource = null;
                    this.xCheckBox.Properties.ValueMember = m_FieldNameToFilter;
                    this.xCheckBox.Properties.DisplayMember = m_FieldNameToFilter;
                    object[] vls = null;
                    if (this.m_GridParent.FocusedView.IsTypeOf2<GridView>())
                    {
                        var gridView = this.m_GridParent.FocusedView.CastToModel<GridView>();
                        // The unique values are collected across all data rows of the source, those
                        // the filter hides included, with no limit (-1).
                        vls = gridView.DataController.GetUniqueColumnValues(this.m_FieldNameToFilter, -1, true, false, null);

                    }
                    else if (this.m_GridParent.FocusedView.IsTypeOf2<BandedGridView>())
                    {
                        var bandView = this.m_GridParent.FocusedView.CastToModel<BandedGridView>();
                        vls = bandView.DataController.GetUniqueColumnValues(this.m_FieldNameToFilter, -1, true, false, null);
                    }
                    // The table has one column named after the field, matching ValueMember and
                    // DisplayMember. If the view is neither type, vls stays null and the list
                    // opens empty.
                    var dtb = new DataTable();
                    dtb.Columns.Add(this.m_FieldNameToFilter);
                    if (vls.IsNotNull() && vls.Count() > 0)
                    {
                        foreach (var vl in vls)
                            dtb.Rows.Add(new object[] { vl });
                    }
                    xCheckBox.Properties.DataSource = dtb;
                    xCheckBox.Properties.RefreshDataSource();
                }
            }
            catch (Exception ex)
            {
                // Any error is rethrown after newException wraps it with the current method taken
                // from a new stack frame.
                throw ex.newException(new StackFrame().GetMethod());
            }
        }
    }
}
