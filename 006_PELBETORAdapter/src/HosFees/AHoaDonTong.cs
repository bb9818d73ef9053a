/*
 * Builds and runs PostgreSQL queries against current.thuchi and related tables to load receipts
 * and summary receipts, make the next summary receipt number and list the invoice lines behind a
 * receipt. RootRole and TaiKhoanLoadData are lazily read and cached in fields, and together they
 * decide whether the loaders filter by the cashier account. xSQLThuchi is the shared query builder
 * behind LoadThuchi, LoadThuchiTong, LoadThuchiTongCoChitiet and FindLatestThuchiTong. The Login
 * passed to the constructor supplies the account, the working year and month, and the report
 * period that these queries read.
 */
using System;
using System.Collections.Generic;
using System.Data;
using PELBETOR.Adapter.Common;
using PELBETOR.ClsPostgres;
using PELBETOR.Common;
using PELBETOR.Common.Gas;
using PELBETOR.Entity.Common;
using PELBETOR.Entity.current;
using PELBETOR.Entity.HosFees;
using PELBETOR.Entity.HosFees.EHoaDonTong;
using PELBETOR.Entity.HosFees.Hddt;
using PELBETOR.Entity.HosFees.Hddt.ERoleUser;
using DevExpress.XtraEditors;
using System.Linq;

namespace PELBETOR.Adapter.HosFees
{
    /// <summary>
    /// [Muctieu]:   lớp phục vụ mọi hoạt động THU tiền đối với bài hóa đơn tổng
    /// </summary>
    public class AHoaDonTong
    {
        /// <summary>
        /// [Muctieu][Load 1 lần trong vòng đời THREAD, lấy quyền ROOT với CODE dc lưu sẵn]
        /// </summary>
        public RootRole RootRole
        {
            // On first read, deserializes the JSON stored under the option_roleuser_hddt code. Any
            // failure, such as a missing or malformed value, falls back to a default RootRole, so
            // callers always get an instance once the field is set.
            get
            {
                if (fRootRole.IsNull())
                {
                    try
                    {
                        fRootRole = Common.coderun.getCode(Common.coderun.v_coderun.option_roleuser_hddt).ToJsonNewtonDeSerialize<RootRole>();
                    }
                    catch
                    {
                        fRootRole = new RootRole();
                    }
                }
                return fRootRole;
            }
        }

        /// <summary>
        /// Chooses which receipts xSQLThuchi returns for the Phieuthu query: FromPhieuthu excludes
        /// loaibldv 5, and FromChiphiNB keeps only loaibldv 5.
        /// </summary>
        public enum v_LoaiHoaDonTong
        {
            FromChiphiNB,
            FromPhieuthu
        }

        public ELogin Login = null;
        public thuchi EThuchi = new thuchi();
        public List<thuchi> NewListThuchi = new List<thuchi>();
        /// <summary>
        /// danh sách thực thu
        /// </summary>
        public List<thuchitong> NewListThuchiTong = new List<thuchitong>();

        /// <summary>
        /// [Muctieu][RootRole dược áp dụng trên toàn bộ form DTNB]
        /// </summary>
        private RootRole fRootRole = null;

        /// <summary>
        /// Cache behind TaiKhoanLoadData; null means "not yet decided".
        /// </summary>
        private string fTaiKhoanLoadData = null;

        /// <summary>
        /// [Muctieu][Xuất hóa đơn theo tài khoản thu ngân]
        /// </summary>
        private string TaiKhoanLoadData
        {
            get
            {
                // The result is passed as the taikhoan argument of xSQLThuchi. An empty string
                // adds no account condition, so all cashiers' rows load. If the option is neither
                // Tat nor Bat, nothing is assigned and the check runs again on the next read.
                if (fTaiKhoanLoadData.IsNull())
                {
                    if (this.RootRole.VQTongHopHoaDonCuoiNgay == v_QTongHopHoaDonCuoiNgay.Tat)
                    {
                        fTaiKhoanLoadData = "";
                    }
                    else if (this.RootRole.VQTongHopHoaDonCuoiNgay == v_QTongHopHoaDonCuoiNgay.Bat)
                    {
                        // Admins see every account, users see only their own rows. Anyone else
                        // gets a fixed non-empty string instead of an empty one, so the account
                        // condition is still added to the query.
                        if (this.RootRole.CheckIsAdmin(Login.taikhoanlv))
                        {
                            fTaiKhoanLoadData = "";
                        }
                        else if (this.RootRole.CheckIsUser(Login.taikhoanlv))
                        {
                            fTaiKhoanLoadData = Login.taikhoanlv;
                        }
                        else
                        {
                            fTaiKhoanLoadData = "@.PELBETOR.@.PELBETOR.@";
                        }
                    }
                }
                return fTaiKhoanLoadData;
            }
        }
        
