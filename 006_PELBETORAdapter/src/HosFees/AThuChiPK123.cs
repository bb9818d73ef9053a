/*
 * Builds report data from PostgreSQL for paid medicine and CLS lines, splits it into insurance,
 * VAT and service groups, and stores per-item VAT rates. The constructor first makes sure
 * current.chidinhcls has an oid column. loadData then runs the three SQL properties, whose date
 * conditions come from login.timeBC, and maps their rows into thuchi objects kept in the private
 * list fields. The filtered list properties only read those fields, so they return empty lists
 * until loadData has run. addThuocVAT and removeThuocVAT rewrite the VAT table that the medicine
 * query left-joins, so their changes appear on the next loadData.
 */
using PELBETOR.Common;
using PELBETOR.Entity.Common;
using PELBETOR.Entity.HosFees.Reports.EThuChiPK123;
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Windows.Forms;

namespace PELBETOR.Adapter.HosFees
{
    /// <summary>
    /// Holds the loaded lists between calls: loadData fills them, and the list properties filter
    /// them without querying again.
    /// </summary>
    public class AThuChiPK123
    {
        #region xFields
        /// <summary>
        /// lst cac field khi xuat du lieu => can thiet lai cac ten field
        /// </summary>
        public string[] xFieldsDichVu
        {
            // Each read builds a new array of 14 column names, taken by O.OfColName from the
            // thuchi template, in export order; only this set carries the VAT and pre-VAT columns.
            get
            {
                return new string[] { O.OfColName(() => objIEThuChi.NgayThu)
                                     ,O.OfColName(() => objIEThuChi.HoTenBN)
                                     ,O.OfColName(() => objIEThuChi.GioiTinh)
                                     ,O.OfColName(() => objIEThuChi.NamSinh)
                                     ,O.OfColName(() => objIEThuChi.TenHH)
                                     ,O.OfColName(() => objIEThuChi.DVT)
                                     ,O.OfColName(() => objIEThuChi.SoLuong)
                                     ,O.OfColName(() => objIEThuChi.GiaBan)
                                     ,O.OfColName(() => objIEThuChi.Vat)
                                     ,O.OfColName(() => objIEThuChi.DonGiaTruocVat)
                                     ,O.OfColName(() => objIEThuChi.ThanhTienTruocVat)
                                     ,O.OfColName(() => objIEThuChi.ThanhTienVat)
                                     ,O.OfColName(() => objIEThuChi.ThanhTien)
                                     ,O.OfColName(() => objIEThuChi.TenNPP)
                                    };
            }
        }
        /// <summary>
        /// 12 names: the same first eight as xFieldsDichVu, then ThanhTien, the insurance-paid and
        /// patient-paid split, and TenNPP, with no VAT columns.
        /// </summary>
        public string[] xFieldsBHYT
        {
            get
            {
                return new string[] { O.OfColName(() => objIEThuChi.NgayThu)
                                     ,O.OfColName(() => objIEThuChi.HoTenBN)
                                     ,O.OfColName(() => objIEThuChi.GioiTinh)
                                     ,O.OfColName(() => objIEThuChi.NamSinh)
                                     ,O.OfColName(() => objIEThuChi.TenHH)
                                     ,O.OfColName(() => objIEThuChi.DVT)
                                     ,O.OfColName(() => objIEThuChi.SoLuong)
                                     ,O.OfColName(() => objIEThuChi.GiaBan)
                                     ,O.OfColName(() => objIEThuChi.ThanhTien)
                                     ,O.OfColName(() => objIEThuChi.BHYTThanhToan)
                                     ,O.OfColName(() => objIEThuChi.BNThanhToan)
                                     ,O.OfColName(() => objIEThuChi.TenNPP)
                                    };
            }
        }
        /// <summary>
        /// 9 names: the first eight shared columns plus ThanhTien, with no VAT, insurance split or
        /// supplier name.
        /// </summary>
        public string[] xFieldsCLSDichVu
        {
            get
            {
                return new string[] { O.OfColName(() => objIEThuChi.NgayThu)
                                     ,O.OfColName(() => objIEThuChi.HoTenBN)
                                     ,O.OfColName(() => objIEThuChi.GioiTinh)
                                     ,O.OfColName(() => objIEThuChi.NamSinh)
                                     ,O.OfColName(() => objIEThuChi.TenHH)
                                     ,O.OfColName(() => objIEThuChi.DVT)
                                     ,O.OfColName(() => objIEThuChi.SoLuong)
                                     ,O.OfColName(() => objIEThuChi.GiaBan)
                                     ,O.OfColName(() => objIEThuChi.ThanhTien)
                                    };
            }
        }
        #endregion

