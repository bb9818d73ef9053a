using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;
using System.Data;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.XtraLayout;
using Newtonsoft.Json;
using PELBETOR.Adapter.Common;
using PELBETOR.ClsPostgres;
using PELBETOR.Common;
using PELBETOR.Common.Gas;
using PELBETOR.CtrlDev;
using PELBETOR.SQLPg;
using PELBETOR.XControl;

namespace PELBETOR.XForms.CtrlForm
{
    /// <summary>
    /// Whether the catalogue loads its rows when the form is shown. The names the forms call stand
    /// for one of the two meanings.
    /// </summary>
    public enum v_LoadDataWhenShow
    {
        /// <summary>
        /// Many aliases map to two values. Only Normal makes the editor load rows on Shown.
        /// </summary>
        Normal = 0, Yes = Normal, TRUE = Normal, Show = Normal, vOK = Normal, defaut = Normal, Async = Normal,
        APPEND = Normal, DoCheckPgTabel = Normal, idOnEditValue = Normal,
        None = 1, No = None, NoLoaded = None, Off = None, llNone = None, v_NoLoadData = None,
    }

    /// <summary>Which control takes the focus: the first or last editor, the first editor past the key, or the grid.</summary>
    public enum v_FocusControl
    {
        /// <summary>
        /// All aliases fold into four behaviours, and FocusControl's switch handles them.
        /// </summary>
        FirstControl = 0, Default = FirstControl, Add = FirstControl, AddNew = FirstControl, FocusControlFirst = FirstControl,
        FocusFirst = FirstControl, FocusFormActive = FirstControl, FstVisibleEnbledEditText = FirstControl, Layout1 = FirstControl,
        MaControl = FirstControl, Top = FirstControl, TxtMa = FirstControl, focus_MaKH = FirstControl, vFC_txtInfo1 = FirstControl,
        xAll = FirstControl, Current = FirstControl, focus_Editing = FirstControl, detailInformation = FirstControl, HotroControl = FirstControl,
        LastControl = 1, Last = LastControl, FocusControlLast = LastControl, LstVisibleEnbledEditText = LastControl,
        xNotKey = 2, Edit = xNotKey, FocusSecond = xNotKey, vFC_txtInfo2 = xNotKey,
        Grid = 3, gridData = Grid, FocusXTraGridControl = Grid,
    }

    public class EntityEditV2Option
    {
        public v_LoadDataWhenShow vLoadDataWhenShow { get; set; } = v_LoadDataWhenShow.Normal;
    }

    /// <summary>
    /// The catalogue editor under every catalogue form: the grid lists the table of the entity,
    /// the layout's editors edit the focused row through the binding source, and the buttons of
    /// the form insert, update and delete it by oid. The import tab writes a template (.csv),
    /// checks a chosen file's columns and inserts its rows.
    /// </summary>
    public class EntityEditV2
    {
        private readonly CmdPgSQLOver cmdOver;
        private readonly BindingSource bindingSource;
        private readonly LayoutControl layoutControl;
        private readonly XButton xButton;
        private readonly GridControl gridData;
        private readonly Form form;
        private readonly EntityEditV2Option option;

        public Type Type { get; private set; }
        /// <summary>
        /// -1 means no row to refocus. LoadData focuses the grid row whose oid equals this value.
        /// </summary>
        public long OidOfCurrent { get; private set; } = -1;

        public EntityEditV2(Type type, CmdPgSQLOver cmdOver, BindingSource bindingSource, LayoutControl layoutControl, XButton xButton,
            GridControl gridData, Form form, XButton xButtonImports, EntityEditV2Option option)
        {
            this.Type = type;
            // A null connection falls back to CmdOver.Current.
            this.cmdOver = cmdOver ?? CmdOver.Current;
            this.bindingSource = bindingSource;
            this.layoutControl = layoutControl;
            this.xButton = xButton;
            this.gridData = gridData;
            this.form = form;
            this.option = option ?? new EntityEditV2Option();
            // Rows follow grid focus only while viewing, so a row being edited is not replaced by
            // moving the focus.
            View.FocusedRowChanged += (sender, e) => { if (xButton.XButtonState == BtnStateEnum.Xem) ShowFocusedRow(); };
            // With None, the form has to call LoadData itself.
            if (this.option.vLoadDataWhenShow == v_LoadDataWhenShow.Normal) form.Shown += (sender, e) => LoadData();
            if (xButtonImports != null) xButtonImports.xAllButton_EvtClick += ImportClick;
        }