        private v_LoaiHoaDonTong vLoaiHoaDonTong = v_LoaiHoaDonTong.FromPhieuthu;
        public InvoiceItem eInvoiceItem = new InvoiceItem();

        /// <summary>
        /// Both constructors call SetETimeBCAsNgayLV on the shared Login before any query. The same
        /// Login is read later for timeBC, namlv, thanglv, taikhoanlv and parentForm.
        /// </summary>
        public AHoaDonTong(ELogin login)
        {
            this.Login = login;
            this.Login.SetETimeBCAsNgayLV();
            this.vLoaiHoaDonTong = v_LoaiHoaDonTong.FromPhieuthu;
        }
        public AHoaDonTong(ELogin login, v_LoaiHoaDonTong vLoaiHoadontong)
        {
            this.Login = login;
            this.Login.SetETimeBCAsNgayLV();
            this.vLoaiHoaDonTong = vLoaiHoadontong;
        }

        public enum v_LoaiThuchi
        {
            Phieuthu,
            HoadonTong
        }

        /// <summary>
        /// Returns SQL text only and does not run it. Empty mabn, makb, taikhoan or soctbltong
        /// arguments add no condition for that column. byMaxNgayct turns the query into "newest row
        /// by ngayct".
        /// </summary>
        public string xSQLThuchi(v_LoaiThuchi vLoaiThuchi, bool byMaxNgayct, string soctbltong, string mabn, string makb, string taikhoan)
        {
            try
            {
                string vSql = "";
                // Keeps the trailing non-letter part of sobl by reversing it, replacing letters
                // with '|', taking the first piece and reversing back. For example, 'AB123'
                // becomes '321BA', then '321||', then '321', then '123'.
                string VAR_sobl = " reverse(split_part(REGEXP_REPLACE(reverse(tc.sobl),'[[:alpha:]]','|','g'),'|',1)) AS sobl ";

                vSql += " SELECT tc.oid, " + VAR_sobl + ", tc.*, bn.diachi AS dmbenhnhan_diachi FROM current.thuchi AS tc ";
                vSql += " LEFT JOIN current.dmbenhnhan AS bn ON bn.mabn=tc.mabn ";
                vSql += " WHERE tc.xoa = 0 ";

                if (mabn.IsNotEmpty()) vSql += "  AND tc.mabn=" + mabn.toPgVAR() + " ";
                if (makb.IsNotEmpty()) vSql += "  AND tc.makb=" + makb.toPgVAR() + " ";
                if (taikhoan.IsNotEmpty()) vSql += "  AND UPPER(tc.taikhoan)=UPPER(" + taikhoan.toPgVAR() + ") ";

                if (vLoaiThuchi == v_LoaiThuchi.HoadonTong)
                {
                    // Summary receipts are rows of type 'blt'.
                    vSql += " AND tc.loai IN ('blt')";
                }
                else if (vLoaiThuchi == v_LoaiThuchi.Phieuthu)
                {
                    vSql += " AND tc.loai IN ('ttu','pt','pttd')";
                    vSql += " AND COALESCE(tc.synchddt,0) = 0 ";
                    // With no soctbltong, only receipts not yet attached to any summary receipt
                    // are loaded. With one given, only receipts attached to that number are
                    // loaded.
                    if (soctbltong.IsEmpty()) vSql += $" AND COALESCE(tc.{EThuchi.OfName(x => x.soctbltong)},'')='' ";
                    if (soctbltong.IsNotEmpty()) vSql += $" AND COALESCE(tc.{EThuchi.OfName(x => x.soctbltong)},'')={soctbltong.toPgVAR()} ";
                    if (vLoaiHoaDonTong == v_LoaiHoaDonTong.FromPhieuthu)
                    {
                        vSql += "    AND COALESCE(tc." + EThuchi.OfName(x => x.loaibldv) + ",0)<>5 ";
                    }
                    else
                    {
                        vSql += "    AND COALESCE(tc." + EThuchi.OfName(x => x.loaibldv) + ",0)=5 ";
                    }
                }
                if (byMaxNgayct)
                {
                    // LIMIT must be the last clause, so no period condition is added in this
                    // branch.
                    vSql += " ORDER BY tc.ngayct DESC LIMIT 1 ";
                }
                else
                {
                    // The report-period condition applies only for a general listing. Naming a
                    // summary receipt, patient or visit searches across all dates.
                    if (soctbltong.IsEmpty() && (mabn + makb).IsEmpty())
                        vSql += "     AND " + Login.timeBC.xCreateConditionLoaiBC("tc.ngayct", "tc.thangkt", "tc.namkt") + " ";
                }
                return vSql;
            }
            catch (Exception vEx)
            {
                throw vEx.LogException(new System.Diagnostics.StackFrame().GetMethod());
            }
        }

