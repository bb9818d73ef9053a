/*
 * Loads lookup tables from the danhmuc schema through CmdPgSQL and turns each DataTable into a
 * typed list. Each list is kept in a static field that its property fills on first read. The
 * lookup helpers read those properties, match a code with == and return one field of the first
 * match, or "" or null when the list is empty. GetDefault chooses a list by enum value and uses
 * reflection to return the key of the first entry whose default flag is set. GetDmkhachhangs and
 * GetBaocao are uncached date-range queries over phatsinh.psdichvu joined to danhmuc.dmkhachhang.
 */
using PELBETOR.ClsPostgres;
using PELBETOR.Common;
using PELBETOR.Mitevik.Dental.Class;
using PELBETOR.SQLPg;
using System;
using System.Collections.Generic;

using System.Linq;

namespace PELBETOR.Mitevik.Dental.Class
{
    public static class DentalCatalog
    {
        /// <summary>
        /// Cache behind ClinicalServices; it stays null until the property is first read.
        /// </summary>
        private static List<dmcls> fDmcls;
        public static List<dmcls> ClinicalServices
        {
            get
            {
                // The cache is refilled whenever IsNullOrNotAny holds for it, so a load that came
                // back empty is queried again on later reads rather than kept.
                if (fDmcls.IsNullOrNotAny())
                {
                    fDmcls = GetDMCLs();
                }
                return fDmcls;
            }
        }
        public static string GetTencls(string macls)
        {
            if (ClinicalServices.IsNotNullAndAny())
            {
                // Where plus FirstOrNew takes the first entry with exactly this macls, so with
                // duplicate codes the earliest row in the loaded list wins; the == comparison is
                // case-sensitive.
                return ClinicalServices.Where(x => x.macls == macls).FirstOrNew().tencls;
            }
            return "";
        }
        /// <summary>
        /// Unlike GetTencls, this returns null when the list is empty but FirstOrNew's result when
        /// the list has rows and none match, so callers must handle both outcomes.
        /// </summary>
        public static dmcls GetCLSByMacls(string macls)
        {
            if (ClinicalServices.IsNotNullAndAny())
            {
                return ClinicalServices.Where(x => x.macls == macls).FirstOrNew();
            }
            return null;
        }

