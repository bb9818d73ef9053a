/*
 * Builds the text of a PostgreSQL SELECT that lists one row per paid, non-deleted order in
 * chidinhcls for a given mabn and makb, limited to rows with noitru = 0. Column aliases come from
 * dvkt property names through OfName, so the result set is meant to map onto that entity. The
 * method only returns the SQL string and never runs it. Key values reach the query through
 * toPgVAR, and muc_huong is written in directly as formatted text.
 */
using System;
using PELBETOR.Common;
using PELBETOR.Entity;
using PELBETOR.Entity.current;
using PELBETOR.Entity.Lorrinor.XmlArv;

namespace PELBETOR.Adapter.Lorrinor
{
    public partial class ALorrinorXml
    {
        /// <summary>
        /// The returned Id and ORDER BY both read the same five chidinhcls columns, so they must
        /// change together. muc_huong becomes a literal that is the same on every row.
        /// </summary>
        public String xSQLLanKham_DVKT(String mabn, String makb, Decimal muc_huong)
        {
            try
            {
                string s = "";
                s += " SELECT    ";
                // Id joins mabn, makb, macls, only the time of ngaykcb, and stt (0 when null),
                // e.g. 'BN1.KB1.XN01.080530.0'; the date part of ngaykcb is not included.
                s += "         cd.{0}||'.'||cd.{1}||'.'||cd.{2}||'.'||TO_CHAR(cd.{3},'HH24MISS')||'.'||COALESCE(cd.{4},0) AS {5}, ".toVFormat(
                    currentObj.chidinhcls.O2().OfName(x => x.mabn), currentObj.chidinhcls.O2().OfName(x => x.makb), currentObj.chidinhcls.O2().OfName(x => x.macls),
                    currentObj.chidinhcls.O2().OfName(x => x.ngaykcb), currentObj.chidinhcls.O2().OfName(x => x.stt), dvkt.O2().OfName(x => x.Id));
                // Ma_lk is the makb argument itself, not a table column.
                s += "         {0} AS {1}, ".toVFormat(makb.toPgVAR(), dvkt.O2().OfName(x => x.Ma_lk));
                s += "         cd.macls AS {0}, ".toVFormat(dvkt.O2().OfName(x => x.Ma_dich_vu_bv));
                s += "         dmcls.macls_byt AS {0}, ".toVFormat(dvkt.O2().OfName(x => x.Ma_dich_vu));
                s += "         '' AS {0}, ".toVFormat(dvkt.O2().OfName(x => x.Ma_vat_tu));
                // Uses the item's own group code when it is non-empty, otherwise its type's code;
                // with no matching dmloaicls row this yields NULL.
                s += "         CASE WHEN COALESCE(dmcls.ma_nhom_cv2348,'')<>'' THEN COALESCE(dmcls.ma_nhom_cv2348,'') ELSE loaicls.ma_nhom_cv2348 END AS {0}, ".toVFormat(dvkt.O2().OfName(x => x.Ma_nhom));
                s += "         '' AS {0}, ".toVFormat(dvkt.O2().OfName(x => x.Goi_vtyt));
                s += "         '' AS {0}, ".toVFormat(dvkt.O2().OfName(x => x.Ten_vat_tu));
                s += "         {0} AS {1}, ".toVFormat("dmcls.tencls",dvkt.O2().OfName(x => x.Ten_dich_vu));
                s += "         cd.{0} AS {0}, ".toVFormat(currentObj.chidinhcls.O2().OfName(x => x.bhyt));
                s += "         dmcls.dvt AS {0}, ".toVFormat(dvkt.O2().OfName(x => x.Don_vi_tinh));
                // A null bhyt is reported as 2 in Pham_vi.
                s += "         CAST(COALESCE(cd.{0},2) AS DECIMAL) AS {1}, ".toVFormat(currentObj.chidinhcls.O2().OfName(x => x.bhyt), dvkt.O2().OfName(x => x.Pham_vi));
                s += "         ROUND(cd.soluong,2) AS {0}, ".toVFormat(dvkt.O2().OfName(x => x.So_luong));
                // A positive giabhdm wins; otherwise giabh is rounded to a whole number, e.g.
                // giabhdm 0 and giabh 12345.6 give 12346.
                s += "         CASE WHEN COALESCE(cd.giabhdm,0) > 0 THEN COALESCE(cd.giabhdm,0) ELSE ROUND(cd.giabh) END AS {0}, ".toVFormat(dvkt.O2().OfName(x => x.Don_gia));
                s += "         '' AS {0}, ".toVFormat(dvkt.O2().OfName(x => x.Tt_thau));
                // Shares the condition on 33: with giabhdm positive the rate is tile (null gives
                // 0), otherwise it is 100.
                s += "         CASE WHEN COALESCE(cd.giabhdm,0) > 0 THEN CAST(COALESCE(cd.tile,0) AS DECIMAL) ELSE CAST(100 AS decimal) END AS {0}, ".toVFormat(dvkt.O2().OfName(x => x.Tyle_tt));
                s += "         '' AS {0}, ".toVFormat(dvkt.O2().OfName(x => x.T_trantt));
                // The money totals are emitted as zero here, not computed in SQL.
                s += "         CAST(0 AS DECIMAL) AS {0}, ".toVFormat(dvkt.O2().OfName(x => x.T_nguonkhac));
                s += "         CAST(0 AS DECIMAL) AS {0}, ".toVFormat(dvkt.O2().OfName(x => x.T_bntt));
                s += "         CAST(0 AS DECIMAL) AS {0}, ".toVFormat(dvkt.O2().OfName(x => x.T_bhtt));
                s += "         CAST(0 AS DECIMAL) AS {0}, ".toVFormat(dvkt.O2().OfName(x => x.T_bncct));
                s += "         CAST(0 AS DECIMAL) AS {0}, ".toVFormat(dvkt.O2().OfName(x => x.T_ngoaids));
                s += "         dvcls.ma_khoa_cv2348 AS {0}, ".toVFormat(dvkt.O2().OfName(x => x.Ma_khoa));
                s += "         '' AS {0}, ".toVFormat(dvkt.O2().OfName(x => x.Ma_giuong));
                s += "         nvcls.macc_hanhnghe_cv2348 AS {0}, ".toVFormat(dvkt.O2().OfName(x => x.Ma_bac_si));
                s += "         nvcls.holot||' '||nvcls.ten AS {0}, ".toVFormat(dvkt.O2().OfName(x => x.Ten_bac_si));
                s += "         cd.maicd AS {0}, ".toVFormat(dvkt.O2().OfName(x => x.Ma_benh));
                s += "         cd.ngaykcb AS {0}, ".toVFormat(dvkt.O2().OfName(x => x.Ngay_yl));
                s += "         cd.ngaykcb AS {0}, ".toVFormat(dvkt.O2().OfName(x => x.Ngay_kq));
                s += "         CAST(1 AS decimal) AS {0}, ".toVFormat(dvkt.O2().OfName(x => x.Ma_pttt));
                s += "         {0} AS {1}, ".toVFormat(muc_huong, dvkt.O2().OfName(x => x.Muc_huong));
                // A fixed final column lets every earlier select line end with a comma.
                s += "         '' AS CHUAN_SQL ";
                s += " FROM  current.chidinhcls AS cd ";
                // Inner joins drop orders that have no matching dmdoituong or dmcls row.
                s += " INNER JOIN current.dmdoituong AS dt ON dt.madt = cd.madt ";
                s += " INNER JOIN current.dmcls AS dmcls ON dmcls.macls = cd.macls ";
                s += " LEFT JOIN current.dmloaicls AS loaicls ON loaicls.maloai = dmcls.maloai ";
                // loaidv = 1 sits in the join condition, so an unmatched order is kept with NULL
                // department fields rather than filtered out.
                s += " LEFT JOIN current.dmdonvi AS dvcls ON dvcls.loaidv = 1 AND dvcls.madv = cd.madv ";
                s += " LEFT JOIN current.dmnhanvien AS nvcls ON nvcls.manv = cd.manv ";
                s += " LEFT JOIN current.qtdieutri AS qtdieutri ON qtdieutri.mabn = cd.mabn AND qtdieutri.iddienbien = cd.iddienbien ";
                s += " WHERE COALESCE(cd.xoa,0) = 0 ";
                s += "     AND cd.mabn = {0} ".toVFormat(mabn.toPgVAR());
                s += "     AND cd.makb = {0} ".toVFormat(makb.toPgVAR());
                // Orders with null or zero thanhtien are excluded.
                s += "     AND COALESCE(cd.thanhtien,0) > 0 ";
                s += "     AND cd.noitru = 0  ";
                // Keeps orders with no maba, or with a maba starting with 'N' when bant = 1.
                s += "     AND (COALESCE(cd.maba,'') = '' OR (substring(COALESCE(cd.maba,'') from 1 for 1) = 'N' AND cd.bant = 1)) ";
                s += " ORDER BY ";
                // Sorting is on text, so stt 10 orders before stt 2 within the same prefix.
                s += "         cd.{0}||'.'||cd.{1}||'.'||cd.{2}||'.'||TO_CHAR(cd.{3},'HH24MISS')||'.'||COALESCE(cd.{4},0) ".toVFormat(
                    currentObj.chidinhcls.O2().OfName(x => x.mabn), currentObj.chidinhcls.O2().OfName(x => x.makb), currentObj.chidinhcls.O2().OfName(x => x.macls),
                    currentObj.chidinhcls.O2().OfName(x => x.ngaykcb), currentObj.chidinhcls.O2().OfName(x => x.stt));
                return s;
            }
            catch (Exception e)
            {
                // Rethrows wrapped with the current method and both keys so a failure can be
                // traced to the patient and visit.
                throw e.newException(new System.Diagnostics.StackTrace().GetFrame(0).GetMethod(), mabn, makb);
            }
        }
    }
}