        /// <summary>
        /// Fills blank addresses on the receipt from the patient catalogue's address, which
        /// xSQLThuchi selects as dmbenhnhan_diachi through its LEFT JOIN. If both are null, the
        /// address becomes an empty string.
        /// </summary>
        public void UpdateDiaChi(DataTable table)
        {
            if (table == null) throw new ArgumentNullException(nameof(table));
            if (!table.Columns.Contains("diachi") || !table.Columns.Contains("dmbenhnhan_diachi"))
                throw new ArgumentException("DataTable phải chứa các cột 'diachi' và 'dmbenhnhan_diachi'.");

            // Lọc các dòng có `diachi` rỗng hoặc null
            var rowsWithEmptyDiaChi = table.AsEnumerable()
                .Where(row => string.IsNullOrEmpty(row.Field<string>("diachi")));

            foreach (var row in rowsWithEmptyDiaChi)
            {
                string dmbenhnhanDiachi = row.Field<string>("dmbenhnhan_diachi");
                row["diachi"] = dmbenhnhanDiachi ?? string.Empty;
            }
        }

        /// <summary>
        /// Loads ordinary receipts filtered by the cashier-account rule of TaiKhoanLoadData and by
        /// the vLoaiHoaDonTong type rule.
        /// </summary>
        public List<thuchi> LoadThuchi(string soctbltong, string mabn, string makb)
        {
            try
            {
                DataTable vTable = CmdPgSQL.GetDataTable(xSQLThuchi(v_LoaiThuchi.Phieuthu, false, soctbltong, mabn, makb, TaiKhoanLoadData));
                if (vTable.IsRowCountGreater0()) UpdateDiaChi(vTable);
                return vTable.ToListByNewtonJsonIgnoreError<thuchi>();
            }
            catch (Exception vEx)
            {
                throw vEx.LogException(new System.Diagnostics.StackFrame().GetMethod());
            }
        }

        /// <summary>
        /// [Muctieu][Bo sung logic , do thong tin nay là nguyên nhân lam thuchitongItem bị null exception]
        /// </summary>
        public List<thuchi> LoadThuchiTong(string mabn, string makb)
        {
            try
            {
                // Same query type as LoadThuchiTongCoChitiet. The two differ only in the entity
                // the rows are mapped to.
                DataTable vTable = CmdPgSQL.GetDataTable(xSQLThuchi(v_LoaiThuchi.HoadonTong, false, "", mabn, makb, TaiKhoanLoadData));
                if (vTable.IsRowCountGreater0()) UpdateDiaChi(vTable);
                return vTable.ToListByNewtonJsonIgnoreError<thuchi>();
            }
            catch (Exception vEx)
            {
                throw vEx.LogException(new System.Diagnostics.StackFrame().GetMethod());
            }
        }

        /// <summary>
        /// [Muctieu][Kb biên lai tổng có chi tiết]
        /// </summary>
        public List<thuchitong> LoadThuchiTongCoChitiet(string mabn, string makb)
        {
            try
            {
                DataTable vTable = CmdPgSQL.GetDataTable(xSQLThuchi(v_LoaiThuchi.HoadonTong, false, "", mabn, makb, TaiKhoanLoadData));
                if (vTable.IsRowCountGreater0()) UpdateDiaChi(vTable);
                return vTable.ToListByNewtonJsonIgnoreError<thuchitong>();
            }
            catch (Exception vEx)
            {
                throw vEx.LogException(new System.Diagnostics.StackFrame().GetMethod());
            }
        }
        
