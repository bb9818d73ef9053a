/*
 * Combines three editors into one field: a memo holding the value callers read through xEditValue,
 * a checked drop-down, and a grid search pop-up opened by F2. A row picked in the grid has its
 * value-member value appended, after xSeparatorChar, unless an equal item is already there. With
 * xSYNCEditValue on, the drop-down holds the list and copies itself into the memo. With it off,
 * the drop-down is cleared on each pop-up and after each change, and only its new items are merged
 * into the memo. Writes made with an empty Tag run the change handlers; a Tag of "NO" makes them
 * skip, which stops handlers from re-entering each other.
 */
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Popup;
using PELBETOR.Common;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Linq;
using System.Windows.Forms;

namespace PELBETOR.XControl
{
    [DefaultBindingProperty("xEditValue")]
    public partial class XCheckCombo : DevExpress.XtraEditors.XtraUserControl
    {
        #region Properties Area
        /// <summary>
        /// Reads come from the memo; with sync on, a write also goes to the drop-down, whose change
        /// handler copies the same value back into the memo and so raises the change events.
        /// </summary>
        [Bindable(true)]
        [Browsable(true)]
        public object xEditValue
        {
            get { return memoEdit.EditValue; }
            set
            {
                memoEdit.EditValue = value;

                if (xSYNCEditValue)
                {
                    checkedCombo.EditValue = value;
                }
            }
        }

        /// <summary>
        /// Comes from the drop-down, not the memo, so with sync off it reflects the cleared
        /// drop-down rather than the memo text.
        /// </summary>
        public object xEditValueOld { get { return checkedCombo.OldEditValue; } }

        public string xTextEditValue { get { return checkedCombo.Text; } }
        /// <summary>
        /// Builds a quoted list for an SQL IN clause from the drop-down value, doubling single
        /// quotes first; for separator ',' the value "A, B's" becomes 'A','B''s'. An empty value
        /// gives an empty string, so callers must handle that case before building the clause.
        /// </summary>
        public string xEditValueWithSQLIN
        {
            get
            {
                if ($"{checkedCombo.EditValue}".IsEmpty()) return "";
                // The checked values are joined by the separator and a space: each is trimmed.
                return $"'{string.Join("','", checkedCombo.EditValue.ToString().Replace("'", "''").Split(xSeparatorChar).Select(x => x.Trim()))}'";
            }
        }

        /// <summary>
        /// Display and value members, like the data source below, are set on both the drop-down and
        /// the grid pop-up, so a value picked in the grid matches the drop-down's item values.
        /// </summary>
        public string xDisplayMember
        {
            get { return checkedCombo.Properties.DisplayMember; }
            set
            {
                checkedCombo.Properties.DisplayMember = value;
                searchLook.Properties.DisplayMember = value;
            }
        }

        public string xValueMember
        {
            get { return checkedCombo.Properties.ValueMember; }
            set
            {
                checkedCombo.Properties.ValueMember = value;
                searchLook.Properties.ValueMember = value;
            }
        }

        public char xSeparatorChar
        {
            get { return checkedCombo.Properties.SeparatorChar; }
            set { checkedCombo.Properties.SeparatorChar = value; }
        }

        private object _xDataSource = null;

        public object xDataSource { get { return _xDataSource; } set { _xDataSource = value; checkedCombo.Properties.DataSource = _xDataSource; searchLook.Properties.DataSource = _xDataSource; } }

        /// <summary>
        /// Chooses which editor owns the list: true keeps the drop-down and memo equal, false
        /// treats the memo as an accumulating list fed from both editors.
        /// </summary>
        private bool _xSYNCEditValue = true;

        public bool xSYNCEditValue { get { return _xSYNCEditValue; } set { _xSYNCEditValue = value; } }

        public bool xReadOnly { get { return memoEdit.ReadOnly; } set { memoEdit.ReadOnly = value; checkedCombo.ReadOnly = value; searchLook.ReadOnly = value; } }

