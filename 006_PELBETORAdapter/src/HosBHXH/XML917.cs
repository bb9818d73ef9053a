/*
 * Marks treatment records in PostgreSQL as printed and not yet sent, filling nam_qt and thang_qt
 * where they are empty, then builds an AGiamDinh object for the record. NAM_QT and THANG_QT keep
 * their values in static fields that every caller shares. They take the value from the database
 * date when the autoThangQT setting is "1", and otherwise from stored system settings. XML917Local
 * updates bnnoitru or ttcon rows for D2 to D5 before it constructs AGiamDinh. UpdatePSDANGKYXML
 * calls CheckToaXuatVien to choose both the key that selects psdangky rows and the way ngayinphieu
 * is filled.
 */
using PELBETOR.Adapter.Common;
using PELBETOR.Common;
using PELBETOR.Entity.Enum.BHXH;
using PELBETOR.PAY.EvsaVio.Hos;
using PELBETOR.SQL;
using PELBETOR.WebServices;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;

namespace PELBETOR.Adapter.HosBHXH
{
    public static class XML917
    {
        /// <summary>
        /// Cached year string, where empty means not loaded yet. The setter can preset it, but the
        /// auto mode overwrites it on every read.
        /// </summary>
        private static string _NAM_QT = "";
        public static string NAM_QT
        {
            set { _NAM_QT = value; }
            get
            {
                // When autoThangQT is "1", the value is recomputed from DATESYS on every read,
                // e.g. year 2024 gives "2024". Otherwise the first non-empty value stays cached.
                // An empty stored setting is looked up again on each read.
                if (Common.HisSystemObj.FindGiaTriSYSSring("congdulieuBHXH.autoThangQT") == "1")
                {
                    _NAM_QT = ClsPostgres.CmdPgSQL.DATESYS.Year.ToString().PadLeft(4,'0');
                } else 
                if (_NAM_QT == "")
                {
                    _NAM_QT = Common.HisSystemObj.FindGiaTriSYSSring("congdulieuBHXH.NAM_QT");
                }
                return _NAM_QT;
            }
        }

        /// <summary>
        /// Cached two-digit month string, shared and filled the same way as the year field.
        /// </summary>
        private static string _THANG_QT = "";
        public static string THANG_QT
        {
            set { _THANG_QT = value; }
            get
            {
                if (Common.HisSystemObj.FindGiaTriSYSSring("congdulieuBHXH.autoThangQT") == "1")
                {
                    // Auto mode pads the month, so March gives "03".
                    _THANG_QT = ClsPostgres.CmdPgSQL.DATESYS.Month.ToString().PadLeft(2,'0');
                }
                else
                if (_THANG_QT == "")
                {
                    _THANG_QT = Common.HisSystemObj.FindGiaTriSYSSring("congdulieuBHXH.THANG_QT");
                    // A stored single-digit month such as "7" becomes "07". Longer values are left
                    // as stored.
                    if (_THANG_QT != "" && _THANG_QT.Length == 1)
                        _THANG_QT = _THANG_QT.PadLeft(2, '0');
                }
                return _THANG_QT;
            }
        }

        public static AGiamDinh XML917Local(string pMaBN, string pMaKB, string pMaBA, string pMaBATTConBH2,
            v_LoaiHoSoKCB pLoaiHSKCB, v_LoadBenhNhan vLoadBenhNhan, v_LoadDataFor vLoadDataFor)
        {
            // Only the D2 to D5 record types update bnnoitru or ttcon first. Other types go
            // straight to building AGiamDinh.
            if (pLoaiHSKCB == v_LoaiHoSoKCB.D2 || pLoaiHSKCB == v_LoaiHoSoKCB.D3
                || pLoaiHSKCB == v_LoaiHoSoKCB.D4 || pLoaiHSKCB == v_LoaiHoSoKCB.D5)
            {
                UpdateBNNOITRUXML(pMaBN, pMaKB, pMaBA, pMaBATTConBH2, pLoaiHSKCB);
            }

            // AGiamDinh is always built with v_QuyetDinh.GoiDMMoi. onlyLoadtonghop and
            // CapNhatPSXML are then called on it in this order.
            var lXML917 = new AGiamDinh(
                            pMaBN, pMaKB, pMaBA, pMaBATTConBH2, pLoaiHSKCB, vLoadBenhNhan, vLoadDataFor, v_QuyetDinh.GoiDMMoi);
            lXML917.onlyLoadtonghop();
            lXML917.CapNhatPSXML();
            return lXML917;
        }

