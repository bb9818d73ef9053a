/*
 * Edits a goods catalogue through one EntityEditV2 object, which ties together the entity type,
 * the binding source, the layout editors, the main button bar, the grid and the import button bar.
 * The constructor builds the designer controls, then configures that editor, the grid columns and
 * captions and the unit lookup, then wires the handlers. Every button click goes through one
 * handler: it switches on the button, then, unless the click closed the form or returned early, it
 * reloads after save or cancel and re-locks the editors and grid. Unit descriptions in the grid
 * come from an unbound column filled row by row from each row's unit code.
 */
using System;
using System.Linq;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using DevExpress.XtraGrid.Views.Grid;
using PELBETOR.Mitevik.Xetnghiem.Entities;
using PELBETOR.Model.Mitevik.Dental.OnForm;
using PELBETOR.XForms.CtrlForm;
using PELBETOR.XControl;
using PELBETOR.Common;
using PELBETOR.CtrlDev;
using PELBETOR.Entity.Smscenter.RooDb;

namespace PELBETOR.Mitevik.Xetnghiem.Forms
{
    public partial class XFrmDmhanghoa : XtraForm
    {
        /// <summary>
        /// Created in InitializeForm; every button action in the click handler goes through it, so
        /// it must exist before InitializeFormEvent runs.
        /// </summary>
        private EntityEditV2 objEntity;
        /// <summary>
        /// Used only for its runtime type, which drives the editor, the grid columns and the
        /// caption lookup.
        /// </summary>
        private dmhanghoa eEntity = new dmhanghoa();
        #region contructor
        public XFrmDmhanghoa(Login login)
        {
            InitializeComponent();
            // Order matters: InitializeForm needs the controls built by InitializeComponent, and
            // the handlers wired next call objEntity.
            InitializeForm();
            InitializeFormEvent(); 
        }

        void InitializeForm()
        {
            this.Text = "Danh mục hàng hóa";
            var opt = new EntityEditV2Option() { vLoadDataWhenShow = XForms.CtrlForm.v_LoadDataWhenShow.idOnEditValue };
            objEntity = new EntityEditV2(this.eEntity.GetType(), 
                ClsPostgres.CmdOver.Current,
                this.dmhanghoaBindingSource,
                this.layoutControl,
                this.xButton,
                this.gridData,
                this, xButtonImports,opt);
            objEntity.CheckPgTable();

            objEntity.SetReadOnlyControl();

            ClsGridView.InitGridControl(this.gridData, objEntity.Type);
            // Only these two fields become visible grid columns, sorted by mahh, each captioned
            // with its description from the entity.
            var cols = new[] { "mahh", "tenhh" };
            var attrCaptions = FindPELBETORAttribute.GetDicFieldDescriptionOfType(this.eEntity.GetType());
            var dic = cols.ToDictionary(x => x, y => attrCaptions[y]);

            ClsGridView.changeCaption(this.gridData, dic);
            ClsGridView.SetVisibleTrueAndReIndex(this.gridData, dic.Select(x => x.Key).ToArray());
            ClsGridView.AddSort(this.gridData, "mahh", DevExpress.Data.ColumnSortOrder.Ascending);

            // Added after the grid setup, so maso_donvitinh gets a layout caption but stays out of
            // the visible grid columns set above.
            dic.Add("maso_donvitinh", attrCaptions["maso_donvitinh"]);// br dưới là add caption nêm phải add
            objEntity.SetCaptionLayoutControlItem(dic); //set từ entity

            //load combobox data 

            this.maso_donvitinhLookupEdit.Properties.DataSource = LabDataAccess.Dmdonvitinh.GetDanhmucs();
            // The bound field stores the unit's maso while the editor shows its diengiai.
            this.maso_donvitinhLookupEdit.Properties.ValueMember = "maso";
            this.maso_donvitinhLookupEdit.Properties.DisplayMember= "diengiai";
            // Placed at index 2, after mahh and tenhh; its values come from the
            // CustomUnboundColumnData handler below.
            ClsGridView.addUnboundColumn(this.gridDataView, "diengiai_donvitinh", "Đơn vị tính", 2);
        }