        /// <summary>
        /// Each visibility setter also hides the docked panel around the editor, so the remaining
        /// panels take up the freed width.
        /// </summary>
        public bool xVisibleMemoEdit { get { return memoEdit.Visible; } set { memoEdit.Visible = value; pnlMemo.Visible = value; } }
        public bool xVisibleCheckCombo { get { return checkedCombo.Visible; } set { checkedCombo.Visible = value; pnlCheckCombo.Visible = value; } }
        public bool xVisibleSearchLook { get { return searchLook.Visible; } set { searchLook.Visible = value; pnlSearch.Visible = value; } }

        /// <summary>
        /// When false, a grid pick replaces the memo with just that value after the usual append
        /// step.
        /// </summary>
        private bool _xMultiSelect = true;
        public bool xMultiSelect { get { return _xMultiSelect; } set { _xMultiSelect = value; } }
        #endregion

        #region Methods Area
        public void showPopup()
        {
            searchLook.ShowPopup();
        }
        #endregion

        #region Class Support Methods
        /// <summary>
        /// Child key events share one F2 handler and preview handlers, and focus on the drop-down,
        /// the grid editor or the control itself is redirected to the memo.
        /// </summary>
        public XCheckCombo()
        {
            InitializeComponent();
            checkedCombo.EditValueChanged += checkedCombo_EditValueChanged;
            searchLook.EditValueChanged += searchLook_EditValueChanged;
            checkedCombo.Popup += checkedCombo_Popup;
            memoEdit.EditValueChanged += MemoEdit_EditValueChanged;

            KeyDown += XCheckCombo_KeyDown;
            memoEdit.KeyDown += XCheckCombo_KeyDown;
            checkedCombo.KeyDown += XCheckCombo_KeyDown;
            searchLook.KeyDown += XCheckCombo_KeyDown;

            memoEdit.PreviewKeyDown += MemoEdit_PreviewKeyDown;
            checkedCombo.PreviewKeyDown += CheckedCombo_PreviewKeyDown;
            searchLook.PreviewKeyDown += SearchLook_PreviewKeyDown;

            checkedCombo.GotFocus += CheckedCombo_GotFocus;
            searchLook.GotFocus += SearchLook_GotFocus;

        }

        /// <summary>
        /// Together with AllowFocused set to false on both editors, this keeps typing in the memo,
        /// so the buttons act only as pop-up openers.
        /// </summary>
        private void SearchLook_GotFocus(object sender, EventArgs e)
        {
            memoEdit.Focus();
        }

        private void CheckedCombo_GotFocus(object sender, EventArgs e)
        {
            memoEdit.Focus();
        }

        protected override void OnGotFocus(EventArgs e)
        {
            memoEdit.Focus();
        }

        /// <summary>
        /// F2 opens the grid pop-up; any other key is passed to this control's own
        /// OnPreviewKeyDown, so handlers on the user control see keys pressed in its children.
        /// </summary>
        private void SearchLook_PreviewKeyDown(object sender, System.Windows.Forms.PreviewKeyDownEventArgs e)
        {
            if (e.KeyCode == Keys.F2)
                searchLook.ShowPopup();
            else
                base.OnPreviewKeyDown(e);
        }

        private void CheckedCombo_PreviewKeyDown(object sender, System.Windows.Forms.PreviewKeyDownEventArgs e)
        {
            if (e.KeyCode == Keys.F2)
                searchLook.ShowPopup();
            else
                base.OnPreviewKeyDown(e);
        }

        private void MemoEdit_PreviewKeyDown(object sender, System.Windows.Forms.PreviewKeyDownEventArgs e)
        {
            if (e.KeyCode == Keys.F2)
                searchLook.ShowPopup();
            else
                base.OnPreviewKeyDown(e);
        }

