/*
 * Saves, removes and sends one visit's claim data, held in the fields XML014750 to XML154750,
 * TONG_HOP, Psxml and the visit keys mabn, makb, maba, mabattconbh2 and loaiHSKCB. SaveXML130 runs
 * in one transaction: it clears earlier xml130.psxml, current.psxml and xml130.bang1 to bang15
 * rows, then inserts the current records. Old rows are found by a WHERE clause that joins two
 * helpers. One matches ma_lk in the same, previous or next month. The other matches the visit
 * keys. RemoveXML130 uses the same clauses. The check-in path builds base64 XML, posts it to the
 * API and writes the outcome back to xml130.psxml.
 */
using PELBETOR.Entity.Enum.BHXH;
using System;
using System.Linq;
using PELBETOR.Entity;
using System.Xml.Serialization;
using PELBETOR.Common;
using PELBETOR.ClsPostgres;
using PELBETOR.Common.Gas;
using System.Data;
using PELBETOR.SQLPg;
using PELBETOR.XForms;
using System.Windows.Forms;
using PELBETOR.Entity.HosBHXH.EGiamDinh;
using PELBETOR.Entity.HosBHXH.QD130;
using PELBETOR.Entity.HosAdmin.EBKXuatXml917;

namespace PELBETOR.Adapter.HosBHXH
{
    public partial class AGiamDinh
    {
        #region SAVE-QD130