        /// <summary>
        /// Used only to get the VAT table name through O.OfTable for the medicine query and the
        /// MaHH column name for the VAT delete conditions.
        /// </summary>
        hosfess_thuocvat objThuocVAT = new hosfess_thuocvat();
        /// <summary>
        /// Only read inside the O.OfColName lambdas of the xFields arrays, so its property values
        /// never matter.
        /// </summary>
        thuchi objIEThuChi = new thuchi();// dua ra tên fields kiểu C#
        /// <summary>
        /// Its timeBC builds the date condition in all three queries, so it must be non-null before
        /// any SQL property or loadData is read.
        /// </summary>
        public ELogin login = null;

        public AThuChiPK123(ELogin login)
        {
            this.login = login;
            try
            {
                // Checks whether current.chidinhcls exposes an oid column. If the SELECT throws,
                // the table gets its oid column (CreateOidTable), because xSQLDataCHIDINHCLS reads cd.oid and
                // loadData groups CLS rows by Oid.
                ClsPostgres.CmdPgSQL.GetString("SELECT oid FROM current.chidinhcls LIMIT 1;");
            }
            catch
            {
                ClsPostgres.ClsDBStruc.CreateOidTable(new Entity.current.chidinhcls());
            }
        }

        #region xSQL - Get data
        /// <summary>
        /// Lay du lieu phan tich PSHDXN ==> Co rang buoc time 
        /// </summary>
        public string xSQLDataPSHDXN
        {
            get
            {
                // Yields one row per receipt and medicine line; the LEFT JOIN keeps receipts with
                // no pshdxn line, which come back with null mahh, and the list properties later
                // drop such rows by requiring MaHH to be non-empty.
                string xSQL = "";

                //đã xếp thứ tự trường do import
                xSQL += " SELECT  tc.mabn, tc.makb AS soid, ";
                // The full name is holot and ten joined by one space; gioitinh 1 gives 'Nam', and
                // any other value, null included, gives 'Nữ'.
                xSQL += "         bn.holot||' '||bn.ten AS hotenbn, bn.ngaysinh, ";
                xSQL += "         CASE WHEN bn.gioitinh = 1 THEN 'Nam' ELSE 'Nữ' END AS gioitinh, ";
                xSQL += "         tc.soct, tc.ngayct, tc.thucthu, ";
                // COALESCE turns missing amounts into 0 before the DECIMAL cast, so these three
                // fields are never null in the mapped rows.
                xSQL += "         CAST(COALESCE(tc.psptthu,0) AS DECIMAL) AS psptthu, ";
                xSQL += "         CAST(COALESCE(tc.thucthubh,0) AS DECIMAL) AS thucthubh, ";
                xSQL += "         CAST(COALESCE(tc.thucthutp,0) AS DECIMAL) AS thucthutp, ";
                xSQL += "         hd.mahh, thuoc.tenhh, thuoc.dvt, hd.giavat, hd.giaban, ";
                // For medicines the insurance price column is simply a copy of giaban.
                xSQL += "         hd.giaban AS giabh, ";
                xSQL += "         CAST(dt.bhyt AS DECIMAL) AS dtbhyt,";
                xSQL += "         CAST(hd.bhyt AS DECIMAL) AS bhyt, ";
                xSQL += "         CAST(hd.soluong AS DECIMAL) AS soluong, ";
                xSQL += "         CAST(hd.thanhtien AS DECIMAL) AS thanhtien, ";
                // VAT is forced to 0 for insurance lines: dt.bhyt 2 with hd.bhyt 1 gives 0, while
                // dt.bhyt 0, a missing patient type or hd.bhyt 0 takes the rate from the VAT
                // table, or 0 when the item has no row there.
                xSQL += "         CASE WHEN dt.bhyt IN (1,2) AND hd.bhyt = 1 THEN CAST(0 AS DECIMAL) ";
                xSQL += "                                                    ELSE CAST(COALESCE(vat.vat,0) AS DECIMAL) END AS vat, ";
                // hd.oid identifies the medicine line; loadData compares it with the BHYT100 rows
                // to avoid adding a line twice.
                xSQL += "         hd.oid AS oid, ";
                xSQL += "         thuoc.manpp, dvnpp.tendv AS tennpp, ";
                // Every row of this query is tagged 'THUOC', the LoaiChiPhi value the medicine
                // list properties test for.
                xSQL += "         'THUOC' AS tenkho, ";
                xSQL += "         'THUOC' AS loaichiphi, ";
                xSQL += "         'CHUAN_SQL' AS chuan_sql ";
                xSQL += " FROM current.thuchi AS tc ";
                xSQL += " INNER JOIN current.dmbenhnhan AS bn ON bn.mabn = tc.mabn ";
                xSQL += " LEFT JOIN current.pshdxn AS hd ON hd.xoa = 0 ";
                xSQL += "     AND hd.mabn = tc.mabn AND hd.makh = tc.makb ";
                xSQL += "     AND hd.soctvp = tc.soct ";
                xSQL += " LEFT JOIN current.dmthuoc AS thuoc ON thuoc.mahh = hd.mahh ";
                xSQL += " LEFT JOIN current.dmdonvi AS dvnpp ON thuoc.manpp = dvnpp.madv ";
                xSQL += " LEFT JOIN current.dmdoituong AS dt ON dt.madt = hd.madt ";
                // The {0} slot receives the table name of hosfess_thuocvat, the same table that
                // addThuocVAT and removeThuocVAT write.
                xSQL += " LEFT JOIN {0} AS vat ON vat.mahh = hd.mahh ".toVFormat(O.OfTable(objThuocVAT));
                xSQL += " WHERE 1 = 1 ";
                // The date condition comes from login.timeBC, given the receipt date, month and
                // year columns.
                xSQL += "     AND {0} ".toVFormat(login.timeBC.xCreateConditionLoaiBC("tc.ngayct", "tc.thangkt", "tc.namkt"));
                xSQL += "     AND tc.loai NOT IN ('tu','pc','pct') ";
                xSQL += "     AND tc.loaibldv IN (0,1) ";//chỉ lấy các phiếu thu KCB & thuốc ko lấy phiếu thu TRANSFER FROM THÔNG THƯỜNG & VTTT
                return xSQL;
            }
        }