        /// <summary>
        /// With bFireEditValueChanged false, the Tag passed is "NO" before the EditValue write and
        /// "" after it; the change handlers act only when the Tag text is empty, so the write is
        /// silent.
        /// </summary>
        private void setEditValue(object controlSender, object value, bool bFireEditValueChanged)
        {
            if (bFireEditValueChanged)
                O.ForceSetValueProperty(controlSender, "EditValue", value);
            else
            {
                O.ForceSetValueProperty(controlSender, "Tag", "NO");
                O.ForceSetValueProperty(controlSender, "EditValue", value);
                O.ForceSetValueProperty(controlSender, "Tag", "");
            }
        }

        private void XCheckCombo_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
        {
            if (e.KeyCode == Keys.F2)
            {
                searchLook.ShowPopup();
            }
        }

        /// <summary>
        /// With sync off, the drop-down is emptied before it opens so its check boxes start blank
        /// and each confirm adds only newly checked items. The pop-up's confirm and cancel buttons
        /// get local captions.
        /// </summary>
        private void checkedCombo_Popup(object sender, EventArgs e)
        {
            if (!xSYNCEditValue)
                checkedCombo.EditValue = "";


            CheckedPopupContainerForm frmPopup = (sender as DevExpress.Utils.Win.IPopupControl).PopupWindow as CheckedPopupContainerForm;
            frmPopup.OkButton.Text = "Chọn";
            frmPopup.CloseButton.Text = "Bỏ qua";

        }

        /// <summary>
        /// Handles a row picked in the grid pop-up. With sync on, the value is appended to the
        /// drop-down, which then copies itself to the memo. With sync off, it is appended to the
        /// memo directly. The "already present" test compares whole items split on the separator.
        /// </summary>
        private void searchLook_EditValueChanged(object sender, EventArgs e)
        {
            // A "NO" Tag marks a silent write, so the handler does nothing then.
            string tag = $"{sender.CastToModel<Control>().Tag}";

            if (tag == "")
            {
                if (xSYNCEditValue)
                {
                    // For example, with the drop-down at "A,B" and separator ',', picking "C" sets
                    // "A,B,C" with events on, and the drop-down handler then copies it into the
                    // memo.
                    object objSelectValue = GetSelectValue(sender, searchLook.Properties.ValueMember);
                    //Kiểm tra đã có trong danh sách chưa
                    if (!ContainsItem(checkedCombo.EditValue, objSelectValue))
                    {
                        object objNewValue = objSelectValue;
                        //Nếu CheckCombo đã có EditValue, thì thêm ký tự phân cách
                        if (checkedCombo.EditValue.toVString().IsNotEmpty())
                            objNewValue = checkedCombo.EditValue + xSeparatorChar.toVString() + objSelectValue;

                        setEditValue(checkedCombo, objNewValue, true);
                    }
                    if (!_xMultiSelect)
                    {
                        memoEdit.EditValue = objSelectValue;
                    }
                }
                else
                {
                    // The first value is stored without a separator; with the memo at "A", picking
                    // "B" gives "A,B".
                    object objSelectValue = GetSelectValue(sender, searchLook.Properties.ValueMember);
                    //Kiểm tra đã có trong danh sách chưa
                    if (!ContainsItem(memoEdit.EditValue, objSelectValue))
                    {
                        //Nếu memoEdit đã có EditValue, thì thêm ký tự phân cách
                        if (memoEdit.EditValue.toVString().IsEmpty())
                            memoEdit.EditValue = string.Concat(memoEdit.EditValue, GetSelectValue(sender, searchLook.Properties.ValueMember));
                        else
                            memoEdit.EditValue += xSeparatorChar.ToString() + GetSelectValue(sender, searchLook.Properties.ValueMember);
                    }

                    if (!_xMultiSelect)
                    {
                        memoEdit.EditValue = objSelectValue;
                    }

                }
            }
        }

        /// <summary>
        /// Compares whole trimmed items, so item "B" is found in "A, B" but not in "AB,C"; this
        /// keeps a pick from being added twice.
        /// </summary>
        private bool ContainsItem(object list, object item)
        {
            string sItem = item.toVString().Trim();
            return list.toVString().split(xSeparatorChar.ToString()).Any(x => x.Trim() == sItem);
        }