        /// <summary>
        /// Returns without writing anything when the header or its ma_lk is missing, TONG_HOP has
        /// no year or month, or the hospital total is zero or negative. Steps up to the commit are
        /// atomic. The outpatient update that follows runs after the commit.
        /// </summary>
        public void SaveXML130()
        {
            if (XML014750.IsNull()) return;
            if (XML014750.MA_LK.IsEmpty()) return;
            if (TONG_HOP.pg_namrv.IsEmpty()) return;
            if (TONG_HOP.pg_thangrv.IsEmpty()) return;

            if (XML014750.T_TONGCHI_BV <= 0) return;

            var tran = CmdPgSQL.BeginTransaction();
            try
            {
                string xSQLDELETE = "";
                // A row matches either by claim key (ma_lk in this month or a neighbouring one) or
                // by visit identity. A record saved earlier under a different ma_lk is still
                // replaced.
                string xSQLWHEREDELETE = $" ({createSQLWHERE_DELETE_XML_BY_MA_LK(XML014750.MA_LK)}) OR ({createWhereMaHosokcb()}) ";
                {
                    // Any rows this call yields are read as Psxml entries and merged into the
                    // Psxml being saved. Check-in state is carried over and is not lost on
                    // re-save.
                    DataTable dtResult = CmdPgSQL.ExecuteReturnDataTable($" DELETE FROM xml130.psxml WHERE {xSQLWHEREDELETE} ;", tran);
                    if (dtResult.IsRowCountGreater0())
                    {
                        var listPsxml = dtResult.ToListByNewtonJsonIgnoreError<Psxml>();
                        // The saved row always starts with daguibhxh at 0, even if an earlier row
                        // had another value.
                        Psxml.daguibhxh = 0;
                        // Each flag takes the maximum over the old rows, so a flag set on any row
                        // survives. For example, rows with checkin_cls 0 and 1 give 1.
                        Psxml.checkin_cls = (int)listPsxml.Max(x => x.checkin_cls.toInt16());
                        Psxml.checkin_thuoc = (int)listPsxml.Max(x => x.checkin_thuoc.toInt16());
                        Psxml.checkin_vtyt = (int)listPsxml.Max(x => x.checkin_vtyt.toInt16());
                        // Each code takes the first non-empty value among the old rows, or null
                        // when none has one.
                        Psxml.macls = ((Psxml)listPsxml.FirstOrDefault(p => !string.IsNullOrEmpty(p?.macls)))?.macls;
                        Psxml.mahh_thuoc = ((Psxml)listPsxml.FirstOrDefault(p => !string.IsNullOrEmpty(p?.mahh_thuoc)))?.mahh_thuoc;
                        Psxml.mahh_vtyt = ((Psxml)listPsxml.FirstOrDefault(p => !string.IsNullOrEmpty(p?.mahh_vtyt)))?.mahh_vtyt;
                        // Keeps the first old check-in date found, or null.
                        Psxml.ngay_checkin = ((Psxml)listPsxml.FirstOrDefault(p => p.ngay_checkin.HasValue))?.ngay_checkin;
                        // Identifiers are overwritten with the current visit's values. The
                        // inserted row then matches createWhereMaHosokcb on the next save.
                        Psxml.mabn = mabn;
                        Psxml.makb = makb;
                        Psxml.maba = maba;
                        Psxml.mabattconbh2 = mabattconbh2;
                        Psxml.loaihosokcb = loaiHSKCB.toVString();
                    }
                }

                // Psxml is inserted whether or not old rows were found.
                string xSQLINSERT = SQLPg.GenerateInsert.CreateSQLInsertAllFields(Psxml);
                CmdPgSQL.ExecuteSQLOnTrans(xSQLINSERT, tran);

                // Copies Psxml's values into a bkxml917 by serializing it to JSON and reading it
                // back. current.psxml then gets the same field values as xml130.psxml.
                bkxml917 bkxml917in = Psxml.ToJsonNewtonSerialize().ToJsonNewtonDeSerializeIgnoreError<bkxml917>(); ;

                // Old current.psxml rows are removed with the same combined WHERE before the copy
                // is inserted.
                xSQLDELETE = $" DELETE FROM current.psxml WHERE {xSQLWHEREDELETE};";
                CmdPgSQL.ExecuteSQLOnTrans(xSQLDELETE, tran);

                xSQLINSERT = SQLPg.GenerateInsert.CreateSQLInsertAllFields(bkxml917in);
                CmdPgSQL.ExecuteSQLOnTrans(xSQLINSERT, tran);

                // Detail tables are cleared by ma_lk variants only, not by visit keys, before any
                // of them is refilled.
                for (int i = 1; i <= 15; i++)
                {
                    CmdPgSQL.ExecuteSQLOnTrans($" DELETE FROM xml130.bang{i} WHERE ({createSQLWHERE_DELETE_XML_BY_MA_LK(XML014750.MA_LK)}); ", tran);
                }

                // The header row is stamped with makb and the running assembly version before
                // insert.
                XML014750.makb = makb;
                XML014750.version = GetExecutingAssembly();
                CmdPgSQL.ExecuteSQLOnTrans(SQLPg.GenerateInsert.CreateSQLInsertAllFields(XML014750), tran);

                #region XML 2
                // List tables 2, 3, 4, 5, 6, 9 and 15 insert one row per entry, each stamped with
                // mabn and makb. A null or empty list inserts nothing.
                if (XML024750.IsNotNull() && XML024750.DSACH_CHI_TIET_THUOC.IsNotNull() && XML024750.DSACH_CHI_TIET_THUOC.CHI_TIET_THUOC.IsNotNullAndAny())
                {
                    for (int xRow = 0; xRow < XML024750.DSACH_CHI_TIET_THUOC.CHI_TIET_THUOC.Count; xRow++)
                    {
                        var row = XML024750.DSACH_CHI_TIET_THUOC.CHI_TIET_THUOC[xRow];
                        row.mabn = mabn;
                        row.makb = makb;
                        CmdPgSQL.ExecuteSQLOnTrans(SQLPg.GenerateInsert.CreateSQLInsertAllFields(row), tran);
                    }
                }
                #endregion

                #region XML 3
                if (XML034750.IsNotNull() && XML034750.DSACH_CHI_TIET_DVKT.IsNotNull() && XML034750.DSACH_CHI_TIET_DVKT.CHI_TIET_DVKT.IsNotNullAndAny())
                {
                    for (int xRow = 0; xRow < XML034750.DSACH_CHI_TIET_DVKT.CHI_TIET_DVKT.Count; xRow++)
                    {
                        var row = XML034750.DSACH_CHI_TIET_DVKT.CHI_TIET_DVKT[xRow];
                        // T_TRANTT is passed through toDecimalForce0 and back to a string before
                        // insert.
                        row.T_TRANTT = row.T_TRANTT.toDecimalForce0().toVString();
                        row.mabn = mabn;
                        row.makb = makb;
                        CmdPgSQL.ExecuteSQLOnTrans(SQLPg.GenerateInsert.CreateSQLInsertAllFields(row), tran);
                    }
                }
                #endregion

                #region XML 4
                if (XML044750.IsNotNull() && XML044750.DSACH_CHI_TIET_CLS.IsNotNull() && XML044750.DSACH_CHI_TIET_CLS.CHI_TIET_CLS.IsNotNullAndAny())
                {
                    for (int xRow = 0; xRow < XML044750.DSACH_CHI_TIET_CLS.CHI_TIET_CLS.Count; xRow++)
                    {
                        var row = XML044750.DSACH_CHI_TIET_CLS.CHI_TIET_CLS[xRow];
                        row.mabn = mabn;
                        row.makb = makb;
                        CmdPgSQL.ExecuteSQLOnTrans(SQLPg.GenerateInsert.CreateSQLInsertAllFields(row), tran);
                    }
                }
                #endregion

                #region XML 5
                if (XML054750.IsNotNull() && XML054750.DSACH_CHI_TIET_DIEN_BIEN_BENH.IsNotNull() && XML054750.DSACH_CHI_TIET_DIEN_BIEN_BENH.CHI_TIET_DIEN_BIEN_BENH.IsNotNullAndAny())
                {
                    for (int xRow = 0; xRow < XML054750.DSACH_CHI_TIET_DIEN_BIEN_BENH.CHI_TIET_DIEN_BIEN_BENH.Count; xRow++)
                    {
                        var row = XML054750.DSACH_CHI_TIET_DIEN_BIEN_BENH.CHI_TIET_DIEN_BIEN_BENH[xRow];
                        row.mabn = mabn;
                        row.makb = makb;
                        CmdPgSQL.ExecuteSQLOnTrans(SQLPg.GenerateInsert.CreateSQLInsertAllFields(row), tran);
                    }
                }
                #endregion

                #region XML 6
                if (XML064750.IsNotNull() && XML064750.DSACH_HO_SO_BENH_AN_CHAM_SOC_VA_DIEU_TRI_HIV_AIDS.LISTXML6.IsNotNullAndAny())
                {
                    for (int xRow = 0; xRow < XML064750.DSACH_HO_SO_BENH_AN_CHAM_SOC_VA_DIEU_TRI_HIV_AIDS.LISTXML6.Count; xRow++)
                    {
                        var row = XML064750.DSACH_HO_SO_BENH_AN_CHAM_SOC_VA_DIEU_TRI_HIV_AIDS.LISTXML6[xRow];
                        row.mabn = mabn;
                        row.makb = makb;
                        CmdPgSQL.ExecuteSQLOnTrans(SQLPg.GenerateInsert.CreateSQLInsertAllFields(row), tran);
                    }
                }
                #endregion

                #region XML 7
                // Tables 7, 8, 10, 11, 13 and 14 hold a single record and are inserted once when
                // present.
                if (XML074750.IsNotNull())
                {
                    XML074750.makb = makb;
                    XML074750.mabn = mabn;
                    CmdPgSQL.ExecuteSQLOnTrans(SQLPg.GenerateInsert.CreateSQLInsertAllFields(XML074750), tran);
                }
                #endregion

                #region XML 8
                if (XML084750.IsNotNull())
                {
                    XML084750.makb = makb;
                    XML084750.mabn = mabn;
                    CmdPgSQL.ExecuteSQLOnTrans(SQLPg.GenerateInsert.CreateSQLInsertAllFields(XML084750), tran);
                }
                #endregion

                #region XML 9
                if (XML094750.IsNotNull() && XML094750.DSACH_GIAYCHUNGSINH.LISTXML9.IsNotNullAndAny())
                {
                    for (int xRow = 0; xRow < XML094750.DSACH_GIAYCHUNGSINH.LISTXML9.Count; xRow++)
                    {
                        var row = XML094750.DSACH_GIAYCHUNGSINH.LISTXML9[xRow];
                        row.mabn = mabn;
                        row.makb = makb;
                        CmdPgSQL.ExecuteSQLOnTrans(SQLPg.GenerateInsert.CreateSQLInsertAllFields(row), tran);
                    }
                }
                #endregion

                #region XML 10
                if (XML104750.IsNotNull())
                {
                    XML104750.makb = makb;
                    XML104750.mabn = mabn;
                    CmdPgSQL.ExecuteSQLOnTrans(SQLPg.GenerateInsert.CreateSQLInsertAllFields(XML104750), tran);
                }
                #endregion

                #region XML 11
                if (XML114750.IsNotNull())
                {
                    XML114750.makb = makb;
                    XML114750.mabn = mabn;
                    CmdPgSQL.ExecuteSQLOnTrans(SQLPg.GenerateInsert.CreateSQLInsertAllFields(XML114750), tran);
                }
                #endregion

                #region XML 12
                if (XML124750.IsNotNull())
                {
                    XML124750.makb = makb;
                    XML124750.mabn = mabn;
                    // Table 12 also takes ma_lk from the header, so the ma_lk delete clause finds
                    // it on the next save.
                    XML124750.ma_lk = XML014750.MA_LK;
                    CmdPgSQL.ExecuteSQLOnTrans(SQLPg.GenerateInsert.CreateSQLInsertAllFields(XML124750), tran);
                }
                #endregion

                #region XML 13
                if (XML134750.IsNotNull())
                {
                    XML134750.makb = makb;
                    XML134750.mabn = mabn;
                    CmdPgSQL.ExecuteSQLOnTrans(SQLPg.GenerateInsert.CreateSQLInsertAllFields(XML134750), tran);
                }
                #endregion

                #region XML 14
                if (XML144750.IsNotNull())
                {
                    XML144750.makb = makb;
                    XML144750.mabn = mabn;
                    CmdPgSQL.ExecuteSQLOnTrans(SQLPg.GenerateInsert.CreateSQLInsertAllFields(XML144750), tran);
                }
                #endregion

                #region XML 15
                if (XML154750.IsNotNull() && XML154750.DSACH_CHITIET_DIEUTRI_BENHLAO.LISTXML15.IsNotNullAndAny())
                {
                    for (int xRow = 0; xRow < XML154750.DSACH_CHITIET_DIEUTRI_BENHLAO.LISTXML15.Count; xRow++)
                    {
                        var row = XML154750.DSACH_CHITIET_DIEUTRI_BENHLAO.LISTXML15[xRow];
                        row.mabn = mabn;
                        row.makb = makb;
                        CmdPgSQL.ExecuteSQLOnTrans(SQLPg.GenerateInsert.CreateSQLInsertAllFields(row), tran);
                    }
                }
                #endregion

                // Commits every delete and insert above together. A failure before this point
                // leaves the database as it was.
                tran.Commit();

                #region DINH SUAT
                // Runs only for outpatient records, after the commit. It passes the first two
                // characters of the card number, the disease codes and both totals.
                if (loaiHSKCB == v_LoaiHoSoKCB.NGOAITRU)
                {
                    DH2Dinhsuat.updateDinhSuatBANgoaiTru(mabn, makb, maba, XML014750.MA_THE_BHYT.SubStringOnLeft(2), XML014750.MA_BENH_CHINH, XML014750.MA_BENH_KT, XML014750.T_TONGCHI_BV, XML014750.T_TONGCHI_BH);
                }
                #endregion
            }
            catch (Exception exx)
            {
                // If the rollback itself fails, the rollback message and the method name are
                // thrown, with the original error as inner exception. Otherwise the original error
                // goes through CommonMethod.LogException and its result is thrown.
                try
                {
                    tran.Rollback();
                }
                catch (Exception exxr)
                {
                    throw new Exception(exxr.Message + " - " + new System.Diagnostics.StackFrame().GetMethod()?.ToString(), exx);
                }
                throw CommonMethod.LogException(exx, new System.Diagnostics.StackFrame().GetMethod());
            }
        }