        private GridView View => gridData.MainView as GridView;
        private object Current => bindingSource.Current;
        private string Table => Type.OfTable();

        /// <summary>
        /// A key is any property marked IsPrimaryKey in PELBETORAttribute or marked [Key], for
        /// example dmnhanvien.TaiKhoan.
        /// </summary>
        private IEnumerable<PropertyInfo> KeyProperties =>
            Type.GetProperties().Where(p => p.GetCustomAttributes(typeof(PELBETORAttribute), true).Cast<PELBETORAttribute>().Any(a => a.IsPrimaryKey)
                || p.GetCustomAttributes(typeof(KeyAttribute), true).Any());

        private static long OidOf(object obj) => Convert.ToInt64(obj.GetValueProperty("oid").toDecimal());
        /// <summary>
        /// A type without oid is left untouched. The value is converted to the property's own type,
        /// such as int.
        /// </summary>
        private static void SetOid(object obj, long oid) => obj.GetProperty("oid")?.SetValue(obj, Convert.ChangeType(oid, obj.GetProperty("oid").PropertyType));

        /// <summary>The editors of the layout, bound to the entity, top to bottom then left to right.</summary>
        private List<BaseEdit> Editors
        {
            get
            {
                var lst = new List<BaseEdit>();
                Action<Control> walk = null;
                // Recursion stops at an editor, so controls inside an editor are not collected.
                walk = c => { foreach (Control x in c.Controls) { if (x is BaseEdit edit) lst.Add(edit); else walk(x); } };
                walk(layoutControl);
                // Top and Left are relative to each editor's parent, so editors in different
                // groups are ordered by their local positions.
                return lst.OrderBy(x => x.Top).ThenBy(x => x.Left).ToList();
            }
        }

        /// <summary>
        /// Only the first binding counts. An unbound control gives "", which matches no property.
        /// </summary>
        private static string BoundField(Control c) => c.DataBindings.Count > 0 ? c.DataBindings[0].BindingMemberInfo.BindingField : "";

        public void CheckPgTable()
        {
            try
            {
                // PgCheckType runs first, then the older check adds the GroupName-described
                // columns.
                new PgCheckType(cmdOver, Type).CheckPgTable();
                // Columns described only by [Display(GroupName)] come from the older check.
                cmdOver.check(Type);
            }
            catch (Exception ex)
            {
                throw CommonMethod.LogException(ex, new StackFrame().GetMethod(), Type);
            }
        }

        public void LoadData(long oid = -1)
        {
            try
            {
                // An oid of 0 or less keeps the previous OidOfCurrent, so a plain reload refocuses
                // the same row.
                if (oid > 0) OidOfCurrent = oid;
                // Ordered by oid, so list index i is row handle i as long as the view keeps the
                // data's order.
                var dt = cmdOver.GetDataTable(" SELECT * FROM " + Table + " ORDER BY oid ");
                // The JSON round trip turns the DataTable into a List of Type, so column names
                // must match the entity's properties.
                var list = (IList)JsonConvert.DeserializeObject(JsonConvert.SerializeObject(dt), typeof(List<>).MakeGenericType(Type));
                gridData.DataSource = list;
                View.RefreshData();
                // When no row has OidOfCurrent, the focus stays where the grid put it.
                for (int i = 0; i < list.Count; i++)
                    if (OidOf(list[i]) == OidOfCurrent) View.FocusedRowHandle = i;
                ShowFocusedRow();
            }
            catch (Exception ex)
            {
                throw CommonMethod.LogException(ex, new StackFrame().GetMethod(), oid);
            }
        }