        public event EventHandler xEditValueChanged;
        private void checkedCombo_EditValueChanged(object sender, EventArgs e)
        {
            string sTag = $"{sender.CastToModel<Control>().Tag}";

            if (sTag == "")
            {
                if (xSYNCEditValue)
                    setEditValue(memoEdit, checkedCombo.EditValue, true);
                else
                {
                    // Merges by exact string: memo "A,B" with drop-down "B,C" finds "C" as new and
                    // gives "A,B,C". Items are compared untrimmed, and duplicates among the new
                    // ones are dropped by Distinct.
                    string bf = memoEdit.EditValue.toVString();
                    string af = checkedCombo.EditValue.toVString();

                    List<string> lstMemo = bf.split(xSeparatorChar.ToString()).ToList();
                    List<string> lstCheckCombo = af.split(xSeparatorChar.ToString()).ToList();

                    List<string> lstMoiThem = lstCheckCombo.Where(x => !lstMemo.Contains(x)).Distinct().ToList();
                    if (lstMoiThem.Any()) lstMemo.AddRange(lstMoiThem);

                    memoEdit.EditValue = string.Join(xSeparatorChar.toVString(), lstMemo.ToArray()).trimStartEnd(xSeparatorChar.toVString());

                    // Silently clears the drop-down so this handler does not run again on its own
                    // reset.
                    setEditValue(checkedCombo, "", false);
                }
            }
        }

        private void MemoEdit_EditValueChanged(object sender, EventArgs e)
        {
            string tag = $"{sender.CastToModel<Control>().Tag}";

            if (tag == "")
            {
                // UrlChanged is raised with this control as sender, then xEditValueChanged with
                // the memo as sender, for every memo change not marked silent.
                OnUrlChanged();

                if (xEditValueChanged != null) xEditValueChanged(sender, e);
            }
        }

        public event EventHandler UrlChanged;
        void OnUrlChanged()
        {
            if (UrlChanged != null)
                UrlChanged(this, new EventArgs());
        }

        /// <summary>
        /// A list data source reads keyOfRow from the selected row object through
        /// O.GetValueProperty; otherwise the selected DataRowView row is used. A missing column or
        /// a sender that is not a SearchLookUpEdit shows a message box and returns null.
        /// </summary>
        private object GetSelectValue(object objSender, string keyOfRow)
        {
            if (objSender is SearchLookUpEdit)
            {
                if (objSender.CastToModel<SearchLookUpEdit>().Properties.DataSource.IsList())
                {
                    object myRow = objSender.CastToModel<SearchLookUpEdit>().GetSelectedDataRow();

                    if (myRow.IsNotNull())
                        return O.GetValueProperty(myRow, keyOfRow);
                    else
                        return null;
                }

                DataRow row = GetSelectDataRow(objSender);
                if (row != null)
                {
                    if (row.Table.Columns.Contains(keyOfRow))
                        return row[keyOfRow];
                    else
                    {
                        XtraMessageBox.Show("Không tìm thấy [keyOfRow]: " + keyOfRow);
                        return null;
                    }
                }
                return null;
            }
            else
            {
                XtraMessageBox.Show("Không phải đối tượng SearchLookUpEdit");
                return null;
            }
        }

        /// <summary>
        /// Returns null when nothing is selected or the selected row is not a DataRowView, and
        /// throws for any sender that is not a SearchLookUpEdit.
        /// </summary>
        private DataRow GetSelectDataRow(object objSender)
        {
            if (objSender.IsTypeOf2<SearchLookUpEdit>().IsFasle())
                throw new Exception("Không phải đối tượng evExpress.XtraEditors.SearchLookUpEdit");

            return (((SearchLookUpEdit)objSender).GetSelectedDataRow() as DataRowView)?.Row;
        }
        #endregion
    }
}