        public static List<dmcls> GetDMCLs()
        {
            try
            {
                // Every column is read, and ToListByNewtonJson maps columns onto dmcls properties
                // by name, so a renamed table column stops filling its property.
                var dtdata = CmdPgSQL.GetDataTable("SELECT * FROM danhmuc.dmcls");
                if (dtdata.IsRowCountGreater0())
                {
                    return dtdata.ToListByNewtonJson<dmcls>();
                }
                return new List<dmcls>();
            }
            catch (Exception ex)
            {

                throw ex;
            }
        }
        /// <summary>
        /// Returns one dmkhachhang per makh that has psdichvu rows in the date range, each carrying
        /// its own rows in Psdichvus. One joined query feeds both lists: the same rows are
        /// deserialised once as dmkhachhang and once as psdichvu.
        /// </summary>
        public static List<dmkhachhang> GetDmkhachhangs(DateTime tungay, DateTime denngay, string macls = "")
        {
            try
            {
                var strSql = "";
                // Both tables' oid values are aliased so that each survives the column changes
                // below, with ps_oid and kh_oid keeping the two ids apart.
                strSql += " SELECT ps.*, ps.oid AS ps_oid, kh.*, kh.oid AS kh_oid ";
                strSql += " FROM phatsinh.psdichvu AS ps ";
                strSql += " INNER JOIN danhmuc.dmkhachhang AS kh ON kh.makh = ps.makh ";
                // tungay and denngay bound ps.ngaydk from both sides through
                // CreateSQLCompareOnFieldDate, and the ORDER BY makes the rows arrive by date for
                // the grouping below.
                strSql += " WHERE " + GenerateCommon.CreateSQLCompareOnFieldDate(tungay, "ps.ngaydk", v_Compare.Lonhon_or_equal) + " ";
                strSql += "  AND  " + GenerateCommon.CreateSQLCompareOnFieldDate(denngay, "ps.ngaydk", v_Compare.Be_hon_or_equal) + " ";
                // A null or empty macls skips this filter; otherwise single quotes are doubled, so
                // a code such as A'1 is sent as 'A''1'.
                if ((macls ?? "") != "")
                {
                    strSql += "  AND ps.macls = '" + macls.Replace("'", "''") + "' ";
                }
                strSql += " ORDER BY ps.ngaydk ";
                var dtdata = CmdPgSQL.GetDataTable(strSql);
                if (dtdata.IsRowCountGreater0())
                {
                    // Copy gives a second table with the same rows, so each table can take a
                    // different column as its oid.
                    var dtphatsinh = dtdata.Copy();
                    // oid is an ordinary column here (PostgreSQL 12+), so ps.* already brought one.
                    dtdata.Columns.Remove("oid");
                    // The plain oid column must go first because a DataTable refuses a second
                    // column named oid, and the renames below would throw.
                    dtphatsinh.Columns.Remove("oid");
                    // After the renames, dmkhachhang rows read kh_oid as their oid and psdichvu
                    // rows read ps_oid as theirs.
                    dtdata.Columns["kh_oid"].ColumnName = "oid";
                    dtphatsinh.Columns["ps_oid"].ColumnName = "oid";
                    // The join repeats a dmkhachhang once per psdichvu row, and GroupBy on makh
                    // keeps the first row of each group in first-seen order. Example: makh K1 with
                    // three rows in range yields one object whose Psdichvus later holds those
                    // three records.
                    var dmkhs = dtdata.ToListByNewtonJson<dmkhachhang>()
                                   .GroupBy(x => x.makh).Select(grp => grp.First()).ToList();
                    if (dmkhs.IsNotNullAndAny())
                    {
                        var phatsinhs = dtphatsinh.ToListByNewtonJson<psdichvu>();
                        // If no psdichvu rows deserialise, each Psdichvus is left as dmkhachhang
                        // sets it.
                        if (phatsinhs.IsNotNullAndAny())
                        {
                            dmkhs.ForEach(x =>
                            {
                                // Each dmkhachhang scans the whole list, so the cost grows with
                                // objects times rows; the date order of the query is kept within
                                // each list.
                                x.Psdichvus = phatsinhs.Where(y => y.makh == x.makh).ToList();
                            });

                        }
                    }
                    return dmkhs;
                }
                return new List<dmkhachhang>();
            }
            catch (Exception ex)
            {

                throw ex;
            }
        }
        /// <summary>
        /// Returns one ReportRow per psdichvu row in the date range, flattened with its dmkhachhang
        /// columns, place names and tencls. The inner joins drop any row whose dmkhachhang has no
        /// matching dmtinh, dmhuyen or dmxa row, or whose macls is missing from dmcls.
        /// </summary>
        public static List<ReportRow> GetBaocao(DateTime tungay, DateTime denngay)
        {
            try
            {
                // gioitinh 0 gives 'Nữ' and any other value, null included, gives 'Nam'. A ketqua
                // equal to 'Dương tính' goes to ketqua_duongtinh and leaves ketqua_amtinh null.
                // Any other ketqua goes to ketqua_amtinh and leaves ketqua_duongtinh as ''. A null
                // ketqua falls to both ELSE branches, giving null and ''.
                var dtdata = CmdPgSQL.GetDataTable("" +
                    " SELECT kh.*, " +
                    "        CASE WHEN kh.gioitinh=0 THEN 'Nữ' ELSE 'Nam' END AS gioitinh_dg, " +
                    "        ps.*, " +
                    "        CASE WHEN ps.ketqua='Dương tính' THEN null ELSE ps.ketqua END AS ketqua_amtinh, " +
                    "        CASE WHEN ps.ketqua='Dương tính' THEN ps.ketqua ELSE '' END AS ketqua_duongtinh, " +
                    "        tinh.tentinh, huyen.tenhuyen, xa.tenxa, " +
                    "        cls.tencls, " +
                    "        '' AS chuan_sql " +
                    " FROM phatsinh.psdichvu AS ps " +
                    " INNER JOIN danhmuc.dmkhachhang AS kh ON kh.makh = ps.makh " +
                    " INNER JOIN danhmuc.dmtinh AS tinh ON tinh.matinh = kh.matinh " +
                    " INNER JOIN danhmuc.dmhuyen AS huyen ON huyen.mahuyen = kh.mahuyen " +
                    " INNER JOIN danhmuc.dmxa AS xa ON xa.maxa = kh.maxa " +
                    " INNER JOIN danhmuc.dmcls AS cls ON ps.macls = cls.macls " +
                    " " +
                    " WHERE " + GenerateCommon.CreateSQLCompareOnFieldDate(tungay, "ps.ngaydk", v_Compare.Lonhon_or_equal) + " " +
                    "  AND  " + GenerateCommon.CreateSQLCompareOnFieldDate(denngay, "ps.ngaydk", v_Compare.Be_hon_or_equal) + " " +
                    " ORDER BY ps.ngaydk ");
                if (dtdata.IsRowCountGreater0())
                {
                    return dtdata.ToListByNewtonJson<ReportRow>();
                }
                return new List<ReportRow>();
            }
            catch (Exception ex)
            {

                throw ex;
            }
        }

