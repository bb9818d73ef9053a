/*
 * Builds PostgreSQL queries for insured service orders (chidinhcls) and drug or supply invoice
 * lines (pshdxn) within the report period, runs them once per requested visit type, and keeps the
 * merged rows for the Mau21 and Mau1920 reports. LoadData21 and LoadData1920 each clear their
 * list, run the matching XSQLData_ query for each type in order, append the mapped rows, then
 * collapse rows that share an oid. Both query builders read the period condition from
 * login.timeBC, so the login passed to the constructor must carry it before any load. Results are
 * read back through LstData21 and LstData1920.
 */
using System;
using PELBETOR.Common;
using PELBETOR.Common.Gas;
using PELBETOR.ClsPostgres;
using PELBETOR.Entity.Enum;
using PELBETOR.Entity.Enum.Hos;
using PELBETOR.Entity.Common;
using PELBETOR.Entity.HosAdmin;
using System.Windows.Forms;
using System.Collections.Generic;
using System.Linq;

namespace PELBETOR.Adapter.HosAdmin
{
    public class AMau192021
    {
        /// <summary>
        /// Source of the report-period condition used by both query builders; the constructor
        /// stores it as given, with no null check.
        /// </summary>
        public ELogin login = null;
        /// <summary>
        /// Holds the rows from the last LoadData21 call; it is null before any load and after a
        /// call given a null or empty type list.
        /// </summary>
        private List<EMau21> m_ListData21 = null;
        private List<EMau1920> m_ListData1920 = null;

        public AMau192021(ELogin login)
        {
            this.login = login;
        }