        /// <summary>
        /// Doubles single quotes so a value can sit inside a quoted SQL literal. For example, a'b
        /// becomes a''b. Null stays null, and interpolation then writes it as an empty literal.
        /// </summary>
        private static string SqlText(string value) => value?.Replace("'", "''");

        /// <summary>
        /// Builds the visit-identity condition, optionally prefixing each column with an alias and
        /// a dot. COALESCE makes NULL columns compare equal to an empty value. loaihosokcb is
        /// compared case-insensitively and is added only when maba does not start with N.
        /// </summary>
        public string createWhereMaHosokcb(string alias = "")
        {
            if (alias.IsNotEmpty())
                alias += ".";

            string xSQLDELETE = "";
            xSQLDELETE += $"      COALESCE({alias}mabn,'')='{SqlText(mabn)}' ";
            xSQLDELETE += $"  AND COALESCE({alias}makb,'')='{SqlText(makb)}' ";
            xSQLDELETE += $"  AND COALESCE({alias}maba,'')='{SqlText(maba)}' ";
            xSQLDELETE += $"  AND COALESCE({alias}mabattconbh2,'')='{SqlText(mabattconbh2)}' ";
            if (!maba.startsWith("N"))
                xSQLDELETE += $"  AND UPPER(COALESCE({alias}loaihosokcb,''))=UPPER('{loaiHSKCB}') ";
            return xSQLDELETE;
        }



