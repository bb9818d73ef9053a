/*
 * Shows a report of test results for a chosen date range in a grid. The constructor calls
 * InitializeComponent first, because InitializeForms and InitializeEvents both use the controls it
 * creates. InitializeForms sets up the grid columns, the footer label and the default dates.
 * InitializeEvents wires the buttons. Clicking the button captioned Xem fetches the rows between
 * the two dates, rebinds the grid and rewrites two footer counts, and the close button disposes
 * and closes the form.
 */
namespace PELBETOR.Mitevik.Dental.Forms
{
    using DevExpress.Utils;
    using DevExpress.XtraEditors;
    using DevExpress.XtraEditors.Controls;
    using DevExpress.XtraEditors.Repository;
    using DevExpress.XtraGrid;
    using DevExpress.XtraGrid.Columns;
    using DevExpress.XtraGrid.Views.Grid;
    using PELBETOR.Common;
    using PELBETOR.CtrlDev;
    using PELBETOR.Model.Mitevik.Dental.OnForm;
    using PELBETOR.Mitevik.Dental.Class;
    using PELBETOR.XControl;
    using System;
    using System.Collections.Generic;
    using System.Data;
    using System.Linq;
    using System.Windows.Forms;

    public partial class XFrmBaocao : Form
    {
        /// <summary>
        /// Created and laid out by InitializeComponent; at run time only the grid, the two date
        /// editors and the button bar are read or changed.
        /// </summary>
        private PanelControl pnlDown;
        private PanelControl pnlFill;
        private XButton xButton;
        private PanelControl pnl_F_Fill;
        private GroupControl grpThoigian;
        private LabelControl labelControl2;
        private LabelControl labelControl1;
        private DateEdit denngayDateEdit;
        private DateEdit tungayDateEdit;
        private GridControl gridBaocao;
        private GridView gridBaocaoView;

        public XFrmBaocao(Login login)
        {
            InitializeComponent();
            InitializeForms();
            InitializeEvents();
        }

        private void InitializeForms()
        {
            // Runs before the caption, format and summary calls below, which all look up grid
            // columns by field name.
            ClsGridView.InitGridControl<ReportRow>(gridBaocao);

            // Maps field names to column captions; only the fields listed here are passed to the
            // helper that sets column visibility, order and captions.
            Dictionary<string, string> _columnCaption = new Dictionary<string, string>
            {
                { "makh","Mã KH"},
                { "hoten","Họ tên"},
                { "gioitinh_dg","G.Tính"},
                { "ngaysinh","Ngày sinh"},
                { "dienthoai","Điện thoại"},
                { "tenxa","Xã,phường"},
                { "tenhuyen","Quận,huyện"},
                { "tentinh","Tỉnh,TP"},
                { "macls","Mã CLS"},
                { "tencls","Tên dịch vụ"},
                { "ketqua_amtinh","KQ Âm tính"},
                { "ketqua_duongtinh","KQ Dương tính"},
                { "ketqua_chiso","Chỉ số"},
            };

            ClsGridView.SetVisibleTrueAndReIndexAndChangeCaption(gridBaocao, _columnCaption);
            ClsGridView.setColumnFormat(gridBaocao, "dd/MM/yyyy", new string[] { "ngaysinh" });

            // Footer item under tencls that shows the fixed text "Tổng cộng:" as a label beside
            // the counts placed under the two result columns.
            ClsGridView.GetColumnByFileName(gridBaocao, "tencls").Summary.Add(
                                                               DevExpress.Data.SummaryItemType.Custom,
                                                               "tencls",
                                                               "Tổng cộng:");
            // The end date copies the start date, so the first Xem click covers a single day
            // unless the user edits either editor.
            tungayDateEdit.EditValue = ClsPostgres.CmdPgSQL.DATESYS;
            denngayDateEdit.EditValue = tungayDateEdit.DateTime;
        }

        private void InitializeEvents()
        {
            this.Shown += (sender, e) =>
            {
                xButton.autoSize();
            };

            xButton.xAllButton_EvtClick += (sender, e) =>
            {
                try
                {
                    // Only btnThem, the button captioned Xem, and the close button are handled;
                    // any other button value does nothing here.
                    switch (sender.xBtnClicked)
                    {
                        case v_xBtnClicked.btnThem:
                            List<ReportRow> list = DentalCatalog.GetBaocao(tungayDateEdit.DateTime, denngayDateEdit.DateTime);
                            // Both counts stay zero when the list is null or empty, so the footers
                            // then show zero.
                            int _khongdaudu = 0;
                            int _dudatieuchuan = 0;
                            if (list.IsNotNullAndAny())
                            {
                                // Counts rows whose negative or positive result text is not empty;
                                // for 5 rows where 3 have ketqua_amtinh and 2 have
                                // ketqua_duongtinh, the footers show 3 and 2 as formatted by
                                // toVString.
                                _khongdaudu = list.Where(x => x.ketqua_amtinh.IsNotEmpty()).Count();
                                _dudatieuchuan = list.Where(x => x.ketqua_duongtinh.IsNotEmpty()).Count();
                            }

                            ClsGridView.ChangeDataSource(gridBaocao, list);
                            GridColumn ketqua_amtinh = ClsGridView.GetColumnByFileName(gridBaocao, "ketqua_amtinh");
                            // Clearing first makes a repeated click replace the old count instead
                            // of stacking a second footer item; the count is fixed into the
                            // display text rather than computed by the grid.
                            ketqua_amtinh.Summary.Clear();
                            ketqua_amtinh.Summary.Add(
                                                               DevExpress.Data.SummaryItemType.Custom,
                                                               "tencls",
                                                               _khongdaudu.toVString());
                            GridColumn ketqua_duongtinh = ClsGridView.GetColumnByFileName(gridBaocao, "ketqua_duongtinh");
                            ketqua_duongtinh.Summary.Clear();
                            ketqua_duongtinh.Summary.Add(
                                                               DevExpress.Data.SummaryItemType.Custom,
                                                               "tencls",
                                                               _dudatieuchuan.toVString());


                            break;

                        case v_xBtnClicked.btnThoat:
                            Dispose(true);
                            this.Close();
                            break;
                    }
                }
                catch (Exception ex)
                {
                    // Any exception from either case is shown as an error naming the clicked
                    // button's text in bold, and the form stays open.
                    XMsgBox.Error($@"Lỗi thao tác {sender.Button.Text.ToHTMLBold()}", ex);
                }
            };
        }
    }
}