        #region public - function
        /// <summary>
        /// Xlay sql lay data gui chi phi
        /// </summary>
        /// <param name="loaiKCB"></param>
        public string XSQLData_Mau21(v_LoaiKCB loaiKCB)
        {
            string sql = "";
            // The visit id is makb for KhamBenh and maba otherwise, aliased soid so every type
            // maps to the same field; for example, KhamBenh yields "cd.makb AS soid".
            sql += " SELECT  cd.mabn, cd.{0} AS soid, cd.oid, ".toVFormat(loaiKCB == v_LoaiKCB.KhamBenh ? "makb" : "maba");
            sql += "         bn.holot || ' ' || bn.ten AS hotenbn,CAST( bn.gioitinh AS DECIMAL) AS gioitinh, bn.ngaysinh, ";
            // Header fields come from psdangky/khambenh for KhamBenh and from bnnoitru for
            // NgoaiTru or NoiTru; any other value adds neither this block nor the matching join
            // below.
            if (loaiKCB == v_LoaiKCB.KhamBenh)
            {
                sql += "     dk.mathe , dk.mabvdk , dk.ngaydk AS ngayvv, dk.ngaydk AS ngayrv, ";
                // BTRIM strips the separator left when one side is null, so maicd 'A' with a null
                // maicdp gives 'A;', which is trimmed to 'A'.
                sql += "     BTRIM(COALESCE(kb.maicd,'')||';'||COALESCE(kb.maicdp,''),';') AS maicd, ";
                sql += "     BTRIM(COALESCE(kb.kqcdoan,'')||';'||COALESCE(kb.kqcdoanp,''),';') AS kqcdoan, ";
                sql += "     dk.thangkt, dk.namkt, ";
            }
            else if (loaiKCB == v_LoaiKCB.NgoaiTru || loaiKCB == v_LoaiKCB.NoiTru)
            {
                sql += "     nt.mathe, nt.mabvdk, nt.ngayvv, nt.ngayrv,  ";
                sql += "     BTRIM(COALESCE(nt.maicd,'')||';'||COALESCE(nt.maicdp,''),';') AS maicd, ";
                sql += "     BTRIM(COALESCE(nt.kqcdoan,'')||';'||COALESCE(nt.kqcdoanp,''),';') AS kqcdoan, ";
                sql += "     nt.thangkt, nt.namkt, ";
            }
            sql += "         cd.ngaykcb AS ngaycd,  cd.soluong AS soluong, ";
            // The line amount is computed in SQL as quantity times insured price, for example 2 ×
            // 15000 = 30000.
            sql += "         cd.giabh AS giabh, (cd.soluong * cd.giabh) AS thanhtien, ";
            sql += "         cd.manv, nv.holot||' '||nv.ten AS hotennv, ";
            sql += "         cls.macls, cls.tencls, ";
            // The visit type name is embedded as a literal so that each row still carries its
            // source type after the lists for several types are merged.
            sql += "         {0} AS LOAIKCB, ".toVFormat(loaiKCB.toVString().toPgVAR());
            sql += "         cls.giabh AS dm_giabh, cls.giabh03 AS dm_giabh03, cls.giabh07 AS dm_giabh07, cls.macls_byt AS dm_macls_byt, ";
            sql += "         cls.maloai AS dm_maloai, loaicls.tenloai AS dm_tenloai, cls.kho AS dm_kho, khocls.diengiai AS dm_tenkho, ";
            sql += "         cls.stt_byt AS dm_stt_byt, ";
            sql += "         '' AS CHUAN_SQL ";
            sql += " FROM current.chidinhcls AS cd ";
            sql += " INNER JOIN current.dmbenhnhan AS bn ON bn.mabn = cd.mabn ";
            // Only patients whose coverage category has bhyt 1 or 2 are included.
            sql += " INNER JOIN current.dmdoituong AS dt ON dt.madt = cd.madt AND dt.bhyt IN(1, 2) ";
            sql += " INNER JOIN current.dmcls AS cls ON cls.macls = cd.macls ";
            sql += " INNER JOIN current.dmloaicls AS loaicls ON loaicls.maloai = cls.maloai ";
            sql += " INNER JOIN current.dmkhocls AS khocls ON khocls.kho = cls.kho ";
            sql += " LEFT JOIN current.dmnhanvien AS nv ON nv.manv = cd.manv ";
            if (loaiKCB == v_LoaiKCB.KhamBenh)
            {
                sql += " INNER JOIN current.psdangky AS dk ON dk.mabn = cd.mabn AND dk.makb = cd.makb ";
                sql += " INNER JOIN current.khambenh AS kb ON kb.mabn = cd.mabn AND kb.makb = cd.makb ";
                // An exam row is counted only when kb.dain = 1 and its exam date or closing month
                // and year fall within the report period.
                sql += "     AND kb.dain = 1  ";
                sql += "     AND {0} ".toVFormat(this.login.timeBC.xCreateConditionLoaiBC("kb.ngaykcb", "kb.thangkt", "kb.namkt"));                
            }
            else if (loaiKCB == v_LoaiKCB.NgoaiTru || loaiKCB == v_LoaiKCB.NoiTru)
            {
                sql += " INNER JOIN current.bnnoitru AS nt ON nt.mabn = cd.mabn AND nt.maba = cd.maba ";
                sql += "         AND nt.ravien <> 0 ";
                // namvien 0 selects NgoaiTru records and 1 selects NoiTru; ravien <> 0 requires a
                // discharge, and the period is tested on the discharge date.
                sql += "         AND nt.namvien = {0} ".toVFormat(loaiKCB == v_LoaiKCB.NgoaiTru ? 0 : 1);
                sql += "         AND {0} ".toVFormat(this.login.timeBC.xCreateConditionLoaiBC("nt.ngayrv", "nt.thangkt", "nt.namkt"));
            }
            // Keeps undeleted insured orders with a positive price; cd.noitru must be 1 for NoiTru
            // and 0 for the other two types.
            sql += " WHERE COALESCE(cd.giabh, 0) > 0 AND cd.xoa = 0 AND cd.bhyt = 1 ";
            sql += "     AND cd.noitru = {0} ".toVFormat(loaiKCB == v_LoaiKCB.NoiTru ? 1 : 0);
            if (loaiKCB == v_LoaiKCB.KhamBenh)
            {
                // For KhamBenh, an order counts when it has no maba, or when its maba starts with
                // 'N' and bant = 1; NgoaiTru below takes the 'N' records with bant = 0, so the two
                // sets do not overlap.
                sql += "  AND (COALESCE(cd.maba,'') = '' OR (substring(COALESCE(cd.maba,'') from 1 for 1) = 'N' AND cd.bant = 1)) ";
            }
            else if (loaiKCB == v_LoaiKCB.NgoaiTru)
            {
                sql += " AND SUBSTRING(COALESCE(cd.maba,'') FROM 1 FOR 1) = 'N' AND cd.bant = 0 ";
            }            
            return sql;
        }