        /// <summary>
        /// ma_lk comes from TONG_HOP, or from a lookup query when TONG_HOP is missing or empty;
        /// with none found, nothing is done. A single batch clears bang1 to bang15 and deletes the
        /// matching current.psxml rows. In xml130.psxml it only blanks ma_lk and ngay_ttoan, so
        /// check-in flags and codes stay for a later save to merge. The batch is sent through
        /// ExecuteSQL with no transaction opened here. Errors are rethrown tagged with
        /// RemoveXML130.
        /// </summary>
        public void RemoveXML130()
        {
            try
            {
                string ma_lk = "";
                if (TONG_HOP.IsNotNull()) { ma_lk = TONG_HOP.MA_LK; }
                if (ma_lk.IsEmpty())
                    ma_lk = CmdPgSQL.GetString(xSQLBENHNHAN_Only_MA_LK());

                if (ma_lk.IsEmpty()) return;

                string xSQL = "";

                for (int i = 1; i <= 15; i++)
                {
                    xSQL += $" DELETE FROM xml130.bang{i} WHERE {createSQLWHERE_DELETE_XML_BY_MA_LK(ma_lk)}; ";
                }

                string xSQLWHERE = createWhereMaHosokcb("");
                xSQL += $" DELETE FROM current.psxml WHERE ({createSQLWHERE_DELETE_XML_BY_MA_LK(ma_lk)}) OR ({xSQLWHERE}); ";
                xSQL += $" UPDATE xml130.psxml SET ma_lk='', ngay_ttoan = NULL WHERE ({createSQLWHERE_DELETE_XML_BY_MA_LK(ma_lk)}) OR ({xSQLWHERE}); ";
                CmdPgSQL.ExecuteSQL(xSQL);
            }
            catch (Exception ex)
            {
                throw ex.AddString("RemoveXML130");
            }
        }