        /// <summary>
        /// Rows whose sudung is null count as 0, so they are included. Only rows with sudung = 1
        /// are left out.
        /// </summary>
        public List<dmquyenbl> LoadQuyenBL()
        {
            try
            {
                string vSql = "";
                vSql += " SELECT * FROM current.dmquyenbl WHERE COALESCE(sudung,0)<>1 ";

                DataTable vTable = CmdPgSQL.GetDataTable(vSql);
                return vTable.ToListByNewtonJsonIgnoreError<dmquyenbl>();
            }
            catch (Exception vEx)
            {
                throw vEx.LogException(new System.Diagnostics.StackFrame().GetMethod());
            }
        }

        /// <summary>
        /// [Muctieu][Tìm biên lai tong moi nhat]
        /// </summary>
        public thuchi FindLatestThuchiTong()
        {
            try
            {
                // Passes empty filters and an empty account, so the newest summary receipt is
                // found across all cashiers. A missing row or an empty soct gives null.
                DataRow vRow = CmdPgSQL.getFirstRow(xSQLThuchi(v_LoaiThuchi.HoadonTong, true, "", "", "", ""));
                if (vRow.IsNotNull() && vRow["soct"].toVString().IsNotEmpty()) return vRow.createEntityFromRow<thuchi>();
                return null;
            }
            catch (Exception vEx)
            {
                throw vEx.LogException(new System.Diagnostics.StackFrame().GetMethod());
            }
        }

        /// <summary>
        /// MAX compares soct as text, so it finds the highest number only while sequence parts
        /// share one zero-padded width. namlv needs at least four characters, or Substring throws.
        /// </summary>
        public string LoadMaxSoctHDTong(string namlv, string thanglv)
        {
            try
            {
                // Matches numbers shaped like 'BLTyy.' + sequence + '/' + month, taken from the
                // working year and month.
                string vSql = "SELECT MAX(soct) FROM current.thuchi WHERE loai = 'blt' AND soct LIKE '%' || " + thanglv.toPgVAR() + " AND soct LIKE 'BLT' || " + namlv.Substring(2, 2).toPgVAR() + " || '.%' ";
                return CmdPgSQL.GetString(vSql);
            }
            catch (Exception vEx)
            {
                throw vEx.LogException(new System.Diagnostics.StackFrame().GetMethod());
            }
        }

        /// <summary>
        /// [Muctieu][Tạo biên lai tổng dựa vào biên lai tổng mới nhất]
        /// </summary>
        public string CreateSoCTByMaxHDTong()
        {
            // The sequence defaults to four digits, or six when mabvbh equals the one code checked
            // below. The text between '.' and '/' of the current maximum is incremented and padded
            // to that width. For example, with a maximum of 'BLT24.0041/05', the part 0041 becomes
            // 42, padded to '0042', giving 'BLT24.0042/05'. PadLeft never truncates, so 9999 + 1
            // yields the five-digit '10000'.
            try
            {
                string value = "0001";
                if (HisSystemObj.mabvbh.Equals("92004")) value = "000001";
                string vMaxSoct = LoadMaxSoctHDTong(Login.namlv, Login.thanglv);
                if (vMaxSoct.IsNotEmpty())
                {
                    var s = vMaxSoct.getStringBetweenFrist(".", "/");
                    value = (s.toDecimal() + 1).ToString().PadLeft(value.Length, '0');
                }
                string vResult = "BLT" + Login.namlv.Substring(2, 2) + "." + value + "/" + Login.thanglv;
                return vResult;
            }
            catch (Exception vEx)
            {
                throw vEx.LogException(new System.Diagnostics.StackFrame().GetMethod());
            }
        }

