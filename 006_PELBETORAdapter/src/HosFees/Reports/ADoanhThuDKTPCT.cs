/*
 * Builds PostgreSQL query text over tables in the current schema, loads the results into a
 * doanhthu_cphi_data source, and then groups the cost lines by patient episode in five different
 * ways. Callers construct the class with an ELogin and a mode, call loadData, and then read Source
 * and the five lstBenhNhan properties; those lists stay null until loadData reaches its grouping
 * step. The mode decides how the xSQL builders filter. PhanTichCPhi_DTBV applies the login's
 * report period directly. TheoBN first loads registration and inpatient records, then queries
 * costs once for each record. loadData also writes shared lookup lists and dictionaries onto the
 * static ClsInitDoanhThu.
 */
using DevExpress.XtraReports.UI;
using PELBETOR.ClsPostgres;
using PELBETOR.Common;
using PELBETOR.Entity;
using PELBETOR.Entity.Common;
using PELBETOR.Entity.current;
using PELBETOR.Entity.Enum;
using PELBETOR.Entity.Enum.HosFees.Reports.DoanhThuDKTPCT;
using PELBETOR.Entity.HosFees.Reports.DoanhThuDKTPCT;
using PELBETOR.Adapter.Common;
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using enDoanhThuDKTPCT = PELBETOR.Entity.Enum.HosFees.Reports.DoanhThuDKTPCT.v_DoanhThuDKTPCT;

namespace PELBETOR.Adapter.HosFees.Reports
{
    /// <summary>
    /// Each builder reads MaBN and v_DoanhThuDKTPCT from the instance. A builder called before
    /// loadData therefore sees an empty MaBN and adds no patient LIKE condition.
    /// </summary>
    public class ADoanhThuDKTPCT
    {

        /// <summary>
        /// Maps the three Loai_KCB values that correspond to the SQL loai_kcb labels to display
        /// text. Any other value yields an empty string rather than an error.
        /// </summary>
        public static String dg_Loai_KCB(Loai_KCB v_LoaiKCB)
        {
            switch (v_LoaiKCB)
            {
                case Loai_KCB.enNgoaiTru:
                    return "Ngoại trú";
                case Loai_KCB.enNoiTru:
                    return "Nội trú";
                case Loai_KCB.enBANgoaiTru:
                    return "BA Ngoại trú";
                default: return "";

            }
        }
        /// <summary>
        /// Both constructors set this to a new empty instance, so it is non-null right after
        /// construction.
        /// </summary>
        public PELBETOR.Entity.HosFees.Reports.DoanhThuDKTPCT.doanhthu_cphi_benhnhan doanhthu_cphi_benhnhan { get; set; }

        /// <summary>
        /// Supplies timeBC for the report-period conditions and parentForm for progress messages.
        /// The builders dereference it whenever they add a period condition, so it must be set
        /// before any such query is built.
        /// </summary>
        public ELogin login = null;
        /// <summary>
        /// Mode switch read by every builder and by loadData. The field initializer and the
        /// single-argument constructor both leave it at PhanTichCPhi_DTBV.
        /// </summary>
        public enDoanhThuDKTPCT v_DoanhThuDKTPCT = enDoanhThuDKTPCT.PhanTichCPhi_DTBV;
        /// <summary>
        /// Patient-code fragment matched with LIKE '%...%' by each builder when non-empty. loadData
        /// stores it with single quotes doubled, so O'N becomes O''N inside the literal. It starts
        /// as an empty string, which adds no condition.
        /// </summary>
        private String MaBN { get; set; } = "";
        /// <summary>
        /// Current data set. loadData replaces it with a new instance on every call, so a reference
        /// taken from an earlier Source read keeps the old data.
        /// </summary>
        private doanhthu_cphi_data m_Source = null;
        public ADoanhThuDKTPCT(ELogin login)
        {
            v_DoanhThuDKTPCT = enDoanhThuDKTPCT.PhanTichCPhi_DTBV;
            this.login = login;
            doanhthu_cphi_benhnhan = new doanhthu_cphi_benhnhan();
        }
        private doanhthu_cphi_cls_thuoc Edoanhthu_cphi_cls_thuoc = new doanhthu_cphi_cls_thuoc();
        /// <summary>
        /// Five result lists, one per grouping dimension. loadData nulls them first and refills
        /// them only when lstCLSThuoc has rows.
        /// </summary>
        private List<doanhthu_cphi_benhnhan> m_lstBenhNhan = null;
        private List<doanhthu_cphi_benhnhan> m_lstBenhNhan_CD = null;
        private List<doanhthu_cphi_benhnhan> m_lstBenhNhan_TH = null;
        private List<doanhthu_cphi_benhnhan> m_lstBenhNhan_NV = null;
        private List<doanhthu_cphi_benhnhan> m_lstBenhNhan_NV_MaDV = null;
        /// <summary>
        /// Use this constructor to pick TheoBN or another mode. The login still has to be set,
        /// because loadData sends progress text to its parentForm.
        /// </summary>
        public ADoanhThuDKTPCT(ELogin login, enDoanhThuDKTPCT vDoanhThuDKTPCT)
        {
            this.v_DoanhThuDKTPCT = vDoanhThuDKTPCT;
            this.login = login;
            doanhthu_cphi_benhnhan = new doanhthu_cphi_benhnhan();
        }
        /// <summary>
        /// Reading after loadData returns the freshly loaded data. An assigned value lasts only
        /// until the next loadData, which replaces it.
        /// </summary>
        public doanhthu_cphi_data Source
        {
            get { return m_Source; }
            set { m_Source = value; }
        }

        private enum FILE_NAME
        {
            chidinhcls,
            pshdxn,
            psdangky,
            bnnoitru,
            dmbenhnhan,
            congno,
            chungtu,
            pshdxn_xuatkhoaphong,
            dmdonvi,
            ekippt,
        }