        private void ShowFocusedRow()
        {
            var row = View.GetFocusedRow();
            // An empty grid shows a fresh entity. This needs Type to have a parameterless
            // constructor.
            bindingSource.DataSource = row ?? Activator.CreateInstance(Type);
        }

        public void SetAddNew()
        {
            bindingSource.DataSource = Activator.CreateInstance(Type);
        }

        public T CurrentAs<T>()
        {
            WriteBindings();
            // Typed values are written first. A current object that is not a T gives default(T).
            return Current is T t ? t : default(T);
        }

        /// <summary>Moves the values typed in the editors into the entity.</summary>
        private void WriteBindings()
        {
            // An empty editor leaves the entity as it is (Mono's binding would write DBNull into it).
            foreach (var edit in Editors.Where(x => x.EditValue != null && x.EditValue != DBNull.Value))
                foreach (Binding b in edit.DataBindings) b.WriteValue();
            // Commits the binding source's pending edit after the per-binding writes.
            bindingSource.EndEdit();
        }

        public void SetOidOfCurrent()
        {
            // A null current row leaves OidOfCurrent unchanged.
            if (Current != null) OidOfCurrent = OidOf(Current);
        }

        /// <summary>The key and every column that may not be empty must have a value.</summary>
        public bool CheckIsEmptyPropertyClass()
        {
            WriteBindings();
            var keys = KeyProperties.ToList();
            foreach (var pro in Type.GetProperties())
            {
                var att = pro.GetCustomAttributes(typeof(PELBETORAttribute), true).Cast<PELBETORAttribute>().FirstOrDefault();
                // Keys are always checked. Other properties are checked only when they carry a
                // PELBETORAttribute with IsEmpty false.
                if (!keys.Contains(pro) && (att == null || att.IsEmpty)) continue;
                // Whitespace counts as empty, so " " fails.
                if (pro.GetValue(Current, null).toVString().Trim().IsNotEmpty()) continue;
                string caption = att?.field_description.IsNotEmpty() == true ? att.field_description : pro.Name;
                XMsgBox.Warn("[{0}] không thể rỗng.".toVFormat(caption), form);
                // Focuses the first editor bound to that property, if any.
                Editors.FirstOrDefault(x => BoundField(x).forceEqual(pro.Name))?.Focus();
                // Stops at the first empty field, so one warning is shown per check.
                return false;
            }
            return true;
        }

        private bool ExistsByKey()
        {
            var keys = KeyProperties.ToList();
            // A type with no key never counts as a duplicate.
            if (keys.Count == 0) return false;
            var prms = new Hashtable();
            // Builds one parameter per key, @k0, @k1 and so on, against lower-cased names.
            // TaiKhoan becomes "taikhoan = @k0".
            string where = string.Join(" AND ", keys.Select((p, i) => { prms.Add("@k" + i, p.GetValue(Current, null)); return p.Name.ToLower() + " = @k" + i; }));
            return cmdOver.GetDataTable(" SELECT 1 FROM " + Table + " WHERE " + where, prms).Rows.Count > 0;
        }

        public bool IsDuplicateRecordByPrimaryKey()
        {
            if (!ExistsByKey()) return false;
            var keys = KeyProperties.ToList();
            XMsgBox.Warn("Mã [{0}] đã tồn tại.".toVFormat(string.Join(", ", keys.Select(p => p.GetValue(Current, null).toVString()))), form);
            return true;
        }

        public long InsertPg()
        {
            try
            {
                // The trailing ";" is stripped so RETURNING joins the same statement: "INSERT …;"
                // becomes "INSERT … RETURNING oid;".
                string sql = Current.CreateSQLInsertAllFields().TrimEnd().TrimEnd(';') + " RETURNING oid;";
                OidOfCurrent = Convert.ToInt64(cmdOver.ExecuteScalarSQL(sql).toDecimal());
                // The new oid is written back so a later update or delete of Current hits this
                // row.
                SetOid(Current, OidOfCurrent);
                return OidOfCurrent;
            }
            catch (Exception ex)
            {
                throw CommonMethod.LogException(ex, new StackFrame().GetMethod(), Type);
            }
        }