        /// <summary>
        /// Insurance medicine lines with bhyt = 1, read straight from pshdxn with no receipt join.
        /// loadData appends only those whose oid is not already among the receipt rows.
        /// </summary>
        private string xSQLDataPSHDXN_BHYT100
        {
            get
            {
                string xSQL = "";
                //đã xếp thứ tự trường do import
                xSQL += " SELECT  hd.mabn, hd.makh AS soid, ";
                xSQL += "         bn.holot||' '||bn.ten AS hotenbn, bn.ngaysinh, ";
                xSQL += "         CASE WHEN bn.gioitinh = 1 THEN 'Nam' ELSE 'Nữ' END AS gioitinh, ";
                // With no receipt, soct is empty, thucthu, thucthubh and thucthutp are 0, the date
                // is the line date, and psptthu comes from the registration row.
                xSQL += "         '' AS soct, hd.ngayhd AS ngayct, 0 AS thucthu, ";
                xSQL += "         CAST(COALESCE(dk.ptthu,0) AS DECIMAL) AS psptthu, ";
                xSQL += "         CAST(0 AS DECIMAL) AS thucthubh, ";
                xSQL += "         CAST(0 AS DECIMAL) AS thucthutp, ";
                xSQL += "         hd.mahh, thuoc.tenhh, thuoc.dvt, hd.giavat, hd.giaban, ";
                xSQL += "         hd.giaban AS giabh, ";
                xSQL += "         CAST(dt.bhyt AS DECIMAL) AS dtbhyt,";
                xSQL += "         CAST(hd.bhyt AS DECIMAL) AS bhyt, ";
                xSQL += "         CAST(hd.soluong AS DECIMAL) AS soluong, ";
                xSQL += "         CAST(hd.thanhtien AS DECIMAL) AS thanhtien, ";
                // VAT is always 0 in this query, whatever the VAT table holds.
                xSQL += "         CAST(0 AS DECIMAL) AS vat, ";
                xSQL += "         hd.oid AS oid, ";
                xSQL += "         thuoc.manpp, dvnpp.tendv AS tennpp, ";
                xSQL += "         'THUOC' AS tenkho, ";
                xSQL += "         'THUOC' AS loaichiphi, ";
                xSQL += "         'CHUAN_SQL' AS chuan_sql ";
                xSQL += " FROM current.pshdxn AS hd ";
                xSQL += " INNER JOIN current.dmbenhnhan AS bn ON bn.mabn = hd.mabn ";
                // The inner joins require a registration and an exam record for the same patient
                // and visit; the exam must have a nonzero dain, and the report date condition is
                // checked on the exam date fields instead of a receipt date.
                xSQL += " INNER JOIN current.psdangky AS dk ON dk.mabn = hd.mabn AND dk.makb = hd.makh  ";
                xSQL += " INNER JOIN current.khambenh AS kb ON kb.mabn = hd.mabn AND kb.makb = hd.makh ";//thêm trường dain
                xSQL += "     AND COALESCE(kb.dain,0) <> 0 ";
                xSQL += "     AND {0} ".toVFormat(login.timeBC.xCreateConditionLoaiBC("kb.ngaykcb", "kb.thangkt", "kb.namkt"));
                xSQL += " LEFT JOIN current.dmthuoc AS thuoc ON thuoc.mahh = hd.mahh ";
                xSQL += " LEFT JOIN current.dmdonvi AS dvnpp ON thuoc.manpp = dvnpp.madv ";
                // Because dt.bhyt IN (1,2) sits in the join, lines whose patient type is not 1 or
                // 2 are kept with a null dtbhyt rather than dropped.
                xSQL += " LEFT JOIN current.dmdoituong AS dt ON dt.madt = hd.madt AND dt.bhyt IN (1,2) ";
                xSQL += " WHERE hd.xoa = 0 AND hd.bhyt = 1 ";
                // Excludes kyhieu 'TMO' and the pair kyhieu 'TVT' with loaitoa 1, whose
                // concatenation is 'TVT1'; kyhieu 'TVT' with null loaitoa becomes 'TVT0' and is
                // kept.
                xSQL += "     AND COALESCE(hd.kyhieu,'') <> 'TMO' AND (coalesce(hd.kyhieu,'')||coalesce(hd.loaitoa,0)) <> 'TVT1' ";

                return xSQL;
            }
        }