        /// <summary>
        /// Follows the same structure as XSQLData_Mau21 but reads invoice lines from pshdxn, where
        /// makh serves as the visit id matched against makb or maba.
        /// </summary>
        public string XSQLData_Mau1920(v_LoaiKCB loaiKCB)
        {
            string sql = "";
            sql += " SELECT  hd.oid, hd.mabn, hd.makh AS soid,  ";
            sql += "         bn.holot || ' ' || bn.ten AS hotenbn,CAST(bn.gioitinh AS DECIMAL) AS gioitinh, bn.ngaysinh, ";
            if (loaiKCB == v_LoaiKCB.KhamBenh)
            {
                sql += "     dk.mathe, dk.mabvdk, dk.maicd, dk.maicdp, dk.kqcdoan, ";
                sql += "     dk.ngaydk AS ngayvv, dk.ngaydk AS ngayrv, ";
                sql += "     dk.thangkt, dk.namkt, ";
            }
            else
            {
                sql += "     nt.mathe, nt.mabvdk, nt.maicd, nt.maicdp, nt.kqcdoan, ";
                sql += "     nt.ngayvv AS ngayvv, nt.ngayrv AS ngayrv, ";
                sql += "     nt.thangkt, nt.namkt, ";
            }
            sql += "         {0} AS LOAIKCB, ".toVFormat(loaiKCB.toVString().toPgVAR()); 
            sql += "         ct.manv, nv.holot||' '||nv.ten AS hotennv, ";
            sql += "         hd.ngayhd AS ngaycd, ";
            // Type 'xbb' counts as positive and every other loaixn as negative, so returns net
            // out; for example, soluong 3 with another type becomes -3, and thanhtien applies the
            // same sign.
            sql += "         ((hd.soluong * CASE WHEN hd.loaixn = 'xbb' THEN 1 ELSE - 1 END)) AS soluong, ";
            // When giabhyt is zero or negative, giavat is used as the unit price; the same choice
            // feeds thanhtien.
            sql += "         CASE WHEN hd.giabhyt > 0 THEN hd.giabhyt ELSE hd.giavat END AS giabh, ";
            sql += "         ((hd.soluong * CASE WHEN hd.loaixn = 'xbb' THEN 1 ELSE - 1 END * (CASE WHEN hd.giabhyt > 0 THEN hd.giabhyt ELSE hd.giavat END))) AS thanhtien, ";
            sql += "         hd.mahh, dmthuoc.tenhh, dmthuoc.dvt, dmthuoc.hamluong, dmthuoc.sodk, dmthuoc.mahh_byt, dmthuoc.madd, ";
            sql += "         dmthuoc.stt_thau, dmthuoc.quyet_dinh, dmthuoc.cong_bo, dmthuoc.loai_thau, dmthuoc.nhom_thau, ";
            sql += "         dmthuoc.ma_nhom_vtyt_917, dmthuoc.ten_nhom_vtyt_917, dmthuoc.ma_hieu, dmthuoc.ghichu, dmthuoc.nam_thau,";
            sql += "         dmthuoc.kho, dmthuoc.manpp, dmthuoc.manhom, dmthuoc.nhasx, dmthuoc.nuocsx, ";
            sql += "         dv.ma_khoa_cv2348 AS ma_khoa, ";
            sql += "         '' AS CHUAN_SQL ";
            sql += " FROM current.pshdxn AS hd ";
            sql += " INNER JOIN current.dmbenhnhan AS bn ON bn.mabn = hd.mabn ";
            sql += " INNER JOIN current.dmdoituong AS dt ON dt.madt = hd.madt AND dt.bhyt IN(1, 2) ";
            // The voucher join only supplies the staff code; because it is a LEFT JOIN, lines
            // without a matching voucher still appear with a null manv.
            sql += " LEFT JOIN current.chungtu AS ct ON ct.mabn = hd.mabn AND ct.makh = hd.makh ";
            sql += "     AND ct.sohd = hd.sohd AND ct.loaixn = hd.loaixn AND ct.xoa = 0";
            sql += "     AND COALESCE(ct.kyhieu,'') <> 'TMO' ";
            // kyhieu and loaitoa are concatenated as text, so kyhieu 'TVT' with loaitoa 1 forms
            // 'TVT1' and is excluded.
            sql += "     AND(COALESCE(ct.kyhieu, '') || COALESCE(ct.loaitoa, 0)) <> 'TVT1' ";
            sql += " LEFT JOIN current.dmnhanvien AS nv ON nv.manv = ct.manv ";
            sql += " LEFT JOIN current.dmthuoc AS dmthuoc ON dmthuoc.mahh = hd.mahh ";
            sql += " LEFT JOIN current.dmdonvi AS dv ON dv.madv = hd.madv ";
            if (loaiKCB == v_LoaiKCB.KhamBenh)
            {
                sql += " INNER JOIN current.psdangky AS dk ON dk.mabn = hd.mabn AND dk.makb = hd.makh ";
                sql += " INNER JOIN current.khambenh AS kb ON kb.mabn = hd.mabn AND kb.makb = hd.makh ";
                sql += "     AND kb.dain = 1  ";
                sql += "     AND {0} ".toVFormat(this.login.timeBC.xCreateConditionLoaiBC("kb.ngaykcb", "kb.thangkt", "kb.namkt"));            
            }                
            else if (loaiKCB == v_LoaiKCB.NgoaiTru || loaiKCB == v_LoaiKCB.NoiTru)
            {
                sql += " INNER JOIN current.bnnoitru AS nt ON nt.mabn = hd.mabn AND nt.maba = hd.makh ";
                sql += "         AND nt.ravien <> 0 ";
                sql += "         AND nt.namvien = {0} ".toVFormat(loaiKCB == v_LoaiKCB.NgoaiTru ? 0 : 1);
                sql += "         AND {0} ".toVFormat(this.login.timeBC.xCreateConditionLoaiBC("nt.ngayrv", "nt.thangkt", "nt.namkt"));
            }
            sql += " WHERE   hd.xoa = 0 AND hd.bhyt = 1 ";
            sql += "     AND COALESCE(hd.kyhieu,'') <> 'TMO' ";
            sql += "     AND(COALESCE(hd.kyhieu, '') || COALESCE(hd.loaitoa, 0)) <> 'TVT1' ";
            // Only lines issued from stores listed in dmkhocp with loai = 1 and khoaduoc = 1 are
            // counted.
            sql += "     AND hd.khochan IN (SELECT khocpc FROM current.dmkhocp WHERE loai = 1 AND khoaduoc = 1) ";                
            sql += "     AND hd.noitru = {0} ".toVFormat(loaiKCB == v_LoaiKCB.NoiTru ? 1 : 0);
            if (loaiKCB == v_LoaiKCB.KhamBenh)
            {
                // For KhamBenh, a line counts when makh does not start with 'N', or when it starts
                // with 'N' and bant = 1.
                sql += " AND ( SUBSTRING(COALESCE(hd.makh,'') FROM 1 FOR 1) <> 'N'";
                sql += "     OR ";
                sql += "       (SUBSTRING(COALESCE(hd.makh,'') FROM 1 FOR 1) = 'N' AND hd.bant = 1)";
                sql += "     )";
            }
            else if (loaiKCB == v_LoaiKCB.NgoaiTru)
            {
                sql += " AND SUBSTRING(COALESCE(hd.makh,'') FROM 1 FOR 1) = 'N' AND hd.bant = 0 ";
            }            
            return sql;
        }
        #endregion
        #region public - Properties
        /// <summary>
        /// Danh sách lần khám
        /// </summary>
        public List<EMau21> LstData21
        {
            get
            {
                return this.m_ListData21;
            }
            set
            {
                // The field always ends equal to the assigned value, including null.
                if(this.m_ListData21.IsNull()) this.m_ListData21 = new List<EMau21>();
                this.m_ListData21 = value;
            }
        }

