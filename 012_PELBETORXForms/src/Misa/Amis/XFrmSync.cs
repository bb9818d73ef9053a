/*
 * Lets the user pick a date range inside one accounting month, load patient visits into a checkbox
 * grid, and send the checked rows to MISA Amis as vouchers. InitDate and ckCaThang_CheckedChanged
 * read the month's first and last day from the Thanglv row matching strThangkt and strNamkt, so
 * those values come from the three-argument constructor. Xem fills the grid through LoadData, and
 * Đồng bộ runs Sync over the checked rows. Sync and SendBHYT share one CustomerInfo object and the
 * dtThuoc and dtCls fields, overwriting them before each VoucherOutSync call.
 */
using DevExpress.XtraEditors;
using PELBETOR.Adapter;
using PELBETOR.Adapter.Common;
using PELBETOR.Common;
using PELBETOR.Entity;
using PELBETOR.Entity.Misa.Amis;
using PELBETOR.XForms.Misa.Amis;
using System;
using System.Data;
using System.Windows.Forms;
using PELBETOR.Adapter.Misa;

namespace PELBETOR.XForms.Misa.Amis {
    /// <summary>
    /// Đồng bộ phần mềm Amis Misa
    /// </summary>
    public partial class XFrmSync : XtraForm {
        #region Khai bao bien
        /// <summary>
        /// Month and year keys, concatenated into the Thanglv filter, passed to LoadDS and copied
        /// into every CustomerInfo sent.
        /// </summary>
        private string strThangkt = "";
        private string strNamkt = "";
        /// <summary>
        /// Loaded once, in the field initializer, before either constructor body runs; the code
        /// reads its thangkt, namkt, ngaybd and ngaykt columns.
        /// </summary>
        private DataTable Thanglv = HisObj.LoadDtThangkt();
        /// <summary>
        /// Default date for both pickers; it stays default(DateTime) when the parameterless
        /// constructor is used.
        /// </summary>
        private DateTime dateNgaylv;
        private DataTable dtThuoc;
        private DataTable dtCls;
        private DataTable dtPhieuthu;

        /// <summary>
        /// A single instance reused for every voucher, so any field that differs between voucher
        /// kinds has to be reassigned before each VoucherOutSync call.
        /// </summary>
        private CustomerInvoiceInfo CustomerInfo = new CustomerInvoiceInfo();
        private MisaAdapter adapMisa = new MisaAdapter();
        #endregion

        #region Method
        public XFrmSync() {
            InitializeComponent();
        }

        public XFrmSync(string thangkt, string namkt, DateTime ngaylv) {
            InitializeComponent();
            strThangkt = thangkt;
            strNamkt = namkt;
            dateNgaylv = ngaylv;
        }
        #endregion

        #region Events
        private void XFrmSync_Load(object sender, EventArgs e) {
            InitDate();
            btnXem.Focus();
        }

        /// <summary>
        /// Sets both pickers' limits to the month's first and last day, then shows the work date in
        /// both, or the month's last day when the work date falls after it. If no Thanglv row
        /// matches, indexing [0] throws.
        /// </summary>
        private void InitDate() {
            dateEdit_ngaybd.Properties.MaxValue = Convert.ToDateTime(Thanglv.Select("thangkt = " + strThangkt + " AND namkt=" + strNamkt)[0]["ngaykt"].ToString());
            dateEdit_ngaybd.Properties.MinValue = Convert.ToDateTime(Thanglv.Select("thangkt = " + strThangkt + " AND namkt=" + strNamkt)[0]["ngaybd"].ToString());
            dateEdit_ngaykt.Properties.MaxValue = Convert.ToDateTime(Thanglv.Select("thangkt = " + strThangkt + " AND namkt=" + strNamkt)[0]["ngaykt"].ToString());
            dateEdit_ngaykt.Properties.MinValue = Convert.ToDateTime(Thanglv.Select("thangkt = " + strThangkt + " AND namkt=" + strNamkt)[0]["ngaybd"].ToString());
            if (dateNgaylv > dateEdit_ngaybd.Properties.MaxValue) {
                dateEdit_ngaybd.DateTime = dateEdit_ngaybd.Properties.MaxValue;
                dateEdit_ngaykt.DateTime = dateEdit_ngaybd.Properties.MaxValue;
            } else {
                dateEdit_ngaybd.DateTime = dateNgaylv;
                dateEdit_ngaykt.DateTime = dateNgaylv;
            }
        }
        /// <summary>
        /// All three buttons share this handler, which dispatches on the sender's Name read through
        /// reflection; a renamed button no longer matches any case and does nothing.
        /// </summary>
        private void btn_Click(object sender, EventArgs e) {
            string name = sender.GetType().GetProperty("Name").GetValue(sender, null)?.ToString() ?? "";
            switch (name) {
                case "btnXem":
                    LoadData();
                    break;
                case "btnDong":
                    this.Close();
                    break;
                case "btnDongBo":
                    Sync();
                    break;
            }
        }