        public long UpdatePg()
        {
            try
            {
                // Updates by Current's oid, so Current must be the saved row.
                cmdOver.ExecuteSQL(Current.CreateSQLUpdateAllFieldsByOid(v_Datetime.Now_Datetime));
                OidOfCurrent = OidOf(Current);
                return OidOfCurrent;
            }
            catch (Exception ex)
            {
                throw CommonMethod.LogException(ex, new StackFrame().GetMethod(), Type);
            }
        }

        public void DeletePg()
        {
            try
            {
                cmdOver.ExecuteSQL(Current.CreateSQLDeleteByOid());
                // The deleted row no longer exists, so the next LoadData has no row to refocus.
                OidOfCurrent = -1;
            }
            catch (Exception ex)
            {
                throw CommonMethod.LogException(ex, new StackFrame().GetMethod(), Type);
            }
        }

        /// <summary>Editors are read-only while viewing; while editing a saved row its key stays read-only.</summary>
        public void SetReadOnlyControl()
        {
            bool view = xButton.XButtonState == BtnStateEnum.Xem;
            // While adding, the key stays editable. It is locked only in SaveAsEdit.
            var keys = KeyProperties.Select(x => x.Name).ToList();
            foreach (var edit in Editors)
                edit.Properties.ReadOnly = view || (xButton.XSaveEnum == BtnSaveEnum.SaveAsEdit && keys.Any(k => k.forceEqual(BoundField(edit))));
        }

        /// <summary>The list cannot change rows while a row is being edited.</summary>
        public void LockGridEdit()
        {
            gridData.Enabled = xButton.XButtonState == BtnStateEnum.Xem;
        }

        public void FocusControl(v_FocusControl vFocusControl)
        {
            // Only visible, editable editors can take the focus, so call this after
            // SetReadOnlyControl. With none, nothing is focused.
            var editors = Editors.Where(x => x.Visible && !x.Properties.ReadOnly).ToList();
            var keys = KeyProperties.Select(x => x.Name).ToList();
            Control target;
            switch (vFocusControl)
            {
                case v_FocusControl.Grid: target = gridData; break;
                case v_FocusControl.LastControl: target = editors.LastOrDefault(); break;
                case v_FocusControl.xNotKey: target = editors.FirstOrDefault(x => !keys.Any(k => k.forceEqual(BoundField(x)))); break;
                default: target = editors.FirstOrDefault(); break;
            }
            target?.Focus();
        }

        /// <summary>Captions of the layout items by the field their editor is bound to.</summary>
        public void SetCaptionLayoutControlItem(Dictionary<string, string> dicCaptions)
        {
            if (dicCaptions.IsNullOrNotAny()) return;
            // Only items directly under Root are renamed. Items inside nested groups keep their
            // captions.
            foreach (var item in layoutControl.Root.Items.OfType<LayoutControlItem>())
                if (item.Control != null && dicCaptions.ContainsKey(BoundField(item.Control)))
                    item.Text = dicCaptions[BoundField(item.Control)];
        }

        #region import
        /// <summary>
        /// One list drives the template header, the column check and the import itself. byte[]
        /// columns are never imported.
        /// </summary>
        private List<PropertyInfo> ImportFields => Type.GetProperties().Where(p => p.IsGenerateCreateSQL() && p.PropertyType != typeof(byte[])).ToList();

        private XChooseFile ChooseFile
        {
            get
            {
                Func<Control, XChooseFile> find = null;
                // Depth-first search. The first XChooseFile found is used.
                find = c => c.Controls.Cast<Control>().Select(x => x as XChooseFile ?? find(x)).FirstOrDefault(x => x != null);
                return find(form);
            }
        }