        public List<EMau1920> LstData1920
        {
            get
            {
                return this.m_ListData1920;
            }
            set
            {
                if (this.m_ListData1920.IsNull()) this.m_ListData1920 = new List<EMau1920>();
                this.m_ListData1920 = value;
            }
        }
        #endregion
        #region public - functions
        /// <summary>
        /// Lay du lieu
        /// </summary>
        public void LoadData21(List<v_LoaiKCB> lstloaiKCB, Form parentForm)
        {
            // Clearing first means a call with a null or empty type list leaves the list null
            // rather than holding the previous results.
            this.m_ListData21 = null;           
            if (lstloaiKCB.IsNull() || lstloaiKCB.Count == 0 ) return;
            try
            {
                // Called once on current.chidinhcls before the per-type queries, which select
                // cd.oid for the grouping below.
                CmdOver.Current.CreateOidTable("current", "chidinhcls");
                XWait.wait("Đang lấy dữ liệu ..", parentForm);                
                foreach (v_LoaiKCB vMau in lstloaiKCB)
                {
                    XWait.waitAddNewLine("==>{0}".toVFormat(vMau.toVString()), parentForm);                    
                    var dtsource = CmdPgSQL.GetDataTable(this.XSQLData_Mau21(vMau));
                    // The list is created on the first pass, so after any call with at least one
                    // type it is non-null even when no rows come back.
                    if (this.m_ListData21.IsNull()) this.m_ListData21 = new List<EMau21>();
                    if (dtsource.IsNotNull() && dtsource.IsRowCountGreater0())
                        this.m_ListData21.AddRange(dtsource.ToList<EMau21>());
                }

                XWait.waitAddNewLine("==>Phân tích báo cáo....", parentForm);
                if (this.m_ListData21.IsNotNull() && this.m_ListData21.Count > 0)
                {
                    // Rows sharing an oid are merged into one. The first row is rebuilt from its
                    // XML, and its maicd and kqcdoan become the distinct values joined with ';'.
                    // Distinct compares whole strings, so 'A' and 'A;B' give 'A;A;B'.
                    this.m_ListData21 = this.m_ListData21.GroupBy(x => x.oid)
                        .Select(grp => this.CreateEMau21(grp.First().toSerializeXml(), string.Join(";", grp.Select(xMa => xMa.maicd).Distinct().ToArray()), string.Join(";", grp.Select(xcdoan => xcdoan.kqcdoan).Distinct().ToArray()))).ToList();
                }
            }
            catch (Exception ex)
            {
                // The exception is logged together with the method and the type list, and the
                // returned exception is thrown.
                throw CommonMethod.LogException(ex, new System.Diagnostics.StackFrame().GetMethod(), lstloaiKCB);
            }
            
        }
        /// <summary>
        /// Lay du lieu
        /// </summary>
        public void LoadData1920(List<v_LoaiKCB> lstloaiKCB, Form parentForm)
        {
            // Same reset rule as LoadData21: null or empty input leaves the list null.
            this.m_ListData1920 = null;            
            if (lstloaiKCB.IsNull() || lstloaiKCB.Count == 0) return;
            try
            {
                CmdOver.Current.CreateOidTable("current", "pshdxn");
                XWait.wait("Đang lấy dữ liệu ..", parentForm);                
                foreach (v_LoaiKCB vMau in lstloaiKCB)
                {
                    XWait.waitAddNewLine("==>{0}".toVFormat(vMau.toVString()), parentForm);                    
                    var dtsource = CmdPgSQL.GetDataTable(this.XSQLData_Mau1920(vMau));
                    if (this.m_ListData1920.IsNull()) this.m_ListData1920 = new List<EMau1920>();
                    if (dtsource.IsNotNull() && dtsource.IsRowCountGreater0())
                        this.m_ListData1920.AddRange(dtsource.ToList<EMau1920>());
                }

                XWait.waitAddNewLine("==>Phân tích báo cáo....", parentForm);
                if (this.m_ListData1920.IsNotNull() && this.m_ListData1920.Count > 0)
                {
                    // Unlike LoadData21, duplicates by oid are resolved by keeping the first row
                    // as-is, without merging any fields.
                    this.m_ListData1920 = this.m_ListData1920.GroupBy(x => x.oid)
                        .Select(grp => grp.First()).ToList();                        
                }
            }
            catch (Exception ex)
            {
                throw CommonMethod.LogException(ex, new System.Diagnostics.StackFrame().GetMethod(), lstloaiKCB);
            }

        }
        #endregion
        #region private - function; 
        /// <summary>
        /// Returns null for an empty XML string; otherwise it rebuilds an EMau21 from the XML and
        /// overwrites its diagnosis codes and diagnosis text with the merged strings.
        /// </summary>
        private EMau21 CreateEMau21(string xmlSerialize, string maicd, string kqcdoan)
        {
            if (xmlSerialize.IsEmpty()) return null;
            try
            {
                EMau21 eData = xmlSerialize.toSerializeModel<EMau21>();
                eData.maicd = maicd;
                eData.kqcdoan = kqcdoan;
                return eData;
            }
            catch (Exception ex)
            {
                // Deserialization failures are rethrown with the XML and both merged strings
                // attached.
                throw ex.newException(new System.Diagnostics.StackFrame().GetMethod(), xmlSerialize, maicd, kqcdoan);
            }
        }
        #endregion
    }
}