        /// <summary>
        /// Lay du lieu phan tich CHIDINHCLS
        /// </summary>
        private string xSQLDataCHIDINHCLS
        {
            get
            {
                // Uses the same column names as the medicine queries so the rows map to thuchi
                // alike; CLS items select no supplier columns, and giavat and vat are 0.
                string xSQL = "";
                //đã xếp thứ tự trường do import
                xSQL += " SELECT  tc.mabn, tc.makb AS soid, ";
                xSQL += "         bn.holot||' '||bn.ten AS hotenbn, bn.ngaysinh, ";
                xSQL += "         CASE WHEN bn.gioitinh = 1 THEN 'Nam' ELSE 'Nữ' END AS gioitinh, ";
                xSQL += "         tc.soct, tc.ngayct, tc.thucthu, ";
                xSQL += "         CAST(COALESCE(tc.psptthu,0) AS DECIMAL) AS psptthu, ";
                xSQL += "         CAST(COALESCE(tc.thucthubh,0) AS DECIMAL) AS thucthubh, ";
                xSQL += "         CAST(COALESCE(tc.thucthutp,0) AS DECIMAL) AS thucthutp, ";
                xSQL += "         cd.macls AS mahh, cls.tencls AS tenhh, cls.dvt, 0 AS giavat, cd.dongia AS giaban, ";
                xSQL += "         cd.giabh AS giabh, ";
                xSQL += "         CAST(dt.bhyt AS DECIMAL) AS dtbhyt,";
                xSQL += "         CAST(cd.bhyt AS DECIMAL) AS bhyt, ";
                xSQL += "         CAST(cd.soluong AS DECIMAL) AS soluong, ";
                xSQL += "         CAST(cd.thanhtien AS DECIMAL) AS thanhtien, ";
                xSQL += "         CAST(0 AS DECIMAL) AS vat, ";
                xSQL += "         cd.oid AS oid, ";
                xSQL += "         khocls.diengiai AS tenkho, ";
                // The 'CLS' tag is what lstCLSDichVu and lstCLSBHYT test for in LoaiChiPhi.
                xSQL += "         'CLS' AS loaichiphi, ";
                xSQL += "         'CHUAN_SQL' AS chuan_sql ";
                xSQL += " FROM current.thuchi AS tc ";
                xSQL += " INNER JOIN current.dmbenhnhan AS bn ON bn.mabn = tc.mabn ";
                xSQL += " LEFT JOIN current.chidinhcls AS cd ON cd.xoa = 0 ";
                xSQL += "     AND cd.mabn = tc.mabn AND cd.makb = tc.makb ";
                // An order matches a receipt by either soctvp or soctvphd, so one order row can
                // join two receipts and appear twice; loadData keeps one row per Oid.
                xSQL += "     AND (cd.soctvp = tc.soct OR cd.soctvphd = tc.soct) ";
                xSQL += " LEFT JOIN current.dmcls AS cls ON cls.macls = cd.macls ";
                xSQL += " LEFT JOIN current.dmdoituong AS dt ON dt.madt = cd.madt ";
                // tenkho is the description of the CLS item's kho, or null when dmkhocls has no
                // matching row.
                xSQL += " LEFT JOIN current.dmkhocls AS khocls ON khocls.kho = cls.kho ";
                xSQL += " WHERE 1 = 1 ";
                xSQL += "     AND tc.loaibldv IN (0,1) "; //0 KHO + KHAM, 1 Thu ngay
                xSQL += "     AND {0} ".toVFormat(login.timeBC.xCreateConditionLoaiBC("tc.ngayct", "tc.thangkt", "tc.namkt"));
                return xSQL;
            }
        }
        #endregion

