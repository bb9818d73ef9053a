/*
 * Builds, but does not run, the SQL text that reads one patient's ARV treatment record for a given
 * record code, with each column renamed to a property name of benh_an so the rows can be mapped
 * onto it. Column and table names come from the O2.OfName and O.OfTable helpers rather than
 * literals. The record is returned only when a treatment-process row with a treatment date inside
 * the given range exists. The record is also joined to lookup tables for the HIV confirmation
 * place name and the initial regimen name. Any failure while building the text is rethrown with
 * the method and both identifiers attached.
 */
using PELBETOR.Common;
using PELBETOR.Entity.Lorrinor.XmlArv;
using PELBETOR.Entity.lorrinor;
using PELBETOR.Entity;
using System;
using System.Diagnostics;
using System.Windows.Forms;

namespace PELBETOR.Adapter.Lorrinor
{
    public partial class ALorrinorXml
    {

        public string xSQLBenhAn_DieuTriARV(string mabn, string maba_arv, DateTime tuNgay, DateTime denNgay)
        {
            // Stays null only if building throws, and then the catch rethrows, so callers get
            // either the full SQL text or an exception.
            string rt = default(string);

            try
            {
                string sql = "";

                sql += " SELECT ";
                // Each select line has the form "arv.<source column> AS <benh_an property>", so
                // the aliases must stay in step with the benh_an property names for the result to
                // map.
                sql += "     arv.{0} AS {1}, ".toVFormat(O2.OfName(currentObj.lorrinor_dieutriarv, x => x.mabn), O2.OfName(benh_an, x => x.Ma_bn));
                sql += "     arv.{0} AS {1}, ".toVFormat(O2.OfName(currentObj.lorrinor_dieutriarv, x => x.mabenhan), O2.OfName(benh_an, x => x.Ma_ba_arv));
                sql += "     arv.{0} AS {1}, ".toVFormat(O2.OfName(currentObj.lorrinor_dieutriarv, x => x.ngaydangky), O2.OfName(benh_an, x => x.Ngay_dang_ky));
                sql += "     arv.{0} AS {1}, ".toVFormat(O2.OfName(currentObj.lorrinor_dieutriarv, x => x.ngayketthucdt), O2.OfName(benh_an, x => x.Ngay_ket_thuc));
                sql += "     arv.{0} AS {1}, ".toVFormat(O2.OfName(currentObj.lorrinor_dieutriarv, x => x.ngaykhangdinhhiv), O2.OfName(benh_an, x => x.Ngay_khang_dinh_hiv));
                sql += "     arv.{0} AS {1}, ".toVFormat(O2.OfName(currentObj.lorrinor_dieutriarv, x => x.manoikhangdinhhiv), O2.OfName(benh_an, x => x.Ma_noi_khang_dinh_hiv));
                // The place name comes from the left-joined lookup table, so it is NULL when the
                // record's place code has no match.
                sql += "     dmnoikhangdinhhiv.{0} AS {1}, ".toVFormat(O2.OfName(currentObj.lorrinor_dmnoikhangdinhhiv, x => x.tennoikhangdinhhiv), O2.OfName(benh_an, x => x.Ten_noi_khang_dinh_hiv));
                sql += "     arv.{0} AS {1}, ".toVFormat(O2.OfName(currentObj.lorrinor_dieutriarv, x => x.ngaykhoilieuarv), O2.OfName(benh_an, x => x.Ngay_khoi_lieu_arv));
                sql += "     arv.{0} AS {1}, ".toVFormat(O2.OfName(currentObj.lorrinor_dieutriarv, x => x.ngaybatdaudt), O2.OfName(benh_an, x => x.ngaybatdaudt));
                sql += "     arv.{0} AS {1}, ".toVFormat(O2.OfName(currentObj.lorrinor_dieutriarv, x => x.maphacdobandau), O2.OfName(benh_an, x => x.Ma_phac_do_ban_dau));
                sql += "     phacdo.{0} AS {1}, ".toVFormat(O2.OfName(currentObj.lorrinor_phacdo, x => x.tenphacdo), O2.OfName(benh_an, x => x.Ten_phac_do_ban_dau));
                sql += "     arv.{0} AS {1}, ".toVFormat(O2.OfName(currentObj.lorrinor_dieutriarv, x => x.thoigianphacdo), O2.OfName(benh_an, x => x.Tien_su_thoi_gian_phac_do));
                sql += "     arv.{0} AS {1}, ".toVFormat(O2.OfName(currentObj.lorrinor_dieutriarv, x => x.tiensudungthuoc), O2.OfName(benh_an, x => x.Tien_su_thuoc_arv));
                sql += "     arv.{0} AS {1}, ".toVFormat(O2.OfName(currentObj.lorrinor_dieutriarv, x => x.tiensudiungthuoc), O2.OfName(benh_an, x => x.Tien_su_di_ung));
                sql += "     arv.{0} AS {1}, ".toVFormat(O2.OfName(currentObj.lorrinor_dieutriarv, x => x.tiensunuoiduong), O2.OfName(benh_an, x => x.Tien_su_nuoi_duong));
                sql += "     arv.{0} AS {1}, ".toVFormat(O2.OfName(currentObj.lorrinor_dieutriarv, x => x.pcrlan1), O2.OfName(benh_an, x => x.Chi_so_pcr_lan1));
                sql += "     arv.{0} AS {1}, ".toVFormat(O2.OfName(currentObj.lorrinor_dieutriarv, x => x.ngaypcrlan1), O2.OfName(benh_an, x => x.Ngay_lay_mau_pcr_lan1));
                sql += "     arv.{0} AS {1}, ".toVFormat(O2.OfName(currentObj.lorrinor_dieutriarv, x => x.pcrlan2), O2.OfName(benh_an, x => x.Chi_so_pcr_lan2));
                sql += "     arv.{0} AS {1}, ".toVFormat(O2.OfName(currentObj.lorrinor_dieutriarv, x => x.ngaypcrlan2), O2.OfName(benh_an, x => x.Ngay_lay_mau_pcr_lan2));
                sql += "     arv.{0} AS {1}, ".toVFormat(O2.OfName(currentObj.lorrinor_dieutriarv, x => x.ngaymat), O2.OfName(benh_an, x => x.Ngay_mat));
                // Selected under its own column name, with no alias, unlike the columns above.
                sql += "     arv.{0}, ".toVFormat(O2.OfName(currentObj.lorrinor_dieutriarv, x => x.oid));
                // An empty literal as the last select item, so every line above can end with a
                // comma.
                sql += "     '' AS chuan_sql ";
                sql += " FROM {0} AS arv ".toVFormat(O.OfTable(currentObj.lorrinor_dieutriarv));
                // Being an INNER JOIN with the date bounds inside its ON clause, this drops the
                // ARV record when no treatment-process row falls between tuNgay and denNgay. It
                // also yields one result row per matching treatment-process row.
                sql += " INNER JOIN {0} AS qtdieutri ".toVFormat(O.OfTable(currentObj.lorrinor_qtdieutri));
                sql += "     ON  qtdieutri.{0} = arv.{1} ".toVFormat(O2.OfName(currentObj.lorrinor_dieutriarv, x => x.mabn), O2.OfName(currentObj.lorrinor_qtdieutri, x => x.mabn));
                sql += "     AND qtdieutri.{0} = arv.{1} ".toVFormat(O2.OfName(currentObj.lorrinor_dieutriarv, x => x.mabenhan), O2.OfName(currentObj.lorrinor_qtdieutri, x => x.mabenhan));
                sql += "     AND {0} ".toVFormat("qtdieutri.{0}".toVFormat(O2.OfName(currentObj.lorrinor_qtdieutri, x => x.ngaydt)).toSQLGreaterEqualDate(tuNgay));
                sql += "     AND {0} ".toVFormat("qtdieutri.{0}".toVFormat(O2.OfName(currentObj.lorrinor_qtdieutri, x => x.ngaydt)).toSQLLessEqualDate(denNgay));
                sql += " LEFT JOIN {0} AS dmnoikhangdinhhiv ".toVFormat(O.OfTable(currentObj.lorrinor_dmnoikhangdinhhiv));
                sql += "     ON dmnoikhangdinhhiv.{0} = arv.{1}".toVFormat(O2.OfName(currentObj.lorrinor_dmnoikhangdinhhiv, x => x.manoikhangdinhhiv), O2.OfName(currentObj.lorrinor_dieutriarv, x => x.manoikhangdinhhiv));
                // A LEFT JOIN, so an unknown initial regimen code still returns the record, with a
                // NULL regimen name.
                sql += " LEFT JOIN {0} AS phacdo ".toVFormat(O.OfTable(currentObj.lorrinor_phacdo));
                sql += "     ON phacdo.{0} = arv.{1} ".toVFormat(O2.OfName(currentObj.lorrinor_phacdo, x => x.maphacdo), O2.OfName(currentObj.lorrinor_dieutriarv, x => x.maphacdobandau));
                // Both identifiers go through toPgVAR before being placed in the text, and the
                // column names here are written as literals rather than looked up.
                sql += " WHERE arv.mabn = {0} AND arv.mabenhan = {1} ".toVFormat(mabn.toPgVAR(), maba_arv.toPgVAR());
                sql += " ORDER BY qtdieutri.{0} ".toVFormat(O2.OfName(currentObj.lorrinor_dieutriarv, x => x.oid));

                rt = sql;
            }
            catch (Exception ex)
            {
                // The current method, taken from a new StackFrame, is passed together with mabn
                // and maba_arv, but not the two dates.
                throw ex.newException(new StackFrame().GetMethod(), new object[] {
                    mabn, maba_arv
                });
            }

            return rt;
        }
    }
}
