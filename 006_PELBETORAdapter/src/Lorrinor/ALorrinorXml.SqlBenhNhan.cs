/*
 * Builds, without running it, a PostgreSQL query text that reads patients by code and labels each
 * column with an alias taken from the benh_nhan members. The address is read in two ways. One path
 * chains the patient's commune to its district and then its province in the current catalogues.
 * The other path looks up the patient's own 546 codes in a separate catalogue. Every lookup is a
 * LEFT JOIN, so a missing lookup row gives nulls instead of dropping the patient. Any failure
 * while building the text is passed to newException together with both arguments, and the result
 * is thrown.
 */
using PELBETOR.Common;
using PELBETOR.Entity;

namespace PELBETOR.Adapter.Lorrinor
{
    public partial class ALorrinorXml
    {
        /// <summary>
        /// Only returns the SQL string; executing it and reading the result columns by their
        /// aliases is left to the caller.
        /// </summary>
        public string xSQLBenhNhan(string mabn, string maba_arv)
        {
            try
            {
                // Fragments are appended with a leading or trailing space so adjacent pieces never
                // run together.
                var sql = "";
                sql += " SELECT ";
                sql += $"     bn.{O2.OfName(currentObj.dmbenhnhan, x => x.mabn)} AS {O2.OfName(benh_nhan, x => x.Ma_bn)}, ";
                // The full name is surname part, one space, given name; in PostgreSQL, || yields
                // null if either part is null.
                sql += $"     bn.{O2.OfName(currentObj.dmbenhnhan, x => x.holot)}||' '||bn.{O2.OfName(currentObj.dmbenhnhan, x => x.ten)} AS {O2.OfName(benh_nhan, x => x.Ho_ten)}, ";
                sql += $"     bn.{O2.OfName(currentObj.dmbenhnhan, x => x.ngaysinh)} AS {O2.OfName(benh_nhan, x => x.Ngay_sinh)}, ";
                // Gender is recoded: a stored 0 becomes 2, and any other value becomes 1,
                // including null, because null = 0 is not true.
                sql += $"     CASE WHEN bn.{O2.OfName(currentObj.dmbenhnhan, x => x.gioitinh)} = 0 THEN 2 ELSE 1 END AS {O2.OfName(benh_nhan, x => x.Gioi_tinh)}, ";
                sql += $"     bn.{O2.OfName(currentObj.dmbenhnhan, x => x.cmnd)} AS {O2.OfName(benh_nhan, x => x.Cmnd)}, ";
                sql += $"     bn.{O2.OfName(currentObj.dmbenhnhan, x => x.diachi)} AS {O2.OfName(benh_nhan, x => x.Dia_chi)}, ";
                // Province and district are not read from the patient row but reached through the
                // commune join, so an unmatched commune code leaves all three levels null.
                sql += $"     tinh.{O2.OfName(currentObj.dmtinh, x => x.matinh)} AS {O2.OfName(benh_nhan, x => x.Ma_tinh_thanh)}, ";
                sql += $"     tinh.{O2.OfName(currentObj.dmtinh, x => x.tentinh)} AS {O2.OfName(benh_nhan, x => x.Ten_tinh_thanh)}, ";
                sql += $"     huyen.{O2.OfName(currentObj.dmhuyen, x => x.mahuyen)} AS {O2.OfName(benh_nhan, x => x.Ma_quan_huyen)}, ";
                sql += $"     huyen.{O2.OfName(currentObj.dmhuyen, x => x.tenhuyen)} AS {O2.OfName(benh_nhan, x => x.Ten_quan_huyen)}, ";
                sql += $"     xa.{O2.OfName(currentObj.dmxa, x => x.maxa)} AS {O2.OfName(benh_nhan, x => x.Ma_phuong_xa)}, ";
                sql += $"     xa.{O2.OfName(currentObj.dmxa, x => x.tenxa)} AS {O2.OfName(benh_nhan, x => x.Ten_phuong_xa)}, ";
                sql += $"     bn.{O2.OfName(currentObj.dmbenhnhan, x => x.dienthoai)} AS {O2.OfName(benh_nhan, x => x.Dien_thoai)}, ";
                sql += $"     bn.{O2.OfName(currentObj.dmbenhnhan, x => x.manghe)} AS {O2.OfName(benh_nhan, x => x.Ma_nghe_nghiep)}, ";
                sql += $"     bn.{O2.OfName(currentObj.dmbenhnhan, x => x.manghe)} AS {O2.OfName(benh_nhan, x => x.Ma_nghe_nghiep)}, ";
                sql += $"     nghe.{O2.OfName(currentObj.dmnghe, x => x.tennghe)} AS {O2.OfName(benh_nhan, x => x.Ten_nghe_nghiep)}, ";
                sql += $"     bn.{O2.OfName(currentObj.dmbenhnhan, x => x.noict)} AS {O2.OfName(benh_nhan, x => x.Noi_cong_tac)}, ";
                sql += $"     bn.{O2.OfName(currentObj.dmbenhnhan, x => x.diachinoict)} AS {O2.OfName(benh_nhan, x => x.Dia_chi_noi_cong_tac)}, ";
                sql += $"     bn.{O2.OfName(currentObj.dmbenhnhan, x => x.madt)} AS {O2.OfName(benh_nhan, x => x.Ma_dan_toc)}, ";
                sql += $"     dantoc.{O2.OfName(currentObj.dmdantoc, x => x.tendt)} AS {O2.OfName(benh_nhan, x => x.Ten_dan_toc)}, ";
                sql += $"     bn.{O2.OfName(currentObj.dmbenhnhan, x => x.maqg)} AS {O2.OfName(benh_nhan, x => x.Ma_quoc_tich)}, ";
                sql += $"     quocgia.{O2.OfName(currentObj.dmquocgia, x => x.tenqg)} AS {O2.OfName(benh_nhan, x => x.Ten_quoc_tich)}, ";
                // The 546 codes come straight from the patient row, so they are present even when
                // the catalogue joined below has no matching name.
                sql += $"     bn.{O2.OfName(currentObj.dmbenhnhan, x => x.maxa546)} AS {O2.OfName(benh_nhan, x => x.Maxa546)}, ";
                sql += $"     bn.{O2.OfName(currentObj.dmbenhnhan, x => x.mahuyen546)} AS {O2.OfName(benh_nhan, x => x.Mahuyen546)}, ";
                sql += $"     bn.{O2.OfName(currentObj.dmbenhnhan, x => x.matinh546)} AS {O2.OfName(benh_nhan, x => x.Matinh546)}, ";
                sql += $"     xa546.{O2.OfName(currentObj.dmdiaphuongcv546_2015, x => x.tenxa)} AS {O2.OfName(benh_nhan, x => x.Tenxa546)}, ";
                sql += $"     huyen546.{O2.OfName(currentObj.dmdiaphuongcv546_2015, x => x.tenhuyen)} AS {O2.OfName(benh_nhan, x => x.Tenhuyen546)}, ";
                sql += $"     tinh546.{O2.OfName(currentObj.dmdiaphuongcv546_2015, x => x.tentinh)} AS {O2.OfName(benh_nhan, x => x.Tentinh546)}, ";
                // A constant column closes the list, so every earlier select item can end with a
                // comma.
                sql += $"     '' AS chuan_sql ";
                sql += $" FROM {O.OfTable(currentObj.dmbenhnhan)} AS bn ";
                // Commune, then district, then province: each join keys on the row found by the
                // previous one, so this order must be kept.
                sql += $" LEFT JOIN current.dmxa AS xa ON xa.maxa = bn.maxa ";
                sql += $" LEFT JOIN current.dmhuyen AS huyen ON huyen.mahuyen = xa.mahuyen ";
                sql += $" LEFT JOIN current.dmtinh AS tinh ON tinh.matinh = huyen.matinh ";
                sql += $" LEFT JOIN current.dmnghe AS nghe ON nghe.manghe = bn.manghe ";
                sql += $" LEFT JOIN current.dmdantoc AS dantoc ON dantoc.madt = bn.madt ";
                sql += $" LEFT JOIN current.dmquocgia AS quocgia ON quocgia.maqg = bn.maqg ";
                // The commune name is matched by commune code directly; if this catalogue held
                // several rows for one code, the patient row would be repeated.
                sql += $" LEFT JOIN {O.OfTable(currentObj.dmdiaphuongcv546_2015)} AS xa546 ";
                sql += $"     ON xa546.{O2.OfName(currentObj.dmdiaphuongcv546_2015, x => x.maxa)} = bn.{O2.OfName(currentObj.dmbenhnhan, x => x.maxa546)} ";
                // Rows of that table that share a district code are first reduced to one row per
                // code, so the patient row appears once. The province join below does the same.
                sql += $" LEFT JOIN (SELECT DISTINCT ON ({O2.OfName(currentObj.dmdiaphuongcv546_2015, x => x.mahuyen)}) {O2.OfName(currentObj.dmdiaphuongcv546_2015, x => x.mahuyen)}, {O2.OfName(currentObj.dmdiaphuongcv546_2015, x => x.tenhuyen)} FROM {O.OfTable(currentObj.dmdiaphuongcv546_2015)}) AS huyen546 ";
                sql += $"     ON huyen546.{O2.OfName(currentObj.dmdiaphuongcv546_2015, x => x.mahuyen)} = bn.{O2.OfName(currentObj.dmbenhnhan, x => x.mahuyen546)} ";
                sql += $" LEFT JOIN (SELECT DISTINCT ON ({O2.OfName(currentObj.dmdiaphuongcv546_2015, x => x.matinh)}) {O2.OfName(currentObj.dmdiaphuongcv546_2015, x => x.matinh)}, {O2.OfName(currentObj.dmdiaphuongcv546_2015, x => x.tentinh)} FROM {O.OfTable(currentObj.dmdiaphuongcv546_2015)}) AS tinh546 ";
                sql += $"     ON tinh546.{O2.OfName(currentObj.dmdiaphuongcv546_2015, x => x.matinh)} = bn.{O2.OfName(currentObj.dmbenhnhan, x => x.matinh546)} ";
                // Only the patient code filters rows; with no match the result is empty, because
                // the left joins only extend rows already found.
                sql += $" WHERE bn.mabn = {mabn.toPgVAR()} ";
                return sql;
            }
            catch (System.Exception ex)
            {
                // A new StackFrame gives the current method, which is passed with both arguments
                // so the thrown exception can carry the failing call's inputs.
                throw ex.newException(new System.Diagnostics.StackFrame().GetMethod(), new object[] { mabn, maba_arv });
            }
        }
    }
}