        #region List data PSHDXN
        /// <summary>
        /// Both stay null until loadData runs; loadData resets them to null before refilling.
        /// </summary>
        List<thuchi> _lstPhieuThuPSHDXN = null;
        List<thuchi> _lstPhieuThuPSHDXN_BHYT100 = null;
        public List<thuchi> lstPhieuThuPSHDXN
        {
            get { return _lstPhieuThuPSHDXN; }
            set { _lstPhieuThuPSHDXN = value; }
        }
        public List<thuchi> lstPhieuThuPSHDXN_BHYT100
        {
            get { return _lstPhieuThuPSHDXN_BHYT100; }
            set { _lstPhieuThuPSHDXN_BHYT100 = value; }
        }
        /// <summary>
        /// Non-insurance medicine rows (DTBHYT matched by forceContains against "04", or BHYT zero)
        /// that have a code and a VAT of zero; lstThuocCoVAT applies the same test with a nonzero
        /// VAT, so the two lists split that subset.
        /// </summary>
        public List<thuchi> lstThuocChuaCoVAT
        {
            get
            {
                try
                {
                    // A null or empty source gives a new empty list, never null, and each read
                    // filters again, returning a new list.
                    if (lstPhieuThuPSHDXN.IsNotNull() && lstPhieuThuPSHDXN.Count > 0)
                        return lstPhieuThuPSHDXN.Where(x => x.LoaiChiPhi == "THUOC"
                                                        && x.MaHH.toVString().IsNotEmpty()
                                                        && x.Vat == decimal.Zero
                                                        && ("04".forceContains(x.DTBHYT.toVString()) || x.BHYT == decimal.Zero)).
                                    ToList();
                    return new List<thuchi>();
                }
                catch (Exception ex) { throw ex.AddString("Lỗi lấy danh sách thuốc chưa cấu hình VAT"); }
            }
        }