        private string GetExecutingAssembly()
        {
            string version = System.Reflection.Assembly.GetExecutingAssembly().GetName().Version.toVString();
            var vResult = version.Split('.');
            return $"{vResult[0]}.{vResult[1]}.{vResult[2].PadLeft(4, '0')}.{vResult[3]}";
        }

        /// <summary>
        /// Wraps a month that is off by one past either end. Month 0 becomes 12 of the previous
        /// year, and month 13 becomes 1 of the next year. Only those shifts are handled, which is
        /// what createSQLWHERE_DELETE_XML_BY_MA_LK passes. Year and month are written as four and
        /// two digits.
        /// </summary>
        private string GenerateMALKRemove(string prefix, int year, int month, string suffix)
        {
            if (month < 1)
            {
                month = 12;
                year--;
            }
            else if (month > 12)
            {
                month = 1;
                year++;
            }
            string result = $"{prefix}{year:D4}_{month:D2}{suffix}";
            return result;
        }

        /// <summary>
        /// Reads ma_lk as prefix_year_month_rest and matches that key with month, month-1 and
        /// month+1. For example, X_y_01_7 matches X_y_01_7, X_(y-1)_12_7 and X_y_02_7. Too few
        /// parts or a non-numeric year or month throws. The error is written to the console and the
        /// clause falls back to an exact match on ma_lk.
        /// </summary>
        public string createSQLWHERE_DELETE_XML_BY_MA_LK(string ma_lk)
        {
            string result;
            try
            {
                string[] parts = ma_lk.Split('_');
                string prefix = parts[0] + "_";
                int year = int.Parse(parts[1]);
                int month = int.Parse(parts[2]);
                string suffix = "_" + String.Join("_", parts, 3, parts.Length - 3);
                result = " ma_lk IN ('" + SqlText(GenerateMALKRemove(prefix, year, month, suffix)) + "', '" + SqlText(GenerateMALKRemove(prefix, year, month - 1, suffix)) + "', '" + SqlText(GenerateMALKRemove(prefix, year, month + 1, suffix)) + "')";
            }
            catch (Exception ex)
            {
                Console.WriteLine("ERROR-createSQLWHERE_DELETE_XML: " + ex.ToString());
                result = " ma_lk = '" + SqlText(ma_lk) + "' ";
            }
            return result;
        }