        /// <summary>
        /// Cache behind Dmbacsis, filled and refilled the same way as the ClinicalServices cache.
        /// </summary>
        private static List<dmbacsi> fDmbacsis;
        public static List<dmbacsi> Dmbacsis
        {
            get
            {
                if (fDmbacsis.IsNullOrNotAny())
                {
                    fDmbacsis = GetDmbacsis();
                }
                return fDmbacsis;
            }
        }
        public static List<dmbacsi> GetDmbacsis()
        {
            try
            {
                var dtdata = CmdPgSQL.GetDataTable("SELECT * FROM danhmuc.dmbacsi ");
                if (dtdata.IsRowCountGreater0())
                {
                    return dtdata.ToListByNewtonJson<dmbacsi>();
                }
                return new List<dmbacsi>();
            }
            catch (Exception ex)
            {

                throw ex;
            }
        }
        /// <summary>
        /// Returns hoten of the first entry with this mabacsi, or "" when the list is empty.
        /// </summary>
        public static string GetHotenbacsi(string mabacsi)
        {
            if (Dmbacsis.IsNotNullAndAny())
            {
                return Dmbacsis.Where(x => x.mabacsi == mabacsi).FirstOrNew().hoten;
            }
            return "";
        }
        /// <summary>
        /// Returns the chuky bytes of the first match, or null when the list is empty; an entry
        /// with no chuky value also gives null.
        /// </summary>
        public static byte[] GetChukybacsi(string mabacsi)
        {
            if (Dmbacsis.IsNotNullAndAny())
            {
                return Dmbacsis.Where(x => x.mabacsi == mabacsi).FirstOrNew().chuky;
            }
            return null;
        }


        /// <summary>
        /// Cache behind Dmvitrilaymaus, following the same fill-on-read pattern.
        /// </summary>
        private static List<vitrilaymau> fDmvitrilaymaus;
        public static List<vitrilaymau> Dmvitrilaymaus
        {
            get
            {
                if (fDmvitrilaymaus.IsNullOrNotAny())
                {
                    fDmvitrilaymaus = GetDmvitrilaymaus();
                }
                return fDmvitrilaymaus;
            }
        }
        public static List<vitrilaymau> GetDmvitrilaymaus()
        {
            try
            {
                var dtdata = CmdPgSQL.GetDataTable("SELECT * FROM danhmuc.vitrilaymau ");
                if (dtdata.IsRowCountGreater0())
                {
                    return dtdata.ToListByNewtonJson<vitrilaymau>();
                }
                return new List<vitrilaymau>();
            }
            catch (Exception ex)
            {

                throw ex;
            }
        }
        /// <summary>
        /// Matches maso with == and returns diengiai; the chandoan, loaimau and noiguimau lookups
        /// below work the same way.
        /// </summary>
        public static string GetdiengiaiDmvitrilaymau(string maso)
        {
            if (Dmvitrilaymaus.IsNotNullAndAny())
            {
                return Dmvitrilaymaus.Where(x => x.maso == maso).FirstOrNew().diengiai;
            }
            return "";
        }


        private static List<chandoan> fDmchandoans;
        public static List<chandoan> Dmchandoans
        {
            get
            {
                if (fDmchandoans.IsNullOrNotAny())
                {
                    fDmchandoans = GetDmchandoans();
                }
                return fDmchandoans;
            }
        }
        public static List<chandoan> GetDmchandoans()
        {
            try
            {
                var dtdata = CmdPgSQL.GetDataTable("SELECT * FROM danhmuc.chandoan ");
                if (dtdata.IsRowCountGreater0())
                {
                    return dtdata.ToListByNewtonJson<chandoan>();
                }
                return new List<chandoan>();
            }
            catch (Exception ex)
            {

                throw ex;
            }
        }
        public static string GetdiengiaiDmchandoan(string maso)
        {
            if (Dmchandoans.IsNotNullAndAny())
            {
                return Dmchandoans.Where(x => x.maso == maso).FirstOrNew().diengiai;
            }
            return "";
        }

        private static List<loaimau> fDmloaimaus;
        public static List<loaimau> Dmloaimaus
        {
            get
            {
                if (fDmloaimaus.IsNullOrNotAny())
                {
                    fDmloaimaus = GetDmloaimaus();
                }
                return fDmloaimaus;
            }
        }
        public static List<loaimau> GetDmloaimaus()
        {
            try
            {
                var dtdata = CmdPgSQL.GetDataTable("SELECT * FROM danhmuc.loaimau ");
                if (dtdata.IsRowCountGreater0())
                {
                    return dtdata.ToListByNewtonJson<loaimau>();
                }
                return new List<loaimau>();
            }
            catch (Exception ex)
            {

                throw ex;
            }
        }
        public static string GetdiengiaiDmloaimau(string maso)
        {
            if (Dmloaimaus.IsNotNullAndAny())
            {
                return Dmloaimaus.Where(x => x.maso == maso).FirstOrNew().diengiai;
            }
            return "";
        }


