/*
 * Builds a test-count report for a date range. On Shown, both date editors are set to one day.
 * Clicking the button of type btnThem (captioned "Xem") loads the records and feeds two grids: a
 * per-test total list in gridTH, and a table in gridTHNgay with one row per date and note and one
 * numeric column per test. The test name in gridTH is not stored in the data; it is looked up for
 * each row when the grid draws it.
 */
using DevExpress.XtraEditors;
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using PELBETOR.Mitevik.Xetnghiem.Entities;
using System.Windows.Forms;
using PELBETOR.CtrlDev;
using PELBETOR.XControl;
using PELBETOR.Common;
using DevExpress.XtraGrid.Columns;
using DevExpress.Utils;
using PELBETOR.Model.Mitevik.Dental.OnForm;
using PELBETOR.ClsPostgres;

namespace PELBETOR.Mitevik.Xetnghiem.Forms
{
    public partial class XFrmBCPsxetnghiem : Form
    {
        /// <summary>
        /// Only the type of this instance is used, to derive the gridTH columns and their captions.
        /// </summary>
        psxetnghiem eBaocao { get; set; }
        public XFrmBCPsxetnghiem(Login login)
        {
            InitializeComponent();
            InitializeForms();
            InitializeEvents();
        }

        private void InitializeForms()
        {
            eBaocao = new psxetnghiem();
            ClsGridView.InitGridControl(gridTH, eBaocao.GetType());
            string[] fieldNames = new string[] { "maxn", "soluong" };
            var attrCaptions = FindPELBETORAttribute.GetDicFieldDescriptionOfType(eBaocao.GetType());

            // If "maxn" or "soluong" has no described field in the type, this indexer throws
            // KeyNotFoundException.
            var dicDatas = fieldNames.ToDictionary(
                x => x,
                y => attrCaptions[y]
                );
            ClsGridView.changeCaption(gridTH, dicDatas);
            ClsGridView.SetVisibleTrueAndReIndex(gridTH, dicDatas.Select(x => x.Key).ToArray());

            // The "tenxn" column has no data field; the CustomUnboundColumnData handler below
            // supplies its value.
            ClsGridView.addUnboundColumn(gridTHView, "tenxn", "Tên xét nghiệm", 1);
        }

        private void InitializeEvents()
        {
            Shown += (sender, e) =>
            {
                xButton.autoSize();
                this.tungayDateEdit.EditValue = CmdPgSQL.DATESYS;
                // This line reads tungayDateEdit after it is assigned, so both editors start on
                // the same date.
                this.denngayDateEdit.EditValue = this.tungayDateEdit.DateTime;
            };

            xButton.xAllButton_EvtClick += (sender, e) =>
            {
                try
                {
                    switch (sender.xBtnClicked)
                    {
                        case v_xBtnClicked.btnThem:
                            var lBCTH = LabDataAccess.LoadBCPsxetnghiems(tungayDateEdit.DateTime, denngayDateEdit.DateTime);

                            // Records are merged per test code; two rows for one code with
                            // quantities 3 and 5 become one row with 8.
                            var listBCTH = lBCTH.GroupBy(x => x.maxn).Select(grp =>
                            new psxetnghiem { maxn = grp.Key, soluong = grp.Sum(x => x.soluong) }).ToList();
                            ClsGridView.ChangeDataSource(gridTH, listBCTH);

                            DataTable dtTHNgay = new DataTable();
                            dtTHNgay.Columns.Add("NGÀY KHÁM", typeof(string));
                            Dictionary<string, string> dicColumn = new Dictionary<string, string>();
                            // Each distinct code gets a decimal column titled by its catalog
                            // description, and dicColumn maps the code to that column. Two codes
                            // with the same description make Columns.Add throw, and the catch
                            // below reports it.
                            lBCTH.GroupBy(x => x.maxn).ForEachIfNotNull(grp =>
                            {
                                var columnName = LabDataAccess.TestCatalog.GetDiengiai(grp.Key);
                                dtTHNgay.Columns.Add(columnName, typeof(decimal));
                                dicColumn.Add(grp.Key, columnName);
                            });
                            // Records with the same date and an empty note share a key. A
                            // non-empty note is appended after ";", so each note on a date gets
                            // its own row.
                            lBCTH.GroupBy(x => x.ngayxn.toStringChuan() + (x.ghichu.IsEmpty() ? "" : ";") + x.ghichu).OrderBy(grp => grp.First().ngayxn).ForEachIfNotNull(grp =>
                            {
                                var row = dtTHNgay.NewRow();
                                row["NGÀY KHÁM"] = grp.Key;

                                dicColumn.ForEachIfNotNull(x =>
                                {
                                    // A test with no records in this row gets 0 from Sum, not a
                                    // null cell.
                                    row[x.Value] = grp.Where(y => y.maxn == x.Key).Sum(y => y.soluong);
                                });

                                dtTHNgay.Rows.Add(row);
                            });

                            gridTHNgay.DataSource = dtTHNgay;
                            ClsGridView.SetUsuallyStyle(gridTHNgay);
                            // Column 0 is the date/note key column, so it stays pinned while
                            // scrolling.
                            ClsGridView.FixLeftColumn(gridTHNgay, 0);
                            ClsGridView.AddTotalSumaryAuto(gridTHNgay);
                            ClsGridView.BestFixColumn(gridTHNgay);

                            break;
                        case v_xBtnClicked.btnThoat:
                            Dispose(true);
                            Close();
                            break;
                        default:
                            break;
                    }
                }
                catch (Exception ex)
                {
                    // An exception in any button case shows the clicked button's caption in bold
                    // with the error.
                    XMsgBox.Error("Lỗi thao tác {0}".toVFormat(sender.Button.Text.ToHTMLBold()), ex);
                }

            };

            gridTHView.CustomUnboundColumnData += (sender, e) =>
            {
                var gridView = sender.CastToModel<DevExpress.XtraGrid.Views.Grid.GridView>();
                // Only reads of "tenxn" are handled; the name is looked up from the row's maxn
                // value in the bound list.
                if (e.IsGetData && e.Column.FieldName == "tenxn")
                {
                    e.Value = LabDataAccess.TestCatalog.GetDiengiai(ClsGridView.GetListSourceRowCellValue(gridView, e, "maxn").toVString());
                }
            };
        }
    }
}