        /// <summary>
        /// True when the record type's text starts with BA.
        /// </summary>
        private bool loaiHSKCBIsBA() => loaiHSKCB.toVString().startsWith("BA");

        #endregion

        #region CLOUD




        /// <summary>
        /// Keeps at most N semicolon-separated codes. N comes from the ma_benh_kt.soluong
        /// parameter, and is 12 when that is zero, negative or unreadable. For example, 15 codes
        /// with N = 12 return the first 12 joined by semicolons. A fractional N is truncated by the
        /// cast.
        /// </summary>
        private string LimitDiseaseCodes(string diseaseCodes)
        {
            decimal BENHKT_SOLUONG = HOSSytem.GetThamSo("ma_benh_kt.soluong").toDecimalForce0();
            if (BENHKT_SOLUONG <= 0)
                BENHKT_SOLUONG = 12;

            string[] codes = diseaseCodes.Split(';');

            if (codes.Length > BENHKT_SOLUONG)
            {
                Array.Resize(ref codes, (int)BENHKT_SOLUONG);
            }

            return string.Join(";", codes);
        }


        /// <summary>
        /// Looks up one column of current.dmnhanvien by staff code. An empty code returns an empty
        /// string without querying.
        /// </summary>
        private string GetDmnhanvien_macc_hanhnghe_cv2348(string manv)
        {
            if (manv.IsEmpty()) return "";
            return CmdPgSQL.GetString("SELECT macc_hanhnghe_cv2348 FROM current.dmnhanvien WHERE manv = '" + SqlText(manv) + "';").toVString();
        }