        private static List<noiguimau> fDmnoiguimaus;
        public static List<noiguimau> Dmnoiguimaus
        {
            get
            {
                if (fDmnoiguimaus.IsNullOrNotAny())
                {
                    fDmnoiguimaus = GetDmnoiguimaus();
                }
                return fDmnoiguimaus;
            }
        }
        public static List<noiguimau> GetDmnoiguimaus()
        {
            try
            {
                var dtdata = CmdPgSQL.GetDataTable("SELECT * FROM danhmuc.noiguimau ");
                if (dtdata.IsRowCountGreater0())
                {
                    return dtdata.ToListByNewtonJson<noiguimau>();
                }
                return new List<noiguimau>();
            }
            catch (Exception ex)
            {

                throw ex;
            }
        }
        public static string GetdiengiaiDmnoiguimau(string maso)
        {
            if (Dmnoiguimaus.IsNotNullAndAny())
            {
                return Dmnoiguimaus.Where(x => x.maso == maso).FirstOrNew().diengiai;
            }
            return "";
        }


        /// <summary>
        /// Each case sets the list and the names of its flag property and key property. nameof
        /// keeps these strings in step if a property is renamed. The three dmbacsi cases share one
        /// list and differ only in which flag they read.
        /// </summary>
        public static string GetDefault(v_DMDefault v_DMDefault)
        {
            var ret = "";
            List<Object> nv_dm = null;
            var nv_fieldBool = "";
            string nv_fieldKey = "";
            switch (v_DMDefault)
            {
                case v_DMDefault.noiguimau:
                    nv_dm = Dmnoiguimaus.CastToList<Object>();
                    nv_fieldBool = nameof(noiguimau.macdinh);
                    nv_fieldKey = nameof(noiguimau.maso);
                    break;
                case v_DMDefault.dmbacsi_chidinh:
                    nv_dm = Dmbacsis.CastToList<Object>();
                    nv_fieldBool = nameof(dmbacsi.macdinh_chidinh);
                    nv_fieldKey = nameof(dmbacsi.mabacsi);
                    break;
                case v_DMDefault.dmbacsi_thuchien:
                    nv_dm = Dmbacsis.CastToList<Object>();
                    nv_fieldBool = nameof(dmbacsi.macdinh_thuchien);
                    nv_fieldKey = nameof(dmbacsi.mabacsi);
                    break;
                case v_DMDefault.dmbacsi_kiemtra:
                    nv_dm = Dmbacsis.CastToList<Object>();
                    nv_fieldBool = nameof(dmbacsi.macdinh_kiemtra);
                    nv_fieldKey = nameof(dmbacsi.mabacsi);
                    break;
                case v_DMDefault.vitrilaymau:
                    nv_dm = Dmvitrilaymaus.CastToList<Object>();
                    nv_fieldBool = nameof(vitrilaymau.macdinh);
                    nv_fieldKey = nameof(vitrilaymau.maso);
                    break;
                case v_DMDefault.chandoan:
                    nv_dm = Dmchandoans.CastToList<Object>();
                    nv_fieldBool = nameof(chandoan.macdinh);
                    nv_fieldKey = nameof(chandoan.maso);
                    break;
                case v_DMDefault.loaimau:
                    nv_dm = Dmloaimaus.CastToList<Object>();
                    nv_fieldBool = nameof(loaimau.macdinh);
                    nv_fieldKey = nameof(loaimau.maso);
                    break;
            }
            // An enum value with no case leaves nv_dm null, so this check fails and "" is
            // returned.
            if (nv_dm.IsNotNullAndAny() && nv_fieldBool.IsNotEmpty() && nv_fieldKey.IsNotEmpty())
            {

                // The flag is read by reflection and converted with toBool, so the first flagged
                // entry in load order wins. Example: if D1 and D2 both have macdinh_thuchien true
                // and D1 was loaded first, dmbacsi_thuchien gives "D1".
                var macdinhs = nv_dm.Where(x => (x.GetValueProperty(nv_fieldBool)).toBool());
                if (macdinhs.Any())
                {
                    var x = macdinhs.First();
                    // The key is returned through toVString; when no entry is flagged, ret stays
                    // "".
                    ret = x.GetValueProperty(nv_fieldKey).toVString();
                }
            }
            return ret;
        }
    }
}