        /// <summary>
        /// Runs a database query on every read, not once. Each dmkhocp row with loai = 1 and
        /// khoaduoc = 1 yields its trimmed code wrapped in single quotes and followed by a comma;
        /// current.sumtext combines these, and rtrim strips trailing commas so the text can be
        /// placed inside IN (...). xSQLPshdxn, xSQLPshdxnXKP and xSQLChungtu each read it once per
        /// call.
        /// </summary>
        private String sKHOCP_KHOADUOC
        {
            get
            {
                return CmdPgSQL.GetString(@"SELECT rtrim(current.sumtext(''''||trim(khocpc)||''','),',') FROM current.dmkhocp WHERE loai = 1 AND khoaduoc = 1;");
            }
        }
        /// <summary>
        /// Builds the query for chidinhcls service orders, tagged 'cls'. Pass both items null for
        /// the period filter. In TheoBN mode pass one item; if both are given, itemPsdangky takes
        /// precedence. arrMaDVChiDinh is pasted verbatim into IN (...), so it must already be a
        /// comma-separated list of quoted codes, or empty to skip the condition.
        /// </summary>
        public string xSQLChidinhcls(doanhthu_psdangky itemPsdangky, doanhthu_bnnoitru itemBnnoitru, string arrMaDVChiDinh)
        {
            var strSQL = "";
            strSQL = "";
            strSQL += " SELECT ";
            strSQL += "         cd.mabn, ";
            // Example: noitru = 1 takes maba and the label NOI_TRU. noitru = 0 with bant = 0 and a
            // maba such as N123 also takes maba, labelled BA_NGOAI_TRU. Anything else, such as
            // noitru = 0 with an empty maba, falls to makb and NGOAI_TRU. loai_kcb repeats the
            // same WHEN order, so soid and loai_kcb always pick the same case.
            strSQL += "         CASE WHEN cd.noitru = 1 THEN cd.maba ";
            strSQL += "              WHEN cd.noitru = 0 AND cd.bant = 0 AND SUBSTRING(COALESCE(cd.maba,'') FROM 1 FOR 1) = 'N' THEN cd.maba ";
            strSQL += "              ELSE cd.makb END AS soid, ";
            strSQL += "         CASE WHEN cd.noitru = 1 THEN 'NOI_TRU' ";
            strSQL += "              WHEN cd.noitru = 0 AND cd.bant = 0 AND SUBSTRING(COALESCE(cd.maba,'') FROM 1 FOR 1) = 'N' THEN 'BA_NGOAI_TRU' ";
            strSQL += "              ELSE 'NGOAI_TRU' END AS loai_kcb, ";
            strSQL += "         cd.makb, cd.maba, ";
            // dtbhyt and cphi_dtbhyt both come from the payer row's bhyt, with null read as 0.
            // tongbhyt and tien_thuoc_trongoi start at 0 in this query.
            strSQL += "         CAST(COALESCE(dtcls.bhyt,0) AS decimal) AS dtbhyt, ";
            strSQL += "         cd.ngaykcb, cd.thangkt , cd.namkt, cd.madv AS madv_chidinh, cd.macls,";
            strSQL += "         dvcls.tendv AS tendv_chidinh, dmcls.tencls, dmcls.kho, khocls.diengiai, dmcls.maloai, loaicls.tenloai, ";
            strSQL += "         CAST(COALESCE(cd.dongia,0) AS decimal) AS dongia, ";
            strSQL += "         CAST(COALESCE(cd.giabh,0) AS decimal) AS giabh, ";
            strSQL += "         CAST(COALESCE(cd.chenhlech,0) AS decimal) AS chenhlech, ";
            strSQL += "         CAST(COALESCE(cd.soluong,0) AS decimal) AS soluong, ";
            strSQL += "         CAST(COALESCE(cd.thanhtien,0) AS decimal) AS thanhtien, ";
            strSQL += "         CAST(COALESCE(cd.thanhtienmg,0) AS decimal) AS thanhtienmg, ";
            strSQL += "         CAST(COALESCE(cd.bhyt,0) AS decimal) AS bhyt, ";
            // These constant columns keep the column set aligned with the pshdxn query, so both
            // result sets fill doanhthu_cphi_cls_thuoc. Here idchidinh is coalesced, so cls rows
            // never carry a null idchidinh.
            strSQL += "         '' AS KO_PHI,  ";
            strSQL += "         '' AS sohd, '' AS loaixn, ";
            strSQL += "         '' AS macls_chungtu, CAST(0 AS decimal) AS tien_thuoc_trongoi, COALESCE(cd.idchidinh,'') AS idchidinh, ";
            strSQL += "         CAST(COALESCE(dtcls.bhyt,0) AS decimal) AS cphi_dtbhyt, ";
            strSQL += "         CAST(0 AS decimal) AS tongbhyt, ";
            strSQL += "         CAST(COALESCE(cd.noitru,0) AS decimal) AS noitru, ";
            strSQL += "         CAST(COALESCE(cd.bant,0) AS decimal) AS bant, ";
            strSQL += "         'cls' AS loai_chi_phi, ";
            strSQL += "         COALESCE(cd.id,'') AS ID, ";
            strSQL += "         COALESCE(cd.manv,'') AS manv, ";
            // Examination staff and their unit are filled only for service types NS and NS1. Other
            // types get empty strings even when a pskhamha row matches.
            strSQL += "        CASE WHEN dmcls.maloai IN ('NS','NS1') THEN COALESCE(khamha.manv,'') ELSE '' END AS Khamha_manv, ";
            strSQL += "        CASE WHEN dmcls.maloai IN ('NS','NS1') THEN COALESCE(khamhanv.madv,'') ELSE '' END AS Khamha_madvnhanvien, ";
            strSQL += "         '' AS chuan_sql ";
            strSQL += " FROM current.chidinhcls AS cd ";
            strSQL += " INNER JOIN current.dmcls AS dmcls ON dmcls.macls = cd.macls ";
            strSQL += " INNER JOIN current.dmkhocls AS khocls ON khocls.kho = dmcls.kho ";
            strSQL += " INNER JOIN current.dmloaicls AS loaicls ON loaicls.maloai = dmcls.maloai ";
            strSQL += " INNER JOIN current.dmdoituong AS dtcls ON dtcls.madt = cd.madt ";
            // The inner joins drop any order whose service, store, type, payer or ordering-unit
            // lookup is missing. The ordering unit must also have loaidv = 1.
            strSQL += " INNER JOIN current.dmdonvi AS dvcls ON dvcls.madv = cd.madv AND dvcls.loaidv = 1 ";
            strSQL += " LEFT JOIN current.pskhamha AS khamha ON khamha.mabn=cd.mabn AND khamha.makb=cd.makb ";
            strSQL += "     AND khamha.macls=cd.macls AND khamha.ngaykcb = cd.ngaykcb ";
            strSQL += " LEFT JOIN current.dmnhanvien AS khamhanv ON khamhanv.manv=khamha.manv ";
            strSQL += " WHERE cd.xoa = 0 ";
            // Keeps only orders whose dongia + giabh + thanhtien + chenhlech, with nulls read as
            // 0, is positive. An order with all four at zero or null is excluded, and so is one
            // whose total is negative.
            strSQL += " AND COALESCE(cd.dongia,0) + COALESCE(cd.giabh,0) + COALESCE(cd.thanhtien,0) + COALESCE(cd.chenhlech,0) > 0 ";
            // PhanTichCPhi_DTBV filters on the report period from login.timeBC, using the order
            // date and the accounting month and year. TheoBN with an item filters by that patient
            // and visit instead. TheoBN with both items null, or any other mode, adds neither
            // condition.
            if (v_DoanhThuDKTPCT == enDoanhThuDKTPCT.PhanTichCPhi_DTBV)
                strSQL += $" AND {login.timeBC.xCreateConditionLoaiBC("cd.ngaykcb", "cd.thangkt", "cd.namkt")} ";
            else if (v_DoanhThuDKTPCT == enDoanhThuDKTPCT.TheoBN && (itemBnnoitru.IsNotNull() || itemPsdangky.IsNotNull()))
            {
                // The patient code comes from whichever item is present and is rendered into SQL
                // by toPgVAR.
                String sMaBN = itemPsdangky.IsNotNull() ? itemPsdangky.MaBN : itemBnnoitru.MaBN;
                strSQL += $" AND cd.mabn = {sMaBN.toPgVAR()} ";
                // Registration branch: non-inpatient rows for that makb that have either no maba
                // or an N-prefixed maba with bant = 1. The soid CASE above labels all such rows
                // NGOAI_TRU.
                if (itemPsdangky.IsNotNull())
                {
                    strSQL += $" AND cd.makb = {itemPsdangky.MaKB.toPgVAR()} ";
                    strSQL += " AND cd.noitru = 0  ";
                    strSQL += " AND (COALESCE(cd.maba,'') = '' OR (substring(COALESCE(cd.maba,'') from 1 for 1) = 'N' AND cd.bant = 1)) ";
                }
                else
                {
                    // Inpatient branch: rows for that maba that are either inpatient or N-prefixed
                    // with bant = 0, which the CASE labels NOI_TRU or BA_NGOAI_TRU. No row can
                    // satisfy both this and the registration branch.
                    strSQL += $" AND cd.maba = {itemBnnoitru.MaBA.toPgVAR()} ";
                    strSQL += " AND (cd.noitru = 1 OR (cd.noitru = 0 AND (substring(COALESCE(cd.maba,'') from 1 for 1) = 'N') AND COALESCE(cd.bant,0) = 0)) ";
                }
            }
            // Optional ordering-unit filter; an empty list adds nothing.
            if (arrMaDVChiDinh.IsNotEmpty())
                strSQL += $" AND cd.madv IN ({arrMaDVChiDinh}) ";

            // This LIKE narrows the result further on top of any exact patient match above.
            if (MaBN.IsNotEmpty())
                strSQL += $" AND cd.mabn LIKE '%{MaBN}%' ";
            return strSQL;
        }
        /// <summary>
        /// Builds the query for pshdxn drug and supply lines, tagged 'thuoc', with the same
        /// parameter rules as xSQLChidinhcls. Columns are aliased to the cls names (mahh as macls,
        /// tenhh as tencls, makh as soid, makb and maba) so both result sets fill the same
        /// doanhthu_cphi_cls_thuoc shape.
        /// </summary>
        public string xSQLPshdxn(doanhthu_psdangky itemPsdangky, doanhthu_bnnoitru itemBnnoitru, string arrMaDVChiDinh)
        {
            var strSQL = "";
            strSQL = "";
            strSQL += " SELECT ";
            strSQL += "         hd.mabn, ";
            strSQL += "         hd.makh AS soid, ";
            strSQL += "         CASE WHEN hd.noitru = 1 THEN 'NOI_TRU' ";
            strSQL += "              WHEN hd.noitru = 0 AND hd.bant = 0 AND SUBSTRING(COALESCE(hd.makh,'') FROM 1 FOR 1) = 'N' THEN 'BA_NGOAI_TRU' ";
            strSQL += "              ELSE 'NGOAI_TRU' END AS loai_kcb, ";
            strSQL += "         hd.makh AS makb, hd.makh AS maba, ";
            strSQL += "         CAST(COALESCE(dtthuoc.bhyt,0) AS decimal) AS dtbhyt, ";
            strSQL += "         hd.ngayhd AS ngaykcb, hd.thangkt , hd.namkt, ";
            strSQL += "         hd.madv AS madv_chidinh, dvthuoc.tendv AS tendv_chidinh, ";
            strSQL += "         hd.mahh AS macls, dmthuoc.tenhh AS tencls, dmthuoc.kho, loaikhoql.diengiai, dmthuoc.khoql AS maloai, khoql.diengiai AS tenloai, ";
            strSQL += "         CAST(COALESCE(hd.giaban,0) AS decimal) AS dongia, ";
            // giabh is giabhyt when giabhyt is positive, otherwise giaban, and chenhlech is the
            // gap between them. Example: giaban 120 with giabhyt 100 gives giabh 100 and chenhlech
            // 20; giabhyt 0 gives giabh 120 and chenhlech 0.
            strSQL += "         CAST(CASE WHEN hd.giabhyt > 0 THEN hd.giabhyt ELSE COALESCE(hd.giaban,0) END AS decimal) AS giabh, ";
            strSQL += "         CAST(CASE WHEN hd.giabhyt > 0 THEN hd.giaban - hd.giabhyt ELSE 0 END AS decimal) AS chenhlech, ";
            // Only 'xbb' counts as positive; every other type is negated. Example: an 'nkt' line
            // with soluong 3 and thanhtien 150 becomes -3 and -150, so summing the lines nets it
            // against issues.
            strSQL += "         CAST((COALESCE(hd.soluong,0)*(CASE WHEN hd.loaixn = 'xbb' THEN 1 ELSE -1 END)) AS decimal) AS soluong, ";
            strSQL += "         CAST((COALESCE(hd.thanhtien,0)*(CASE WHEN hd.loaixn = 'xbb' THEN 1 ELSE -1 END)) AS decimal) AS thanhtien, ";
            strSQL += "         CAST(0 AS decimal) AS thanhtienmg, ";
            strSQL += "         CAST(COALESCE(hd.bhyt,0) AS decimal) AS bhyt, ";
            // Marks TMO lines, and lines whose kyhieu joined with loaitoa reads TVT1 (kyhieu TVT,
            // loaitoa 1), as KO_PHI. xSQLChungtu selects these same two cases as package vouchers.
            strSQL += "         CASE WHEN (COALESCE(hd.kyhieu,'') = 'TMO' OR COALESCE(hd.kyhieu,'')||COALESCE(hd.loaitoa,0) = 'TVT1' ) THEN 'KO_PHI' ELSE '' END AS KO_PHI,  ";
            strSQL += "         hd.sohd, hd.loaixn, ";
            strSQL += "         '' AS macls_chungtu, CAST(0 AS decimal) AS tien_thuoc_trongoi, ct.idchidinh AS idchidinh, ";
            strSQL += "         CAST(COALESCE(dtthuoc.bhyt,0) AS decimal) AS cphi_dtbhyt, ";
            strSQL += "         CAST(0 AS decimal) AS tongbhyt, ";
            strSQL += "         CAST(COALESCE(hd.noitru,0) AS decimal) AS noitru, ";
            strSQL += "         CAST(COALESCE(hd.bant,0) AS decimal) AS bant, ";
            strSQL += "         'thuoc' AS loai_chi_phi, ";
            strSQL += "         '' AS ID, ";
            strSQL += "         COALESCE(ct.manv,'') AS manv, ";
            strSQL += "         '' AS chuan_sql ";
            strSQL += " FROM current.pshdxn AS hd ";
            strSQL += " INNER JOIN current.dmdoituong AS dtthuoc ON dtthuoc.madt = hd.madt ";
            strSQL += " INNER JOIN current.dmdonvi AS dvthuoc ON dvthuoc.loaidv = 1 AND dvthuoc.madv = hd.madv ";
            // A drug line needs a dmthuoc row plus that row's store and store-type rows, otherwise
            // the inner joins drop it.
            strSQL += " INNER JOIN current.dmthuoc AS dmthuoc ON hd.xoa = 0 AND dmthuoc.mahh = hd.mahh ";
            strSQL += " INNER JOIN current.dmloaikhoql AS loaikhoql ON loaikhoql.kho = dmthuoc.kho ";
            strSQL += " INNER JOIN current.dmkhoql AS khoql ON khoql.khoql = dmthuoc.khoql ";
            // The chungtu join supplies idchidinh and manv. Because it is a left join, a line with
            // no undeleted voucher matching on invoice, patient, makh, type and date keeps a null
            // idchidinh and an empty manv.
            strSQL += " LEFT JOIN current.chungtu AS ct ON ct.sohd = hd.sohd AND ct.mabn = hd.mabn AND ct.makh = hd.makh ";
            strSQL += "     AND ct.loaixn = hd.loaixn AND ct.xoa = 0 ";
            strSQL += "     AND ct.ngayhd = hd.ngayhd AND ct.thangkt = hd.thangkt AND ct.namkt = hd.namkt ";
            strSQL += " WHERE hd.xoa = 0 ";
            // Restricts to source stores listed by sKHOCP_KHOADUOC, which queries the database
            // again at this point.
            strSQL += $" AND hd.khochan IN ({sKHOCP_KHOADUOC}) ";
            // The sign rule above depends on this list: 'xbb' counts positive, while 'nkt' and
            // 'ttt' count negative.
            strSQL +=   " AND hd.loaixn in ('xbb','nkt','ttt') ";
            if (v_DoanhThuDKTPCT == enDoanhThuDKTPCT.PhanTichCPhi_DTBV)
                strSQL += $" AND {login.timeBC.xCreateConditionLoaiBC("hd.ngayhd", "hd.thangkt", "hd.namkt")} ";
            else if (v_DoanhThuDKTPCT == enDoanhThuDKTPCT.TheoBN && (itemBnnoitru.IsNotNull() || itemPsdangky.IsNotNull()))
            {
                String sMaBN = itemPsdangky.IsNotNull() ? itemPsdangky.MaBN : itemBnnoitru.MaBN;
                strSQL += $" AND hd.mabn = {sMaBN.toPgVAR()} ";
                if (itemPsdangky.IsNotNull())
                {
                    // Here makh holds the visit code: it is matched against MaKB for a
                    // registration and MaBA for an inpatient record. The noitru, maba and bant
                    // tests mirror xSQLChidinhcls.
                    strSQL += $" AND hd.makh = {itemPsdangky.MaKB.toPgVAR()} ";
                    strSQL += " AND hd.noitru = 0  ";
                    strSQL += " AND (COALESCE(hd.maba,'') = '' OR (substring(COALESCE(hd.maba,'') from 1 for 1) = 'N' AND hd.bant = 1)) ";
                }
                else
                {
                    strSQL += $" AND hd.makh = {itemBnnoitru.MaBA.toPgVAR()} ";
                    strSQL += " AND (hd.noitru = 1 OR (hd.noitru = 0 AND (substring(COALESCE(hd.maba,'') from 1 for 1) = 'N') AND COALESCE(hd.bant,0) = 0)) ";
                }
            }
            if (arrMaDVChiDinh.IsNotEmpty())
                strSQL += $" AND hd.madv IN ({arrMaDVChiDinh}) ";
            if (MaBN.IsNotEmpty())
                strSQL += $" AND hd.mabn LIKE '%{MaBN}%' ";
            return strSQL;
        }
        /// <summary>
        /// Builds a query for department issue lines in the same column shape as xSQLPshdxn. It
        /// takes no items and always filters on the login's report period, whatever the mode and
        /// whatever the MaBN or unit filters. The unit columns come from joining dmdonvi on
        /// hd.makh, and the payer-derived columns and loai_kcb are constant zero or empty.
        /// </summary>
        public string xSQLPshdxnXKP()
        {
            var strSQL = "";
            strSQL = "";
            strSQL += " SELECT ";
            strSQL += "         hd.mabn, ";
            strSQL += "         hd.makh AS soid, ";
            strSQL += "         hd.makh AS makb, hd.makh AS maba, ";
            strSQL += "         CAST(0 AS decimal) AS dtbhyt, ";
            strSQL += "         hd.ngayhd AS ngaykcb, hd.thangkt , hd.namkt, ";
            strSQL += "         hd.madv AS madv_chidinh, dvthuoc.tendv AS tendv_chidinh, ";
            strSQL += "         hd.mahh AS macls, dmthuoc.tenhh AS tencls, dmthuoc.kho, loaikhoql.diengiai, dmthuoc.khoql AS maloai, khoql.diengiai AS tenloai, ";
            strSQL += "         CAST(COALESCE(hd.giaban,0) AS decimal) AS dongia, ";
            strSQL += "         CAST(CASE WHEN hd.giabhyt > 0 THEN hd.giabhyt ELSE COALESCE(hd.giaban,0) END AS decimal) AS giabh, ";
            strSQL += "         CAST(CASE WHEN hd.giabhyt > 0 THEN hd.giaban - hd.giabhyt ELSE 0 END AS decimal) AS chenhlech, ";
            // 'xkp' counts positive and 'nkp' negative. Example: an 'nkp' line with soluong 2 and
            // thanhtien 40 becomes -2 and -40.
            strSQL += "         CAST((COALESCE(hd.soluong,0)*(CASE WHEN hd.loaixn = 'xkp' THEN 1 ELSE -1 END)) AS decimal) AS soluong, ";
            strSQL += "         CAST((COALESCE(hd.thanhtien,0)*(CASE WHEN hd.loaixn = 'xkp' THEN 1 ELSE -1 END)) AS decimal) AS thanhtien, ";
            strSQL += "         CAST(0 AS decimal) AS thanhtienmg, ";
            strSQL += "         CAST(COALESCE(hd.bhyt,0) AS decimal) AS bhyt, ";
            strSQL += "         CASE WHEN (COALESCE(hd.kyhieu,'') = 'TMO' OR COALESCE(hd.kyhieu,'')||COALESCE(hd.loaitoa,0) = 'TVT1' ) THEN 'KO_PHI' ELSE '' END AS KO_PHI,  ";
            strSQL += "         hd.sohd, hd.loaixn, ";
            strSQL += "         '' AS macls_chungtu, CAST(0 AS decimal) AS tien_thuoc_trongoi, '' AS idchidinh, ";
            strSQL += "         CAST(0 AS decimal) AS cphi_dtbhyt, ";
            strSQL += "         CAST(0 AS decimal) AS tongbhyt, ";
            strSQL += "         CAST(COALESCE(hd.noitru,0) AS decimal) AS noitru, ";
            strSQL += "         CAST(COALESCE(hd.bant,0) AS decimal) AS bant, ";
            strSQL += "         'thuoc' AS loai_chi_phi, ";
            strSQL += "         '' AS loai_kcb, ";
            strSQL += "         '' AS chuan_sql ";
            strSQL += " FROM current.pshdxn AS hd ";
            strSQL += " INNER JOIN current.dmdonvi AS dvthuoc ON dvthuoc.loaidv = 1 AND dvthuoc.madv = hd.makh ";
            strSQL += " INNER JOIN current.dmthuoc AS dmthuoc ON hd.xoa = 0 AND dmthuoc.mahh = hd.mahh ";
            strSQL += " INNER JOIN current.dmloaikhoql AS loaikhoql ON loaikhoql.kho = dmthuoc.kho ";
            strSQL += " INNER JOIN current.dmkhoql AS khoql ON khoql.khoql = dmthuoc.khoql ";
            strSQL += " WHERE hd.xoa = 0 ";
            strSQL += $" AND hd.khochan IN ({sKHOCP_KHOADUOC}) ";
            strSQL += " AND hd.loaixn IN ('xkp','nkp') ";
            strSQL += $" AND {login.timeBC.xCreateConditionLoaiBC("hd.ngayhd", "hd.thangkt", "hd.namkt")} ";
            return strSQL;
        }
        /// <summary>
        /// Builds the registration query that fills doanhthu_psdangky. Only TheoBN adds a WHERE on
        /// the report period over ngaydk and thangkt/namkt. In PhanTichCPhi_DTBV the period filter
        /// lives only in the cost queries.
        /// </summary>
        public string xSQLPsdangky()
        {
            var strSQL = "";
            strSQL = "";
            strSQL += " SELECT  dk.mabn, dk.makb, dk.maba, ";
            // Age text is tuoi followed by a unit suffix. Example: tuoi 5 with dvttuoi 2 gives '5
            // Th', with dvttuoi 3 gives '5 Ng', and with any other unit gives '5 '.
            strSQL += "         dk.tuoi || ' ' || CASE WHEN dk.dvttuoi = 2 THEN 'Th' WHEN dk.dvttuoi = 3 THEN 'Ng'  ELSE '' END AS tuoibn, ";
            strSQL += "         dk.madt, dvbn.madv AS madvbn, dvbn.tendv AS tendvbn , dtdk.tendt, ";
            // ngayvv and ngayrv both come from ngaydk, so a registration shows the same DD/MM/YYYY
            // entry and exit date.
            strSQL += "         to_char(dk.ngaydk,'DD/MM/YYYY') AS ngayvv, ";
            strSQL += "         to_char(dk.ngaydk,'DD/MM/YYYY') AS ngayrv, ";
            strSQL += "         CAST(COALESCE(dk.tuyen,0) AS decimal) AS tuyen, ";
            // tienthu is forced to 0 when tuyen = 1; for example, tuyen 1 with tienthu 50 yields
            // 0. Other tuyen values keep tienthu, with null read as 0.
            strSQL += "         CAST((CASE WHEN COALESCE(dk.tuyen,0) = 1 THEN 0 ELSE COALESCE(dk.tienthu,0) END) AS decimal) AS tienthu, ";
            strSQL += "         CAST(COALESCE(dk.vanchuyen,0) AS decimal) AS vanchuyen, ";
            strSQL += "         CAST(COALESCE(dk.ptthu,0) AS decimal) AS ptthu, ";
            strSQL += "         '' AS chuan_sql ";
            strSQL += " FROM current.psdangky AS dk ";
            strSQL += " INNER JOIN current.dmdonvi AS dvbn ON dvbn.loaidv = 1 AND dvbn.madv = dk.madv  ";
            strSQL += " INNER JOIN current.dmdoituong AS dtdk ON dtdk.madt = dk.madt ";
            if (v_DoanhThuDKTPCT == enDoanhThuDKTPCT.TheoBN) strSQL += $" WHERE {login.timeBC.xCreateConditionLoaiBC("dk.ngaydk", "dk.thangkt", "dk.namkt")} ";
            if (MaBN.IsNotEmpty())
                strSQL += $" AND dk.mabn LIKE '%{MaBN}%' ";
            return strSQL;
        }