        public List<thuchi> lstThuocCoVAT
        {
            get
            {
                try
                {
                    // Same test as lstThuocChuaCoVAT except that Vat must be nonzero.
                    if (lstPhieuThuPSHDXN.IsNotNull() && lstPhieuThuPSHDXN.Count > 0)
                        return lstPhieuThuPSHDXN.Where(x => x.LoaiChiPhi == "THUOC"
                                                        && x.MaHH.toVString().IsNotEmpty()
                                                        && x.Vat != decimal.Zero
                                                        && ("04".forceContains(x.DTBHYT.toVString()) || x.BHYT == decimal.Zero)).
                                    ToList();
                    return new List<thuchi>();
                }
                catch (Exception ex) { throw ex.AddString("Lỗi lấy danh sách thuốc chưa cấu hình VAT"); }
            }
        }

        /// <summary>
        /// Insurance medicine rows need both conditions, DTBHYT matched by forceContains against
        /// "12" and BHYT exactly one, unlike the OR used for the service lists.
        /// </summary>
        public List<thuchi> lstThuocBHYT
        {
            get
            {
                try
                {
                    if (lstPhieuThuPSHDXN.IsNotNull() && lstPhieuThuPSHDXN.Count > 0)
                        return lstPhieuThuPSHDXN.Where(x => x.LoaiChiPhi == "THUOC"
                                                        && x.MaHH.toVString().IsNotEmpty()
                                                        && ("12".forceContains(x.DTBHYT.toVString()) && x.BHYT == decimal.One)).
                                    ToList();
                    return new List<thuchi>();
                }
                catch (Exception ex) { throw ex.AddString("Lỗi lấy danh sách thuốc chưa cấu hình VAT"); }
            }
        }


        #endregion

        #region List data CHIDINHCLS
        List<thuchi> _lstPhieuThuCHIDINHCLS = null;
        /// <summary>
        /// Filled by loadData with one row per Oid from xSQLDataCHIDINHCLS; loadData does not
        /// return it, so callers read it here.
        /// </summary>
        public List<thuchi> lstPhieuThuCHIDINHCLS
        {
            get { return _lstPhieuThuCHIDINHCLS; }
            set { _lstPhieuThuCHIDINHCLS = value; }
        }
        /// <summary>
        /// Lấy các dịch vụ loại dịch vụ (Ko phải là BHYT)
        /// </summary>
        public List<thuchi> lstCLSDichVu
        {
            get
            {
                try
                {
                    // Service CLS rows use the same non-insurance test as the medicine lists,
                    // without any VAT split.
                    if (lstPhieuThuCHIDINHCLS.IsNotNull() && lstPhieuThuCHIDINHCLS.Count > 0)
                        return lstPhieuThuCHIDINHCLS.Where(x => x.LoaiChiPhi == "CLS"
                                                        && x.MaHH.toVString().IsNotEmpty()
                                                        && ("04".forceContains(x.DTBHYT.toVString()) || x.BHYT == decimal.Zero)).
                                    ToList();
                    return new List<thuchi>();
                }
                catch (Exception ex) { throw ex.AddString("Lỗi lấy danh sách Cận lâm sàng thuộc loại dịch vụ"); }
            }
        }
        /// <summary>
        /// Lấy các dịch vụ CLS thuộc BHYT
        /// </summary>
        public List<thuchi> lstCLSBHYT
        {
            get
            {
                try
                {
                    // Insurance CLS rows use the same two-part test as lstThuocBHYT.
                    if (lstPhieuThuCHIDINHCLS.IsNotNull() && lstPhieuThuCHIDINHCLS.Count > 0)
                        return lstPhieuThuCHIDINHCLS.Where(x => x.LoaiChiPhi == "CLS"
                                                        && x.MaHH.toVString().IsNotEmpty()
                                                        && ("12".forceContains(x.DTBHYT.toVString()) && x.BHYT == decimal.One)).
                                    ToList();
                    return new List<thuchi>();
                }
                catch (Exception ex) { throw ex.AddString("Lỗi lấy danh sách Cận lâm sàng thuộc loại BHYT"); }
            }
        }
        #endregion

