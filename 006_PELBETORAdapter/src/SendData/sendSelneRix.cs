/*
 * Pushes three XML texts for a record, keyed by ma_lk and loaihosokcb, into a psxml table on the
 * CmdOver.SelneRix connection, then raises send counters in tables reached through CmdPgSQL.
 * sendThuPhi loads the texts with AGiamDinh, takes ma_lk out of XML917 and calls send. send first
 * runs checkDBStruc, which creates the xml_<MABVBH> schema and its table when they are missing.
 * MABVBH is read from current.system and names that schema. Failures are logged to the
 * guiDuLieu_SelneRix log and returned as false, except in checkDBStruc, which rethrows.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Text;

using PELBETOR.Entity.Enum.BHXH;
using PELBETOR.ClsPostgres;
using PELBETOR.Common;
using PELBETOR.Entity.SendData;


namespace PELBETOR.Adapter.SendData
{
    public static class sendSelneRix
    {
        /// <summary>
        /// Read lazily from current.system, matching tents without regard to case, and cached only
        /// once the result is non-empty, so an empty result makes the query run again on every
        /// access. Every schema and table name below is built from it; for example, 92001 gives
        /// xml_92001.psxml.
        /// </summary>
        private static String MABVBH
        {
            get
            {
                if (m_MABVBH == "") m_MABVBH = CmdPgSQL.GetString("SELECT giatri FROM current.system WHERE UPPER(tents) = UPPER('MABVBH') LIMIT 1;");
                return m_MABVBH;
            }
        }
        private static String m_MABVBH = "";
        /// <summary>
        /// Set only after both checks and any creation succeed, so a failure leaves it false and
        /// the next call retries the checks.
        /// </summary>
        private static bool isCheckDBStruc = false;
        public static void checkDBStruc()
        {
            if (!isCheckDBStruc)
            {
                try
                {
                    // The schema must exist before the table can be created in it, which is why
                    // this check comes first.
                    if (!CmdOver.SelneRix.existsSchema("xml_" + MABVBH)) 
                        CmdOver.SelneRix.ExecuteSQL(" CREATE SCHEMA xml_{0}; ".toVFormat(MABVBH));
                    if (!CmdOver.SelneRix.existsTable("xml_" + MABVBH, "psxml"))
                    {
                        String sql = "";
                        sql += " CREATE TABLE xml_{0}.psxml (".toVFormat(MABVBH);
                        sql += "   ma_lk VARCHAR(100) NOT NULL, ";
                        sql += "   loaihosokcb VARCHAR(100) NOT NULL, ";
                        sql += "   hosoxml917 TEXT, ";
                        sql += "   hosoxmlm0001 TEXT, ";
                        sql += "   hosoxmlm0002 TEXT, ";
                        // The key on (ma_lk, loaihosokcb) allows one row per record and kind, and
                        // send relies on it by deleting before inserting; the constraint name also
                        // carries the code, for example psxml_92001_idx.
                        sql += "   CONSTRAINT psxml_{0}_idx PRIMARY KEY(ma_lk, loaihosokcb) ".toVFormat(MABVBH);
                        sql += " ); ";
                        CmdOver.SelneRix.ExecuteSQL(sql);
                        CmdOver.SelneRix.CreateOidTable("xml_" + MABVBH, "psxml");
                    }
                    isCheckDBStruc = true;
                }
                catch (Exception e)
                {
                    // Rethrown with extra text, unlike the other methods here; send calls this
                    // inside its own try, so a structure failure ends up logged there and send
                    // returns false.
                    throw e.AddString("Lỗi kiểm tra cấu trúc SYT Cần Thơ.");
                }
            }
        }
        /// <summary>
        /// Built on the first read of lstThongTinSelneRix and then kept for the life of the
        /// process. It holds 19 entries: nine from ClsPostgres.Heroku.OnWeb and ten from
        /// ClsPostgres.ElephantSQL.OnWeb, each with its provider text, a name and the matching
        /// value.
        /// </summary>
        private static List<ThongTin> _lstThongTinSelneRix = null;
        public static List<ThongTin> lstThongTinSelneRix
        {
            get
            {
                if (_lstThongTinSelneRix.IsNull())
                {
                    _lstThongTinSelneRix = new List<ThongTin>();

                    _lstThongTinSelneRix.Add(new ThongTin(OnWeb.Heroku.toVString(), "appstore0063_18", PELBETOR.ClsPostgres.Heroku.OnWeb.appstore0063_18));
                    _lstThongTinSelneRix.Add(new ThongTin(OnWeb.Heroku.toVString(), "appstore0063_17", PELBETOR.ClsPostgres.Heroku.OnWeb.appstore0063_17));
                    _lstThongTinSelneRix.Add(new ThongTin(OnWeb.Heroku.toVString(), "appstore0063_16", PELBETOR.ClsPostgres.Heroku.OnWeb.appstore0063_16));
                    _lstThongTinSelneRix.Add(new ThongTin(OnWeb.Heroku.toVString(), "appstore0063_15", PELBETOR.ClsPostgres.Heroku.OnWeb.appstore0063_15));
                    _lstThongTinSelneRix.Add(new ThongTin(OnWeb.Heroku.toVString(), "appstore0063_14", PELBETOR.ClsPostgres.Heroku.OnWeb.appstore0063_14));
                    _lstThongTinSelneRix.Add(new ThongTin(OnWeb.Heroku.toVString(), "appstore0063_13", PELBETOR.ClsPostgres.Heroku.OnWeb.appstore0063_13));
                    _lstThongTinSelneRix.Add(new ThongTin(OnWeb.Heroku.toVString(), "appstore0063_12", PELBETOR.ClsPostgres.Heroku.OnWeb.appstore0063_12));
                    _lstThongTinSelneRix.Add(new ThongTin(OnWeb.Heroku.toVString(), "appstore0063_11", PELBETOR.ClsPostgres.Heroku.OnWeb.appstore0063_11));
                    _lstThongTinSelneRix.Add(new ThongTin(OnWeb.Heroku.toVString(), "appstore0063_10", PELBETOR.ClsPostgres.Heroku.OnWeb.appstore0063_10));

                    _lstThongTinSelneRix.Add(new ThongTin(OnWeb.ElephantSQL.toVString(), "selnerix001", PELBETOR.ClsPostgres.ElephantSQL.OnWeb.selnerix001));
                    _lstThongTinSelneRix.Add(new ThongTin(OnWeb.ElephantSQL.toVString(), "selnerix002", PELBETOR.ClsPostgres.ElephantSQL.OnWeb.selnerix002));
                    _lstThongTinSelneRix.Add(new ThongTin(OnWeb.ElephantSQL.toVString(), "selnerix003", PELBETOR.ClsPostgres.ElephantSQL.OnWeb.selnerix003));
                    _lstThongTinSelneRix.Add(new ThongTin(OnWeb.ElephantSQL.toVString(), "selnerix004", PELBETOR.ClsPostgres.ElephantSQL.OnWeb.selnerix004));
                    _lstThongTinSelneRix.Add(new ThongTin(OnWeb.ElephantSQL.toVString(), "selnerix005", PELBETOR.ClsPostgres.ElephantSQL.OnWeb.selnerix005));
                    _lstThongTinSelneRix.Add(new ThongTin(OnWeb.ElephantSQL.toVString(), "selnerix006", PELBETOR.ClsPostgres.ElephantSQL.OnWeb.selnerix006));
                    _lstThongTinSelneRix.Add(new ThongTin(OnWeb.ElephantSQL.toVString(), "selnerix007", PELBETOR.ClsPostgres.ElephantSQL.OnWeb.selnerix007));
                    _lstThongTinSelneRix.Add(new ThongTin(OnWeb.ElephantSQL.toVString(), "selnerix008", PELBETOR.ClsPostgres.ElephantSQL.OnWeb.selnerix008));
                    _lstThongTinSelneRix.Add(new ThongTin(OnWeb.ElephantSQL.toVString(), "selnerix009", PELBETOR.ClsPostgres.ElephantSQL.OnWeb.selnerix009));
                    _lstThongTinSelneRix.Add(new ThongTin(OnWeb.ElephantSQL.toVString(), "selnerix010", PELBETOR.ClsPostgres.ElephantSQL.OnWeb.selnerix010));
                }
                return _lstThongTinSelneRix;
            }
        }

        /// <summary>
        /// The DELETE and the INSERT go to a single ExecuteSQL call, so resending the same ma_lk
        /// and kind overwrites the three XML texts instead of colliding with the primary key.
        /// Returns true only when both the structure check and that statement succeed.
        /// </summary>
        public static bool send(String stringMaLK, String stringLoaiHoSoKCB, String stringXML917, String stringXMLM0001, String stringXMLM0002)
        {
            String sql = "";
            sql += " DELETE FROM xml_{0} ".toVFormat(MABVBH + ".psxml");
            sql += " WHERE   ma_lk = {0} ".toVFormat(stringMaLK.toPgVAR());
            sql += "     AND loaihosokcb = {0};".toVFormat(stringLoaiHoSoKCB.toPgVAR());
            sql += " INSERT INTO xml_{0} ".toVFormat(MABVBH + ".psxml");
            sql += "     (ma_lk, loaihosokcb, hosoxml917, hosoxmlm0001, hosoxmlm0002) ";
            sql += " VALUES ({0},{1},{2},{3},{4});".toVFormat(
                        stringMaLK.toPgVAR()
                        , stringLoaiHoSoKCB.toPgVAR()
                        , stringXML917.toPgVAR()
                        , stringXMLM0001.toPgVAR()
                        , stringXMLM0002.toPgVAR()
                    );

            try
            {
                // Kept inside the try so that a missing schema or a failed CREATE is logged and
                // reported as false rather than thrown to the caller.
                checkDBStruc();
                CmdOver.SelneRix.ExecuteSQL(sql);
                // With thuPhiBool false, only daguiselnerix in current.psxml is raised for this
                // ma_lk, and the remaining arguments are ignored on that branch. An error there is
                // logged inside updateGuiSelneRix and does not change the true result.
                updateGuiSelneRix(stringMaLK, false, v_LoaiHoSoKCB._, "", "", "");
                return true;
            }
            catch (Exception e)
            {
                e.AddString("Lỗi gửi SYT Cần Thơ.{0}".toVFormat(stringMaLK.AddBothNewLine())).toLogFileOfName("guiDuLieu_SelneRix");
                return false;
            }
        }

        /// <summary>
        /// Returns true whenever loading and extraction finish without an exception, even if
        /// nothing is sent or send returns false. False means an exception was caught and logged
        /// together with all five inputs.
        /// </summary>
        public static bool sendThuPhi(String pMaBN, String pMaKB, String pMaBA, String pMaBATTConBH2, v_LoaiHoSoKCB pLoaiHoSoKCB)
        {
            try
            {
                var aGiamDinh = new PELBETOR.Adapter.HosBHXH.AGiamDinh(
                    pMaBN
                    , pMaKB
                    , pMaBA
                    , pMaBATTConBH2
                    , pLoaiHoSoKCB
                    , v_LoadBenhNhan.TAT_CA_BENH_NHAN
                    , v_LoadDataFor._4750
                    , v_QuyetDinh._
                    , ""
                );
                // loadData has to run before the XML917, XMLM0001 and XMLM0002 properties are
                // read.
                aGiamDinh.loadData();

                String stringXML917 = aGiamDinh.XML917;
                String stringXMLM0001 = aGiamDinh.XMLM0001;
                String stringXMLM0002 = aGiamDinh.XMLM0002;
                // ma_LK is taken from the XML917 text. When it comes back empty the record is
                // skipped and the method still returns true.
                String ma_LK = stringXML917.getStringBetweenFrist("<MA_LK>", "</MA_LK>");
                if (ma_LK != "")
                {
                    // Data is sent only when MABVBH begins with 92, for example 92001. Any other
                    // code still loads the data but sends nothing.
                    if (MABVBH.StartsWith("92"))
                    {
                        // The counter on the patient tables rises only when send succeeded.
                        if (send(ma_LK, pLoaiHoSoKCB.toVString(), stringXML917, stringXMLM0001, stringXMLM0002))
                            updateGuiSelneRix(ma_LK, true, pLoaiHoSoKCB, pMaBN, pMaKB, pMaBA);
                    }
                }
                return true;
            }
            catch (Exception e)
            {
                // Each input is placed on its own line so that the logged entry identifies the
                // patient, visit and kind that failed.
                String builder = "Lỗi gửi SYT Cần Thơ.";
                builder += "{0}".toVFormat(pMaBN.AddBeginNewLine());
                builder += "{0}".toVFormat(pMaKB.AddBeginNewLine());
                builder += "{0}".toVFormat(pMaBA.AddBeginNewLine());
                builder += "{0}".toVFormat(pMaBATTConBH2.AddBeginNewLine());
                builder += "{0}".toVFormat(pLoaiHoSoKCB.toVString().AddBeginNewLine());
                e.AddString("Lỗi gửi SYT Cần Thơ.{0}".toVFormat(builder.AddBeginNewLine())).toLogFileOfName("guiDuLieu_SelneRix");
                return false;
            }
        }

        /// <summary>
        /// Adds one to a counter, treating NULL as 0, so the first send sets it to 1. thuPhiBool
        /// chooses the target: false updates current.psxml by ma_lk, and true picks a patient table
        /// according to the kind. Its own catch logs and swallows errors, so callers never see a
        /// failed update.
        /// </summary>
        private static void updateGuiSelneRix(String pMa_LK, bool thuPhiBool, v_LoaiHoSoKCB pLoaiHoSoKCB, String maBNString, String maKBString, String maBAString)
        {
            String sql = "";

            if (!thuPhiBool)
            {
                sql = "";
                sql += " UPDATE current.psxml ";
                sql += " SET daguiselnerix = COALESCE(daguiselnerix,0) + 1 ";
                sql += " WHERE ma_lk = {0}; ".toVFormat(pMa_LK.toPgVAR());
            }
            else
            {
                sql = "";
                sql += " UPDATE ";

                switch (pLoaiHoSoKCB)
                {
                    #region v_LoaiHoSoKCB._, v_LoaiHoSoKCB._1
                    // Kinds _ and _1 update current.psdangky rows matched on mabn and makb;
                    // maBAString is not used for these kinds.
                    case v_LoaiHoSoKCB._:
                    case v_LoaiHoSoKCB._1:
                        sql += " current.psdangky ";
                        sql += " SET daguibyt = COALESCE(daguibyt,0) + 1 ";
                        // WHERE 1 = 1 lets every following filter begin with AND.
                        sql += " WHERE 1 = 1 ";
                        sql += "   AND mabn = {0} AND makb = {1} ".toVFormat(maBNString.toPgVAR(), maKBString.toPgVAR());
                        break;
                    #endregion

                    #region v_LoaiHoSoKCB._2
                    // Kind _2 updates current.bnnoitru rows for mabn and maba with namvien 0.
                    case v_LoaiHoSoKCB._2:
                        sql += " current.bnnoitru ";
                        sql += " SET daguibyt = COALESCE(daguibyt,0) + 1 ";
                        sql += " WHERE 1 = 1 ";
                        sql += "   AND mabn = {0} AND maba = {1} ".toVFormat(maBNString.toPgVAR(), maBAString.toPgVAR());
                        sql += "   AND namvien = 0 ";
                        break;
                    #endregion

                    #region v_LoaiHoSoKCB._3, v_LoaiHoSoKCB._4, v_LoaiHoSoKCB._5
                    // Kinds _3, _4 and _5 use the same table and filter as _2 but with namvien 1,
                    // so the two groups update different rows for the same mabn and maba.
                    case v_LoaiHoSoKCB._3:
                    case v_LoaiHoSoKCB._4:
                    case v_LoaiHoSoKCB._5:
                        sql += " current.bnnoitru ";
                        sql += " SET daguibyt = COALESCE(daguibyt,0) + 1 ";
                        sql += " WHERE 1 = 1 ";
                        sql += "   AND mabn = {0} AND maba = {1} ".toVFormat(maBNString.toPgVAR(), maBAString.toPgVAR());
                        sql += "   AND namvien = 1 ";
                        break;
                    #endregion
                }

                sql += " ; ";
            }

            try
            {
                // The update runs on CmdPgSQL, the connection MABVBH is read from, not on
                // CmdOver.SelneRix, where send writes the XML.
                CmdPgSQL.ExecuteSQL(sql);
            }
            catch (Exception e)
            {
                e.AddString("Lỗi cập nhật đã gửi SYT Cần Thơ.{0}".toVFormat(pMa_LK.AddBothNewLine())).toLogFileOfName("guiDuLieu_SelneRix");
            }
        }
    }
}