        void InitializeFormEvent()
        {
            xButton.xAllButton_EvtClick += (XButtonClick sender, EventArgs e) =>
            {
                try
                {
                    switch (sender.xBtnClicked)
                    {
                        case v_xBtnClicked.btnThem:
                            objEntity.SetAddNew();
                            xButton.XButtonState = BtnStateEnum.Sua;

                            objEntity.FocusControl(v_FocusControl.xAll);
                            break;
                        case v_xBtnClicked.btnSua:
                            xButton.XButtonState = BtnStateEnum.Sua;

                            // Unlike add, which focuses with xAll, editing focuses with xNotKey.
                            objEntity.FocusControl(v_FocusControl.xNotKey);
                            break;
                        case v_xBtnClicked.btnLuu:
                            // An early return leaves the button state as it was and also skips the
                            // reload and re-lock after the switch.
                            if (objEntity.CheckIsEmptyPropertyClass().IsFasle())
                            {
                                return;
                            }
                            var type = objEntity.CurrentAs<dmtemplates>().IsNotNull();

                            // XSaveEnum picks insert or update; a duplicate primary key returns
                            // before inserting, and if it is neither value nothing is written but
                            // the state still returns to Xem.
                            if (xButton.XSaveEnum == BtnSaveEnum.SaveAsNew)
                            {
                                if (objEntity.IsDuplicateRecordByPrimaryKey())
                                {
                                    return;
                                }
                                objEntity.InsertPg();
                            }
                            else if (xButton.XSaveEnum == BtnSaveEnum.SaveAsEdit)
                            {
                                objEntity.UpdatePg();
                            }
                            xButton.XButtonState = BtnStateEnum.Xem;
                            break;
                        case v_xBtnClicked.btnBoqua:
                            if (XMsgBox.Ques("Chắc chắn bỏ qua các giá trị thay đổi.?", this))
                            {
                                // The data itself is reloaded after the switch by LoadData(-1),
                                // which runs for cancel and save.
                                objEntity.SetOidOfCurrent();
                                xButton.XButtonState = BtnStateEnum.Xem;
                            }
                            else return;
                            break;
                        case v_xBtnClicked.btnXoa:
                            if (XMsgBox.Ques("Chắc chắn xóa dữ liệu đang chọn.?", this))
                            {
                                objEntity.DeletePg();
                                // The database row is deleted first, then the selected grid row is
                                // removed to match.
                                gridDataView.DeleteSelectedRows();
                               xButton.XButtonState = BtnStateEnum.Xem;
                            }
                            break;
                        case v_xBtnClicked.btnExcel:
                            break;
                        case v_xBtnClicked.btnThoat:
                            this.Dispose(true);
                            this.Close();
                            break;
                           
                    }
                    // Skipped on close, since the form has already been disposed.
                    if (sender.xBtnClicked != v_xBtnClicked.btnThoat)
                    {
                        if (sender.xBtnClicked == v_xBtnClicked.btnBoqua || sender.xBtnClicked == v_xBtnClicked.btnLuu)
                        {
                            objEntity.LoadData(-1);
                        }
                        objEntity.SetReadOnlyControl();
                        objEntity.LockGridEdit(); 
                    }
                }
                catch (Exception ex)
                {
                    // The message names the clicked button's caption in bold.
                    XMsgBox.Error("Lỗi thao tác "+sender.Button.Text.ToHTMLBold(), ex);
                }
            };
            
            gridDataView.CustomUnboundColumnData += (sender, e) => 
            {
                var grdView = sender.CastToModel<GridView>();
              
                // Fills only on reads of this column, looking up the description from the row's
                // maso_donvitinh, one lookup per displayed cell.
                if (e.IsGetData && e.Column.FieldName == "diengiai_donvitinh")
                {
                    e.Value = LabDataAccess.Dmdonvitinh.GetDiengiai(ClsGridView.GetListSourceRowCellValue(grdView, e, "maso_donvitinh").toVString());
                }
            };
        }
   
        #endregion
    }
    
}