        private DataTable ReadChosenFile()
        {
            string path = ChooseFile?.xPath;
            // No chooser, an empty path or a missing file raises an error that ImportClick's catch
            // shows.
            if (path.IsEmpty() || !File.Exists(path)) throw new FileNotFoundException("Chưa chọn tập tin.", path);
            // Only the first table of the file is read.
            return ClsExcelHelper.ToDataSet(path).Tables[0];
        }

        /// <summary>Columns of the template that the file lacks; the file's first row holds the column names.</summary>
        private List<string> MissingColumns(DataTable dt)
        {
            // Header names come from the first row, trimmed and lower-cased, so " MaKH " matches
            // makh. Extra columns are ignored, and an empty file lacks every column.
            var names = dt.Rows.Count > 0 ? dt.Rows[0].ItemArray.Select(x => x.toVString().Trim().ToLower()).ToList() : new List<string>();
            return ImportFields.Select(x => x.Name.ToLower()).Where(x => !names.Contains(x)).ToList();
        }

        private void ImportClick(XButtonClick sender, EventArgs e)
        {
            try
            {
                // Thêm writes the template, Sửa checks a file, and Xóa imports it.
                switch (sender.xBtnClicked)
                {
                    case v_xBtnClicked.btnThem:
                        using (var dialog = new SaveFileDialog { FileName = Type.Name + ".csv", Filter = "CSV|*.csv" })
                        {
                            if (dialog.ShowDialog(form) != DialogResult.OK) return;
                            // Writes the header line only, with a UTF-8 BOM.
                            File.WriteAllText(dialog.FileName, string.Join(",", ImportFields.Select(x => x.Name.ToLower())) + Environment.NewLine, new System.Text.UTF8Encoding(true));
                        }
                        break;
                    case v_xBtnClicked.btnSua:
                        var missing = MissingColumns(ReadChosenFile());
                        if (missing.Any()) XMsgBox.Warn("Tập tin thiếu cột: {0}".toVFormat(string.Join(", ", missing)), form);
                        else XMsgBox.Info("Cấu trúc tập tin hợp lệ.", form);
                        break;
                    case v_xBtnClicked.btnXoa:
                        var dt = ReadChosenFile();
                        if (MissingColumns(dt).Any()) { XMsgBox.Warn("Cấu trúc tập tin không hợp lệ.", form); return; }
                        var header = dt.Rows[0].ItemArray.Select(x => x.toVString().Trim().ToLower()).ToList();
                        int count = 0;
                        // Skips the header row.
                        foreach (DataRow row in dt.Rows.Cast<DataRow>().Skip(1))
                        {
                            var entity = Activator.CreateInstance(Type);
                            foreach (var pro in ImportFields)
                            {
                                // Empty cells keep the default value. Others go through JSON, so
                                // "12" fills an int. A value that does not convert throws, and the
                                // rows already inserted stay.
                                string value = row[header.IndexOf(pro.Name.ToLower())].toVString();
                                if (value.IsNotEmpty()) pro.SetValue(entity, JsonConvert.DeserializeObject(JsonConvert.SerializeObject(value), pro.PropertyType));
                            }
                            // Current must be the row, since ExistsByKey and InsertPg read it.
                            // Rows with an empty or existing key are skipped and not counted.
                            bindingSource.DataSource = entity;
                            if (KeyProperties.Any(p => p.GetValue(entity, null).toVString().IsEmpty()) || ExistsByKey()) continue;
                            InsertPg();
                            count++;
                        }
                        // Reloads even when nothing was inserted.
                        LoadData();
                        XMsgBox.Info("Đã cập nhật {0} dòng.".toVFormat(count), form);
                        break;
                }
            }
            catch (Exception ex)
            {
                XMsgBox.Error("Lỗi thao tác {0}".toVFormat(sender.Button.Text), ex, form);
            }
        }
        #endregion
    }
}
