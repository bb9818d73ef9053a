/*
 * Selects records from PostgreSQL that are due to be sent and maps the rows into psxml entities.
 * getPsXML reads the work date and a minute lag from current.system, then queries xml130.psxml for
 * either the check-in or the data sending mode, filtered by that date. getPsXMLThuPhi goes over
 * each v_LoaiHoSoKCB value and, through its private overload, picks unsent records with no card
 * number (mathe), building their MA_LK keys from the MABVBH setting. MABVBH is read on demand and
 * kept in a static field shared by all calls.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Text;

using PELBETOR;
using PELBETOR.Adapter;
using PELBETOR.Common;
using PELBETOR.ClsPostgres;
using PELBETOR.Entity.Enum.BHXH;
using PELBETOR.Entity.SendData;

namespace PELBETOR.Adapter.SendData
{
    public static class xmlToSend
    {
        /// <summary>
        /// The empty string means not yet loaded; the MABVBH property fills it on first use.
        /// </summary>
        private static string m_MABVBH = "";
        /// <summary>
        /// Reads the MABVBH setting from current.system, matching the setting name
        /// case-insensitively. While the stored value is still the empty string, every access
        /// queries again, so an empty setting is looked up on each use.
        /// </summary>
        private static string MABVBH
        {
            get
            {
                if (m_MABVBH == "")
                {
                    m_MABVBH = CmdPgSQL.GetString(@"SELECT giatri FROM current.system WHERE UPPER(tents) = UPPER('MABVBH') LIMIT 1;");
                }
                return m_MABVBH;
            }
        }

        /// <summary>
        /// Returns at most dRecordSync psxml rows for the chosen sending mode. Checkin and Data add
        /// their own filters and ordering; any other v_Gui value gets only the common filters, no
        /// ORDER BY, and the LIMIT. Errors are wrapped with both arguments in the message, written
        /// to the log file and rethrown.
        /// </summary>
        public static List<PELBETOR.Entity.SendData.psxml> getPsXML(decimal dRecordSync, PELBETOR.Entity.Enum.Hos.v_Gui numVGui)
        {
            try
            {
                DateTime dtDateWork = new DateTime();
                try
                {
                    try
                    {
                        string sSqlDateWork = "";
                        // Joins the 'ngaylv' setting, a DD/MM/YYYY date, with the current time of
                        // day, so the work date carries the present clock time; its Hour drives
                        // the 16 to 18 check below.
                        sSqlDateWork += " SELECT to_timestamp(giatri || ' ' || to_char(LOCALTIMESTAMP, 'HH24:MI:SS'), 'DD/MM/YYYY HH24:MI:SS') AS full_timestamp ";
                        sSqlDateWork += " FROM current.system";
                        sSqlDateWork += " WHERE tents = 'ngaylv' ";
                        dtDateWork = CmdPgSQL.GetString(sSqlDateWork).toDateTime();
                    }
                    catch
                    {
                        // Any failure in reading or parsing the setting falls back to
                        // CmdPgSQL.DATESYS.
                        dtDateWork = PELBETOR.ClsPostgres.CmdPgSQL.DATESYS;
                    }
                }
                catch (Exception ex)
                {
                    throw ex.AddString("Lỗi lấy ngày làm việc");
                }

                //2016.01.11: Giảm thời gian truyền đi song lùi lại thời gian XML đã tạo và xml đó phải ký
                string sMinuteTT = "";
                try
                {
                    // Number of minutes a record's ngay_ttoan must lie behind the current time
                    // before the Data mode picks it.
                    sMinuteTT = CmdPgSQL.GetString("SELECT giatri FROM current.system WHERE UPPER(tents) = UPPER('congdulieuBHXH.thoigian') LIMIT 1;");
                    try
                    {
                        sMinuteTT = sMinuteTT.toDecimal().toVString();
                    }
                    catch
                    {
                        // A value that toDecimal cannot parse falls back to 5 minutes.
                        sMinuteTT = "5";
                    }
                }
                catch (Exception ex)
                {
                    throw ex.AddString("Lỗi lấy tham số [congdulieuBHXH.thoigian].");
                }

                // Turns the count into a fragment appended after LOCALTIMESTAMP: '10' gives " -
                // INTERVAL '10 minutes'", so only rows settled more than ten minutes ago pass.
                // Convert.ToInt64 rounds a fractional decimal to the nearest whole number, ties to
                // even.
                sMinuteTT = " - INTERVAL '" + Convert.ToInt64(sMinuteTT.toDecimal()).ToString() + " minutes'";
                try
                {
                    // From 16:00 to 18:59 of the work time, runs AGiamDinh's
                    // CheckBA_NOI_TRUMissingXmlInPsxml for the work date before the main query;
                    // any error there is swallowed so the selection still proceeds.
                    if(dtDateWork.Hour >= 16 && dtDateWork.Hour <= 18)
                    {
                        Adapter.HosBHXH.AGiamDinh fAGiamDinh = new Adapter.HosBHXH.AGiamDinh(PELBETOR.Entity.Enum.BHXH.v_LoadDataFor.PsXML, PELBETOR.Entity.Enum.BHXH.v_QuyetDinh.QD130);
                        fAGiamDinh.CheckBA_NOI_TRUMissingXmlInPsxml(dtDateWork, dtDateWork);
                    }
                }
                catch { }//do nothing
                
                

                string sSQL = "";
                sSQL += " SELECT ";
                sSQL += "          psxml.ma_lk, psxml.loaihosokcb, psxml.mabn, psxml.makb, psxml.maba, psxml.mabattconbh2, psxml.daguibhxh, psxml.ngay_ttoan, psxml.thang_qt, psxml.nam_qt, ";
                sSQL += "          psxml.checkin_cls, psxml.checkin_thuoc, psxml.checkin_vtyt, psxml.macls, psxml.mahh_thuoc, psxml.mahh_vtyt, psxml.ngay_checkin, ";
                // The card number comes from psdangky, which is joined only for 'NGOAI_TRU' rows,
                // otherwise from bnnoitru, joined for every other kind; it is empty when neither
                // has one.
                sSQL += "          CASE WHEN COALESCE(dk.mathe,'')<>'' THEN dk.mathe ";
                sSQL += "               WHEN COALESCE(nt.mathe,'')<>'' THEN nt.mathe ";
                sSQL += "               ELSE '' END AS mathe, ";
                // The bhyt value of whichever dmdoituong row matched, or -1 when neither join
                // found one.
                sSQL += "          CASE WHEN COALESCE(dkdt.bhyt,-1)<>-1 THEN dkdt.bhyt ";
                sSQL += "               WHEN COALESCE(ntdt.bhyt,-1)<>-1 THEN ntdt.bhyt ";
                sSQL += "               ELSE -1 END AS dmdoituong_bhyt, ";
                sSQL += "          '' AS chuan_sql ";
                sSQL += " FROM xml130.psxml AS psxml ";
                // Because loaihosokcb is tested inside each join's ON clause, a psxml row can
                // match psdangky or bnnoitru but never both.
                sSQL += " LEFT JOIN current.psdangky AS dk ON dk.mabn=psxml.mabn AND dk.makb=psxml.makb AND loaihosokcb='NGOAI_TRU' ";
                sSQL += " LEFT JOIN current.dmdoituong AS dkdt ON dkdt.madt=dk.madt ";
                sSQL += " LEFT JOIN current.bnnoitru AS nt ON nt.mabn=psxml.mabn AND nt.makb=psxml.makb AND nt.maba=psxml.maba AND loaihosokcb<>'NGOAI_TRU' ";
                sSQL += " LEFT JOIN current.dmdoituong AS ntdt ON ntdt.madt=nt.madt ";
                // bang1 is used only by the Data filter on t_tongchi_bh; a psxml row without a
                // bang1 row reads as 0 there and is excluded.
                sSQL += " LEFT JOIN xml130.bang1 AS bang1 ON psxml.ma_lk=bang1.ma_lk ";
                sSQL += " WHERE 1 = 1 ";
                // The regex drops ma_lk values containing two underscores in a row, such as
                // 'M__T_B_K', the shape of a key concatenated as in getPsXMLThuPhi with an empty
                // year part; a null ma_lk counts as empty and stays.
                sSQL += "      AND     COALESCE(psxml.ma_lk, '') !~ '.*__.*' ";

                // Checkin and Data only take rows that have a card number from one of the two
                // joins.
                if (numVGui == PELBETOR.Entity.Enum.Hos.v_Gui.Checkin || numVGui == PELBETOR.Entity.Enum.Hos.v_Gui.Data)
                    sSQL += "  AND (COALESCE(dk.mathe, '') <> '' OR COALESCE(nt.mathe,'') <> '') ";

                switch (numVGui)
                {
                    case PELBETOR.Entity.Enum.Hos.v_Gui.Checkin:
                        // Checkin: rows checked in on the work date that still have at least one
                        // item (macls, mahh_thuoc or mahh_vtyt) whose checkin flag is 0 or null,
                        // skipping rows with 20 or more checkin errors, oldest checkin first.
                        sSQL += " AND psxml.ngay_checkin::DATE = " + dtDateWork.toPgCompareDate() + " ";
                        sSQL += " AND (";
                        sSQL += "          (COALESCE(psxml.macls,'')<>'' AND COALESCE(psxml.checkin_cls,0)=0) ";
                        sSQL += "       OR (COALESCE(psxml.mahh_thuoc,'')<>'' AND COALESCE(psxml.checkin_thuoc,0)=0) ";
                        sSQL += "       OR (COALESCE(psxml.mahh_vtyt,'')<>'' AND COALESCE(psxml.checkin_vtyt,0)=0) ";
                        sSQL += "     )";
                        sSQL += " AND COALESCE(psxml.checkin_error,0) < 20 ";
                        sSQL += " ORDER BY psxml.ngay_checkin ";
                        break;
                    case PELBETOR.Entity.Enum.Hos.v_Gui.Data:
                        // Data: unsent rows settled on the work date and longer ago than the
                        // minute lag, with a non-empty ma_lk, fewer than 20 hoso errors and a
                        // positive t_tongchi_bh, oldest settlement first.
                        sSQL += " AND COALESCE(psxml.daguibhxh,0) = 0 ";
                        sSQL += " AND psxml.ngay_ttoan::DATE = " + dtDateWork.toPgCompareDate() + " ";
                        sSQL += " AND psxml.ngay_ttoan < LOCALTIMESTAMP " + sMinuteTT; //2016.01.11: Giảm thời gian truyền đi song lùi lại thời gian XML đã tạo và xml đó phải ký
                        sSQL += " AND COALESCE(psxml.ma_lk,'') <> '' ";
                        sSQL += " AND COALESCE(psxml.hoso_error,0) < 20 ";
                        sSQL += " AND COALESCE(bang1.t_tongchi_bh,0) > 0 ";
                        try
                        {
                            // Adds an upper bound from the remote service clock: ngay_ttoan
                            // formatted as YYYYMMDDHH24MI is compared as text, which orders like
                            // the times because both sides are fixed-width digit strings. If the
                            // call fails or returns empty, no bound is added and the query runs
                            // without it.
                            PELBETOR.Adapter.HosBHXH.AGiamDinhAPI clsQuery = new HosBHXH.AGiamDinhAPI(true);
                            string sServicesTime = clsQuery.NowOfBHXHDate_yyyyMMddHHmm();
                            if (sServicesTime.IsNotEmpty())
                            {
                                sSQL += " AND TO_CHAR(psxml.ngay_ttoan, 'YYYYMMDDHH24MI') < '" + sServicesTime.Replace("'", "''") + "' ";
                            }
                        }
                        catch (Exception)
                        {
                            //do nothing
                        }
                        sSQL += " ORDER BY psxml.ngay_ttoan ";
                        break;
                }

                // dRecordSync is written as it stands; 0 gives LIMIT 0 and therefore no rows,
                // unlike getPsXMLThuPhi where 0 means no limit.
                sSQL += string.Format(" LIMIT {0}", dRecordSync);
                DataTable dataTable = CmdPgSQL.GetDataTable(sSQL);

                List<PELBETOR.Entity.SendData.psxml> retList = dataTable.ToList<PELBETOR.Entity.SendData.psxml>();
                return retList;
            }
            catch (Exception ex)
            {
                Exception exSend = ex.AddString("Lỗi lấy dữ liệu để gửi dữ liệu [getPsXML][dRecordSync:{0}][numVGui:{1}]".toVFormat(new object[] { dRecordSync, numVGui.toVString() }));
                exSend.toVString().toLogFile();
                throw exSend;
            }
        }
        #region PsXMLThuPhi
        /// <summary>
        /// Picks records of one v_LoaiHoSoKCB kind that have no card number and have not been sent,
        /// in three switches over the kind: the select list with its MA_LK key, then the joins,
        /// then the filters with ordering and limit. The switches must stay in step, because a kind
        /// handled in the first falls through to the FROM clause and needs its joins and filters in
        /// the other two.
        /// </summary>
        private static DataTable getPsXMLThuPhi(v_LoaiHoSoKCB pLoaiHSKCB, decimal dRecordSync)
        {
            string sSQL = "";
            sSQL += " SELECT  ";
            switch (pLoaiHSKCB)
            {
                case PELBETOR.Entity.Enum.BHXH.v_LoaiHoSoKCB.NGOAI_TRU:
                case PELBETOR.Entity.Enum.BHXH.v_LoaiHoSoKCB.NGOAI_TRU_XN:
                    // MA_LK is MABVBH, year, month, mabn and makb joined by underscores, e.g.
                    // M_Y_T_B_K; a null part becomes empty and leaves '__' in the key.
                    sSQL += "         '" + MABVBH + "_'||COALESCE(dk.namkt,'')||'_'||COALESCE(dk.thangkt,'')||'_'||COALESCE(dk.mabn,'')||'_'||COALESCE(dk.makb,'') AS MA_LK,";
                    sSQL += "         '" + pLoaiHSKCB.ToString() + "' AS LoaiHoSoKCB, ";
                    sSQL += "         dk.mabn, dk.makb, dk.maba, '' AS mabattconbh2, ";
                    break;
                case PELBETOR.Entity.Enum.BHXH.v_LoaiHoSoKCB.NOI_TRU_TN:
                    // NOI_TRU kinds take year and month from namrv and thangrv and add maba as a
                    // sixth part.
                    sSQL += "       '" + MABVBH + "_'||COALESCE(nt.namrv,'')||'_'||COALESCE(nt.thangrv,'')||'_'||COALESCE(nt.mabn,'')||'_'||COALESCE(nt.makb,'')||'_'||COALESCE(nt.maba,'') AS MA_LK,";
                    sSQL += "         '" + pLoaiHSKCB.ToString() + "' AS LoaiHoSoKCB, ";
                    sSQL += "         nt.mabn, nt.makb, nt.maba, '' AS mabattconbh2, ";
                    break;
                case PELBETOR.Entity.Enum.BHXH.v_LoaiHoSoKCB.NOI_TRU_DT:
                    sSQL += "       '" + MABVBH + "_'||COALESCE(nt.namrv,'')||'_'||COALESCE(nt.thangrv,'')||'_'||COALESCE(nt.mabn,'')||'_'||COALESCE(nt.makb,'')||'_'||COALESCE(nt.maba,'') AS MA_LK,";
                    sSQL += "         '" + pLoaiHSKCB.ToString() + "' AS LoaiHoSoKCB, ";
                    sSQL += "         nt.mabn, nt.makb, nt.maba, '' AS mabattconbh2, ";
                    break;
                case PELBETOR.Entity.Enum.BHXH.v_LoaiHoSoKCB.NOI_TRU_SS:
                    // NOI_TRU_SS and NOI_TRU_KS take the sixth part from ttcon.maba and also
                    // return it as mabattconbh2, so each matching ttcon row yields its own key.
                    sSQL += "       '" + MABVBH + "_'||COALESCE(nt.namrv,'')||'_'||COALESCE(nt.thangrv,'')||'_'||COALESCE(nt.mabn,'')||'_'||COALESCE(nt.makb,'')||'_'||COALESCE(ttcon.maba,'') AS MA_LK,";
                    sSQL += "         '" + pLoaiHSKCB.ToString() + "' AS LoaiHoSoKCB, ";
                    sSQL += "         nt.mabn, nt.makb, nt.maba, ttcon.maba AS mabattconbh2, ";
                    break;
                case PELBETOR.Entity.Enum.BHXH.v_LoaiHoSoKCB.NOI_TRU_KS:
                    sSQL += "       '" + MABVBH + "_'||COALESCE(nt.namrv,'')||'_'||COALESCE(nt.thangrv,'')||'_'||COALESCE(nt.mabn,'')||'_'||COALESCE(nt.makb,'')||'_'||COALESCE(ttcon.maba,'') AS MA_LK,";
                    sSQL += "         '" + pLoaiHSKCB.ToString() + "' AS LoaiHoSoKCB, ";
                    sSQL += "         nt.mabn, nt.makb, nt.maba, ttcon.maba AS mabattconbh2, ";
                    break;
                default:
                    // A record kind with no case here has no fee-paid records to pick.
                    return new DataTable();
            }
            
            sSQL += "         '' AS chuan_sql ";
            sSQL += " FROM current.psdangky AS dk ";

            switch (pLoaiHSKCB)
            {
                case v_LoaiHoSoKCB.NOI_TRU_TN:
                    // NOI_TRU_TN joins bnnoitru rows with namvien 0 and bant 0, while NOI_TRU_DT,
                    // NOI_TRU_SS and NOI_TRU_KS need namvien 1; the NGOAI_TRU kinds join nothing
                    // and read psdangky alone.
                    sSQL += " INNER JOIN current.bnnoitru AS nt ON nt.mabn = dk.mabn AND nt.maba = dk.maba ";
                    sSQL += "     AND nt.namvien = 0 AND nt.bant = 0 ";
                    break;
                case v_LoaiHoSoKCB.NOI_TRU_DT:
                    sSQL += " INNER JOIN current.bnnoitru AS nt ON nt.mabn = dk.mabn AND nt.maba = dk.maba ";
                    sSQL += "     AND nt.namvien = 1  ";
                    break;
                case v_LoaiHoSoKCB.NOI_TRU_SS:
                    sSQL += " INNER JOIN current.bnnoitru AS nt ON nt.mabn = dk.mabn AND nt.maba = dk.maba ";
                    sSQL += "     AND nt.namvien = 1  ";
                    // Each ttcon row with loaitt 1 and xoa 0 for the bnnoitru row adds one result
                    // row for NOI_TRU_SS; NOI_TRU_KS below uses loaitt 0 instead.
                    sSQL += " INNER JOIN current.ttcon AS ttcon ON ttcon.mabnme = nt.mabn ";
                    sSQL += "     AND ttcon.mabame = nt.maba AND ttcon.loaitt = 1 AND ttcon.xoa = 0 ";
                    break;
                case v_LoaiHoSoKCB.NOI_TRU_KS:
                    sSQL += " INNER JOIN current.bnnoitru AS nt ON nt.mabn = dk.mabn AND nt.maba = dk.maba ";
                    sSQL += "     AND nt.namvien = 1 ";
                    sSQL += " INNER JOIN current.ttcon AS ttcon ON ttcon.mabnme = nt.mabn ";
                    sSQL += "     AND ttcon.mabame = nt.maba AND ttcon.loaitt = 0 AND ttcon.xoa = 0 ";
                    break;
            }

            sSQL += " WHERE 1 = 1 ";
            switch (pLoaiHSKCB)
            {
                case PELBETOR.Entity.Enum.BHXH.v_LoaiHoSoKCB.NGOAI_TRU:
                case PELBETOR.Entity.Enum.BHXH.v_LoaiHoSoKCB.NGOAI_TRU_XN:
                    sSQL += " AND COALESCE(dk.daguibyt,0) = 0 ";
                    sSQL += " AND COALESCE(dk.mathe,'') = '' ";
                    // When MABVBH starts with '92' the registration date must differ from the work
                    // date and be on or after a fixed start date; otherwise ngayinphieu must fall
                    // on the work date and be earlier than now.
                    if (MABVBH.StartsWith("92"))
                    {
                        sSQL += " AND dk.ngaydk::date <> to_date((SELECT giatri FROM current.system WHERE tents = 'ngaylv' LIMIT 1), 'DD/MM/YYYY') ";
                        sSQL += " AND dk.ngaydk::date >= to_date('01/01/2016','DD/MM/YYYY') ";//TT 71/2015: Thanh toan 69 thi day khong gui remove tu 01/2016 
                    }
                    else
                    {
                        sSQL += " AND dk.ngayinphieu::date = to_date((SELECT giatri FROM current.system WHERE tents = 'ngaylv' LIMIT 1), 'DD/MM/YYYY') ";
                        sSQL += " AND dk.ngayinphieu < LOCALTIMESTAMP ";
                    }
                    sSQL += " ORDER BY dk.ngaydk ";
                    // A dRecordSync of 0 leaves out LIMIT, so every matching row is returned.
                    if (dRecordSync != 0)
                        sSQL += " LIMIT " + dRecordSync.ToString() + " ";
                    break;
                case v_LoaiHoSoKCB.NOI_TRU_TN:
                    // Each NOI_TRU kind needs ravien non-zero, not yet sent, no card number, the
                    // matching namvien and ngayrv before now; the '92' branch then accepts any
                    // ngayrv from the fixed start date on, the other branch only ngayrv on the
                    // work date.
                    sSQL += " AND nt.ravien <> 0 ";
                    sSQL += " AND COALESCE(nt.daguibyt,0) = 0 ";
                    sSQL += " AND COALESCE(nt.mathe,'') = '' ";
                    sSQL += " AND nt.namvien = 0 ";
                    sSQL += " AND nt.ngayrv < LOCALTIMESTAMP ";
                    if (MABVBH.StartsWith("92"))
                    {
                        sSQL += " AND nt.ngayrv::date >= to_date('01/01/2016','DD/MM/YYYY') ";//TT 71/2015: Thanh toan 69 thi day khong gui remove tu 01/2016 
                    }
                    else
                    {
                        sSQL += " AND nt.ngayrv::date = to_date((SELECT giatri FROM current.system WHERE tents = 'ngaylv' LIMIT 1), 'DD/MM/YYYY') ";
                    }
                    sSQL += " ORDER BY nt.ngayrv ";
                    if (dRecordSync != 0)
                        sSQL += " LIMIT " + dRecordSync.ToString() + " ";
                    break;
                case v_LoaiHoSoKCB.NOI_TRU_DT:
                    sSQL += " AND nt.ravien <> 0 ";
                    sSQL += " AND COALESCE(nt.daguibyt,0) = 0 ";
                    sSQL += " AND COALESCE(nt.mathe,'') = '' ";
                    sSQL += " AND nt.namvien = 1 ";
                    sSQL += " AND nt.ngayrv < LOCALTIMESTAMP ";
                    if (MABVBH.StartsWith("92"))
                    {
                        sSQL += " AND nt.ngayrv::date >= to_date('01/01/2016','DD/MM/YYYY') ";//TT 71/2015: Thanh toan 69 thi day khong gui remove tu 01/2016 
                    }
                    else
                    {
                        sSQL += " AND nt.ngayrv::date = to_date((SELECT giatri FROM current.system WHERE tents = 'ngaylv' LIMIT 1), 'DD/MM/YYYY') ";
                    }
                    sSQL += " ORDER BY nt.ngayrv ";
                    if (dRecordSync != 0)
                        sSQL += " LIMIT " + dRecordSync.ToString() + " ";
                    break;
                case v_LoaiHoSoKCB.NOI_TRU_SS:
                    sSQL += " AND nt.ravien <> 0 ";
                    sSQL += " AND COALESCE(nt.daguibyt,0) = 0 ";
                    sSQL += " AND COALESCE(nt.mathe,'') = '' ";
                    sSQL += " AND nt.namvien = 1 ";
                    sSQL += " AND nt.ngayrv < LOCALTIMESTAMP ";
                    if (MABVBH.StartsWith("92"))
                    {
                        sSQL += " AND nt.ngayrv::date >= to_date('01/01/2016','DD/MM/YYYY') ";//TT 71/2015: Thanh toan 69 thi day khong gui remove tu 01/2016 
                    }
                    else
                    {
                        sSQL += " AND nt.ngayrv::date = to_date((SELECT giatri FROM current.system WHERE tents = 'ngaylv' LIMIT 1), 'DD/MM/YYYY') ";
                    }
                    sSQL += " ORDER BY nt.ngayrv ";
                    if (dRecordSync != 0)
                        sSQL += " LIMIT " + dRecordSync.ToString() + " ";
                    break;
                case v_LoaiHoSoKCB.NOI_TRU_KS:
                    sSQL += " AND nt.ravien <> 0 ";
                    sSQL += " AND COALESCE(nt.daguibyt,0) = 0 ";
                    sSQL += " AND COALESCE(nt.mathe,'') = '' ";
                    sSQL += " AND nt.namvien = 1 ";
                    sSQL += " AND nt.ngayrv < LOCALTIMESTAMP ";
                    if (MABVBH.StartsWith("92"))
                    {
                        sSQL += " AND nt.ngayrv::date >= to_date('01/01/2016','DD/MM/YYYY') ";//TT 71/2015: Thanh toan 69 thi day khong gui remove tu 01/2016 
                    }
                    else
                    {
                        sSQL += " AND nt.ngayrv::date = to_date((SELECT giatri FROM current.system WHERE tents = 'ngaylv' LIMIT 1), 'DD/MM/YYYY') ";
                    }
                    sSQL += " ORDER BY nt.ngayrv ";
                    if (dRecordSync != 0)
                        sSQL += " LIMIT " + dRecordSync.ToString() + " ";
                    break;
            }

            DataTable dt = CmdPgSQL.GetDataTable(sSQL);
            if (dt.IsNotNull())
            {
                // Adds dtbhyt as an expression column whose expression is the constant 0, so every
                // row reads 0 and the column is read-only.
                dt.Columns.Add("dtbhyt", typeof(decimal), "0");
            }
            return dt;
        }

        /// <summary>
        /// Goes through every v_LoaiHoSoKCB value, so dRecordSync limits each type separately. The
        /// total can therefore be up to dRecordSync times the number of types. A value with no case
        /// picks nothing, and names that share a value (NGOAI_TRU, NgoaiTru …) are one type.
        /// </summary>
        public static List<PELBETOR.Entity.SendData.psxml> getPsXMLThuPhi(decimal dRecordSync)
        {
            List<PELBETOR.Entity.SendData.psxml> retList = new List<psxml>();
            // Enum.GetValues returns values in ascending order, so the combined list is grouped by
            // kind in that order.
            foreach (v_LoaiHoSoKCB enumValue in Enum.GetValues(typeof(v_LoaiHoSoKCB)).Cast<v_LoaiHoSoKCB>().Distinct())
            {
                DataTable dataTable = getPsXMLThuPhi(enumValue, dRecordSync);
                retList.AddRange(dataTable.ToList<PELBETOR.Entity.SendData.psxml>());
            }
            return retList;
        }
        #endregion PsXMLThuPhi
    }
}