        /// <summary>
        /// Same lookup as above for the sobhxh column.
        /// </summary>
        private string GetDmnhanvien_sobhxh(string manv)
        {
            if (manv.IsEmpty()) return "";
            return CmdPgSQL.GetString("SELECT sobhxh FROM current.dmnhanvien WHERE manv = '" + SqlText(manv) + "';").toVString();
        }


        /// <summary>
        /// Computed once and cached in isUse3176; later reads never recheck the date. The setting
        /// is read as day/month/year and reversed into yyyyMMdd. For example, 05/03/Y becomes
        /// Y0305, compared numerically with the database date. A setting without a slash gives
        /// false.
        /// </summary>
        public bool IsUse3176
        {
            get
            {
                if (!isUse3176.HasValue)
                {
                    string nowYMD = CmdPgSQL.DATESYS.toStringChuan("yyyyMMdd");
                    if (SYSTEM_QD3176_NGAYAPDUNG.Contains("/"))
                    {
                        var xSystemDDMMYYYY = SYSTEM_QD3176_NGAYAPDUNG.split("/").ToList(); xSystemDDMMYYYY.Reverse();
                        string xSystemYMD = xSystemDDMMYYYY.toJoin("");

                        isUse3176 = nowYMD.toDecimalForce0() >= xSystemYMD.toDecimalForce0();
                    }
                    else
                    {
                        isUse3176 = false;//Gia su SYSTEM_QD3176_NGAYAPDUNG rong tuc la chua dung VALID. Goi la False luon
                    }
                }
                return isUse3176.toBool();
            }
        }
        #endregion



        #region XKY SO
        /// <summary>
        /// The API client is created on first access and reused through the static field fKyso.
        /// </summary>
        public static DH.ChuKySo.CallAPI Kyso
        {
            get
            {
                if (fKyso.IsNull()) fKyso = new DH.ChuKySo.CallAPI();
                return fKyso;
            }
        }
        #endregion


        /// <summary>
        /// Serializes the check-in built by gen4750_CheckIn, drops the utf-8 XML declaration,
        /// passes it through removeXMLVersionForce and base64-encodes it. Returns an empty string
        /// when TONG_HOP is null.
        /// </summary>
        public string exportQD130CheckIn()
        {
            if (TONG_HOP.IsNull()) return "";

            var xmlCheckIn = gen4750_CheckIn();

            string xmlS = removeXMLVersionForce(xmlCheckIn.toSerializeXmlBHXH(genEmpty: false).Replace("<?xml version=\"1.0\" encoding=\"utf-8\"?>", "")).toBase64();

            return xmlS;
        }

        /// <summary>
        /// Same output as exportQD130CheckIn but left as plain XML text.
        /// </summary>
        public string exportQD130CheckInWithoutBase64()
        {
            if (TONG_HOP.IsNull()) return "";
            var xmlCheckIn = gen4750_CheckIn();
            string xmlS = removeXMLVersionForce(xmlCheckIn.toSerializeXmlBHXH(genEmpty: false).Replace("<?xml version=\"1.0\" encoding=\"utf-8\"?>", ""));
            return xmlS;
        }