        /// <summary>
        /// PP load list du lieu
        /// </summary>
        /// <returns></returns>
        public List<thuchi> loadData(Form parentControl = null)
        {
            // Clears lists from an earlier call, so after a failure the getters see null, and
            // return empty lists, for any list not reloaded.
            _lstPhieuThuPSHDXN = null;
            _lstPhieuThuCHIDINHCLS = null;
            _lstPhieuThuPSHDXN_BHYT100 = null;
            try
            {
                //Lay du lieu PSHDXN
                XWait.wait("Đang lấy dữ liệu PSHDXN...", parentControl);
                // The receipt-based medicine rows load first; they are the base list to which
                // uncovered insurance lines are appended.
                DataTable dataRes = ClsPostgres.CmdPgSQL.GetDataTable(this.xSQLDataPSHDXN);
                _lstPhieuThuPSHDXN = dataRes.ToList<thuchi>();

                //lấy LIST thanh toán các PSHDXN có BHYT = 100%
                DataTable dataRes_BHYT100 = ClsPostgres.CmdPgSQL.GetDataTable(this.xSQLDataPSHDXN_BHYT100);
                _lstPhieuThuPSHDXN_BHYT100 = dataRes_BHYT100.ToList<thuchi>();
                //Filter first data
                if (_lstPhieuThuPSHDXN_BHYT100.IsNotNull() && _lstPhieuThuPSHDXN_BHYT100.Count > 0)
                {
                    // Keeps the first row per Oid, since the psdangky and khambenh joins can
                    // return one line several times.
                    _lstPhieuThuPSHDXN_BHYT100 = _lstPhieuThuPSHDXN_BHYT100
                                            .GroupBy(x => x.Oid).Select(grp => grp.First()).ToList();
                    // Example: receipt rows with Oid 7 and BHYT100 rows with Oid 5, 5 and 7 reduce
                    // to 5 and 7 after grouping, then to 5 after the filter below, so only Oid 5
                    // is appended.
                    List<long> lstOidCoThu = new List<long>();
                    if (_lstPhieuThuPSHDXN.IsNotNull() && _lstPhieuThuPSHDXN.Count > 0)
                    {
                        lstOidCoThu = _lstPhieuThuPSHDXN.Select(x => x.Oid).Distinct().ToList();
                    }
                    _lstPhieuThuPSHDXN_BHYT100 = _lstPhieuThuPSHDXN_BHYT100
                        .Where(x => !lstOidCoThu.Contains(x.Oid))
                        .Select(x => x).ToList();//gạn những oid mà có thu => trùng so với _LstPhieuThuPSHDXN
                    if (_lstPhieuThuPSHDXN_BHYT100.Count > 0)
                    {
                        // AddRange changes _lstPhieuThuPSHDXN itself, so lstPhieuThuPSHDXN and the
                        // medicine list properties include the appended lines.
                        _lstPhieuThuPSHDXN.AddRange(_lstPhieuThuPSHDXN_BHYT100);
                    }
                }

                //Lay du lieu CHIDINHCLS
                XWait.waitAddNewLine("Đang lấy dữ liệu CHIDINHCLS...", parentControl);
                DataTable dataRes2 = ClsPostgres.CmdPgSQL.GetDataTable(this.xSQLDataCHIDINHCLS);
                // The step that follows keeps the first row per Oid, removing the copies made when
                // one CLS order matched two receipts.
                _lstPhieuThuCHIDINHCLS = dataRes2.ToList<thuchi>();

                //Filter first data
                _lstPhieuThuCHIDINHCLS = _lstPhieuThuCHIDINHCLS.GroupBy(x => x.Oid).Select(grp => grp.First()).ToList();

                // Only the medicine list is returned; CLS rows are read through
                // lstPhieuThuCHIDINHCLS and its filters.
                return _lstPhieuThuPSHDXN;
            }
            catch (Exception ex) { throw ex.AddString("Lỗi phân tích dữ liệu dữ liệu thu chi."); }
        }

