/*
 * Shows a stock report of import or export documents for a date range, depending on the kind
 * passed in. The constructor builds both grids from the entity types' field descriptions and then
 * wires events. When the form is shown, both date pickers are set to CmdPgSQL.DATESYS. The view
 * button runs one query and loads the document summary into gridTH and the item lines into gridCT.
 * Item name and unit in the line grid come from unbound columns filled by a shared handler.
 */
using PELBETOR.Common;
using PELBETOR.CtrlDev;
using PELBETOR.Mitevik.Xetnghiem.Entities;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using DevExpress.XtraGrid.Columns;
using PELBETOR.Model.Mitevik.Dental.OnForm;

namespace PELBETOR.Mitevik.Xetnghiem.Forms
{
    public partial class XFrmBCHanghoa : Form
    {
        /// <summary>
        /// These instances exist only so their runtime types can drive grid column setup and
        /// caption lookup.
        /// </summary>
        cthanghoa eTH { get; set; }
        pshanghoa eCT { get; set; }
        /// <summary>
        /// Chooses import or export; it sets the title and is passed to the report query.
        /// </summary>
        v_HanghoaLoaiXN v_HanghoaLoaiXN { get; set; }

        public XFrmBCHanghoa(Login login, v_HanghoaLoaiXN v_HanghoaLoaiXN)
        {
            InitializeComponent();
            this.v_HanghoaLoaiXN = v_HanghoaLoaiXN;
            this.InitializeForms();
            this.InitializeEvents();
        }

        private void InitializeForms()
        {
            // Any value other than Import gets the export title.
            this.Text = "Báo cáo - " + (this.v_HanghoaLoaiXN == v_HanghoaLoaiXN.Import ? "Nhập kho" : "Xuất kho");
            eTH = new cthanghoa();
            eCT = new pshanghoa();
            InitializeGridTH();
            InitializeGridCT();
        }

        private void InitializeEvents()
        {
            // On first display, sizes the button bar and then sets both dates to DATESYS, so the
            // default range is a single day.
            Shown += (sender, e) =>
            {
                xButton.autoSize();
                tungayDateEdit.EditValue = PELBETOR.ClsPostgres.CmdPgSQL.DATESYS;
                denngayDateEdit.EditValue = tungayDateEdit.DateTime;
            };

            xButton.xAllButton_EvtClick += (XControl.XButtonClick sender, EventArgs e) =>
            {
                try
                {
                    XControl.v_xBtnClicked v_XBtnClicked = sender.xBtnClicked;
                    switch (v_XBtnClicked)
                    {
                        case XControl.v_xBtnClicked.btnThem:
                            // btnThem is the button captioned "Xem" in the designer; one query
                            // returns both the summary rows and the line rows.
                            bcpshanghoa bc = LabDataAccess.LoadBCPshanghoas(this.tungayDateEdit.DateTime, this.denngayDateEdit.DateTime, v_HanghoaLoaiXN);
                            ClsGridView.ChangeDataSource(this.gridTH, bc.Cthanghoas);
                            ClsGridView.ChangeDataSource(this.gridCT, bc.Pshanghoas);
                            break;
                        case XControl.v_xBtnClicked.btnThoat:
                            this.Dispose(true);
                            this.Close();
                            break;
                    }
                }
                catch (Exception ex)
                {
                    // Any failure is shown with the clicked button's caption in bold, and the form
                    // stays open.
                    XMsgBox.Error("Lỗi thao tác {0}".toVFormat(sender.Button.Text.ToHTMLBold()), ex);
                }
            };

            // Supplies the values for the unbound tenhh and diengiai_donvitinh columns added in
            // InitializeGridCT.
            gridCTView.CustomUnboundColumnData += (sender, e) =>
            {
                Call.MahhCustomColumnDataEventHandler(sender, e);
            };
        }

        private void InitializeGridTH()
        {
            ClsGridView.InitGridControl(gridTH, eTH.GetType());
            string[] attrArr = new[] { "soct", "ngayxn", "ghichu" };
            Dictionary<string, string> attrCaptions = FindPELBETORAttribute.GetDicFieldDescriptionOfType(eTH.GetType());
            // Keeps attrArr order; if a listed field has no description, the indexer throws
            // KeyNotFoundException and the form cannot be built.
            Dictionary<string, string> attrDictionary = attrArr.ToDictionary(x => x, y => attrCaptions[y]);
            ClsGridView.changeCaption(this.gridTH, attrDictionary);
            ClsGridView.SetVisibleTrueAndReIndex(gridTH, attrDictionary.Select(x=>x.Key).ToArray());
        }
        private void InitializeGridCT()
        {
            ClsGridView.InitGridControl(gridCT, eCT.GetType());
            string[] attrArr = new[] { "soct", "ngayxn", "mahh","solo","handung","dongia","soluong" };
            Dictionary<string, string> attrCaptions = FindPELBETORAttribute.GetDicFieldDescriptionOfType(eCT.GetType());
            Dictionary<string, string> attrDictionary = attrArr.ToDictionary(x => x, y => attrCaptions[y]);
            ClsGridView.changeCaption(this.gridCT, attrDictionary);
            ClsGridView.SetVisibleTrueAndReIndex(gridCT, attrDictionary.Select(x => x.Key).ToArray());
            // Indexes 3 and 4 follow mahh, which is third in attrArr, so the name and unit sit
            // next to the item code.
            ClsGridView.addUnboundColumn(gridCTView, "tenhh", "Tên hàng hóa", 3);
            ClsGridView.addUnboundColumn(gridCTView, "diengiai_donvitinh", "ĐVT", 4);
            // Shows the handung value as a date only.
            ClsGridView.setColumnFormat(gridCT, "dd/MM/yyyy", "handung");
        }
    }
}