        /// <summary>
        /// Returns null for a null receipt, otherwise the pshdxn lines linked to it. A receipt with
        /// Oid greater than 0 is matched by oid. Otherwise it is matched by soct, mabn and makb.
        /// </summary>
        public List<InvoiceItem> loadInvoiItem(thuchi thuchi)
        {
            try
            {
                if (thuchi.IsNotNull())
                {
                    string vSql = "";
                    vSql += "SELECT " + $" hd.mahh AS {eInvoiceItem.OfName(x => x.mahh)} ";
                    vSql += $"   , thuoc.tenhh AS {eInvoiceItem.OfName(x => x.tenhh)}";
                    vSql += $"   , thuoc.dvt AS {eInvoiceItem.OfName(x => x.dvt)}";
                    // A stored option chooses whether the VAT rate comes from the warehouse table
                    // (the drug catalogue's where the warehouse has none) or the drug catalogue.
                    if (Common.coderun.getCode(Common.coderun.v_coderun.hddt_viettel_vatnhap_from_dmkho_nhathuoc).Equals("1"))
                        vSql += $"   , COALESCE(dmkho.vat_nhap,thuoc.vatnhap,0) AS {eInvoiceItem.OfName(x => x.vat)}";
                    else
                        vSql += $"   , COALESCE(thuoc.vatnhap,0) AS {eInvoiceItem.OfName(x => x.vat)}";
                    vSql += $"   , COALESCE(hd.giaban,0) AS {eInvoiceItem.OfName(x => x.giaban)}";
                    vSql += $"   , hd.soluong AS {eInvoiceItem.OfName(x => x.soluong)}";
                    vSql += $"   , hd.thanhtien AS {eInvoiceItem.OfName(x => x.thanhtien)}";
                    vSql += $"   , hd.oid";
                    vSql += "   , '' AS chuan_sql ";
                    vSql += " FROM current.pshdxn AS hd ";
                    vSql += " INNER JOIN current.dmthuoc AS thuoc ON thuoc.mahh = hd.mahh ";
                    vSql += " LEFT JOIN current.dmkho AS dmkho ON dmkho.mahh = hd.mahh ";
                    vSql += " INNER JOIN current.thuchi AS tc ON tc.soct = hd.soctvp AND tc.mabn = hd.mabn AND tc.makb = hd.makh ";
                    vSql += "         AND COALESCE(tc.xoa,0) = 0 ";
                    if (thuchi.Oid > 0)
                        vSql += "     AND tc.oid = " + thuchi.Oid + " ";
                    else
                        vSql += "     AND tc.soct=" + thuchi.soct.toPgVAR() + " AND tc.mabn=" + thuchi.mabn.toPgVAR() + " AND tc.makb=" + thuchi.makb.toPgVAR() + " ";
                    vSql += " WHERE COALESCE(hd.xoa,0) = 0 ";
                    var vTable = CmdPgSQL.GetDataTable(vSql);
                    List<InvoiceItem> vList = vTable.ToListByNewtonJsonIgnoreError<InvoiceItem>();
                    if (vList.Any())
                    {
                        // Keeps one row per oid, so extra rows from the dmkho join are dropped and
                        // each line appears once. The lines are then ordered by VAT rate.
                        vList = vList.GroupBy(x => x.Oid).Select(grp => grp.First()).OrderBy(x => x.vat).ToList();
                        var vListSoluongZero = vList.Where(x => x.soluong == 0);
                        // Handles zero-quantity lines only when the receipt has a positive amount.
                        // If the lines' total differs from thucthu by less than 10, the
                        // zero-quantity lines are removed. For example, a total of 100005 against
                        // 100000 differs by 5, so they are dropped. Otherwise the lines are kept
                        // and the user is warned about the difference.
                        if (vListSoluongZero.Any() && thuchi.thucthu > 0)
                        {
                            var vResult = vList.Sum(x => x.thanhtien) - thuchi.thucthu;
                            if (vResult.toAbs() < 10)
                                vList = vList.Where(x => x.soluong > 0).ToList();
                            else
                                XMsgBox.Warn("Số tiền bị lệch [" + vResult.toVString().ToHTMLBold() + "] do số lượng = 0. (Số CT:" + thuchi.soct.ToHTMLBold() + ";Mã KB:" + thuchi.makb.toVString() + ")", Login.parentForm);
                        }
                    }
                    return vList;
                }
                return null;
            }
            catch (Exception vEx)
            {
                throw vEx.LogException(new System.Diagnostics.StackFrame().GetMethod(), new object[] { thuchi });
            }
        }

    }
}