        #endregion

        /// <summary>
        /// For each checked row, sends one voucher per e-invoiced receipt (two when the receipt has
        /// an insurance part), then an insurance-only voucher when the row qualifies, and finally
        /// shows either a success notice or the per-voucher results.
        /// </summary>
        private void Sync() {
            XWait.wait("Đang xử lý...", this);
            try {
                string strMsg = "";
                string strMsgErr = "";
                DataRow row;
                // With CheckBoxRowSelect these are the handles of the checked rows; GetDataRow
                // below maps each handle to its bound DataRow.
                int[] rowSelected = gview_DanhSach.GetSelectedRows();
                if (gview_DanhSach.RowCount > 0 && rowSelected.Length > 0) {
                    Option syncMisa = HisObj.OptionMisaAmis;
                    for (int i = 0; i < rowSelected.Length; i++) {
                        row = gview_DanhSach.GetDataRow(Convert.ToInt32(rowSelected.GetValue(i)));
                        this.CustomerInfo.Mabn = row["mabn"]?.ToString() ?? "";
                        this.CustomerInfo.Makb = row["makb"]?.ToString() ?? "";
                        this.CustomerInfo.Maba = row["maba"]?.ToString() ?? "";
                        this.CustomerInfo.Hotenbn = row["bn_hoten"]?.ToString() ?? "";
                        this.CustomerInfo.Diachibn = row["diachi"]?.ToString() ?? "";
                        this.CustomerInfo.Thangkt = strThangkt;
                        this.CustomerInfo.Namkt = strNamkt;

                        // Only rows carrying a receipt number take the receipt path; receipts are
                        // looked up by Maba when present, otherwise by Makb.
                        if ((row["soct"]?.ToString() ?? "") != "") {
                            dtPhieuthu = new DataTable();
                            if (string.IsNullOrEmpty(this.CustomerInfo.Maba)) {
                                dtPhieuthu = adapMisa.GetPhieuthu(this.CustomerInfo.Mabn, this.CustomerInfo.Makb, "");
                            } else {
                                dtPhieuthu = adapMisa.GetPhieuthu(this.CustomerInfo.Mabn, this.CustomerInfo.Maba, "");
                            }
                            if (dtPhieuthu.Rows.Count > 0) {
                                for (int j = 0; j < dtPhieuthu.Rows.Count; j++) {
                                    // A receipt without an e-invoice number sends nothing and adds
                                    // a line to strMsgErr, which makes the final notice list every
                                    // result.
                                    if ((dtPhieuthu.Rows[j]["sobl_hddt"]?.ToString() ?? "") != "") {
                                        this.CustomerInfo.Soct = dtPhieuthu.Rows[j]["soct"]?.ToString() ?? "";
                                        this.dtThuoc = new DataTable();
                                        this.dtCls = new DataTable();
                                        dtThuoc = adapMisa.GetThuoc(this.CustomerInfo.Mabn, this.CustomerInfo.Makb, this.CustomerInfo.Maba, this.CustomerInfo.Soct);
                                        dtCls = adapMisa.GetCLS(this.CustomerInfo.Mabn, this.CustomerInfo.Makb, this.CustomerInfo.Maba, this.CustomerInfo.Soct);
                                        // A receipt with no insurance share becomes one voucher
                                        // with flags (true, true, false, false); otherwise it
                                        // becomes two vouchers in the else branch.
                                        if (dtPhieuthu.Rows[j]["thucthubh"].toDecimal() == 0) {
                                            this.CustomerInfo.Soct = dtPhieuthu.Rows[j]["soct"]?.ToString() ?? "";
                                            this.CustomerInfo.Sobl = dtPhieuthu.Rows[j]["soct"]?.ToString() ?? "";
                                            this.CustomerInfo.Sobl_hddt = dtPhieuthu.Rows[j]["sobl_hddt"]?.ToString() ?? "";
                                            this.CustomerInfo.Quyen_hddt = dtPhieuthu.Rows[j]["quyen_hddt"]?.ToString() ?? "";
                                            this.CustomerInfo.Khct_hddt = dtPhieuthu.Rows[j]["khct_hddt"]?.ToString() ?? "";
                                            this.CustomerInfo.Tien_ct = dtPhieuthu.Rows[j]["thucthu"].toDecimal();
                                            this.CustomerInfo.Lydo = dtPhieuthu.Rows[j]["lydo"]?.ToString() ?? "";
                                            this.CustomerInfo.Manv = dtPhieuthu.Rows[j]["manv"]?.ToString() ?? "";
                                            this.CustomerInfo.Hotennv = dtPhieuthu.Rows[j]["nguoithu"]?.ToString() ?? "";
                                            // Formatted as ISO 8601 with milliseconds and offset;
                                            // an empty or unparsable ngayct throws, the catch
                                            // shows the message, and the remaining checked rows
                                            // are not sent.
                                            this.CustomerInfo.Ngayct = Convert.ToDateTime(dtPhieuthu.Rows[j]["ngayct"]?.ToString() ?? "").ToString("yyyy-MM-ddTHH:mm:ss.fffzzz");
                                            this.CustomerInfo.Ptthu = dtPhieuthu.Rows[j]["ptthu"].toDecimal();
                                            strMsg += this.CustomerInfo.Mabn + " - " + this.CustomerInfo.Makb + " - " + this.CustomerInfo.Maba + " - " + this.CustomerInfo.Soct + " : " + syncMisa.VoucherOutSync(true, true, false, false, this.CustomerInfo, dtThuoc, dtCls) + "\n";
                                        } else {
                                            // The insurance voucher uses Makb as its number and
                                            // clears the receipt fields; its amount is psbh times
                                            // the share left after psptthu, for example 1,000,000
                                            // with psptthu 20 gives 1,000,000 × 80 / 100 =
                                            // 800,000.
                                            this.CustomerInfo.Soct = this.CustomerInfo.Makb;
                                            this.CustomerInfo.Sobl = "";
                                            this.CustomerInfo.Sobl_hddt = "";
                                            this.CustomerInfo.Quyen_hddt = "";
                                            this.CustomerInfo.Khct_hddt = "";
                                            this.CustomerInfo.Lydo = "THANH TOÁN BẢO HIỂM Y TẾ";
                                            this.CustomerInfo.Tien_ct = row["psbh"].toDecimal() * ((100 - dtPhieuthu.Rows[j]["psptthu"].toDecimal()) / 100);
                                            this.CustomerInfo.Manv = "";
                                            this.CustomerInfo.Hotennv = "";
                                            this.CustomerInfo.Ngayct = Convert.ToDateTime(dtPhieuthu.Rows[j]["ngayct"]?.ToString() ?? "").ToString("yyyy-MM-ddTHH:mm:ss.fffzzz");
                                            this.CustomerInfo.Ptthu = dtPhieuthu.Rows[j]["psptthu"].toDecimal();
                                            strMsg += this.CustomerInfo.Mabn + " - " + this.CustomerInfo.Makb + " - " + this.CustomerInfo.Maba + " - " + this.CustomerInfo.Soct + " : " + syncMisa.VoucherOutSync(false, false, false, true, this.CustomerInfo, dtThuoc, dtCls) + "\n";

                                            // The receipt voucher reloads every field the
                                            // insurance voucher just overwrote before sending with
                                            // flags (true, false, true, false).
                                            this.CustomerInfo.Soct = dtPhieuthu.Rows[j]["soct"]?.ToString() ?? "";
                                            this.CustomerInfo.Sobl = dtPhieuthu.Rows[j]["soct"]?.ToString() ?? "";
                                            this.CustomerInfo.Sobl_hddt = dtPhieuthu.Rows[j]["sobl_hddt"]?.ToString() ?? "";
                                            this.CustomerInfo.Quyen_hddt = dtPhieuthu.Rows[j]["quyen_hddt"]?.ToString() ?? "";
                                            this.CustomerInfo.Khct_hddt = dtPhieuthu.Rows[j]["khct_hddt"]?.ToString() ?? "";
                                            this.CustomerInfo.Tien_ct = dtPhieuthu.Rows[j]["thucthu"].toDecimal();
                                            this.CustomerInfo.Lydo = dtPhieuthu.Rows[j]["lydo"]?.ToString() ?? "";
                                            this.CustomerInfo.Manv = dtPhieuthu.Rows[j]["manv"]?.ToString() ?? "";
                                            this.CustomerInfo.Hotennv = dtPhieuthu.Rows[j]["nguoithu"]?.ToString() ?? "";
                                            this.CustomerInfo.Ngayct = Convert.ToDateTime(dtPhieuthu.Rows[j]["ngayct"]?.ToString() ?? "").ToString("yyyy-MM-ddTHH:mm:ss.fffzzz");
                                            this.CustomerInfo.Ptthu = dtPhieuthu.Rows[j]["ptthu"].toDecimal();
                                            strMsg += this.CustomerInfo.Mabn + " - " + this.CustomerInfo.Makb + " - " + this.CustomerInfo.Maba + " - " + this.CustomerInfo.Soct + " : " + syncMisa.VoucherOutSync(true, false, true, false, this.CustomerInfo, dtThuoc, dtCls) + "\n";
                                        }
                                        // Both tables are disposed only after every voucher built
                                        // from this receipt has been sent.
                                        dtThuoc.Dispose();
                                        dtCls.Dispose();
                                    } else {
                                        strMsgErr += this.CustomerInfo.Mabn + " - " + this.CustomerInfo.Makb + " - " + this.CustomerInfo.Maba + " - " + this.CustomerInfo.Soct + " : " + "CHƯA LẬP HDDT \n";
                                    }
                                }
                            }
                        }
                        // Insurance-only voucher: needs a card number, psbh above zero, psptthu
                        // equal to zero and ketthuc above zero; it is checked independently of the
                        // receipt path, so one row can yield both kinds.
                        if ((row["mathe"]?.ToString() ?? "") != "" && row["psbh"].toDecimal() > 0 && row["psptthu"].toDecimal() == 0 && row["ketthuc"].toToInt32() > 0) {
                            strMsg += SendBHYT(row, syncMisa) + "\n";
                        }
                    }
                    // Each line of strMsg ends in the server's answer, "True" for a saved voucher. The
                    // lines are shown when a voucher failed or a receipt has no e-invoice.
                    bool daDongBoHet = strMsgErr == "" && Array.TrueForAll(strMsg.Split('\n'), x => x == "" || x.ToUpper().EndsWith(": TRUE"));
                    XMsgBox.Info(daDongBoHet ? "Đã xử lý thành công!" : strMsg + strMsgErr);
                } else {
                    // The finally block also calls nowait, so the wait screen closes on every path
                    // out of the try.
                    XWait.nowait();
                    XMsgBox.Info("CHƯA CÓ DỮ LIỆU ĐỂ ĐỒNG BỘ, VUI LÒNG KIỂM TRA LẠI!");
                    return;
                }
            } catch (Exception ex) {
                XWait.nowait();
                XMsgBox.Error(ex.Message);
                return;
            } finally {
                XWait.nowait();
            }
        }
        /// <summary>
        /// Relies on Sync having already set Mabn, Makb and Maba for the current row; loads drug
        /// and CLS tables with an empty voucher number, sends the full psbh dated by ngayra, and
        /// uses flags (false, true, false, false). Ptthu is not assigned here.
        /// </summary>
        private string SendBHYT(DataRow rowDS, Option syncMisa) {
            dtThuoc = new DataTable();
            dtCls = new DataTable();
            dtThuoc = adapMisa.GetThuoc(this.CustomerInfo.Mabn, this.CustomerInfo.Makb, this.CustomerInfo.Maba, "");
            dtCls = adapMisa.GetCLS(this.CustomerInfo.Mabn, this.CustomerInfo.Makb, this.CustomerInfo.Maba, "");
            this.CustomerInfo.Soct = this.CustomerInfo.Makb;
            this.CustomerInfo.Sobl = "";
            this.CustomerInfo.Sobl_hddt = "";
            this.CustomerInfo.Quyen_hddt = "";
            this.CustomerInfo.Khct_hddt = "";
            this.CustomerInfo.Lydo = "THANH TOÁN BẢO HIỂM Y TẾ";
            this.CustomerInfo.Tien_ct = rowDS["psbh"].toDecimal();
            this.CustomerInfo.Manv = "";
            this.CustomerInfo.Hotennv = "";
            this.CustomerInfo.Ngayct = Convert.ToDateTime(rowDS["ngayra"]?.ToString() ?? "").ToString("yyyy-MM-ddTHH:mm:ss.fffzzz");

            return this.CustomerInfo.Mabn + " - " + this.CustomerInfo.Makb + " - " + this.CustomerInfo.Maba + " - " + this.CustomerInfo.Soct + " : "
                + syncMisa.VoucherOutSync(false, true, false, false, this.CustomerInfo, dtThuoc, dtCls);
        }

