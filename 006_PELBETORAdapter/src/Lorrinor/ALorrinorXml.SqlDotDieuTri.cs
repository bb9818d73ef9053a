/*
 * Builds SQL query text for two record sets of one patient and one case code: treatment periods
 * (dot_dieu_tri) and family-relation history (tien_su_benh_gd). Each method pairs a source column
 * with an output alias, both taken from O2.OfName over property selectors, and adds lookup joins
 * for display names. It filters on the two arguments and sorts by oid. Each method only returns
 * the string for a caller to run, and on failure throws what ex.newException returns for the
 * current method and both arguments.
 */
using System;
using System.Diagnostics;
using PELBETOR.Common;
using PELBETOR.Entity;
using static PELBETOR.Common.ClsExtensionMethods;
using PELBETOR.Entity.Lorrinor.XmlArv;
using static PELBETOR.Entity.currentObj;

namespace PELBETOR.Adapter.Lorrinor
{
    public partial class ALorrinorXml
    {
        #region dot_dieu_tri
        /// <summary>
        /// Returns one row per gddieutri row whose mabn and mabenhan match the arguments, aliased
        /// to the dot_dieu_tri property names so the result columns line up with that type.
        /// </summary>
        public string xSQLDotDieuTri_GDDieuTri(string mabn, string maba_arv)
        {
            string sSQL, R;
            try
            {
                sSQL = "";
                sSQL += " SELECT ";
                // Every select item ends in a comma, so the list is closed by the literal
                // chuan_sql column at the end; removing that last item would leave a trailing
                // comma and invalid SQL.
                sSQL += "     gddieutri.{0} AS {1}, ".toVFormat(O2.OfName(lorrinor_gddieutri, x => x.magd), O2.OfName(dot_dieu_tri, x => x.Ma_dot_dieu_tri));
                sSQL += "     gddieutri.{0} AS {1}, ".toVFormat(O2.OfName(lorrinor_gddieutri, x => x.mabenhan), O2.OfName(dot_dieu_tri, x => x.Ma_ba_arv));
                sSQL += "     gddieutri.{0} AS {1}, ".toVFormat(O2.OfName(lorrinor_gddieutri, x => x.mabn), O2.OfName(dot_dieu_tri, x => x.Ma_bn));
                sSQL += "     gddieutri.{0} AS {1}, ".toVFormat(O2.OfName(lorrinor_gddieutri, x => x.ngaybd), O2.OfName(dot_dieu_tri, x => x.Ngay_dang_ky));
                sSQL += "     gddieutri.{0} AS {1}, ".toVFormat(O2.OfName(lorrinor_gddieutri, x => x.malydovao), O2.OfName(dot_dieu_tri, x => x.Ly_do_dang_ky));
                sSQL += "     dieutriarv.{0} AS {1}, ".toVFormat(O2.OfName(lorrinor_dieutriarv, x => x.loainoigt), O2.OfName(dot_dieu_tri, x => x.Noi_gioi_thieu));
                // dmbenhvien is joined twice under different aliases: bvchuyenden here, keyed on
                // manoichuyenden, and bvchuyendi further down, keyed on manoichuyendi, so each
                // hospital name comes from its own code.
                sSQL += "     bvchuyenden.{0} AS {1}, ".toVFormat(O2.OfName(dmbenhvien, x => x.tenbv), O2.OfName(dot_dieu_tri, x => x.Ten_noi_chuyen_den));
                sSQL += "     gddieutri.{0} AS {1}, ".toVFormat(O2.OfName(lorrinor_gddieutri, x => x.ngayvao), O2.OfName(dot_dieu_tri, x => x.Ngay_gioi_thieu));
                sSQL += "     gddieutri.{0} AS {1}, ".toVFormat(O2.OfName(lorrinor_gddieutri, x => x.tenlydovao), O2.OfName(dot_dieu_tri, x => x.Chan_doan_noi_chuyen));
                sSQL += "     gddieutri.{0} AS {1}, ".toVFormat(O2.OfName(lorrinor_gddieutri, x => x.dong), O2.OfName(dot_dieu_tri, x => x.Ket_thuc));
                sSQL += "     gddieutri.{0} AS {1}, ".toVFormat(O2.OfName(lorrinor_gddieutri, x => x.ngaykt), O2.OfName(dot_dieu_tri, x => x.Ngay_ket_thuc));
                sSQL += "     gddieutri.{0} AS {1}, ".toVFormat(O2.OfName(lorrinor_gddieutri, x => x.malydora), O2.OfName(dot_dieu_tri, x => x.Ly_do_ket_thuc));
                sSQL += "     gddieutri.{0} AS {1}, ".toVFormat(O2.OfName(lorrinor_gddieutri, x => x.manoichuyendi), O2.OfName(dot_dieu_tri, x => x.Ma_noi_chuyen_di));
                sSQL += "     bvchuyendi.{0} AS {1}, ".toVFormat(O2.OfName(dmbenhvien, x => x.tenbv), O2.OfName(dot_dieu_tri, x => x.Ten_noi_chuyen_di));
                sSQL += "     chon_ly_do_dang_ky.{0} AS {1}, ".toVFormat(O2.OfName(lorrinor_dmchon, x => x.ten), O2.OfName(dot_dieu_tri, x => x.Ly_do_dang_ky_mt));
                sSQL += "     chon_ly_do_ket_thuc.{0} AS {1}, ".toVFormat(O2.OfName(lorrinor_dmchon, x => x.ten), O2.OfName(dot_dieu_tri, x => x.Ly_do_ket_thuc_mt));
                sSQL += "     chon_noi_gioi_thieu.{0} AS {1}, ".toVFormat(O2.OfName(lorrinor_dmchon, x => x.ten), O2.OfName(dot_dieu_tri, x => x.Noi_gioi_thieu_mt));
                sSQL += "     gddieutri.{0}, ".toVFormat(O2.OfName(lorrinor_gddieutri, x => x.oid));
                sSQL += "     '' AS chuan_sql ";
                // All joins are LEFT JOINs, so a gddieutri row with no matching lookup row still
                // appears, with NULL in that lookup's name column.
                sSQL += " FROM {0} AS gddieutri ".toVFormat(O.OfTable(lorrinor_gddieutri));
                sSQL += " LEFT JOIN {0} AS bvchuyenden ".toVFormat(O.OfTable(dmbenhvien));
                sSQL += "     ON bvchuyenden.{0} = gddieutri.{1}".toVFormat(O2.OfName(dmbenhvien, x => x.mabv), O2.OfName(lorrinor_gddieutri, x => x.manoichuyenden));
                sSQL += " LEFT JOIN {0} AS bvchuyendi ".toVFormat(O.OfTable(dmbenhvien));
                sSQL += "     ON bvchuyendi.{0} = gddieutri.{1}".toVFormat(O2.OfName(dmbenhvien, x => x.mabv), O2.OfName(lorrinor_gddieutri, x => x.manoichuyendi));
                sSQL += " LEFT JOIN {0} AS chon_ly_do_dang_ky ".toVFormat(O.OfTable(lorrinor_dmchon));
                sSQL += "     ON chon_ly_do_dang_ky.{0} = gddieutri.{1} ".toVFormat(O2.OfName(lorrinor_dmchon, x => x.id), O2.OfName(lorrinor_gddieutri, x => x.malydovao));
                // The extra loai condition narrows the lookup to rows with that loai value;
                // without it, a lorrinor_dmchon row with the same id but another loai would also
                // match and repeat the gddieutri row.
                sSQL += "     AND chon_ly_do_dang_ky.{0} = 3 ".toVFormat(O2.OfName(lorrinor_dmchon, x => x.loai));
                sSQL += " LEFT JOIN {0} AS chon_ly_do_ket_thuc ".toVFormat(O.OfTable(lorrinor_dmchon));
                sSQL += "     ON chon_ly_do_ket_thuc.{0} = gddieutri.{1} ".toVFormat(O2.OfName(lorrinor_dmchon, x => x.id), O2.OfName(lorrinor_gddieutri, x => x.malydora));
                sSQL += "     AND chon_ly_do_ket_thuc.{0} = 6 ".toVFormat(O2.OfName(lorrinor_dmchon, x => x.loai));
                sSQL += " LEFT JOIN {0} AS dieutriarv ".toVFormat(O.OfTable(lorrinor_dieutriarv));
                // This join matches on two key columns written out literally. If several
                // dieutriarv rows share the same mabn and mabenhan, the gddieutri row is returned
                // once for each of them.
                sSQL += "     ON dieutriarv.mabn = gddieutri.mabn AND dieutriarv.mabenhan = gddieutri.mabenhan ";
                sSQL += " LEFT JOIN {0} AS chon_noi_gioi_thieu ".toVFormat(O.OfTable(lorrinor_dmchon));
                // This lookup chains off dieutriarv instead of gddieutri. When the dieutriarv join
                // found no row, loainoigt is NULL and Noi_gioi_thieu_mt is NULL too.
                sSQL += "     ON chon_noi_gioi_thieu.{0} = dieutriarv.{1} ".toVFormat(O2.OfName(lorrinor_dmchon, x => x.id), O2.OfName(lorrinor_dieutriarv, x => x.loainoigt));
                sSQL += "     AND chon_noi_gioi_thieu.{0} = 2 ".toVFormat(O2.OfName(lorrinor_dmchon, x => x.loai));
                // Both arguments go through toPgVAR before they are put into the text. A call with
                // mabn "A" and maba_arv "B" yields a WHERE clause comparing mabn and mabenhan to
                // the values toPgVAR returns for "A" and "B".
                sSQL += " WHERE gddieutri.mabn = {0} AND gddieutri.mabenhan = {1} ".toVFormat(mabn.toPgVAR(), maba_arv.toPgVAR());
                // Sorting by oid keeps the result order stable from one run to the next.
                sSQL += " ORDER BY gddieutri.{0}".toVFormat(O2.OfName(lorrinor_gddieutri, x => x.oid));
                R = sSQL;
            }
            catch (Exception ex)
            {
                // Only string building happens in the try block, so this path is reached only if
                // one of the formatting or naming helpers throws.
                throw ex.newException(new StackFrame().GetMethod(), mabn, maba_arv);
            }
            return R;
        }
        #endregion dot_dieu_tri

