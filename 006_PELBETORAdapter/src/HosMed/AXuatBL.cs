/*
 * Issues the consumables configured for a clinical test out of one stock and records the issue in
 * the database. CreateXuatBL loads the configured items through LoadVattu and scales each item's
 * quantity by the requested count. It then reads the positive stock rows for each item and splits
 * the need across batches into pshdxn lines. A chungtu header is built from the first line. One
 * concatenated SQL text then inserts the lines, reduces stock and inserts the header. Any
 * exception is passed to CommonMethod.LogException and whatever that returns is thrown.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Diagnostics;
using System.Linq;
using PELBETOR.ClsPostgres;
using PELBETOR.Common;
using PELBETOR.Common.Gas;
using PELBETOR.Entity;
using PELBETOR.Entity.Common;
using PELBETOR.SQLPg;
using PELBETOR.Entity.current;

namespace PELBETOR.Adapter.HosMed
{
    public class AXuatBL
    {
        /// <summary>
        /// The "13" default never survives construction, because the constructor always assigns
        /// makhocp.
        /// </summary>
        public string MaKhoCP { get; set; } = "13";
        /// <summary>
        /// Holds the cached khocpc value that matches MaKhoCP. As long as the value is empty, each
        /// read of MaKhoCPC runs the query again.
        /// </summary>
        private string m_MaKhoCPC = "";
        public string MaKhoCPC
        {
            get
            {
                if (m_MaKhoCPC.IsEmpty())
                    m_MaKhoCPC = CmdPgSQL.GetString("SELECT khocpc FROM current.dmkhocp WHERE UPPER(khocp)=UPPER('" + SqlText(this.MaKhoCP) + "')");
                return m_MaKhoCPC;
            }
        }
        /// <summary>
        /// Its taikhoanlv fills taikhoan and userin on every line, so it must be non-null once any
        /// stock row is found.
        /// </summary>
        public ELogin Login = null;
        public string Loaixn { get; set; } = "xbl";
        /// <summary>
        /// Only used to name the table in LoadVattu; the constructor gives it a fresh instance.
        /// </summary>
        public cauhinhvattu ECauhinhvattu = null;
        public AXuatBL(ELogin login, string makhocp)
        {
            ECauhinhvattu = new cauhinhvattu();
            Login = login;
            MaKhoCP = makhocp;
        }
        /// <summary>
        /// Doubles single quotes so the value can sit inside a quoted SQL literal, for example
        /// O'Hara becomes O''Hara. A null passes through and becomes an empty string when
        /// concatenated.
        /// </summary>
        private static string SqlText(string value)
        {
            return value == null ? value : value.Replace("'", "''");
        }
        /// <summary>
        /// Matches macls case-insensitively, with a null macls column treated as an empty string.
        /// Returns an empty list, not null, when no row matches.
        /// </summary>
        public List<cauhinhvattu> LoadVattu(string macls)
        {
            try
            {
                string sSQL = "";
                sSQL += " SELECT * FROM " + O.OfTable(ECauhinhvattu) + " ";
                sSQL += " WHERE UPPER(COALESCE(macls,''))=UPPER('" + SqlText(macls) + "')";
                List<cauhinhvattu> lstItem = new List<cauhinhvattu>();
                using (DataTable dtb = CmdPgSQL.GetDataTable(sSQL))
                {
                    if (dtb.IsRowCountGreater0())
                        lstItem = dtb.ToListByNewtonJson<cauhinhvattu>();
                }
                return lstItem;
            }
            catch (Exception ex) { throw CommonMethod.LogException(ex, new StackFrame().GetMethod()); }
        }
        /// <summary>
        /// soluong multiplies each configured per-test quantity. thangkt and namkt select the stock
        /// period and are copied onto every record.
        /// </summary>
        public void CreateXuatBL(string macls, decimal soluong, DateTime ngaycd, string idchidinh, string iddienbien, string mabn, string maba, string thangkt, string namkt, string tenmay)
        {
            // The value 1 is written to the header's ngayuong and dvttuoibl.
            int dvtchuan = 1;
            try
            {
                if (macls.IsEmpty()) throw new Exception("Mã cận lâm sàng không được rỗng");
                List<cauhinhvattu> lstCLS = LoadVattu(macls);
                if (lstCLS.IsNullOrNotAny()) throw new Exception("Chưa cấu hình vật tư kèm theo trên danh mục Cận lâm sàng.");
                // Read once, so every line and the header share one giolap.
                DateTime dateSys = CmdPgSQL.DATESYS;
                List<pshdxn> lstPshdxn = new List<pshdxn>();
                chungtu dr = new chungtu();
                string sSQL = "";
                // The two random characters keep repeated calls for the same test, maba and day
                // from producing an identical number, though they do not rule it out.
                string sohd = "BL." + macls.ToUpper() + "." + maba + "." + ngaycd.toStringChuan("yyyyMMdd") + "." + ClsExtensionMethods.RandomString(2);
                lstCLS.ForEach(vattu =>
                {
                    // Changes the freshly loaded item in place. For example, 2 per test with
                    // soluong 3 gives 6, which the sufficiency check and the allocation below use.
                    vattu.soluong = vattu.soluong.toDecimal() * soluong;
                    List<pstonkho> lstTon = new List<pstonkho>();
                    // sSQL is shared with the outer method and reset here for each item. It is
                    // reset again before the write batch is built.
                    sSQL = "";
                    sSQL += " SELECT *,oid FROM current.pstonkho ";
                    sSQL += " WHERE COALESCE(xoa,0)=0 ";
                    sSQL += "    AND thangkt='" + SqlText(thangkt) + "' AND namkt='" + SqlText(namkt) + "' ";
                    sSQL += "    AND khocp = '" + SqlText(this.MaKhoCP) + "' AND COALESCE(madv,'')='' ";
                    sSQL += "    AND mahh='" + SqlText(vattu.mahh) + "' ";
                    sSQL += "    AND COALESCE(toncuoi,0) > 0 ";
                    using (DataTable dtbTON = CmdPgSQL.GetDataTable(sSQL))
                    {
                        if (dtbTON.IsRowCountGreater0())
                        {
                            // Higher uutien_sort batches are used first, then the earliest
                            // handung_sort, then the lowest oid_sort.
                            lstTon = dtbTON.ToListByNewtonJson<pstonkho>()
                                .OrderByDescending(x => x.uutien_sort)
                                .ThenBy(x => x.handung_sort)
                                .ThenBy(x => x.oid_sort)
                                .ToList();
                        }
                    }
                    // Throwing here or on a shortfall aborts the whole call before any SQL runs,
                    // so earlier items of the same call write nothing either.
                    if (lstTon.IsNullOrNotAny()) throw new Exception("MÃ HÀNG " + vattu.mahh + " KHÔNG CÒN TỒN KHO ĐỂ CẤP PHÁT.");

                    // Stock rows are read again for each consumable, filtered on its mahh; the
                    // sufficiency check and the batch loop both work on those same rows.
                    decimal? tondumucat = lstTon.Sum(x => x.toncuoi);
                    // A sum of nullable decimals skips nulls, so rows with a null toncuoi add
                    // nothing.
                    if (tondumucat < vattu.soluong)
                        throw new Exception(string.Format("MÃ HÀNG {0} KHÔNG ĐỦ TỒN KHO ĐỂ CẤP PHÁT. Tồn kho: {1}. Yêu cầu: {2}", vattu.mahh, tondumucat,vattu.soluong));

                    decimal soluongxuatconlai = vattu.soluong.toDecimal();
                    foreach (pstonkho dtxt in lstTon)
                    {
                        pshdxn dt = new pshdxn();
                        // Every issue line of the same call shares one document number built from
                        // the test code, maba, order date and two random characters.
                        dt.sohd = sohd;
                        dt.ngayhd = ngaycd;
                        dt.ngaylap = ngaycd;
                        dt.loaixn = this.Loaixn;
                        dt.mabn = mabn + "." + maba;
                        dt.makh = mabn + "." + maba;
                        dt.khochan = MaKhoCPC;
                        dt.khole = this.MaKhoCP;
                        dt.noitru = 0;
                        dt.madv = this.MaKhoCP;
                        dt.mahh = vattu.mahh;
                        dt.giavat = dtxt.giavat.toDecimal();
                        dt.giaban = dtxt.giaxuat.toDecimal();
                        dt.solo = dtxt.solo;
                        dt.handung = dtxt.handung;
                        // Takes the smaller of the batch stock and the remaining need. For
                        // example, with a need of 6 and batches of 4 and 5, the lines get 4 and
                        // then 2, and the loop stops once the remainder reaches 0.
                        if (dtxt.toncuoi > soluongxuatconlai) dt.soluong = soluongxuatconlai;
                        else dt.soluong = dtxt.toncuoi.toDecimal();
                        soluongxuatconlai -= dt.soluong;
                        dt.theodon = dt.soluong;
                        // Both amounts use the batch's own prices, so one item split over batches
                        // can carry different unit prices.
                        dt.tienvat = dt.soluong * dt.giavat;
                        dt.thanhtien = dt.soluong * dt.giaban;
                        dt.taikhoan = this.Login.taikhoanlv;
                        dt.tenmay = tenmay;
                        dt.xoa = 0;
                        dt.ngayxoa = null;
                        dt.thangkt = thangkt;
                        dt.namkt = namkt;
                        dt.userin = this.Login.taikhoanlv;
                        dt.toatutruc = 0;
                        // stt keeps counting across items, giving 1, 2, 3 and so on over the whole
                        // document.
                        dt.stt = lstPshdxn.Count + 1;
                        dt.dain = 1;
                        dt.giolap = dateSys;
                        dt.iddienbien = iddienbien;
                        lstPshdxn.Add(dt);
                        if (soluongxuatconlai == 0) break;
                    }
                });
                // The header copies its identity fields from the first line. Its tienvat and
                // thanhtien are the sums over all lines.
                if (lstPshdxn.IsNotNullAndAny())
                {
                    pshdxn pshdxn = lstPshdxn.First();
                    dr.sohd = pshdxn.sohd;
                    dr.ngayhd = pshdxn.ngayhd;
                    dr.ngaylap = pshdxn.ngaylap;
                    dr.loaixn = pshdxn.loaixn;
                    dr.mabn = pshdxn.mabn;
                    dr.makh = pshdxn.makh;
                    dr.madv = pshdxn.madv;
                    dr.khochan = pshdxn.khochan;
                    dr.khole = pshdxn.khole;
                    dr.tienvat = lstPshdxn.Sum(x => x.tienvat);
                    dr.thanhtien = lstPshdxn.Sum(x => x.thanhtien);
                    dr.ngayuong = (decimal)dvtchuan;
                    dr.dain = pshdxn.dain;
                    dr.taikhoan = pshdxn.taikhoan;
                    dr.tenmay = pshdxn.tenmay;
                    dr.xoa = 0;
                    dr.thangkt = pshdxn.thangkt;
                    dr.namkt = pshdxn.namkt;
                    dr.userin = pshdxn.userin;
                    dr.toatutruc = pshdxn.toatutruc;
                    dr.giolap = pshdxn.giolap;
                    dmbenhnhan dbn = null;
                    // Any failure in the patient lookup is swallowed, and the header is still
                    // inserted without the patient fields.
                    try
                    {
                        dbn = CmdPgSQL.getFirstRow("SELECT * FROM current.dmbenhnhan WHERE UPPER(mabn)=UPPER('"+ SqlText(mabn) + "');").createEntityFromRow<dmbenhnhan>();
                        if (dbn.IsNotNull())
                        {
                            dr.tenkhbl = dbn.hotenbn;
                            dr.diachibl = dbn.diachi;
                            dr.ngaysinhbl = dbn.ngaysinh.toDateTime();
                            dr.gioitinhbl = dbn.gioitinh;
                            // The age is computed at the document date, not at the current date.
                            dr.tuoibl = dbn.ngaysinh.toDateTime().getAge(dr.ngayhd.toDateTime());
                            dr.dvttuoibl = (decimal)dvtchuan;
                        }
                    }
                    catch { }
                    // macls and idchidinh exist only on the header; the lines carry only
                    // iddienbien.
                    dr.macls = macls;
                    dr.idchidinh = idchidinh;
                    dr.iddienbien = pshdxn.iddienbien;
                }
                // Builds one SQL text in which each line's insert is followed by its stock update,
                // with the header insert last. The whole text goes to ExecuteSQL in a single call.
                sSQL = "";
                if (lstPshdxn.IsNotNullAndAny())
                {
                    lstPshdxn.ForEach(pshdxn =>
                    {
                        sSQL += pshdxn.CreateSQLInsertAllFields() + ";";
                        // The stock row is matched on its item and batch key (expiry, lot, both
                        // prices) within the same period and stock, so every row of that item with
                        // that key is reduced by this line's quantity.
                        sSQL += " UPDATE current.pstonkho SET ";
                        sSQL += string.Format("    xuat=COALESCE(xuat,0)+{0}, ", pshdxn.soluong);
                        sSQL += string.Format("    toncuoi=COALESCE(toncuoi,0)-{0} ", pshdxn.soluong);
                        sSQL += " WHERE COALESCE(xoa,0)=0 ";
                        sSQL += "    AND thangkt='" + SqlText(pshdxn.thangkt) + "' ";
                        sSQL += "    AND namkt='" + SqlText(pshdxn.namkt) + "' ";
                        sSQL += "    AND khocp='" + SqlText(pshdxn.khole) + "' ";
                        sSQL += "    AND mahh='" + SqlText(pshdxn.mahh) + "' ";
                        sSQL += "    AND COALESCE(madv,'')='' ";
                        // handung and solo go through toVString before being compared, which lines
                        // up with the COALESCE of null columns to an empty string.
                        sSQL += "    AND COALESCE(handung,'')='" + SqlText(pshdxn.handung.toVString()) + "' ";
                        sSQL += "    AND COALESCE(solo,'')='" + SqlText(pshdxn.solo.toVString()) + "' ";
                        sSQL += string.Format("    AND COALESCE(giavat,0)={0} ", pshdxn.giavat);
                        sSQL += string.Format("    AND COALESCE(giaxuat,0)={0} ", pshdxn.giaban);
                        sSQL += " ;";
                    });
                    // The header is added only when there are lines, so a call that produces no
                    // lines writes nothing.
                    sSQL += dr.CreateSQLInsertAllFields() + ";";
                    CmdPgSQL.ExecuteSQL(sSQL);
                }
            }
            catch (Exception ex) { throw CommonMethod.LogException(ex, new StackFrame().GetMethod()); }
        }
    }
}