        /// <summary>
        /// Kỷ luật thuốc phải cấu hình VAT
        /// </summary>
        /// <param name="pVAT">Gía trị VAT có giá trị > 0</param>
        /// <param name="argsMaHH">Các mã HH cấu hình ...</param>
        public void addThuocVAT(decimal pVAT, params string[] argsMaHH)
        {
            //chuẩn lại thao tác từng mã hàng InsertOrUpdate
            try
            {
                // Nothing runs for a pVAT of 0 or less, a null array or no codes; for example pVAT
                // -5 returns without touching the table.
                if (!(pVAT > decimal.Zero && argsMaHH.IsNotNull() && argsMaHH.Length != 0)) return;
                string xSQL = "";
                foreach (string item in argsMaHH)
                {
                    Dictionary<string, object> xCondition = new Dictionary<string, object>() {
                        { O.OfColName(() => objThuocVAT.MaHH), item }};
                    // Each code's delete by MaHH comes before its insert, so an existing rate is
                    // replaced, not duplicated: pVAT 10 with codes A and B builds delete A, insert
                    // A, delete B, insert B, and a code given twice still ends with one row.
                    xSQL += ClsPostgres.CmdSQL.getCMDDelete(new hosfess_thuocvat() { MaHH = item, Vat = pVAT }, xCondition);
                    xSQL += ClsPostgres.CmdSQL.getCMDInsert(new hosfess_thuocvat() { MaHH = item, Vat = pVAT });
                }
                // All statements reach the database in one ExecuteSQL call after the loop.
                if (xSQL.IsNotEmpty())
                    ClsPostgres.CmdPgSQL.ExecuteSQL(xSQL);
            }
            catch (Exception ex) { throw ex.AddString("Lỗi cấu hình thuốc theo VAT {0}{1}.".toVFormat(pVAT, String.Join(";", argsMaHH))); }
        }
        /// <summary>
        /// Xóa cạu hình thuốc vât
        /// </summary>
        /// <param name="argsMaHH">các mã HH cấu hình ..</param>
        public void removeThuocVAT(params string[] argsMaHH)
        {
            //chuẩn lại thao tác từng mã hàng InsertOrUpdate

            try
            {
                // Returns without any query on a null or empty code list.
                if (!(argsMaHH.IsNotNull() && argsMaHH.Length != 0)) return;
                string xSQL = "";
                foreach (string item in argsMaHH)
                {
                    Dictionary<string, object> xCondition = new Dictionary<string, object>() {
                            { O.OfColName(() => objThuocVAT.MaHH), item }};
                    // Only the MaHH condition selects rows, so a code with no VAT row deletes
                    // nothing.
                    xSQL += ClsPostgres.CmdSQL.getCMDDelete(new hosfess_thuocvat() { MaHH = item }, xCondition);
                }
                if (xSQL.IsNotEmpty())
                    ClsPostgres.CmdPgSQL.ExecuteSQL(xSQL);
            }
            catch (Exception ex) { throw ex.AddString("Lỗi xóa cấu hình thuốc theo VAT {0}{1}.".toVFormat(String.Join(";", argsMaHH))); }
        }
    }

}