        /// <summary>
        /// Rejects an end date before the start date. Sync later reads psbh, psptthu, ketthuc,
        /// ngayra and soct from the same bound rows, so the table from LoadDS must carry those
        /// columns besides the displayed ones.
        /// </summary>
        private void LoadData() {
            if (dateEdit_ngaykt.DateTime < dateEdit_ngaybd.DateTime) {
                XMsgBox.Error("Thời gian lấy danh sách không hợp lệ!");
                return;
            }
            XWait.wait("Đang lấy dữ liệu...", this);
            // Replacing DataSource drops the current checkbox selection, so rows must be checked
            // again after each Xem.
            gridControl_DanhSach.DataSource = adapMisa.LoadDS(dateEdit_ngaybd.DateTime, dateEdit_ngaykt.DateTime, strThangkt, strNamkt);
            XWait.nowait();
        }

        /// <summary>
        /// Checked spans the whole accounting month; unchecked resets both pickers to the work
        /// date, not to the user's earlier picks, and without the clamp InitDate applies.
        /// </summary>
        private void ckCaThang_CheckedChanged(object sender, EventArgs e) {
            if (ckCaThang.Checked) {
                dateEdit_ngaybd.DateTime = Convert.ToDateTime(Thanglv.Select("thangkt = " + strThangkt + " AND namkt=" + strNamkt)[0]["ngaybd"].ToString());
                dateEdit_ngaykt.DateTime = Convert.ToDateTime(Thanglv.Select("thangkt = " + strThangkt + " AND namkt=" + strNamkt)[0]["ngaykt"].ToString());
            } else {
                dateEdit_ngaybd.DateTime = dateNgaylv;
                dateEdit_ngaykt.DateTime = dateNgaylv;
            }
        }
    }
}
