/*
 * Builds and previews three print forms for a case identified by mabn, makb and maba: an
 * accident-injury certificate, a death notice, and a per-day disclosure sheet listing drugs,
 * supplies and services. Each print method queries PostgreSQL through CmdPgSQL with SQL text whose
 * key values pass through SqlText. It maps the first row to an entity with ClsList.ToListEntity,
 * adds Vietnamese date strings, loads a DevExpress template through ClsXtraRPT.XtraV2.LoadReport
 * and shows it modally. The disclosure flow chains patient info, then the distinct charge days,
 * then a per-day quantity pivot, then SplitDataTableByDays pages of 8 or 18 day columns, then row
 * filtering and FillHeaderDays, then CallPrint once per non-empty page. Every query helper and
 * print method reassigns the one static dt field.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Windows.Forms;
using DevExpress.XtraReports.UI;
using LibraryApp;
using PELBETOR.ClsPostgres;
using PELBETOR.CtrlDev;
using PELBETOR.Entity.HosBHXH.EGiamDinh;
using PELBETOR.Entity.HosBHXH.EThongTu25;
using PELBETOR.Entity.HosBHXH.OBThongTu;
using PELBETOR.Common;
using LORDELIX.XML4750.xtraReports;
using LORDELIX.XML4750.xtraReports.TT25;
using PELBETOR.XForms;

namespace PELBETOR.Adapter.HosBHXH.TT25
{
    /// <summary>
    /// Has only static members, so all work goes through the shared dt field and method arguments
    /// rather than instance state.
    /// </summary>
    public class AThongTu25
    {
        /// <summary>
        /// Scratch table shared by every method here; each query helper replaces it with its own
        /// result, and the print methods read it right after.
        /// </summary>
        private static DataTable dt;

        /// <summary>
        /// Prints the accident certificate for the case keys in hoSoInfo, with ngaylv as the
        /// signing date. If no accident row exists it shows a message and returns without building
        /// a report.
        /// </summary>
        public static void PrintPhieuTaiNanTT25(PELBETOR.Entity.HosBHXH.EGiamDinh.HoSoInfo hoSoInfo, string taikhoanin, DateTime ngaylv, PELBETOR.Common.Module module, Form parentForm = null)
        {
            try
            {
                List<DevExpress.XtraReports.UI.XtraReport> tmpList = new List<DevExpress.XtraReports.UI.XtraReport>();
                Dictionary<DevExpress.XtraReports.UI.XtraReport, string> dic = new Dictionary<XtraReport, string>();
                PELBETOR.Entity.HosBHXH.EThongTu25.OBPhieuTaiNan tn = new Entity.HosBHXH.EThongTu25.OBPhieuTaiNan();                
                // The query filters on all three case keys; when it returns several rows, only the
                // first is mapped and printed.
                dt = GetPhieuTaiNan(hoSoInfo);
                if (dt != null && dt.Rows.Count > 0)
                    tn =  ClsList.ToListEntity<OBPhieuTaiNan>(dt)[0];
                else
                {
                    XMsgBox.Info("KHÔNG TÌM THẤY THÔNG TIN TAI NẠN. VUI LÒNG KIỂM TRA LẠI !");
                    return;
                }

                // Quoted parts of the format are literal Vietnamese words, so the birth date
                // prints as words plus day, month and four-digit year numbers.
                tn.strngaysinh = tn.ngaysinh.ToString("'Sinh ngày' dd 'tháng' MM 'năm' yyyy");
                tn.ngaylv = ngaylv;
                tn.strngaylv = tn.ngaylv.ToString("'Ngày' dd 'tháng' MM 'năm' yyyy");
                // Admission time is printed with hour and minute before the date, in the form "HH
                // giờ mm phút, ngày dd tháng MM năm yyyy".
                tn.strngayvv = tn.ngayvv.ToString("HH 'giờ' mm 'phút, ngày' dd 'tháng' MM 'năm' yyyy");
                // A discharge time left at DateTime.MinValue prints as empty text rather than as
                // year 0001.
                tn.strngayrv = tn.ngayrv == DateTime.MinValue ? "" : tn.ngayrv.ToString("HH 'giờ' mm 'phút, ngày' dd 'tháng' MM 'năm' yyyy");

                // The dictionary holds the single template instance under the label "Mặc định";
                // LoadReport receives both it and the name of its type.
                dic.Add(new XRptPhieuTaiNanTT25(), "Mặc định");

                // The template's type, passed through toVString, becomes the report identifier
                // given to LoadReport.
                string rptType = dic.First().Key.GetType().toVString();
                XtraReport report = ClsXtraRPT.XtraV2.LoadReport(rptType, "PHIẾU CHỨNG NHẬN TAI NẠN THƯƠNG TÍCH", taikhoanin, module, dic);

                // The host form's login and the filled entity are both attached to the report
                // before it is shown, so the template can bind to either.
                ClsXtraReport.SetComponentStorage(report, HosPrinter.callForm.login);
                ClsXtraReport.SetComponentStorage(report, tn);
                tmpList.Add(report);
                // Modal: control returns here only after the viewer is closed.
                XForms.Common.callXtraViewer.ShowDialog(report, parentForm);
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// Prints the death notice for the case. It stops with a message either when no inpatient
        /// row matches or when the row has no death time (ngaytv left at DateTime.MinValue).
        /// </summary>
        public static void PrintGiayBaoTuTT25(PELBETOR.Entity.HosBHXH.EGiamDinh.HoSoInfo hoSoInfo, string taikhoanin, DateTime ngaylv, PELBETOR.Common.Module module, Form parentForm = null)
        {
            try
            {
                List<DevExpress.XtraReports.UI.XtraReport> tmpList = new List<DevExpress.XtraReports.UI.XtraReport>();
                Dictionary<DevExpress.XtraReports.UI.XtraReport, string> dic = new Dictionary<XtraReport, string>();
                PELBETOR.Entity.HosBHXH.EThongTu25.OBGiayBaoTu tn = new Entity.HosBHXH.EThongTu25.OBGiayBaoTu();
                dt = GetGiayBaoTu(hoSoInfo);
                if (dt != null && dt.Rows.Count > 0)
                {
                    tn = ClsList.ToListEntity<OBGiayBaoTu>(dt)[0];
                    // A matching row without a recorded death time is treated the same as a
                    // missing row: same message, no report.
                    if(tn.ngaytv == DateTime.MinValue)
                    {
                        XMsgBox.Info("KHÔNG TÌM THẤY THÔNG TIN GIẤY BÁO TỬ. VUI LÒNG KIỂM TRA LẠI !");
                        return;
                    }

                    // ngaylv is formatted directly rather than stored on the entity. This form
                    // writes "Ngày" and "Năm" capitalised, unlike the accident certificate.
                    tn.strngaylv = ngaylv.ToString("'Ngày' dd 'tháng' MM 'Năm' yyyy");
                    tn.strngaytv = tn.ngaytv.ToString("HH 'giờ' mm 'phút, Ngày' dd 'tháng' MM 'Năm' yyyy");
                    tn.strngayvv = tn.ngayvv.ToString("HH 'giờ' mm 'phút, Ngày' dd 'tháng' MM 'Năm' yyyy");
                    tn.strngaysinh = tn.ngaysinh.ToString("'ngày' dd 'tháng' MM 'Năm' yyyy");
                }
                else
                {
                    XMsgBox.Info("KHÔNG TÌM THẤY THÔNG TIN GIẤY BÁO TỬ. VUI LÒNG KIỂM TRA LẠI !");
                    return;
                }

                dic.Add(new XRptGiayBaoTuTT25(), "Mặc định");

                string rptType = dic.First().Key.GetType().toVString();
                // Same loading steps as the accident certificate, with the death-notice template
                // and title.
                XtraReport report = ClsXtraRPT.XtraV2.LoadReport(rptType, "GIẤY BÁO TỬ", taikhoanin, module, dic);

                ClsXtraReport.SetComponentStorage(report, HosPrinter.callForm.login);
                ClsXtraReport.SetComponentStorage(report, tn);
                tmpList.Add(report);
                XForms.Common.callXtraViewer.ShowDialog(report, parentForm);
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// Returns the accident row joined with patient, registration, inpatient, occupation and
        /// staff data. Four columns (id, chiconamsinh, ngayvv, ngayrv) come from outpatient
        /// registration when maba is empty, or when maba starts with 'N' and dk.bant = 1; otherwise
        /// they come from the inpatient record. Example: maba '' gives makb as id and the
        /// registration date as ngayvv; maba 'N…' with bant = 0 uses the inpatient admission date.
        /// </summary>
        private static DataTable GetPhieuTaiNan(PELBETOR.Entity.HosBHXH.EGiamDinh.HoSoInfo hoSoInfo)
        {
            try
            {
                // A null or 0 gender maps to 'Nữ' and anything else to 'Nam'. chandoan joins the
                // main and secondary diagnoses with ';' only when the secondary text is non-empty.
                // maba is compared through COALESCE, so an empty hoSoInfo.maba matches rows whose
                // maba is NULL.
                string strSQL = @"SELECT bn.holot ||' '|| bn.ten AS hotenbn, bn.ngaysinh, 
                                    CASE WHEN COALESCE(tn.maba, '') = '' OR(COALESCE(tn.maba, '') LIKE 'N%' AND dk.bant = 1) THEN tn.makb ELSE tn.maba END AS id,
                                     CASE WHEN COALESCE(tn.maba,'') = '' OR(COALESCE(tn.maba, '') LIKE 'N%' AND dk.bant = 1) THEN dk.namsinh ELSE nt.namsinh END AS chiconamsinh,
                                     CASE WHEN COALESCE(bn.gioitinh,0) = 0 THEN 'Nữ' ELSE 'Nam' END AS gioitinh, nghe.tennghe AS nghenghiep, 
                                    COALESCE(bn.noict, '') AS noict, COALESCE(bn.cmnd, '') AS cmnd, bn.ngaycap, bn.noicap, bn.diachi, 
                                    tn.lydotn, tn.tinhtrangvv, tn.tinhtrangrv, nv.holot || ' ' || nv.ten AS tenbsdieutri, tn.ngaytn,
                                    tn.maicd, tn.kqcdoan, COALESCE(tn.maicdp,'') AS maicdp, COALESCE(tn.kqcdoanp,'') AS kqcdoanp, COALESCE(tn.dieutri,'') AS phuongphapdieutri,
                                    CASE WHEN COALESCE(tn.kqcdoanp,'') != '' THEN tn.kqcdoan ||';'|| tn.kqcdoanp ELSE tn.kqcdoan END AS chandoan,
                                    CASE WHEN COALESCE(tn.maba, '') = '' OR(COALESCE(tn.maba, '') LIKE 'N%' AND dk.bant = 1) THEN dk.ngaydk ELSE nt.ngayvv END AS ngayvv,
                                     CASE WHEN COALESCE(tn.maba,'') = '' OR(COALESCE(tn.maba, '') LIKE 'N%' AND dk.bant = 1) THEN dk.ngayinphieu ELSE nt.ngayrv END AS ngayrv
                                FROM current.tainan tn
                                    LEFT JOIN current.dmbenhnhan bn ON bn.mabn = tn.mabn
                                    LEFT JOIN current.psdangky dk ON dk.mabn = tn.mabn AND dk.makb = tn.makb AND COALESCE(dk.maba,'') = COALESCE(tn.maba, '')
                                    LEFT JOIN CURRENT.bnnoitru nt ON nt.mabn = tn.mabn AND nt.makb = tn.makb AND nt.maba = COALESCE(tn.maba, '')
                                    LEFT JOIN current.dmnghe nghe ON nghe.manghe = bn.manghe
                                    LEFT JOIN current.dmnhanvien nv ON nv.manv = tn.manv
                                WHERE tn.mabn = '" + SqlText(hoSoInfo.mabn) + @"'
                                    AND tn.makb = '" + SqlText(hoSoInfo.makb) + @"'
                                    AND COALESCE(tn.maba,'') = '" + SqlText(hoSoInfo.maba) + @"'";
                dt = new DataTable();
                // The DataTable built on the line above is replaced by the query result; the
                // returned table is also left in the shared dt.
                dt = CmdPgSQL.GetDataTable(strSQL);                               
                return dt;
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// Returns the inpatient row matched on all three keys, with the name upper-cased and
        /// ethnicity, nationality and ID-number details joined in.
        /// </summary>
        private static DataTable GetGiayBaoTu(PELBETOR.Entity.HosBHXH.EGiamDinh.HoSoInfo hoSoInfo)
        {
            try
            {
                // tuvongcapcuu_co and tuvongcapcuu_khong are complementary booleans from
                // tvtdcapcuu. A 0 or null value sets khong true and co false, presumably so the
                // template can tick one of two boxes.
                string strSQL = @"SELECT upper(bn.holot) ||' '|| upper(bn.ten) AS hotenbn, bn.diachi, bn.ngaysinh, 
                                  CASE WHEN COALESCE(bn.gioitinh,0) = 0 THEN 'Nữ' ELSE 'Nam' END AS gioitinh,
                                  dt.tendt AS dantoc, qg.tenqg AS quoctich, COALESCE(bn.iddinhdanh,'') AS sodinhdanh, bn.cmnd,
                                  bn.ngaycap, bn.noicap,nt.ngayvv, nt.ngayrv, nt.ngaytv, 
                                  CASE WHEN COALESCE(nt.tvtdcapcuu,0) = 0 THEN FALSE ELSE TRUE END AS tuvongcapcuu_co,
                                  CASE WHEN COALESCE(nt.tvtdcapcuu,0) = 0 THEN TRUE ELSE FALSE END AS tuvongcapcuu_khong,
                                  nt.nguyennhantv, nt.so, nt.quyen
                              FROM current.bnnoitru nt 
                                  LEFT JOIN current.dmbenhnhan bn ON bn.mabn = nt.mabn
                                  LEFT JOIN current.dmdantoc dt ON dt.madt = bn.madt
                                  LEFT JOIN current.dmquocgia qg ON qg.maqg = bn.maqg
                              WHERE nt.mabn = '" + SqlText(hoSoInfo.mabn) + "' AND nt.makb = '" + SqlText(hoSoInfo.makb) + "' AND nt.maba = '" + SqlText(hoSoInfo.maba) + "'";
                dt = new DataTable();
                dt = CmdPgSQL.GetDataTable(strSQL);
                return dt;
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// In Phiếu công khai
        /// </summary>
        /// <param name="hoSoInfo"></param>
        /// <param name="taikhoanin"></param>
        /// <param name="module"></param>
        /// <param name="parentForm"></param>
        /// <param name="tt50">True: In Thông tư 50, False: In Thông tư thường</param>
        /// <param name="inngang"></param>
        public static void PrintPhieuCongKhaiTT50(PELBETOR.Entity.HosBHXH.EGiamDinh.HoSoInfo hoSoInfo, string taikhoanin, PELBETOR.Common.Module module, Form parentForm = null, bool tt50 = true, bool inngang = false)
        {
            // Flow: load patient header, list the distinct charge days, pivot quantities into one
            // column per day, split into pages, then print each page that still has rows. tt50
            // selects 8-column pages and the services-and-drugs title; otherwise pages have 18
            // columns and only rows with an empty maloai are printed.
            try
            {
                double soto = 0;
                // colPerPage must match the soluong_n columns named in the row filters below: n1
                // to n8 for TT50, n1 to n18 otherwise.
                int colPerPage = tt50 ? 8 : 18;

                DataTable dtPhieuCuaBenhNhan = new DataTable();
                DataTable dtThongTinBenhNhan = new DataTable();
                DataTable dtDatas;

                #region Lấy Thông tin bệnh nhân
                string soBienLai = "";
                List<string> listDay = new List<string>();
                PELBETOR.Entity.HosBHXH.OBThongTu.OBPhieuCongKhai PhieuCongKhai = new PELBETOR.Entity.HosBHXH.OBThongTu.OBPhieuCongKhai();

                // Patient header, including thangvv and namvv, which become the lower bound of the
                // charge period in both cost queries.
                dtThongTinBenhNhan = GetBenhNhanPhieuCongKhaiTT50(hoSoInfo);
                if (dtThongTinBenhNhan != null && dtThongTinBenhNhan.Rows.Count > 0)
                {
                    // When no patient row is found the fresh, unfilled entity is kept, and its
                    // thangvv and namvv values are what reach the cost queries.
                    PhieuCongKhai = PELBETOR.Common.ClsList.ToListEntity<PELBETOR.Entity.HosBHXH.OBThongTu.OBPhieuCongKhai>(dtThongTinBenhNhan)[0];
                }
                #endregion
                dtPhieuCuaBenhNhan = GetDayList_ChitietPhieuCongKhaiTT50(hoSoInfo, PhieuCongKhai.thangvv, PhieuCongKhai.namvv);
                if (dtPhieuCuaBenhNhan != null && dtPhieuCuaBenhNhan.Rows.Count > 0)
                    listDay = dtPhieuCuaBenhNhan.AsEnumerable()
                                    .Select(r => r.Field<DateTime>("ngayhd").ToString("yyyyMMdd"))
                                    .Distinct()
                                    .OrderBy(d => d)
                                    .ToList();
                else
                {
                    XMsgBox.Info("KHÔNG TÌM THẤY CHI PHÍ. VUI LÒNG KIỂM TRA LẠI !");
                    return;
                }
                dt = new DataTable();
                // Returns one row per item and price, with one column per entry in listDay holding
                // that day's summed quantity.
                dt = GetData_ChitietPhieuCongKhaiTT50(hoSoInfo, listDay, PhieuCongKhai.thangvv, PhieuCongKhai.namvv);
                if (dt == null || !(dt.Rows.Count > 0))
                {
                    XMsgBox.Info("KHÔNG TÌM THẤY CHI PHÍ. VUI LÒNG KIỂM TRA LẠI !");
                    return;
                }
                // One table per page of colPerPage days, including empty ones, so index i here
                // lines up with the i-th slice of listDay below.
                List<DataTable> dataTables = SplitDataTableByDays(dt, listDay, colPerPage);
                #region Tạo Phiếu Công Khai

                soto = listDay.Count.toDouble() / colPerPage;
                if (soto < 1) soto = 1;
                if (tt50)
                {
                    for (int i = 0; i < dataTables.Count; i++)
                    {
                        dtDatas = new DataTable();
                        // Days for page i are positions i*colPerPage up to colPerPage further; for
                        // example, 20 days at 8 per page give slices of 8, 8 and 4.
                        List<string> dayInPage = listDay.Skip<string>(i * colPerPage).Take(colPerPage).ToList();
                        DataTable dtdatatable = dataTables[i];
                        // Works on a copy, so setting RowFilter does not change the page table
                        // held in dataTables.
                        dtDatas = dtdatatable.Copy();
                        // SplitDataTableByDays already dropped rows with no non-zero day value.
                        // This filter also removes rows whose eight quantities sum to zero or
                        // less.
                        dtDatas.DefaultView.RowFilter = @"soluong_n1 + soluong_n2 + soluong_n3 + soluong_n4 + soluong_n5 + soluong_n6 + soluong_n7 + soluong_n8 > 0";
                        dtDatas = dtDatas.DefaultView.ToTable();

                        // A page left empty by the filter prints nothing, but later pages keep
                        // their position-based number i + 1.
                        if (dtDatas.Rows.Count > 0)
                        {
                            // The same PhieuCongKhai entity is refilled for each page; each page's
                            // dialog is closed before the next page overwrites the headers and
                            // details.
                            FillHeaderDays(PhieuCongKhai, dayInPage, colPerPage);
                            PhieuCongKhai.Chitiet = PELBETOR.Common.ClsList.ToListEntity<OBPhieuCongKhaiChiTiet>(dtDatas);
                            PhieuCongKhai.title = "PHIẾU CÔNG KHAI DỊCH VỤ KHÁM, \nCHỮA BỆNH";
                            PhieuCongKhai.soto = i + 1;

                            CallPrint(taikhoanin, module, parentForm, PhieuCongKhai, tt50, inngang);
                        }
                    }
                }
                else
                {
                    for (int i = 0; i < dataTables.Count; i++)
                    {
                        dtDatas = new DataTable();
                        List<string> dayInPage = listDay.Skip<string>(i * colPerPage).Take(colPerPage).ToList();
                        DataTable dtdatatable = dataTables[i];
                        dtDatas = dtdatatable.Copy();
                        // maloai = '' keeps every drug and supply row, since that branch of the
                        // query sets maloai to ''. It keeps service rows only when their catalogue
                        // maloai is empty. The sum over all 18 day columns must be positive.
                        dtDatas.DefaultView.RowFilter = @"maloai = '' AND soluong_n1 + soluong_n2 + soluong_n3 + soluong_n4 + soluong_n5 + soluong_n6 + soluong_n7 + soluong_n8 + soluong_n9 + soluong_n10 + soluong_n11 + soluong_n12 + soluong_n13 + soluong_n14+ soluong_n15 + soluong_n16 + soluong_n17 + soluong_n18 > 0";
                        dtDatas = dtDatas.DefaultView.ToTable();

                        if (dtDatas.Rows.Count > 0)
                        {
                            FillHeaderDays(PhieuCongKhai, dayInPage, colPerPage);

                            // Adds the computed tong, thanhtien and s1 to s18 columns before
                            // mapping, so the entity receives them as ordinary values.
                            AddColPhieuCongKhai(dtDatas);
                            PhieuCongKhai.Chitiet = PELBETOR.Common.ClsList.ToListEntity<OBPhieuCongKhaiChiTiet>(dtDatas);
                            PhieuCongKhai.title = "PHIẾU CÔNG KHAI THUỐC";
                            PhieuCongKhai.soto = i + 1;
                            CallPrint(taikhoanin, module, parentForm, PhieuCongKhai, tt50, inngang);
                        }
                    }
                }
                #endregion
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// Xử lý thủ tục thêm cột phiếu công khai chia ngay
        /// </summary>
        /// <param name="dtPhieuCongKhai"></param>
        private static void AddColPhieuCongKhai(DataTable dtPhieuCongKhai)
        {
            // The expression names all 18 day columns, so this only works on tables with
            // soluong_n1 to soluong_n18; the caller meets this by using 18 columns per page on
            // this path.
            string expression = "soluong_n1 + soluong_n2 + soluong_n3 + soluong_n4 + soluong_n5 + soluong_n6 + soluong_n7 + soluong_n8 + soluong_n9 + soluong_n10 + soluong_n11 + soluong_n12 + soluong_n13 + soluong_n14+ soluong_n15 + soluong_n16 + soluong_n17 + soluong_n18";
            // Contains guards against adding a duplicate column name, which DataColumnCollection
            // rejects with an exception.
            if (!dtPhieuCongKhai.Columns.Contains("tong")) dtPhieuCongKhai.Columns.Add("tong", typeof(decimal), expression);
            expression = "dongia*tong";
            // thanhtien depends on the tong column just added. Example: dongia 5000 with
            // quantities 2 and 1 gives tong 3 and thanhtien 15000.
            if (!dtPhieuCongKhai.Columns.Contains("thanhtien")) dtPhieuCongKhai.Columns.Add("thanhtien", typeof(decimal), expression);

            for (int soluong = 1; soluong <= 18; soluong++)
            {
                string columnsName = string.Format("s{0}", soluong);
                // s{n} is 1 when that day's quantity is positive and 0 otherwise, with IsNull
                // treating a missing value as 0; for example, soluong_n3 = 2 gives s3 = 1.
                expression = string.Format("IIF(IsNull([soluong_n{0}], 0) > 0, 1, 0)", soluong);
                if (!dtPhieuCongKhai.Columns.Contains(columnsName)) dtPhieuCongKhai.Columns.Add(columnsName, typeof(int), expression);
            }
        }

        /// <summary>
        /// Chooses the template. tt50 false uses the regular disclosure form with the title "PHIẾU
        /// CÔNG KHAI". tt50 true uses the portrait or, when inmaungang is set, the landscape TT50
        /// form, with " TT50" appended to the title.
        /// </summary>
        private static void CallPrint(string taikhoanin, PELBETOR.Common.Module module, Form parentForm, PELBETOR.Entity.HosBHXH.OBThongTu.OBPhieuCongKhai PhieuCongKhai, bool tt50, bool inmaungang)
        {
            string reportTitle = "PHIẾU CÔNG KHAI";
            List<DevExpress.XtraReports.UI.XtraReport> tmpList = new List<DevExpress.XtraReports.UI.XtraReport>();
            Dictionary<DevExpress.XtraReports.UI.XtraReport, string> thisDic = new Dictionary<XtraReport, string>();
            if (!tt50)
                thisDic.Add(new XRptPhieuCongKhai(), "Mặc định");
            else
            {
                if (!inmaungang)
                {
                    thisDic.Add(new XRptPhieuCongKhaiTT50(), "Mặc định");
                    reportTitle += " TT50";
                }
                else
                {
                    thisDic.Add(new XRptPhieuCongKhaiTT50_Ngang(), "Mặc định");
                    reportTitle += " TT50";
                }
            }

            string rptType = thisDic.First().Key.GetType().toVString();
            XtraReport report = ClsXtraRPT.XtraV2.LoadReport(rptType, reportTitle, taikhoanin, module, thisDic);

            ClsXtraReport.SetComponentStorage(report, HosPrinter.callForm.login);
            // The entity is bound with SetSource, whereas the login goes through
            // SetComponentStorage.
            ClsXtraReport.SetSource(report, PhieuCongKhai);
            tmpList.Add(report);
            XForms.Common.callXtraViewer.ShowDialog(report, parentForm);
        }

        /// <summary>
        /// Builds the per-day pivot. The inner UNION ALL gathers drug and supply lines from pshdxn
        /// and service orders from chidinhcls, each summed per item, price and day. The outer query
        /// groups per item, price and category, and turns each day into its own column.
        /// </summary>
        private static DataTable GetData_ChitietPhieuCongKhaiTT50(PELBETOR.Entity.HosBHXH.EGiamDinh.HoSoInfo hoSoInfo, List<string> listDay, string thangkt, string namkt)
        {
            try
            {
                string strColname = "";
                string strCountDays = "";
                for (int i = 0; i < listDay.Count; i++)
                {
                    // Each day becomes SUM(cp.soluong) FILTER on cp.ngay, aliased with the day
                    // string in double quotes. Each piece ends with a comma, so the list joins
                    // straight onto "cp.kho" in the SELECT. For two days this yields two aggregate
                    // columns named after those two day strings.
                    strCountDays += "SUM(cp.soluong) FILTER (WHERE cp.ngay = '" + SqlText(listDay[i]) + "') AS \"" + listDay[i] + "\" ,";
                }
                // A "0" is prefixed so that an empty parameter parses as 0; "3" becomes "03",
                // which is 3. Non-numeric text makes Convert.ToInt16 throw.
                int tenhh = Convert.ToInt16("0" + ClsThamSo.GetThamSo("maubhyt.tenhh"));
                string strGroupBy = "";
                // The parameter picks how a drug name is composed from tenhh, the active
                // ingredient tenhc and the strength hamluong; rows with dachat = 1 print plain
                // tenhh in every case. strGroupBy adds to GROUP BY the extra columns the chosen
                // expression reads.
                switch (tenhh)
                {
                    case 0:
                    case 1:
                        strColname = " CASE WHEN COALESCE(hh.dachat,0) = 1 THEN hh.tenhh ELSE hh.tenhh END AS tenhh ";
                        strGroupBy = " hh.dachat ";
                        break;
                    case 2:
                        strColname = " CASE WHEN COALESCE(hh.dachat,0) = 1 THEN hh.tenhh ELSE COALESCE(hh.tenhc,'') || ' (' || COALESCE(hh.tenhh,'') || ')' END  AS tenhh  ";
                        strGroupBy = " hh.tenhc, hh.dachat ";
                        break;
                    case 3:
                        strColname = " CASE WHEN COALESCE(hh.dachat,0) = 1 THEN hh.tenhh ELSE COALESCE(hh.tenhh,'') || ' ' || COALESCE(hh.hamluong,'') END  AS tenhh  ";
                        strGroupBy = " hh.tenhc, hh.hamluong, hh.dachat ";
                        break;
                    case 4:
                        strColname = " CASE WHEN COALESCE(hh.dachat,0) = 1 THEN hh.tenhh ELSE COALESCE(hh.tenhc,'') || ' ' || COALESCE(hh.hamluong,'') || ' (' || COALESCE(hh.tenhh,'') || ')' END  AS tenhh  ";
                        strGroupBy = " hh.tenhc, hh.hamluong, hh.dachat ";
                        break;
                    case 5:
                        strColname = " CASE WHEN COALESCE(hh.dachat,0) = 1 THEN hh.tenhh ELSE COALESCE(hh.tenhc,'') || ' (' || COALESCE(hh.tenhh,'') || ' ' || COALESCE(hh.hamluong,'') || ')' END  AS tenhh  ";
                        strGroupBy = " hh.tenhc, hh.hamluong, hh.dachat ";
                        break;
                    case 6:
                        strColname = " CASE WHEN COALESCE(hh.dachat,0) = 1 THEN hh.tenhh ELSE hh.tenhh || ' (' || hh.tenhc || ') ' END  AS tenhh  ";
                        strGroupBy = " hh.tenhc, hh.dachat ";
                        break;
                    case 7:
                        strColname = " CASE WHEN COALESCE(hh.dachat,0) = 1 THEN hh.tenhh ELSE hh.tenhh || ' ' || hh.hamluong || ' (' || hh.tenhc || ') ' END  AS tenhh  ";
                        strGroupBy = " hh.tenhc, hh.hamluong, hh.dachat ";
                        break;
                    case 8:
                        strColname = " CASE WHEN COALESCE(hh.dachat,0) = 1 THEN hh.tenhh ELSE hh.tenhh || ' (' || hh.tenhc || ' ' || hh.hamluong || ') ' END  AS tenhh  ";
                        strGroupBy = " hh.tenhc, hh.hamluong, hh.dachat ";
                        break;
                    case 9:
                        strColname = " CASE WHEN COALESCE(hh.dachat,0) = 1 THEN hh.tenhh ELSE hh.tenhc || ' (' || hh.tenhh || ') ' || hh.hamluong END  AS tenhh  ";
                        strGroupBy = " hh.tenhc, hh.hamluong, hh.dachat ";
                        break;
                    // Unknown values fall back to the same "tenhc (tenhh)" form as case 2.
                    default:
                        strColname = " CASE WHEN COALESCE(hh.dachat,0) = 1 THEN hh.tenhh ELSE COALESCE(hh.tenhc,'') || ' (' || COALESCE(hh.tenhh,'') || ')' END  AS tenhh  ";
                        strGroupBy = " hh.tenhc, hh.dachat ";
                        break;
                }


                // Items bought at different prices form separate rows because dongia is a grouping
                // key. muc and phan assign each row to a numbered cost section from its kho, and
                // for services also from maloai. The period filter compares namkt||thangkt as text
                // against namkt + thangkt from the patient header.
                string strChiPhi = @" SELECT cp.mahh, cp.tenhh, cp.dvt, cp.dongia, " + strCountDays + @"                                     
                                     cp.kho, cp.maloai, cp.muc, cp.phan
                                     FROM
                                     (
                                     SElECT DISTINCT hd.mahh, " + strColname + @", hh.dvt, hd.dongia, sum(hd.soluong) AS soluong,
                                            hd.cachuong,hd.ngayhd::date AS ngayhd, to_char(hd.ngayhd,'YYYYMMDD') AS ngay,       
                                            hh.kho, '' as maloai,
                                            CASE
                                              WHEN hh.kho = '01' OR hh.kho = '05' OR hh.kho = '06' OR hh.kho = '07'
                                                THEN '06'
                                              WHEN hh.kho = '03' OR hh.kho = '04' THEN '07'
                                              WHEN hh.kho = '02' THEN '05'
                                            END as muc,
                                            CASE
                                              WHEN hh.kho = '01' OR hh.kho = '05' OR hh.kho = '06' OR hh.kho = '07'
                                                THEN '6. Thuốc, dịch truyền'
                                              WHEN hh.kho = '03' OR hh.kho = '04' THEN '7. Vật tư y tế'
                                              WHEN hh.kho = '02' THEN '5. Máu và phế phẩm của máu'
                                            END as phan
                                     FROM (
                                            SELECT ct.mahh,
                                                   giaban as dongia,
                                                   giabhyt, ct.soluong, ct.cachuong, ct.ngayhd::date AS ngayhd
                                            FROM current.pshdxn ct
                                                 LEFT JOIN current.dmdoituong dt ON ct.madt = dt.madt
                                            WHERE ct.noitru = 0 
                                                  AND ct.xoa = 0 
                                                  AND mabn = '" + SqlText(hoSoInfo.mabn) + @"' 
                                                  AND COALESCE(ct.maba,'') = '" + SqlText(hoSoInfo.maba) + @"' 
                                                  AND COALESCE(ct.kyhieu, '') != 'TMO'
                                                  AND ct.namkt||ct.thangkt >= '" + SqlText(namkt + thangkt) + @"'
                         
                                          ) as hd
                                          LEFT JOIN current.dmthuoc hh ON hd.mahh = hh.mahh
                                     GROUP BY hd.mahh, hh.tenhh,hh.dvt,hd.dongia,hd.giabhyt,
                                              hh.kho,hh.tenhc,hh.hamluong,hh.dachat,hd.cachuong,
                                              hd.ngayhd, " + strGroupBy + @"
                                     UNION ALL

                                     SElECT DISTINCT ls.macls, dmls.tencls as tenhh, dmls.dvt, ls.dongia, sum(ls.soluong) AS soluong,'' AS cachuong,        
                                            ls.ngayhd, to_char(ls.ngayhd,'YYYYMMDD') AS ngay, dmls.kho, dmls.maloai,
                                            CASE
                                              WHEN dmls.kho = 'XN' THEN '01'
                                              WHEN dmls.kho = 'HA' AND (dmls.maloai = 'XQ' OR dmls.maloai = 'SA' OR
                                                dmls.maloai = 'CCT' OR dmls.maloai = 'MRI' OR dmls.maloai = 'XQKTS')
                                                THEN '02'
                                              WHEN (dmls.kho = 'HA' AND dmls.maloai != 'XQ' AND dmls.maloai != 'SA'
                                                AND dmls.maloai != 'CCT' AND dmls.maloai != 'MRI' AND dmls.maloai !=
                                                'XQKTS') OR dmls.kho = 'CN' THEN '03'
                                              WHEN dmls.kho = 'PT' OR dmls.kho = 'TT' OR dmls.kho = 'DV' THEN '04'
                                              WHEN dmls.kho = 'MU' THEN '05'
                                            END as muc,
                                            CASE
                                              WHEN dmls.kho = 'XN' THEN '1. Xét nghiệm'
                                              WHEN dmls.kho = 'HA' AND (dmls.maloai = 'XQ' OR dmls.maloai = 'SA' OR
                                                dmls.maloai = 'CCT' OR dmls.maloai = 'MRI' OR dmls.maloai = 'XQKTS')
                                                THEN '2. Chẩn đoán hình ảnh'
                                              WHEN (dmls.kho = 'HA' AND dmls.maloai != 'XQ' AND dmls.maloai != 'SA'
                                                AND dmls.maloai != 'CCT' AND dmls.maloai != 'MRI' AND dmls.maloai !=
                                                'XQKTS') OR dmls.kho = 'CN' THEN '3. Thăm dò chức năng'
                                              WHEN dmls.kho = 'PT' OR dmls.kho = 'TT' OR dmls.kho = 'DV' THEN
                                                '4. Dịch vụ kỹ thuật'
                                              WHEN dmls.kho = 'MU' THEN '5. Máu và phế phẩm của máu'
                                            END as phan
                                     FROM (
                                            SELECT cd.macls,
                                                   cd.dongia,
                                                   cd.giabh as giabhyt, cd.soluong, cd.ngaykcb::date AS ngayhd
                                            FROM current.chidinhcls cd
                                                 LEFT JOIN current.dmdoituong dt ON cd.madt = dt.madt
                                            WHERE COALESCE(cd.noitru, 0) = 0 
                                                  AND COALESCE(cd.xoa, 0) = 0 
                                                  AND cd.mabn = '" + SqlText(hoSoInfo.mabn) + @"' 
                                                  AND COALESCE(cd.maba,'') = '" + SqlText(hoSoInfo.maba) + @"'
                                                  AND COALESCE(cd.dongia, 0) > 0              
                                                  AND cd.namkt||cd.thangkt >= '" + SqlText(namkt + thangkt) + @"'
                                          ) as ls
                                          LEFT JOIN current.dmcls dmls ON ls.macls = dmls.macls
                                     GROUP BY ls.macls, dmls.tencls, dmls.dvt, ls.dongia,
                                              dmls.kho, dmls.maloai, ls.ngayhd
                                              ) AS cp
                                              GROUP BY cp.mahh, cp.tenhh, cp.dvt, cp.dongia, cp.kho, cp.maloai, cp.muc, cp.phan";
                dt = new DataTable();
                dt = CmdPgSQL.GetDataTable(strChiPhi);
                return dt;
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// Returns the charge dates using the same source tables and filters as the pivot query, so
        /// every day found here has a matching column there. UNION, not UNION ALL, removes repeated
        /// dates before the caller's own Distinct.
        /// </summary>
        private static DataTable GetDayList_ChitietPhieuCongKhaiTT50(PELBETOR.Entity.HosBHXH.EGiamDinh.HoSoInfo hoSoInfo, string thangkt, string namkt)
        {
            try
            {
                string chkDaPhatHanhBA = "";
                string strChiPhi = @"SELECT ngayhd::date AS ngayhd
                                FROM current.pshdxn
                                WHERE noitru = 0
                                      AND xoa = 0
                                      AND mabn = '" + SqlText(hoSoInfo.mabn) + @"'
                                      AND COALESCE(maba,'') = '" + SqlText(hoSoInfo.maba) + @"'
                                      AND COALESCE(kyhieu, '') != 'TMO'      
                                      AND namkt||thangkt >= '" + SqlText(namkt + thangkt) + @"'
                                      UNION      
                                SELECT ngaykcb::date AS ngayhd
                                FROM current.chidinhcls    
                                WHERE COALESCE(noitru, 0) = 0 
                                      AND COALESCE(xoa, 0) = 0 
                                      AND mabn = '" + SqlText(hoSoInfo.mabn) + @"'
                                      AND COALESCE(maba,'') = '" + SqlText(hoSoInfo.maba) + @"'
                                      AND COALESCE(dongia, 0) > 0
                                      AND namkt|| thangkt >= '" + SqlText(namkt + thangkt) + @"'";
                dt = new DataTable();
                dt = CmdPgSQL.GetDataTable(strChiPhi);
                return dt;
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// Patient header for the disclosure sheet, matched on mabn and maba only. Birth, admission
        /// and discharge dates come back as preformatted text, and thangvv and namvv are the
        /// inpatient record's thangkt and namkt.
        /// </summary>
        private static DataTable GetBenhNhanPhieuCongKhaiTT50(PELBETOR.Entity.HosBHXH.EGiamDinh.HoSoInfo hoSoInfo)
        {
            try
            {
                string chkDaPhatHanhBA = "";

                string strSQL = @"SELECT nt.mabn, nt.makb, nt.maba, CASE WHEN bn.gioitinh = 0 THEN 'Nữ' ELSE 'Nam' END AS gioitinh,
                                        dv.tendv AS khoa, bn.holot ||' '|| bn.ten AS hotenbn, to_char(bn.ngaysinh,'DD/MM/YYYY') AS  ngaysinh,
                                        to_char(nt.ngayvv,'DD/MM/YYYY HH24:MI') AS ngayvv,  to_char(nt.ngayrv,'DD/MM/YYYY HH24:MI') AS ngayrv, nt.maicd, nt.maicdgp, nt.kqcdoan, nt.kqcdoangp, 
                                        CASE WHEN COALESCE(nt.kqcdoangp,'') != '' THEN nt.kqcdoan ||';'|| nt.kqcdoangp ELSE nt.kqcdoan END AS kqcdoan_all,
                                        ph.tenphong AS buong, nt.thangkt AS thangvv, nt.namkt AS namvv
                                    FROM current.bnnoitru nt
                                        LEFT JOIN current.dmbenhnhan bn ON bn.mabn = nt.mabn
                                        LEFT JOIN current.dmdonvi dv ON dv.madv = nt.madv
                                        LEFT JOIN current.dmphong ph ON ph.maphong = nt.maphong
                                    WHERE nt.mabn = '" + SqlText(hoSoInfo.mabn) + "' AND nt.maba = '" + SqlText(hoSoInfo.maba) + "'";
                dt = new DataTable();
                dt = CmdPgSQL.GetDataTable(strSQL);
                return dt;
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// Null becomes empty text and each single quote is doubled, so a value such as a'b is
        /// embedded in the SQL literal as 'a''b'.
        /// </summary>
        private static string SqlText(string value)
        {
            return value == null ? "" : value.Replace("'", "''");
        }

        /// <summary>
        /// Xử lý chia ngày
        /// </summary>
        /// <param name="source"></param>
        /// <param name="listDay"></param>
        /// <param name="colPerPage"></param>
        /// <returns></returns>
        public static List<DataTable> SplitDataTableByDays(DataTable source, List<string> listDay, int colPerPage)
        {
            // Creates ceil(days / colPerPage) tables; for example, 20 days at 8 per page give 3.
            // Every table has the non-day columns plus soluong_n1 to soluong_n{colPerPage}. An
            // empty listDay returns an empty list.
            List<DataTable> result = new List<DataTable>();

            // Số trang theo số ngày / số cột mỗi trang
            int totalPages = (int)Math.Ceiling((double)listDay.Count / colPerPage);

            // Clone cấu trúc cột gốc (ngoài cột ngày)
            List<DataColumn> baseColumns = source.Columns.Cast<DataColumn>()
                .Where(c => !listDay.Contains(c.ColumnName))
                .ToList();

            for (int pageIndex = 0; pageIndex < totalPages; pageIndex++)
            {
                DataTable pageTable = new DataTable();

                // Copy cột gốc
                foreach (var col in baseColumns)
                {
                    // Only name and type are copied; source expressions, keys and constraints are
                    // not carried over.
                    pageTable.Columns.Add(col.ColumnName, col.DataType);
                }

                // Thêm các cột đánh số ngày theo pageIndex
                for (int i = 1; i <= colPerPage; i++)
                {
                    string colName = string.Format("soluong_n{0}", i);
                    pageTable.Columns.Add(colName, typeof(decimal));
                }

                // Copy dòng
                foreach (DataRow row in source.Rows)
                {
                    // Every source row is tried on every page but kept only where one of that
                    // page's days has a non-zero quantity.
                    DataRow newRow = pageTable.NewRow();

                    // Copy dữ liệu cột gốc
                    foreach (var col in baseColumns)
                    {
                        newRow[col.ColumnName] = row[col.ColumnName];
                    }

                    // Chỉ gán dữ liệu ngày nếu trong phạm vi trang
                    bool check = false;
                    for (int i = 0; i < colPerPage; i++)
                    {
                        int dayIndex = pageIndex * colPerPage + i;
                        string targetCol = string.Format("soluong_n{0}", i + 1);

                        if (dayIndex < listDay.Count)
                        {
                            string dateColumnName = listDay[dayIndex];

                            // The pivot columns are named by the day strings themselves, so
                            // listDay entries index them directly.
                            var value = row[dateColumnName];
                            // A negative quantity counts as non-zero and keeps the row; DBNull and
                            // 0 are both written as 0.
                            if (value != DBNull.Value && Convert.ToDecimal(value) != decimal.Zero)
                            {
                                check = true;
                                newRow[targetCol] = value;
                            }
                            else
                            {
                                newRow[targetCol] = 0;
                            }
                        }
                        else
                        {
                            // Columns past the last day on the final page are filled with 0, so
                            // the caller's sum filters never see DBNull there.
                            newRow[targetCol] = 0; // không có ngày → gán 0
                        }
                    }

                    if (check)
                        pageTable.Rows.Add(newRow);
                }

                // Added even when empty, so the list length always equals totalPages.
                result.Add(pageTable);
            }

            return result;
        }

        /// <summary>
        /// Writes page header labels into the properties n1 to n{colPerPage} by reflection. Each
        /// slot with a parseable yyyyMMdd day gets "dd.MM" text; slots past the end or with
        /// unparseable text get "". A missing property is skipped by the null-conditional call, but
        /// an existing property must accept a string or SetValue throws.
        /// </summary>
        public static void FillHeaderDays(PELBETOR.Entity.HosBHXH.OBThongTu.OBPhieuCongKhai phieu, List<string> daysInPage, int colPerPage)
        {
            for (int i = 0; i < colPerPage; i++)
            {
                string propName = string.Format("n{0}", i + 1);

                string value = "";
                if (i < daysInPage.Count)
                {
                    DateTime d;
                    if (DateTime.TryParseExact(daysInPage[i], "yyyyMMdd",
                        System.Globalization.CultureInfo.InvariantCulture,
                        System.Globalization.DateTimeStyles.None,
                        out d))
                    {
                        // Day and month only, with dot separators, so "yyyyMMdd" text with day 05
                        // and month 03 becomes "05.03".
                        value = d.ToString("dd.MM");
                    }
                }
                typeof(PELBETOR.Entity.HosBHXH.OBThongTu.OBPhieuCongKhai)
                    .GetProperty(propName, System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.Instance)
                    ?.SetValue(phieu, value);
            }
        }
    }
}