        /// <summary>
        /// Builds the inpatient query that fills doanhthu_bnnoitru. In TheoBN it filters the report
        /// period on the discharge date ngayrv and thangrv/namrv, so an episode is selected by when
        /// it ended.
        /// </summary>
        public string xSQLBnnoitru()
        {
            var strSQL = "";
            strSQL = "";
            strSQL += " SELECT  nt.mabn, nt.makb, nt.maba, ";
            strSQL += "         nt.madt, dvbn.madv AS madvbn, dvbn.tendv AS tendvbn, dtdk.tendt, ";
            strSQL += "         to_char(nt.ngayvv,'DD/MM/YYYY') AS ngayvv, ";
            strSQL += "         to_char(nt.ngayrv,'DD/MM/YYYY') AS ngayrv, ";
            strSQL += "         CAST(COALESCE(nt.tuyen,0) AS decimal) AS tuyen, ";
            strSQL += "         CAST((CASE WHEN COALESCE(nt.tuyen,0) = 1 THEN 0 ELSE COALESCE(nt.tienthu,0) END) AS decimal) AS tienthu, ";
            strSQL += "         CAST(COALESCE(nt.vanchuyen,0) AS decimal) AS vanchuyen, ";
            strSQL += "         CAST(COALESCE(nt.ptthu,0) AS decimal) AS ptthu, ";
            // namvien exists only in the inpatient query; registrations have no such column.
            strSQL += "         CAST(COALESCE(nt.namvien,0) AS decimal) AS namvien, ";
            strSQL += "         '' AS chuan_sql ";
            strSQL += " FROM current.bnnoitru AS nt ";
            strSQL += " INNER JOIN current.dmdonvi AS dvbn ON dvbn.loaidv = 1 AND dvbn.madv = nt.madv  ";
            strSQL += " INNER JOIN current.dmdoituong AS dtdk ON dtdk.madt = nt.madt ";
            if (v_DoanhThuDKTPCT == enDoanhThuDKTPCT.TheoBN)
                strSQL += $" WHERE {login.timeBC.xCreateConditionLoaiBC("nt.ngayrv", "nt.thangrv", "nt.namrv")} ";
            if (MaBN.IsNotEmpty())
                strSQL += $" AND nt.mabn LIKE '%{MaBN}%' ";
            return strSQL;
        }