        #region tien_su_benh_gd
        /// <summary>
        /// Returns the relation rows for one patient and case, aliased to tien_su_benh_gd property
        /// names, with the relation's display name looked up by id_quanhe.
        /// </summary>
        public string xSQLQuanHe(string mabn, string maba_arv)
        {
            string sSQL, R;
            try
            {
                sSQL = "";
                sSQL += " SELECT ";
                sSQL += "     quanhe.{0} AS {1}, ".toVFormat(O2.OfName(lorrinor_quanhe, x => x.id), O2.OfName(tien_su_benh_gd, x => x.Id));
                sSQL += "     quanhe.{0} AS {1}, ".toVFormat(O2.OfName(lorrinor_quanhe, x => x.mabenhan), O2.OfName(tien_su_benh_gd, x => x.Ma_ba_arv));
                sSQL += "     quanhe.{0} AS {1}, ".toVFormat(O2.OfName(lorrinor_quanhe, x => x.id_quanhe), O2.OfName(tien_su_benh_gd, x => x.Quan_he));
                sSQL += "     quanhe.{0} AS {1}, ".toVFormat(O2.OfName(lorrinor_quanhe, x => x.namsinh), O2.OfName(tien_su_benh_gd, x => x.Nam_sinh));
                sSQL += "     quanhe.{0} AS {1}, ".toVFormat(O2.OfName(lorrinor_quanhe, x => x.nhiemhiv), O2.OfName(tien_su_benh_gd, x => x.Tinh_trang_hiv));
                sSQL += "     quanhe.{0} AS {1}, ".toVFormat(O2.OfName(lorrinor_quanhe, x => x.dieutriarv), O2.OfName(tien_su_benh_gd, x => x.Dang_dieu_tri_arv));
                sSQL += "     quanhe.{0} AS {1}, ".toVFormat(O2.OfName(lorrinor_quanhe, x => x.noidieutriarv), O2.OfName(tien_su_benh_gd, x => x.Noi_dieu_tri));
                // Quan_he_mt is NULL when no lorrinor_dmchon row has that id under the loai value
                // used in the join.
                sSQL += "     chon.{0} AS {1}, ".toVFormat(O2.OfName(lorrinor_dmchon, x => x.ten), O2.OfName(tien_su_benh_gd, x => x.Quan_he_mt));
                sSQL += "     quanhe.{0}, ".toVFormat(O2.OfName(lorrinor_quanhe, x => x.oid));
                // As in the other query, this literal closes a select list whose items all end in
                // commas.
                sSQL += "     '' AS chuan_sql ";
                sSQL += " FROM {0} AS quanhe ".toVFormat(O.OfTable(lorrinor_quanhe));
                sSQL += " LEFT JOIN {0} AS chon ".toVFormat(O.OfTable(lorrinor_dmchon));
                // The loai filter sits in the ON clause, not in WHERE. That keeps the LEFT JOIN:
                // relation rows without a matching lookup row are kept rather than dropped.
                sSQL += "     ON chon.{0} = quanhe.{1} AND chon.loai=7 ".toVFormat(O2.OfName(lorrinor_dmchon, x => x.id), O2.OfName(lorrinor_quanhe, x => x.id_quanhe));
                // The filter pairs mabn with mabenhan, as in xSQLDotDieuTri_GDDieuTri, so a case
                // code is matched only under the given patient.
                sSQL += " WHERE quanhe.mabn = {0} AND quanhe.mabenhan = {1} ".toVFormat(mabn.toPgVAR(), maba_arv.toPgVAR());
                sSQL += " ORDER BY quanhe.{0} ".toVFormat(O2.OfName(lorrinor_quanhe, x => x.oid));
                R = sSQL;
            }
            catch (Exception ex)
            {
                // The rethrown exception carries the current method and both arguments, so a
                // failure shows which patient and case were being queried.
                throw ex.newException(new StackFrame().GetMethod(), mabn, maba_arv);
            }
            return R;
        }
        #endregion tien_su_benh_gd
    }
}