        /// <summary>
        /// Reloads TONG_HOP through onlyLoadtonghop when its ma_lk is empty. Returns an empty
        /// string when there is still no ma_lk, no check-in entry is built, or the first entry has
        /// no service, drug or supply code.
        /// </summary>
        public string exportQD130CheckInBy(string macls = "", string mahh = "", string mavtyt = "")
        {
            if (TONG_HOP.IsNull()) return "";
            if (TONG_HOP.MA_LK.IsEmpty()) TONG_HOP = onlyLoadtonghop();
            if (TONG_HOP.IsNull()) return "";
            if (TONG_HOP.MA_LK.IsEmpty()) return "";

            var xmlCheckIn = gen4750_CheckIn_By(macls, mahh, mavtyt);
            if (xmlCheckIn.IsNull()) return "";
            var xCHECKIN = xmlCheckIn?.DSACH_TRANG_THAI_KCB?.LISTCheckIn?.FirstOrNew();
            if (xCHECKIN.IsNull()) return "";
            if ((xCHECKIN.MA_DICH_VU + xCHECKIN.MA_THUOC + xCHECKIN.MA_VAT_TU) == "") return "";

            string xmlS = xmlCheckIn.toSerializeXmlBHXHAutoCDDataByGPT();

            // Cuts the text up to the tag ending in XMLSchema"> and puts a bare GIAMDINHHS opening
            // tag in its place, dropping the root element's attributes. The next step drops any
            // leading declaration ending in "?>.
            if (xmlS.Contains(@"XMLSchema"">")) xmlS = ("<GIAMDINHHS>" + xmlS.split(@"XMLSchema"">")[1]);
            if (xmlS.Contains(@"""?>")) xmlS = (xmlS.split(@"""?>")[1]);

            string result = xmlS.toBase64();
            return result;
        }
        /// <summary>
        /// Visit-identity clause used when recording check-in results. It always includes
        /// loaihosokcb, unlike createWhereMaHosokcb, and applies no COALESCE to that column.
        /// </summary>
        string ServicesSendOKWHERE() => $" WHERE COALESCE(mabn,'')='{SqlText(mabn)}' AND COALESCE(makb,'')='{SqlText(makb)}' AND COALESCE(maba,'')='{SqlText(maba)}' AND COALESCE(mabattconbh2,'')='{SqlText(mabattconbh2)}' AND UPPER(loaihosokcb)=UPPER('{loaiHSKCB}') ";

        /// <summary>
        /// Sends one check-in and returns true only when maKetQua is 200 and maGiaoDich is
        /// non-empty. An API exception becomes the result text, so the failure is still recorded
        /// below. ma_lk is always written to the visit's xml130.psxml row. On failure the error
        /// count goes up by one and the response is stored. On success a flag is set for each code
        /// that was passed. SaveXML130 carries those flags forward through its Max merge.
        /// </summary>
        public bool ServicesSendCheckInBy(string macls = "", string mahh = "", string mavtyt = "")
        {
            try
            {
                string xmlBase64 = exportQD130CheckInBy(macls, mahh, mavtyt);
                if (xmlBase64.IsEmpty()) return false;
                if (TONG_HOP.MA_LK.IsEmpty()) return false;

                AGiamDinhAPI api = new AGiamDinhAPI(isPrivate: true);
                string result = "";
                try
                {
                    result = api.checkInKcbQd130(xmlBase64);
                }
                catch (Exception exx)
                {
                    result = exx.Message;
                }

                string maKetQua = result.JSON_GetStringValueOrEmpty("maKetQua");
                string maGiaoDich = result.JSON_GetStringValueOrEmpty("maGiaoDich");

                bool xOK = maKetQua == "200" && maGiaoDich.IsNotEmpty();

                string xSQL = "";
                xSQL += $" UPDATE xml130.psxml SET ma_lk='{SqlText(TONG_HOP.MA_LK)}' ";
                if (!xOK)
                    xSQL += $" , checkin_error = COALESCE(checkin_error,0) + 1, checkin_error_message = '{SqlText(result)}' ";
                else
                {
                    if (macls.IsNotEmpty()) xSQL += " , checkin_cls = 1 ";
                    if (mahh.IsNotEmpty()) xSQL += " , checkin_thuoc = 1 ";
                    if (mavtyt.IsNotEmpty()) xSQL += " , checkin_vtyt = 1 ";
                }
                xSQL += $" {ServicesSendOKWHERE()}; ";
                CmdPgSQL.ExecuteSQL(xSQL);

                return xOK;
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }





    }
}