        public static void UpdateBNNOITRUXML(string pMaBN, string pMaKB, string pMaBA, string pMaBATTConBH2, v_LoaiHoSoKCB pLoaiHSKCB)
        {
            // The properties are read once into locals, so the bnnoitru and ttcon statements use
            // the same year and month.
            var lNAM_QT = NAM_QT;
            var lTHANG_QT = THANG_QT;
            var lSQLString = "";
            try
            {
                #region bnnoitru
                lSQLString += " UPDATE current.bnnoitru AS nt SET ";
                // The CASE keeps an existing nam_qt or thang_qt. Only NULL or empty values take
                // the current ones.
                lSQLString += $"     nam_qt =  CASE WHEN COALESCE(nt.nam_qt,'') = '' THEN {lNAM_QT.toPgVAR()} ELSE nam_qt END, ";
                lSQLString += $"     thang_qt = CASE WHEN COALESCE(nt.thang_qt,'') = '' THEN {lTHANG_QT.toPgVAR()} ELSE thang_qt END, ";
                lSQLString += $"     ngayinphieu = LOCALTIMESTAMP, ";
                // COALESCE turns a NULL count into 0, so the first print sets dain to 1. daguibhxh
                // is reset to 0 on every call.
                lSQLString += $"     dain = COALESCE(nt.dain,0) + 1, ";
                lSQLString += $"     daguibhxh = 0 ";
                lSQLString += $" WHERE       nt.mabn = {pMaBN.toPgVAR()} ";
                lSQLString += $"         AND nt.makb = {pMaKB.toPgVAR()} ";
                lSQLString += $"         AND nt.maba = {pMaBA.toPgVAR()} ";
                // D2 rows need maba starting with 'N', bant = 0, namvien = 0 and a nonzero ravien.
                // D3 rows need maba not starting with 'N', namvien = 1 and a nonzero ravien.
                if (pLoaiHSKCB == v_LoaiHoSoKCB.D2)
                {
                    lSQLString += $"     AND substring(COALESCE(nt.maba,'') from 1 for 1) = 'N' AND nt.bant = 0 ";
                    lSQLString += $"     AND nt.namvien = 0 ";
                    lSQLString += $"     AND nt.ravien <> 0 ";
                }
                else if (pLoaiHSKCB == v_LoaiHoSoKCB.D3)
                {
                    lSQLString += $"     AND substring(COALESCE(nt.maba,'') from 1 for 1) <> 'N'  ";
                    lSQLString += $"     AND nt.namvien = 1 ";
                    lSQLString += $"     AND nt.ravien <> 0 ";
                }
                else
                    lSQLString += $"     AND 1 = 0 ";
                lSQLString += $" ; ";
                #endregion
                #region ttcon
                // ttcon rows are matched by mabnme, makbme and mabame equal to the given keys,
                // plus maba equal to pMaBATTConBH2. Unlike bnnoitru, daguibhxh is not reset here.
                if (pLoaiHSKCB == v_LoaiHoSoKCB.D4 || pLoaiHSKCB == v_LoaiHoSoKCB.D5)
                {
                    lSQLString += $" UPDATE current.ttcon AS ttcon SET ";
                    lSQLString += $"     nam_qt =  CASE WHEN COALESCE(ttcon.nam_qt,'') = '' THEN " + lNAM_QT.toPgVAR() + " ELSE nam_qt END, ";
                    lSQLString += $"     thang_qt = CASE WHEN COALESCE(ttcon.thang_qt,'') = '' THEN " + lTHANG_QT.toPgVAR() + " ELSE thang_qt END, ";
                    lSQLString += $"     ngayinphieu = LOCALTIMESTAMP, ";
                    lSQLString += $"     dain = COALESCE(ttcon.dain,0) + 1 ";
                    lSQLString += $" WHERE       ttcon.mabnme = " + pMaBN.toPgVAR() + " ";
                    lSQLString += $"         AND ttcon.makbme = " + pMaKB.toPgVAR() + " ";
                    lSQLString += $"         AND ttcon.mabame = " + pMaBA.toPgVAR() + " ";
                    lSQLString += $"         AND ttcon.maba = " + pMaBATTConBH2.toPgVAR() + " ";
                    lSQLString += $" ; ";
                }
                #endregion
                // Both statements go to the database in one ExecuteSQL call as a single
                // semicolon-separated string.
                ClsPostgres.CmdPgSQL.ExecuteSQL(lSQLString);
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        public static void UpdatePSDANGKYXML(string pMaBN, string pMaKB, string pKQCDoan, 
            string pMaICD, string pMaICDP, decimal pTinhTrang, DateTime? pNgayInPhieu, 
            string pMaDV_InPhieu,string taikhoan_inphieu, string pMaICDYHCT, string pTenICDYHCT)
        {
            // Duplicate secondary codes are removed in first-seen order, e.g. "J18;I10;J18"
            // becomes "J18;I10".
            if (pMaICDP.IsNotEmpty() && pMaICDP.Contains(";"))
            {
                List<string> lstP = new List<string>();
                lstP.AddRange(pMaICDP.Split(';'));
                if (lstP.Count > 1)
                    pMaICDP = lstP.Distinct().toJoin(";");
            }

            var lNAM_QT = NAM_QT;
            var lTHANG_QT = THANG_QT;
            var lSQLString = "";
            // lFlag is true when pMaKB matches a bnnoitru maba with toangoaitru = 1 and namvien =
            // 1.
            var lFlag = CheckToaXuatVien(pMaBN, pMaKB, v_LoadBenhNhan.CheckNoiTru);

             lSQLString = "";
             // The latest ngaykcb of the visit is the default end time. When the result is empty,
             // no update is made.
             lSQLString += " SELECT MAX(ngaykcb) as ngaykcb ";
             lSQLString += " FROM current.khambenh ";
             lSQLString += " WHERE mabn = " + pMaBN.toPgVAR() + " AND makb = " + pMaKB.toPgVAR() + "; ";
            var ngayketthuc = ClsPostgres.CmdPgSQL.GetString(lSQLString);

            // When the parameter gioketthuc_ngayinphieu01 is "1" and a print date is given, that
            // date replaces the end time. The update then runs even if no ngaykcb was found.
            if (HOSSytem.GetThamSo("gioketthuc_ngayinphieu01").forceEqual("1")) {
                if (pNgayInPhieu.IsNotNull()) ngayketthuc = pNgayInPhieu.toStringTimeChuan();
            }

            if (ngayketthuc != "")
            {
                var lngayketthuc = Convert.ToDateTime(ngayketthuc);
                try
                {
                    #region psdangky
                    lSQLString = "";
                    lSQLString += " UPDATE current.psdangky SET ";
                    lSQLString += $"     nam_qt =  CASE WHEN COALESCE(nam_qt,'') = '' THEN " + lNAM_QT.toPgVAR() + " ELSE nam_qt END, ";
                    lSQLString += $"     thang_qt = CASE WHEN COALESCE(thang_qt,'') = '' THEN " + lTHANG_QT.toPgVAR() + " ELSE thang_qt END, ";

                    if (pKQCDoan.IsNotEmpty())
                    {
                        // A stored kqcdoan whose upper-cased text starts with
                        // CommonHis.KQCDOAN_LAO is kept. Any other value is replaced, but only
                        // when pKQCDoan is non-empty.
                        lSQLString += $"  kqcdoan = CASE WHEN UPPER(kqcdoan) LIKE '" + CommonHis.KQCDOAN_LAO + "%' THEN kqcdoan ";
                        lSQLString += $"                 ELSE " + pKQCDoan.toPgVAR() + " END, ";
                    }
                    lSQLString += $"     maicd = " + pMaICD.toPgVAR() + ", ";
                    // The secondary ICD list goes through the database function
                    // current.chuanhoa_icd_4210 before it is stored.
                    lSQLString += $"     maicdp = current.chuanhoa_icd_4210(" + pMaICDP.toPgVAR() + "), ";
                    lSQLString += $"     tinhtrang = " + pTinhTrang.toDecimal().ToString() + ", ";
                    if (lFlag)
                    {
                        // Only a NULL ngayinphieu is filled. An existing print date is never
                        // overwritten.
                        lSQLString += $"     ngayinphieu = CASE WHEN ngayinphieu IS NULL THEN " + pNgayInPhieu.toPgCompareTimeStamp() + " ELSE ngayinphieu END, ";
                    }
                    else
                    {
                        // If ngaydk is before the end time, the end time is used. If ngaydk plus
                        // one hour crosses midnight, 23:50 of the ngaydk day is used. Otherwise
                        // ngaydk plus one hour is used. Examples: ngaydk 10:00 with end time 09:00
                        // gives 11:00, and ngaydk 23:20 gives 23:50 of that day.
                        lSQLString += $"     ngayinphieu = CASE WHEN ngayinphieu IS NULL THEN ";
                        lSQLString += $"                                                     CASE WHEN ngaydk < " + lngayketthuc.toPgCompareTimeStamp() + " THEN " + lngayketthuc.toPgCompareTimeStamp() + " ";
                        lSQLString += $"                                                     WHEN to_char(ngaydk + interval '1 hour', 'DD/MM/YYYY') <> to_char(ngaydk,'DD/MM/YYYY') THEN to_timestamp(to_char(ngaydk,'DD/MM/YYYY')||' 23:50:00','DD/MM/YYYY HH24:MI:SS') ";
                        lSQLString += $"                                                     ELSE ngaydk + interval '1 hour' ";
                        lSQLString += $"                                                     END ";
                        lSQLString += $"                   ELSE ngayinphieu END, ";
                    }
                    lSQLString += $"     madv_inphieu = " + pMaDV_InPhieu.toPgVAR() + ", ";
                    lSQLString += $"     dain = COALESCE(dain,0) + 1, ";
                    lSQLString += $"    mayhct = " + pMaICDYHCT.toPgVAR() + ", ";
                    lSQLString += $"    tenyhct = " + pTenICDYHCT.toPgVAR() + ", ";
                    var lfieldstring = "taikhoan_inphieu";
                    // taikhoan_inphieu is written only when it is NULL or empty, so the first
                    // account to print is kept.
                    lSQLString += $"    " + lfieldstring + "= CASE WHEN COALESCE(" + lfieldstring + ",'')=''" +
                        " THEN " + taikhoan_inphieu.toPgVAR() + " ELSE COALESCE(" + lfieldstring + ",'') END,";
                    lSQLString += $"     daguibhxh = 0 ";
                    lSQLString += $" WHERE   mabn = " + pMaBN.toPgVAR() + " ";
                    // pMaKB is compared with makb normally, and with maba when lFlag is true.
                    if (!lFlag)
                        lSQLString += $"     AND makb = " + pMaKB.toPgVAR() + "; ";
                    else
                        lSQLString += $"     AND maba = " + pMaKB.toPgVAR() + "; ";

                    ClsPostgres.CmdPgSQL.ExecuteSQL(lSQLString);
                    #endregion
                }
                catch (Exception ex)
                {
                    throw ex;
                }
            }
        }

        public static bool CheckToaXuatVien(string pMaBN, string pMaKB, v_LoadBenhNhan pLoadBN)
        {
            var lSQLString = "";
            lSQLString += " SELECT maba ";
            lSQLString += " FROM current.bnnoitru AS nt ";
            lSQLString += " WHERE   nt.mabn = " + pMaBN.toPgVAR() + " AND nt.maba = " + pMaKB.toPgVAR() + " ";
            lSQLString += $"     AND nt.toangoaitru = 1 ";
            lSQLString += $"     AND nt.namvien = 1 ";
            lSQLString += " LIMIT 1; ";
            var lKey = "";
            // CheckNoiTru and CheckNgoaiTru run the same query. Any other value skips the query
            // and returns false.
            if (pLoadBN == v_LoadBenhNhan.CheckNoiTru)
                lKey = ClsPostgres.CmdPgSQL.GetString(lSQLString);
            else if (pLoadBN == v_LoadBenhNhan.CheckNgoaiTru)
                lKey = ClsPostgres.CmdPgSQL.GetString(lSQLString);

            // Any returned non-empty maba counts as a match.
            if (lKey != "") return true;
            return false;
        }
    }
}
