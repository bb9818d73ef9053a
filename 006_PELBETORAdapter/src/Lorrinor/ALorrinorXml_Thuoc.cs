/*
 * Builds, without running it, the text of a PostgreSQL SELECT that lists drug rows from the pshdxn
 * table for one mabn and makh, with column aliases taken from OfName calls against the thuoc and
 * thuoc_mua_ngoai objects. Each row joins drug, group, route, warehouse, unit, voucher and staff
 * tables, and several output columns are fixed literals. Rows are ordered by hd.oid. Any failure
 * while building the string is rethrown through newException with the method and both keys.
 */
using System;
using System.Linq;
using PELBETOR.Common;
using PELBETOR.Entity;
using PELBETOR.Entity.current;
using PELBETOR.Entity.Lorrinor.XmlArv;
using static PELBETOR.Common.O;
using static PELBETOR.Common.O2;

namespace PELBETOR.Adapter.Lorrinor
{
    public partial class ALorrinorXml
    {
        /// <summary>
        /// The mabn and makh values are embedded directly into the SQL text via toPgVAR, both in
        /// the chungtu join and in the WHERE clause; muc_huong becomes a constant column.
        /// </summary>
        public string xSQLLanKham_Thuoc(string mabn, string makh, decimal muc_huong)
        {
            try
            {
                var xSQL_Core = "";
                xSQL_Core += " SELECT ";
                xSQL_Core += $"     hd.{OfName(currentObj.pshdxn, x => x.oid)} AS {OfName(thuoc, x => x.Id)}, ";
                xSQL_Core += $"     hd.{OfName(currentObj.pshdxn, x => x.makh)} AS {OfName(thuoc, x => x.Ma_lk)}, ";
                xSQL_Core += $"     hd.{OfName(currentObj.pshdxn, x => x.mahh)} AS {OfName(thuoc, x => x.Ma_thuoc_bv)}, ";
                // dmthuoc is a LEFT JOIN, so a missing catalogue row yields an empty string here
                // rather than null.
                xSQL_Core += $"     COALESCE(dmthuoc.mahh_byt,'') AS {OfName(thuoc, x => x.Ma_thuoc)}, ";
                xSQL_Core += $"     nhomsp.ma_nhom_cv2348 AS {OfName(thuoc, x => x.Ma_nhom)}, ";
                xSQL_Core += $"     dmthuoc.tenhh AS {OfName(thuoc, x => x.Ten_thuoc)}, ";
                xSQL_Core += $"     dmthuoc.dvt AS {OfName(thuoc, x => x.Don_vi_tinh)}, ";
                xSQL_Core += $"     dmthuoc.hamluong AS {OfName(thuoc, x => x.Ham_luong)}, ";
                xSQL_Core += $"     duongdung.madd AS {OfName(thuoc, x => x.Duong_dung)}, ";
                xSQL_Core += $"     hd.cachuong AS {OfName(thuoc, x => x.Lieu_dung)}, ";
                xSQL_Core += $"     hd.cachuong AS {OfName(thuoc_mua_ngoai, x => x.Cach_dung)}, ";
                // A null or empty dmthuoc.sodk falls back to dmkho.visa for the same item.
                xSQL_Core += $"     CASE WHEN COALESCE(dmthuoc.sodk,'') <> ''THEN COALESCE(dmthuoc.sodk,'') ELSE dmkho.visa END AS {OfName(thuoc, x => x.So_dang_ky)}, ";
                xSQL_Core += $"     COALESCE(dmthuoc.{OfName(currentObj.dmthuoc, x => x.tt_thau)},'') AS {OfName(thuoc, x => x.Tt_thau)}, ";
                xSQL_Core += $"     hd.{OfName(currentObj.pshdxn, x => x.bhyt)} AS {OfName(thuoc, x => x.Pham_vi)}, ";
                // For example, giabhyt 80 and giavat 100 give ROUND(80/100*100) = 80; a giabhyt of
                // 0 or less always gives 100.
                xSQL_Core += $"     CAST((CASE WHEN hd.giabhyt > 0 THEN (ROUND(hd.giabhyt/hd.giavat*100)) ELSE 100 END) AS decimal) AS {OfName(thuoc, x => x.Tyle_tt)}, ";
                // Rows with loaixn 'xbb' keep their quantity, while 'nkt' and 'ttt' rows are
                // negated; for example, soluong 3 on an 'nkt' row becomes -3.
                xSQL_Core += $"     ROUND(hd.soluong*CASE WHEN hd.loaixn = 'xbb' THEN 1 ELSE -1 END,2) AS {OfName(thuoc, x => x.So_luong)}, ";
                xSQL_Core += $"     ROUND(hd.giavat, 2) AS {OfName(thuoc, x => x.Don_gia)}, ";
                // The invariant culture keeps a '.' decimal separator, so 0.8 is not written as
                // 0,8 under a culture that uses commas.
                xSQL_Core += $"     {muc_huong.ToString(System.Globalization.CultureInfo.InvariantCulture)} AS {OfName(thuoc, x => x.Muc_huong)}, ";
                // These amount columns, and Nguon_thuoc below, are constant 0 or empty string in
                // this query.
                xSQL_Core += $"     0 AS {OfName(thuoc, x => x.T_nguonkhac)}, ";
                xSQL_Core += $"     0 AS {OfName(thuoc, x => x.T_bntt)}, ";
                xSQL_Core += $"     0 AS {OfName(thuoc, x => x.T_bhtt)}, ";
                xSQL_Core += $"     0 AS {OfName(thuoc, x => x.T_bncct)}, ";
                xSQL_Core += $"     0 AS {OfName(thuoc, x => x.T_ngoaids)}, ";
                xSQL_Core += $"     '' AS {OfName(thuoc, x => x.Nguon_thuoc)}, ";
                xSQL_Core += $"     dvthuoc.ma_khoa_cv2348 AS {OfName(thuoc, x => x.Ma_khoa)}, ";
                xSQL_Core += $"     nvthuoc.macc_hanhnghe_cv2348 AS {OfName(thuoc, x => x.Ma_bac_si)}, ";
                xSQL_Core += $"     nvthuoc.holot||' '||nvthuoc.ten AS {OfName(thuoc, x => x.Ten_bac_si)}, ";
                xSQL_Core += $"     ct.maicd AS {OfName(thuoc, x => x.Ma_benh)}, ";
                xSQL_Core += $"     hd.ngayhd AS {OfName(thuoc, x => x.Ngay_yl)}, ";
                xSQL_Core += $"     CAST(1 AS decimal) AS {OfName(thuoc, x => x.Ma_pttt)}, ";
                // The value is 0 when hd.khochan appears in the dmkhocp subquery (loai 1, khoaduoc
                // 1), and 1 otherwise; this column has a literal alias rather than an OfName one.
                xSQL_Core += $"     CASE WHEN hd.khochan IN (SELECT khocpc FROM current.dmkhocp WHERE loai = 1 AND khoaduoc = 1) THEN 0 ELSE 1 END AS toamuangoai, ";
                xSQL_Core += $"     hd.oid AS {OfName(thuoc, x => x.Oid)}, ";
                xSQL_Core += $"     '' AS chuan_sql ";

                xSQL_Core += $" FROM {OfTable(currentObj.pshdxn)} AS hd ";
                xSQL_Core += $" INNER JOIN current.dmdoituong AS dt ON dt.madt = hd.madt ";
                xSQL_Core += $" LEFT JOIN current.dmthuoc AS dmthuoc ON dmthuoc.mahh = hd.mahh ";
                xSQL_Core += $" LEFT JOIN current.dmnhomsp AS nhomsp ON nhomsp.manhom = dmthuoc.manhom ";
                xSQL_Core += $" LEFT JOIN current.dmduongdung AS duongdung ON duongdung.madd = dmthuoc.madd ";
                // The dmkho join excludes makho '13'; if several remaining dmkho rows share the
                // mahh, the hd row is repeated once per match.
                xSQL_Core += $" LEFT JOIN current.dmkho AS dmkho ON dmkho.mahh = hd.mahh AND dmkho.makho <> '13' ";
                xSQL_Core += $" LEFT JOIN current.dmdonvi AS dvthuoc ON dvthuoc.loaidv = 1 AND dvthuoc.madv = hd.madv ";
                // Because chungtu is an INNER JOIN, hd rows with no matching voucher are dropped.
                // The match also needs the same calendar day and equal toatutruc and tutruc, with
                // nulls counted as 0 and ''.
                xSQL_Core += $" INNER JOIN current.chungtu AS ct ON ct.sohd = hd.sohd AND ct.loaixn = hd.loaixn AND ct.mabn = hd.mabn AND ct.makh = ct.makh ";
                xSQL_Core += $"     AND ct.noitru = hd.noitru";
                xSQL_Core += $"     AND TO_CHAR(ct.ngayhd,'YYYYMMDD') = TO_CHAR(hd.ngayhd,'YYYYMMDD')";
                xSQL_Core += $"     AND COALESCE(ct.toatutruc,0) = COALESCE(hd.toatutruc,0)";
                xSQL_Core += $"     AND COALESCE(ct.tutruc,'') = COALESCE(hd.tutruc,'')";
                xSQL_Core += $"     AND ct.mabn = {mabn.toPgVAR()} ";
                xSQL_Core += $"     AND ct.makh = {makh.toPgVAR()} ";
                xSQL_Core += $" LEFT JOIN current.dmnhanvien AS nvthuoc ON nvthuoc.manv = ct.manv ";
                // A null xoa counts as 0, so the row is kept.
                xSQL_Core += $" WHERE COALESCE(hd.xoa,0) = 0 ";
                xSQL_Core += $"     AND hd.mabn = {mabn.toPgVAR()} ";
                xSQL_Core += $"     AND hd.makh = {makh.toPgVAR()} ";
                xSQL_Core += $"     AND hd.loaixn IN ('xbb','nkt','ttt') ";
                // For example, kyhieu 'TVT' with loaitoa 1 concatenates to 'TVT1' and the row is
                // excluded.
                xSQL_Core += $"     AND COALESCE(hd.kyhieu,'') <> 'TMO' AND (coalesce(hd.kyhieu,'')||coalesce(hd.loaitoa,0)) <> 'TVT1' ";
                xSQL_Core += $"     AND hd.noitru = 0  ";
                // The row is kept when maba is null or empty, or when it starts with 'N' and bant
                // is 1.
                xSQL_Core += $"     AND (COALESCE(hd.maba,'') = '' OR (substring(COALESCE(hd.maba,'') from 1 for 1) = 'N' AND hd.bant = 1)) ";
                xSQL_Core += $" ORDER BY hd.oid ";

                return xSQL_Core;
            }
            catch (Exception ex)
            {
                throw ex.newException(new System.Diagnostics.StackFrame().GetMethod(), new object[] { mabn, makh });
            }
        }
    }
}