        /// <summary>
        /// Builds the patient lookup: the full name is holot, a space, then ten. gioitinh 1 gives
        /// 'Nam', and any other value, null included, gives 'Nữ'.
        /// </summary>
        public string xSQLDmbenhnhan()
        {
            var strSQL = "";
            strSQL = "";
            strSQL += " SELECT  bn.mabn, bn.holot||' '||bn.ten AS hotenbn, ";
            strSQL += "         CASE WHEN bn.gioitinh = 1 THEN 'Nam' ELSE 'Nữ' END AS gioitinhbn ";
            strSQL += " FROM current.dmbenhnhan AS bn ";
            if (MaBN.IsNotEmpty())
                strSQL += $" WHERE bn.mabn LIKE '%{MaBN}%' ";
            return strSQL;
        }
        /// <summary>
        /// Builds the undeleted debt rows per patient and visit. miengiam, thatthu and psno become
        /// vp_miengiam, vp_thatthu and vp_dathu, with nulls read as 0. There is no period filter;
        /// only MaBN can narrow it.
        /// </summary>
        public string xSQLCongno()
        {
            var strSQL = "";
            strSQL = "";
            strSQL += " SELECT  cn.mabn, cn.makb, cn.maba, ";
            strSQL += "         CAST(COALESCE(cn.miengiam,0) AS decimal) AS vp_miengiam, ";
            strSQL += "         CAST(COALESCE(cn.thatthu,0) AS decimal) AS vp_thatthu, ";
            strSQL += "         CAST(COALESCE(cn.psno,0) AS decimal) AS vp_dathu, ";
            strSQL += "         '' AS chuan_sql ";
            strSQL += " FROM current.congno AS cn ";
            strSQL += " WHERE cn.xoa = 0 ";
            if (MaBN.IsNotEmpty())
                strSQL += $" AND cn.mabn LIKE '%{MaBN}%' ";
            return strSQL;
        }
        /// <summary>
        /// Builds the package voucher query that fills doanhthu_cphi_thuoctrongoi. It reads only
        /// undeleted chungtu lines from the sKHOCP_KHOADUOC stores that are marked TMO or TVT1, and
        /// sums them into tien_thuoc_trongoi for each idchidinh, patient, makh, type, service, unit
        /// and staff. Filters follow xSQLChidinhcls, with makh standing in for the visit code.
        /// </summary>
        public string xSQLChungtu(doanhthu_psdangky itemPsdangky, doanhthu_bnnoitru itemBnnoitru, string arrMaDVChiDinh)
        {
            var strSQL = "";
            strSQL = "";
            strSQL += " SELECT  ct.idchidinh, ct.mabn, ct.makh, ct.loaixn, ct.macls, ct.madv AS madv_chidinh,  ";
            strSQL += "         COALESCE(ct.manv,'') AS manv, ";
            strSQL += "         SUM(COALESCE(ct.thanhtien,0)) AS tien_thuoc_trongoi ";
            strSQL += " FROM current.chungtu AS ct ";
            strSQL += " WHERE ct.xoa = 0 ";
            strSQL += $"   AND ct.khochan IN ({sKHOCP_KHOADUOC}) ";
            strSQL += $"   AND (ct.kyhieu = 'TMO' OR COALESCE(ct.kyhieu,'')||COALESCE(ct.loaitoa,0) = 'TVT1') ";
            if (v_DoanhThuDKTPCT == enDoanhThuDKTPCT.PhanTichCPhi_DTBV) strSQL += $" AND {login.timeBC.xCreateConditionLoaiBC("ct.ngayhd", "ct.thangkt", "ct.namkt")} ";
            else if (v_DoanhThuDKTPCT == enDoanhThuDKTPCT.TheoBN && (itemBnnoitru.IsNotNull() || itemPsdangky.IsNotNull()))
            {
                String sMaBN = itemPsdangky.IsNotNull() ? itemPsdangky.MaBN : itemBnnoitru.MaBN;
                strSQL += $" AND ct.mabn = {sMaBN.toPgVAR()} ";
                if (itemPsdangky.IsNotNull())
                {
                    strSQL += $" AND ct.makh = {itemPsdangky.MaKB.toPgVAR()} ";
                    strSQL += " AND ct.noitru = 0  ";
                    strSQL += " AND (COALESCE(ct.maba,'') = '' OR (substring(COALESCE(ct.maba,'') from 1 for 1) = 'N' AND ct.bant = 1)) ";
                }
                else
                {
                    strSQL += $" AND ct.makh = {itemBnnoitru.MaBA.toPgVAR()} ";
                    strSQL += " AND (ct.noitru = 1 OR (ct.noitru = 0 AND (substring(COALESCE(ct.maba,'') from 1 for 1) = 'N') AND COALESCE(ct.bant,0) = 0))";
                }
            }
            if (arrMaDVChiDinh.IsNotEmpty())
                strSQL += $" AND ct.madv IN ({arrMaDVChiDinh}) ";
            if (MaBN.IsNotEmpty())
                strSQL += $" AND ct.mabn LIKE '%{MaBN}%' ";
            // Every selected column that is not aggregated must appear here. A new selected column
            // missing from GROUP BY makes PostgreSQL reject the query.
            strSQL += " GROUP BY ct.idchidinh, ct.mabn, ct.makh, ct.loaixn, ct.macls, ct.madv, ct.manv ";
            return strSQL;
        }
        /// <summary>
        /// Builds the surgical team query: only 'CHINH' entries with phauthuat = 1 and a non-empty
        /// id. Each is joined to the undeleted chidinhcls order with the same id, patient, makb and
        /// maba to pick up that order's idchidinh. madv_pttt is the staff member's unit and is null
        /// when dmnhanvien has no row for the staff code.
        /// </summary>
        public string xSQLEkippt()
        {
            var strSQL = "";
            strSQL = "";
            strSQL += " SELECT  ekip.id, nv.madv AS madv_pttt, ekip.oid, COALESCE(cd.idchidinh,'') AS idchidinh, ";
            strSQL += "         COALESCE(ekip.manv,'') AS manv, ";
            strSQL += "         '' AS chuan_sql ";
            strSQL += " FROM current.ekippt AS ekip ";
            strSQL += " INNER JOIN current.chidinhcls AS cd ON cd.id = ekip.id AND cd.xoa = 0 ";
            strSQL += "     AND cd.mabn = ekip.mabn AND cd.makb = ekip.makb AND cd.maba = ekip.maba ";
            strSQL += " LEFT JOIN current.dmnhanvien AS nv ON nv.manv = ekip.manv ";
            strSQL += " WHERE ekip.loai = 'CHINH' AND phauthuat = 1 ";
            strSQL += "     AND COALESCE(ekip.id,'') <> '' ";
            if (MaBN.IsNotEmpty())
                strSQL += $" AND ekip.mabn LIKE '%{MaBN}%' ";
            return strSQL;
        }
        /// <summary>
        /// Loads every list the current mode needs, publishes shared lookups on ClsInitDoanhThu,
        /// then builds the five grouped lists. arrMadvChiDinh follows the builders' IN-list rule,
        /// and mabn becomes the LIKE filter. A failure is rethrown through AddString with a stage
        /// label, so messages nest: a grouping error carries both its region label and the outer
        /// label.
        /// </summary>
        public void loadData(String arrMadvChiDinh, String mabn)
        {
            try
            {

                // Doubles single quotes before MaBN is embedded in LIKE literals. The value stays
                // on the instance for later builder calls until the next load.
                MaBN = mabn?.Replace("'", "''");
                // A fresh source and nulled result lists mean a load that throws midway never
                // mixes earlier results with new ones. The lists stay null if loading fails.
                m_Source = new doanhthu_cphi_data();
                m_lstBenhNhan = null;
                m_lstBenhNhan_CD = null;
                m_lstBenhNhan_TH = null;
                m_lstBenhNhan_NV = null;
                m_lstBenhNhan_NV_MaDV = null;

                // The deandichvu rows are split by mabc into three static lists. forceEqual
                // compares mabc with each numCauHinhCLS value's toVString form, and the first two
                // lists keep only rows with a non-empty macls.
                var lstDeAnDichVu = findEntity.findList<deandichvu>();
                ClsInitDoanhThu.lstMaCLS_ThucHienTaiKhoa_NoiTieuHoa = (from x in lstDeAnDichVu where x.macls.IsNotEmpty() && x.mabc.forceEqual(numCauHinhCLS.enCanLamSang_ThucHienTaiKhoa_NoiTieuHoa.toVString()) select x.macls).ToList();
                ClsInitDoanhThu.lstMaCLS_ThucHienTaiKhoa_TaiMuiHong = (from x in lstDeAnDichVu where x.macls.IsNotEmpty() && x.mabc.forceEqual(numCauHinhCLS.enCanLamSang_ThucHienTaiKhoa_TaiMuiHong.toVString()) select x.macls).ToList();
                ClsInitDoanhThu.lstDeAnDichVu_ThucHienTaiKhoaChiDinh = (from x in lstDeAnDichVu where x.mabc.forceEqual(numCauHinhCLS._08_Khoa_Chi_Dinh.toVString()) select x).ToList();

                var lstDmNhanVien = findEntity.findList<dmnhanvien>();
                // ToDictionary throws on a duplicate key. Two dmnhanvien rows with the same manv,
                // or two dmdonvi rows with the same madv, therefore abort the whole load through
                // the outer catch.
                ClsInitDoanhThu.dicdmnhanvien = lstDmNhanVien.ToDictionary(x => x.manv, x => x);

                var lstDmDonVi = findEntity.findList<dmdonvi>();
                ClsInitDoanhThu.dicdmdonvi = lstDmDonVi.ToDictionary(x => x.madv, x => x);
                // The source and ClsInitDoanhThu.dicdmdonvi share one dictionary object, so a
                // change made through either is visible through both.
                m_Source.dicDMDonVi = ClsInitDoanhThu.dicdmdonvi;
                // PhanTichCPhi_DTBV runs one query per table. Both items are passed as null, so
                // each cost builder takes its period branch.
                if (v_DoanhThuDKTPCT == enDoanhThuDKTPCT.PhanTichCPhi_DTBV)
                {
                    XWait.waitSetNewLine("Đang lấy dữ liệu chỉ định Cận lâm sàng, dịch vụ...", login.parentForm);
                    DataTable dtCLDV = CmdPgSQL.GetDataTable(xSQLChidinhcls(null, null, arrMadvChiDinh));
                    m_Source.lstChiDinhCLS = dtCLDV.ToList<doanhthu_cphi_cls_thuoc>();

                    XWait.waitSetNewLine("Đang lấy dữ liệu chỉ định cận Thuốc,VTYT...", login.parentForm);
                    m_Source.lstPSHDXN = CmdPgSQL.GetDataTable(xSQLPshdxn(null, null, arrMadvChiDinh)).ToList<doanhthu_cphi_cls_thuoc>();

                    XWait.waitSetNewLine("Đang lấy dữ liệu chứng từ trọn gói...", login.parentForm);
                    m_Source.lstCTTronGoi = CmdPgSQL.GetDataTable(xSQLChungtu(null, null, arrMadvChiDinh)).ToList<doanhthu_cphi_thuoctrongoi>();

                    XWait.waitSetNewLine("Đang lấy thông tin đăng ký...", login.parentForm);
                    m_Source.lstPSDangKy = CmdPgSQL.GetDataTable(xSQLPsdangky()).ToList<doanhthu_psdangky>();

                    XWait.waitSetNewLine("Đang lấy thông tin nhập viện...", login.parentForm);
                    m_Source.lstBNNoiTru = CmdPgSQL.GetDataTable(xSQLBnnoitru()).ToList<doanhthu_bnnoitru>();

                }
                else if (v_DoanhThuDKTPCT == enDoanhThuDKTPCT.TheoBN)
                {

                    // TheoBN loads registrations and inpatient records first, then fetches costs
                    // for each record separately. With 10 registrations and 4 inpatient records
                    // that is 3 × 14 = 42 cost queries, plus one sKHOCP_KHOADUOC query inside each
                    // pshdxn and chungtu builder call, 28 more.
                    XWait.waitSetNewLine("Đang lấy thông tin đăng ký...", login.parentForm);
                    m_Source.lstPSDangKy = CmdPgSQL.GetDataTable(xSQLPsdangky()).ToList<doanhthu_psdangky>();

                    XWait.waitSetNewLine("Đang lấy thông tin nhập viện...", login.parentForm);
                    m_Source.lstBNNoiTru = CmdPgSQL.GetDataTable(xSQLBnnoitru()).ToList<doanhthu_bnnoitru>();

                    // forceAddRange below appends into these lists. This branch does not assign
                    // the three cost lists itself, so each is created here if null.
                    if (m_Source.lstPSDangKy.IsNull()) m_Source.lstPSDangKy = new List<doanhthu_psdangky>();
                    if (m_Source.lstBNNoiTru.IsNull()) m_Source.lstBNNoiTru = new List<doanhthu_bnnoitru>();
                    if (m_Source.lstChiDinhCLS.IsNull()) m_Source.lstChiDinhCLS = new List<doanhthu_cphi_cls_thuoc>();
                    if (m_Source.lstPSHDXN.IsNull()) m_Source.lstPSHDXN = new List<doanhthu_cphi_cls_thuoc>();
                    if (m_Source.lstCTTronGoi.IsNull()) m_Source.lstCTTronGoi = new List<doanhthu_cphi_thuoctrongoi>();

                    ClsExtensionMethods.resetIncreaseNumber();
                    foreach (doanhthu_psdangky itemPsdangky in m_Source.lstPSDangKy)
                    {
                        // The progress counter shows the IndexOf position plus one, out of the
                        // list count.
                        XWait.waitSet($"Đang lấy chi phí thuộc psdangky [{m_Source.lstPSDangKy.IndexOf(itemPsdangky) + 1}/{m_Source.lstPSDangKy.Count}]", login.parentForm);

                        // The outpatient filter used here and the inpatient filter in the next
                        // loop cannot both match the same row, so the two loops do not append one
                        // row twice.
                        Lamdba.forceAddRange(m_Source.lstChiDinhCLS, CmdPgSQL.GetDataTable(xSQLChidinhcls(itemPsdangky, null, arrMadvChiDinh)).ToList<doanhthu_cphi_cls_thuoc>());
                        Lamdba.forceAddRange(m_Source.lstPSHDXN, CmdPgSQL.GetDataTable(xSQLPshdxn(itemPsdangky, null, arrMadvChiDinh)).ToList<doanhthu_cphi_cls_thuoc>());
                        Lamdba.forceAddRange(m_Source.lstCTTronGoi, CmdPgSQL.GetDataTable(xSQLChungtu(itemPsdangky, null, arrMadvChiDinh)).ToList<doanhthu_cphi_thuoctrongoi>());
                    }
                    foreach (doanhthu_bnnoitru itemBNNoiTru in m_Source.lstBNNoiTru)
                    {
                        XWait.waitSet($"Đang lấy chi phí thuộc bnnoitru [{m_Source.lstBNNoiTru.IndexOf(itemBNNoiTru) + 1}/{m_Source.lstBNNoiTru.Count}]", login.parentForm);

                        Lamdba.forceAddRange(m_Source.lstChiDinhCLS, CmdPgSQL.GetDataTable(xSQLChidinhcls(null, itemBNNoiTru, arrMadvChiDinh)).ToList<doanhthu_cphi_cls_thuoc>());
                        Lamdba.forceAddRange(m_Source.lstPSHDXN, CmdPgSQL.GetDataTable(xSQLPshdxn(null, itemBNNoiTru, arrMadvChiDinh)).ToList<doanhthu_cphi_cls_thuoc>());
                        Lamdba.forceAddRange(m_Source.lstCTTronGoi, CmdPgSQL.GetDataTable(xSQLChungtu(null, itemBNNoiTru, arrMadvChiDinh)).ToList<doanhthu_cphi_thuoctrongoi>());
                    }
                }
                // Runs in both modes. The patient dictionary is keyed by MaBN, so a duplicate mabn
                // among the selected dmbenhnhan rows makes ToDictionary throw.
                XWait.waitSetNewLine("Đang lấy danh mục bệnh nhân...", login.parentForm);
                m_Source.dicDMBenhNhan = CmdPgSQL.GetDataTable(xSQLDmbenhnhan()).ToList<doanhthu_dmbenhnhan>().ToDictionary(x => x.MaBN, x => x);

                XWait.waitSetNewLine("Đang lấy thông tin công nợ...", login.parentForm);
                // Debt rows are loaded without a period filter in either mode.
                m_Source.lstCongNo = CmdPgSQL.GetDataTable(xSQLCongno()).ToList<doanhthu_congno>();

                XWait.waitSetNewLine("Đang lấy thông tin ekip phẫu thuật...", login.parentForm);
                ClsInitDoanhThu.lstEkippt = CmdPgSQL.GetDataTable(xSQLEkippt()).ToList<doanhthu_ekippt>();
                // Keeps one entry per Id. Sorting by Oid first makes First pick the lowest Oid;
                // for example, an Id with Oids 7 and 3 keeps the Oid 3 entry.
                ClsInitDoanhThu.lstEkippt = ClsInitDoanhThu.lstEkippt.OrderBy(x => x.Oid).GroupBy(x => x.Id).Select(grp => grp.First()).ToList();

                // Reassigns the performing unit and staff of drug lines whose idchidinh appears in
                // ClsInitDoanhThu.dicEkippt_IDChiDinh to the surgical team values, so later
                // grouping puts those lines under the team. This is skipped when either collection
                // is null or empty.
                if (m_Source.lstPSHDXN.IsNotNull() && m_Source.lstPSHDXN.Count > 0 && ClsInitDoanhThu.dicEkippt_IDChiDinh.IsNotNull() && ClsInitDoanhThu.dicEkippt_IDChiDinh.Count > 0)
                {
                    m_Source.lstPSHDXN.Where(x => ClsInitDoanhThu.dicEkippt_IDChiDinh.ContainsKey(x.IDChiDinh.toVString())).ToList().ForEachIfNotNull(x =>
                    {
                        // The outer filter tests the toVString form of IDChiDinh. This check
                        // re-tests the raw value before indexing, because the indexer throws when
                        // the key is absent.
                        if (ClsInitDoanhThu.dicEkippt_IDChiDinh.ContainsKey(x.IDChiDinh))
                        {
                            x.MaDV_ThucHien = ClsInitDoanhThu.dicEkippt_IDChiDinh[x.IDChiDinh].MaDV_PTTT;
                            x.MaNV = ClsInitDoanhThu.dicEkippt_IDChiDinh[x.IDChiDinh].MaNV;
                        }
                    });
                }
                XWait.waitSetNewLine("Đang phân tích dữ liệu theo bệnh nhân...", login.parentForm);

                // Makes every list non-null, so the lookups and grouping below can enumerate them
                // even when a query returned nothing or this mode never assigned them.
                if (m_Source.lstChiDinhCLS.IsNull()) m_Source.lstChiDinhCLS = new List<doanhthu_cphi_cls_thuoc>();
                if (m_Source.lstPSHDXN.IsNull()) m_Source.lstPSHDXN = new List<doanhthu_cphi_cls_thuoc>();
                if (m_Source.lstCTTronGoi.IsNull()) m_Source.lstCTTronGoi = new List<doanhthu_cphi_thuoctrongoi>();
                if (m_Source.lstPSDangKy.IsNull()) m_Source.lstPSDangKy = new List<doanhthu_psdangky>();
                if (m_Source.lstBNNoiTru.IsNull()) m_Source.lstBNNoiTru = new List<doanhthu_bnnoitru>();
                if (m_Source.lstCongNo.IsNull()) m_Source.lstCongNo = new List<doanhthu_congno>();
                if (ClsInitDoanhThu.lstEkippt.IsNull()) ClsInitDoanhThu.lstEkippt = new List<doanhthu_ekippt>();

                #region Tổng hợp theo bệnh nhân
                // Grouping runs only when lstCLSThuoc has rows. Otherwise the five result lists
                // remain null after a load that succeeds.
                if (m_Source.lstCLSThuoc != null && m_Source.lstCLSThuoc.Count > 0)
                {
                    try
                    {

                        // One entry per Key, patient, soid and episode kind. lstData splits the
                        // group into cls and thuoc lines by Loai_Chi_Phi and adds the package
                        // vouchers with the same patient and soid; lines with any other
                        // Loai_Chi_Phi appear only in lstCPhi_Cls_Thuoc. enNgoaiTru groups use the
                        // outpatient lookups and an empty doanhthu_bnnoitru; every other kind uses
                        // the inpatient lookups. MaDV and TenDV, set only in this grouping, come
                        // from the record's MaDV_BN with null replaced by an empty string.
                        m_lstBenhNhan = (from CLS_TH in m_Source.lstCLSThuoc
                                         group CLS_TH by new { CLS_TH.Key, CLS_TH.MaBN, CLS_TH.SoID, CLS_TH.eLoai_KCB } into grp
                                         select new doanhthu_cphi_benhnhan()
                                         {
                                             Key = grp.Key.Key,
                                             MaBN = grp.Key.MaBN,
                                             SoID = grp.Key.SoID,
                                             Loai_KCB = grp.Key.eLoai_KCB,
                                             HoTenBN = m_Source.getDMBenhNhan(grp.Key.MaBN).HoTenBN,
                                             GioiTinhBN = m_Source.getDMBenhNhan(grp.Key.MaBN).GioiTinhBN,
                                             lstData = new doanhthu_cphi_data((from x in grp where x.Loai_Chi_Phi == "cls" select x).ToList(),
                                                                               (from x in grp where x.Loai_Chi_Phi == "thuoc" select x).ToList(),
                                                                               (from x in m_Source.lstCTTronGoi where x.MaBN == grp.Key.MaBN && x.SoID == grp.Key.SoID select x).ToList()),
                                             PSDangKy = grp.Key.eLoai_KCB == Loai_KCB.enNgoaiTru ? m_Source.getPSDangKy_NgoaiTru(grp.Key.MaBN, grp.Key.SoID) : m_Source.getPSDangKy_NoiTru(grp.Key.MaBN, grp.Key.SoID),
                                             BNNoiTru = grp.Key.eLoai_KCB == Loai_KCB.enNgoaiTru ? new doanhthu_bnnoitru() : m_Source.getBNNoiTru(grp.Key.MaBN, grp.Key.SoID),
                                             CongNo = grp.Key.eLoai_KCB == Loai_KCB.enNgoaiTru ? m_Source.getCongNo_NgoaiTru(grp.Key.MaBN, grp.Key.SoID) : m_Source.getCongNo_NoiTru(grp.Key.MaBN, grp.Key.SoID),
                                             MaDV = (grp.Key.eLoai_KCB == Loai_KCB.enNgoaiTru ? m_Source.getPSDangKy_NgoaiTru(grp.Key.MaBN, grp.Key.SoID).MaDV_BN : m_Source.getBNNoiTru(grp.Key.MaBN, grp.Key.SoID).MaDV_BN) ?? "",
                                             TenDV = (grp.Key.eLoai_KCB == Loai_KCB.enNgoaiTru ? m_Source.getDMDonVi((m_Source.getPSDangKy_NgoaiTru(grp.Key.MaBN, grp.Key.SoID)).MaDV_BN ?? "") : m_Source.getDMDonVi((m_Source.getBNNoiTru(grp.Key.MaBN, grp.Key.SoID)).MaDV_BN ?? "")).tendv ?? "",
                                             lstCPhi_Cls_Thuoc = grp.ToList()
                                         }).ToList();
                    }
                    catch (Exception exp)
                    {
                        throw exp.AddString($"Lỗi tổng hợp theo bệnh nhân.");
                    }
                    #endregion

                    #region "Tổng hợp theo đơn vị chỉ định"
                    //CLS - THUOC
                    try
                    {
                        // Same episode grouping, split further by the ordering unit MaDV_ChiDinh.
                        // Package vouchers must also carry that unit, and TenDV_CD is that unit's
                        // tendv from getDMDonVi.
                        m_lstBenhNhan_CD = (from CLS_TH in m_Source.lstCLSThuoc
                                            group CLS_TH by new { CLS_TH.Key, CLS_TH.MaBN, CLS_TH.SoID, MaDV_CD = CLS_TH.MaDV_ChiDinh, CLS_TH.eLoai_KCB } into grp
                                            select new doanhthu_cphi_benhnhan()
                                            {
                                                Key = grp.Key.Key,
                                                MaBN = grp.Key.MaBN,
                                                SoID = grp.Key.SoID,
                                                MaDV_CD = grp.Key.MaDV_CD,
                                                Loai_KCB = grp.Key.eLoai_KCB,
                                                HoTenBN = m_Source.getDMBenhNhan(grp.Key.MaBN).HoTenBN,
                                                GioiTinhBN = m_Source.getDMBenhNhan(grp.Key.MaBN).GioiTinhBN,
                                                TenDV_CD = m_Source.getDMDonVi(grp.Key.MaDV_CD).tendv,
                                                lstData = new doanhthu_cphi_data((from x in grp where x.Loai_Chi_Phi == "cls" select x).ToList(),
                                                                                (from x in grp where x.Loai_Chi_Phi == "thuoc" select x).ToList(),
                                                                                (from x in m_Source.lstCTTronGoi where x.MaBN == grp.Key.MaBN && x.SoID == grp.Key.SoID && x.MaDV_ChiDinh == grp.Key.MaDV_CD select x).ToList()),
                                                PSDangKy = grp.Key.eLoai_KCB == Loai_KCB.enNgoaiTru ? m_Source.getPSDangKy_NgoaiTru(grp.Key.MaBN, grp.Key.SoID) : m_Source.getPSDangKy_NoiTru(grp.Key.MaBN, grp.Key.SoID),
                                                BNNoiTru = grp.Key.eLoai_KCB == Loai_KCB.enNgoaiTru ? new doanhthu_bnnoitru() : m_Source.getBNNoiTru(grp.Key.MaBN, grp.Key.SoID),
                                                CongNo = grp.Key.eLoai_KCB == Loai_KCB.enNgoaiTru ? m_Source.getCongNo_NgoaiTru(grp.Key.MaBN, grp.Key.SoID) : m_Source.getCongNo_NoiTru(grp.Key.MaBN, grp.Key.SoID),
                                                lstCPhi_Cls_Thuoc = grp.ToList()
                                            }).ToList();
                    }
                    catch (Exception exp)
                    {
                        throw exp.AddString($"Lỗi tổng hợp theo đơn vị chỉ định.");
                    }
                    #endregion

                    #region "Tổng hợp theo đơn vị thực hiện"
                    try
                    {
                        // Split by the performing unit MaDV_ThucHien, which for surgical drug
                        // lines is the team unit set above. The package filter compares each
                        // voucher's MaDV_ChiDinh with this performing unit.
                        m_lstBenhNhan_TH = (from CLS_TH in m_Source.lstCLSThuoc
                                            group CLS_TH by new { CLS_TH.Key, CLS_TH.MaBN, CLS_TH.SoID, MaDV_TH = CLS_TH.MaDV_ThucHien, CLS_TH.eLoai_KCB } into grp
                                            select new doanhthu_cphi_benhnhan()
                                            {
                                                Key = grp.Key.Key,
                                                MaBN = grp.Key.MaBN,
                                                SoID = grp.Key.SoID,
                                                MaDV_TH = grp.Key.MaDV_TH,
                                                Loai_KCB = grp.Key.eLoai_KCB,
                                                HoTenBN = m_Source.getDMBenhNhan(grp.Key.MaBN).HoTenBN,
                                                GioiTinhBN = m_Source.getDMBenhNhan(grp.Key.MaBN).GioiTinhBN,
                                                TenDV_TH = m_Source.getDMDonVi(grp.Key.MaDV_TH).tendv,
                                                lstData = new doanhthu_cphi_data((from x in grp where x.Loai_Chi_Phi == "cls" select x).ToList(),
                                                                                (from x in grp where x.Loai_Chi_Phi == "thuoc" select x).ToList(),
                                                                                (from x in m_Source.lstCTTronGoi where x.MaBN == grp.Key.MaBN && x.SoID == grp.Key.SoID && x.MaDV_ChiDinh == grp.Key.MaDV_TH select x).ToList()),
                                                PSDangKy = grp.Key.eLoai_KCB == Loai_KCB.enNgoaiTru ? m_Source.getPSDangKy_NgoaiTru(grp.Key.MaBN, grp.Key.SoID) : m_Source.getPSDangKy_NoiTru(grp.Key.MaBN, grp.Key.SoID),
                                                BNNoiTru = grp.Key.eLoai_KCB == Loai_KCB.enNgoaiTru ? new doanhthu_bnnoitru() : m_Source.getBNNoiTru(grp.Key.MaBN, grp.Key.SoID),
                                                CongNo = grp.Key.eLoai_KCB == Loai_KCB.enNgoaiTru ? m_Source.getCongNo_NgoaiTru(grp.Key.MaBN, grp.Key.SoID) : m_Source.getCongNo_NoiTru(grp.Key.MaBN, grp.Key.SoID),
                                                lstCPhi_Cls_Thuoc = grp.ToList()
                                            }).ToList();
                    }
                    catch (Exception exp)
                    {
                        throw exp.AddString($"Lỗi tổng hợp theo đơn vị thực hiện.");
                    }
                    #endregion

                    #region "Tổng hợp theo nhân viên chỉ định"
                    //CLS - THUOC
                    try
                    {
                        // Split by TenNV. Package vouchers are matched on their own TenNV, and no
                        // unit name is filled in.
                        m_lstBenhNhan_NV =
                            (from CLS_TH in m_Source.lstCLSThuoc
                             group CLS_TH by new { CLS_TH.Key, CLS_TH.MaBN, CLS_TH.SoID, CLS_TH.TenNV, CLS_TH.eLoai_KCB } into grp
                             select new doanhthu_cphi_benhnhan()
                             {
                                 Key = grp.Key.Key,
                                 MaBN = grp.Key.MaBN,
                                 SoID = grp.Key.SoID,
                                 TenNV = grp.Key.TenNV,
                                 Loai_KCB = grp.Key.eLoai_KCB,
                                 HoTenBN = m_Source.getDMBenhNhan(grp.Key.MaBN).HoTenBN,
                                 GioiTinhBN = m_Source.getDMBenhNhan(grp.Key.MaBN).GioiTinhBN,
                                 lstData = new doanhthu_cphi_data((from x in grp where x.Loai_Chi_Phi == "cls" select x).ToList(),
                                                                   (from x in grp where x.Loai_Chi_Phi == "thuoc" select x).ToList(),
                                                                   (from x in m_Source.lstCTTronGoi where x.MaBN == grp.Key.MaBN && x.SoID == grp.Key.SoID && x.TenNV == grp.Key.TenNV select x).ToList()),
                                 PSDangKy = grp.Key.eLoai_KCB == Loai_KCB.enNgoaiTru ? m_Source.getPSDangKy_NgoaiTru(grp.Key.MaBN, grp.Key.SoID) : m_Source.getPSDangKy_NoiTru(grp.Key.MaBN, grp.Key.SoID),
                                 BNNoiTru = grp.Key.eLoai_KCB == Loai_KCB.enNgoaiTru ? new doanhthu_bnnoitru() : m_Source.getBNNoiTru(grp.Key.MaBN, grp.Key.SoID),
                                 CongNo = grp.Key.eLoai_KCB == Loai_KCB.enNgoaiTru ? m_Source.getCongNo_NgoaiTru(grp.Key.MaBN, grp.Key.SoID) : m_Source.getCongNo_NoiTru(grp.Key.MaBN, grp.Key.SoID),
                                 lstCPhi_Cls_Thuoc = grp.ToList()
                             }).ToList();
                    }
                    catch (Exception exp)
                    {
                        throw exp.AddString($"Lỗi tổng hợp theo nhân viên chỉ định.");
                    }
                    #endregion

                    #region "Tổng hợp theo khoa nhân viên chỉ định"
                    try
                    {
                        // Split by MaDV_NV, the staff unit on each line. Vouchers are matched on
                        // MaDV_NV in the same way.
                        m_lstBenhNhan_NV_MaDV = (from CLS_TH in m_Source.lstCLSThuoc
                                                 group CLS_TH by new { CLS_TH.Key, CLS_TH.MaBN, CLS_TH.SoID, CLS_TH.MaDV_NV, CLS_TH.eLoai_KCB } into grp
                                                 select new doanhthu_cphi_benhnhan()
                                                 {
                                                     Key = grp.Key.Key,
                                                     MaBN = grp.Key.MaBN,
                                                     SoID = grp.Key.SoID,
                                                     MaDV_NV = grp.Key.MaDV_NV,
                                                     Loai_KCB = grp.Key.eLoai_KCB,
                                                     HoTenBN = m_Source.getDMBenhNhan(grp.Key.MaBN).HoTenBN,
                                                     GioiTinhBN = m_Source.getDMBenhNhan(grp.Key.MaBN).GioiTinhBN,
                                                     lstData = new doanhthu_cphi_data((from x in grp where x.Loai_Chi_Phi == "cls" select x).ToList(),
                                                                                       (from x in grp where x.Loai_Chi_Phi == "thuoc" select x).ToList(),
                                                                                       (from x in m_Source.lstCTTronGoi where x.MaBN == grp.Key.MaBN && x.SoID == grp.Key.SoID && x.MaDV_NV == grp.Key.MaDV_NV select x).ToList()),
                                                     PSDangKy = grp.Key.eLoai_KCB == Loai_KCB.enNgoaiTru ? m_Source.getPSDangKy_NgoaiTru(grp.Key.MaBN, grp.Key.SoID) : m_Source.getPSDangKy_NoiTru(grp.Key.MaBN, grp.Key.SoID),
                                                     BNNoiTru = grp.Key.eLoai_KCB == Loai_KCB.enNgoaiTru ? new doanhthu_bnnoitru() : m_Source.getBNNoiTru(grp.Key.MaBN, grp.Key.SoID),
                                                     CongNo = grp.Key.eLoai_KCB == Loai_KCB.enNgoaiTru ? m_Source.getCongNo_NgoaiTru(grp.Key.MaBN, grp.Key.SoID) : m_Source.getCongNo_NoiTru(grp.Key.MaBN, grp.Key.SoID),
                                                     lstCPhi_Cls_Thuoc = grp.ToList()
                                                 }).ToList();
                    }
                    catch (Exception exp)
                    {
                        throw exp.AddString($"Lỗi tổng hợp theo khoa nhân viên chỉ định.");
                    }
                    #endregion
                }
            }
            catch (Exception exp)
            {
                throw exp.AddString($"Lỗi lấy dữ liệu Tổng hợp doanh thu và chi phí");
            }
        }
        /// <summary>
        /// These properties return the grouped lists as the last loadData left them. Setting one
        /// replaces the list without recomputing anything, and the next loadData nulls it again.
        /// </summary>
        public List<doanhthu_cphi_benhnhan> lstBenhNhan
        {
            get { return m_lstBenhNhan; }
            set { m_lstBenhNhan = value; }
        }
        public List<doanhthu_cphi_benhnhan> lstBenhNhan_CD
        {
            get { return m_lstBenhNhan_CD; }
            set { m_lstBenhNhan_CD = value; }
        }
        public List<doanhthu_cphi_benhnhan> lstBenhNhan_TH
        {
            get { return m_lstBenhNhan_TH; }
            set { m_lstBenhNhan_TH = value; }
        }
        public List<doanhthu_cphi_benhnhan> lstBenhNhan_NV
        {
            get { return m_lstBenhNhan_NV; }
            set { m_lstBenhNhan_NV = value; }
        }
        public List<doanhthu_cphi_benhnhan> lstBenhNhan_NV_MaDV
        {
            get { return m_lstBenhNhan_NV_MaDV; }
            set { m_lstBenhNhan_NV_MaDV = value; }
        }
    }
}
