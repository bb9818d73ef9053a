/*
 * Builds the string values of the XML4750 fields from the shared TONG_HOP record, the record type
 * loaiHSKCB, system settings in HisSystemObj and optionBHXH, and a few lookups in the current
 * schema. XML4750_MA_LOAI_KCB decides the two-digit visit code. XML4750_SO_NGAY_DTRI recomputes
 * that code by calling it, and XML4750_NGAY_RA takes the code as an argument, so both follow its
 * rules. SQL text is built by concatenation, with each embedded value first passed through
 * EscapeSqlText. onlyLoadtonghop loads TONG_HOP and GetMA_THE reads the card number, both by mabn
 * and makb.
 */
using PELBETOR.Common;
using PELBETOR.ClsPostgres;
using PELBETOR.Common.Gas;
using PELBETOR.Adapter.Common;
using PELBETOR.Entity.HosBHXH;
using EGiamDinh = PELBETOR.Entity.HosBHXH.EGiamDinh;
using PELBETOR.Entity.Common;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Data;
using PELBETOR.Entity.Enum.BHXH;
using PELBETOR.Entity.current;

namespace PELBETOR.Adapter.HosBHXH
{
    public partial class AGiamDinh
    {
        /// <summary>
        /// Doubles each single quote so a value placed between '...' in the SQL text cannot end the
        /// literal early, e.g. O'Hara becomes O''Hara. A null value comes back as null, and C#
        /// concatenation turns that into an empty string, so the query then compares against ''.
        /// </summary>
        private static string EscapeSqlText(string value)
        {
            return value?.Replace("'", "''");
        }
        //
        private string XML4750_MA_LOAI_KCB()
        {
            string runResult = "";
            // Transfer state 5 or 6 returns "07" ahead of every other rule, whatever the record
            // type.
            if (TONG_HOP.psdangky_trangthaichuyentuyen.toDecimalForce0() == 5)
                return "07";
            else if (TONG_HOP.psdangky_trangthaichuyentuyen.toDecimalForce0() == 6)
                return "07";
            //
            if (loaiHSKCB == v_LoaiHoSoKCB.NgoaiTru)
            {
                // The setting only matters when it equals "1" or "2"; any other value lets the
                // outpatient rules below continue.
                var ntRiengCong05 = HisSystemObj.FindGiaTriSYSSring("ma_loai_kcb.ba_ngoai_ngay");
                //
                if (TONG_HOP.psdangky_maba.startsWith("N") && (TONG_HOP.psdangky_bant.toDecimalForce0() == 1))
                {
                    // Applies only to outpatient records whose psdangky_maba starts with "N" and
                    // whose bant equals 1.
                    if (ntRiengCong05 == "1")
                    {
                        runResult = ("01");
                        return runResult;
                    }
                    if (ntRiengCong05 == "2")
                    {
                        runResult = ("02");
                        return runResult;
                    }
                }

                //08-Ngoại trú liên tục
                if (TONG_HOP.khambenh_max_songaydt.toDecimalForce0() > 0)
                {
                    // A positive khambenh_max_songaydt gives "08". This check runs before the
                    // bant/drug rule, so a record that meets both gets "08".
                    runResult = ("08");
                    return runResult;
                }
                // "05" is returned only when bant is 1, the drug list is non-empty and no service
                // item qualifies. A record with bant 1 but no drugs falls through to the switch
                // and gets "01".
                if (TONG_HOP.psdangky_bant.toDecimalForce0() == 1)
                {
                    //thuocset regard as ok or not 
                    if (TONG_HOP.dsach_chi_tiet_thuoc.IsNotNull()
                        && TONG_HOP.dsach_chi_tiet_thuoc.CHI_TIET_THUOC.IsNotNullAndAny()
                        )
                    {
                        //dvktset regard as ok or not
                        bool dvktok = false;
                        if (TONG_HOP.dsach_chi_tiet_dvkt.IsNotNull()
                        && TONG_HOP.dsach_chi_tiet_dvkt.CHI_TIET_DVKT.IsNotNullAndAny()
                            )
                        {
                            // A service item qualifies when MA_NHOM is not "13", MA_VAT_TU is
                            // empty and PHAM_VI is 1; a single such item keeps dvktok true.
                            var dr = new { dr1 = TONG_HOP.dsach_chi_tiet_dvkt.CHI_TIET_DVKT.Where(x => (x.MA_NHOM != "13" && x.MA_VAT_TU.IsEmpty() && x.PHAM_VI == 1)) };
                            if (dr.dr1.Any()) dvktok = true;
                        }
                        if (dvktok == false)
                        {
                            runResult = ("05");
                            return runResult;
                        }
                    }
                }

            }
            //
            switch (loaiHSKCB)
            {
                // Outpatient records reach this point only after every earlier rule failed.
                case v_LoaiHoSoKCB.NgoaiTru:
                case v_LoaiHoSoKCB.PhauThuatThuThuat:
                    runResult = ("01");
                    break;
                case v_LoaiHoSoKCB.NgoaiTru_CapToaThuoc_Ngoai:
                    runResult = ("02");
                    break;
                case v_LoaiHoSoKCB.NoiTru_ThanhToanRieng:
                case v_LoaiHoSoKCB.NoiTru_KhongThanhToan:
                case v_LoaiHoSoKCB.NoiTru:
                    // For inpatient types, bangay 1 gives "04" and a stay shorter than 4 hours
                    // gives "09". For example, entry at 10:00 and exit at 13:30 on the same day is
                    // 3.5 hours, so the result is "09". A date that fails to parse is swallowed by
                    // the catch and the result is "03".
                    try
                    {
                        if (TONG_HOP.bnnoitru_bangay.toDecimalForce0() == 1)
                        {
                            runResult = ("04");
                            return runResult;
                        }
                        //
                        if (((TONG_HOP.NGAY_RA.toDateTime("yyyyMMddHHmm") - TONG_HOP.NGAY_VAO.toDateTime("yyyyMMddHHmm"))).TotalHours < 4)
                        {
                            runResult = ("09");
                            return runResult;
                        }
                    }
                    catch { }
                    //
                    runResult = ("03");
                    break;
                default:
                    // Other record types reuse the stored MA_LOAI_KCB, left-padded to two
                    // characters, so "3" becomes "03".
                    runResult = TONG_HOP.MA_LOAI_KCB.toVString().PadLeft(2, '0');
                    break;
            }
            return runResult;
        }
        //
        private string XML4750_LY_DO_VV()
        {
            string rluResult = "";
            if (loaiHSKCB == v_LoaiHoSoKCB.NgoaiTru)
            {
                // Outpatient records with a referral code and transfer state 5 get a fixed text
                // followed by the hospital name looked up by mabv; the "$" is part of the literal
                // text.
                if (TONG_HOP.psdangky_manoigt.IsNotEmpty() && TONG_HOP.psdangky_trangthaichuyentuyen.toDecimalForce0() == 5)
                {
                    string xbv = @"SELECT tenbv FROM current.dmbenhvien WHERE mabv='" + EscapeSqlText(TONG_HOP.psdangky_manoigt) + @"';";
                    rluResult = "Khám bệnh, chữa bệnh cấp thuốc theo Giấy hẹn khám lại và hướng dẫn điều trị của $" + PELBETOR.ClsPostgres.CmdPgSQL.GetString(xbv);
                }

                // Visit reasons are joined with ";" only when the referral text was not built.
                if (rluResult.IsEmpty() && TONG_HOP.Khambenhs.IsNotNullAndAny())
                    rluResult = TONG_HOP.Khambenhs.Select(x => x.lydo).toJoin(";");
            }
            else
            {
                // Every non-outpatient type takes the inpatient admission reason directly.
                rluResult = TONG_HOP.bnnoitru_lydovv;
            }
            //
            if (rluResult.IsEmpty())
                rluResult = TONG_HOP.TEN_BENH;
            return rluResult.AddCDDATAIfNotExistAndNeeds();
        }
        //BM3176.65
        private string XML4750_MA_PTTT_QT()
        {
            //get[chidinhdvkt.MA_PTTT_QT]
            if (TONG_HOP.dsach_chi_tiet_dvkt.IsNotNull()
                && TONG_HOP.dsach_chi_tiet_dvkt.CHI_TIET_DVKT.IsNotNullAndAny())
            {
                //
                var dr = new { dr1 = TONG_HOP.dsach_chi_tiet_dvkt.CHI_TIET_DVKT.Where(x => x.dmcls_maicd9.IsNotEmpty()) };
                if (dr.dr1.Any())
                {
                    // Returns the distinct codes in their first-seen order, so items with A, B, A
                    // give "A;B". With no coded items the result is an empty string.
                    return dr.dr1.Select(x => x.dmcls_maicd9).Distinct().toJoin(";");
                }
            }
            return "";
        }
        //BM3176.67
        private string XML4750_MA_TAI_NAN()
        {
            //MA_TAI_NAN4750
            return (TONG_HOP.MA_TAI_NAN4750);
        }
        //BM3176.68
        private string XML4750_GIAY_CHUYEN_TUYEN()
        {
            // With a return-visit date present, the visit id makb is sent instead of the transfer
            // document number.
            if (TONG_HOP.psdangky_ngaytaikham.HasValue)
                return makb;
            else return TONG_HOP.chuyenvien_socv;
        }
        //BM3176.90
        private string XML4750_SO_NGAY_DTRI()
        {
            // MA_LOAI_KCB is recomputed here, so this count always matches the code produced by
            // the same rules.
            var runResult1 = XML4750_MA_LOAI_KCB();
            string runResult = "";
            //
            if (IsUse3176)
            {
                // The code is wrapped in bars before the lookup so that only whole codes match,
                // e.g. "05" is tested as "|05|".
                if ("|09|".Contains(runResult1.addBothfixString("|")))
                    runResult = ("0");
                else if ("|05|".Contains(runResult1.addBothfixString("|")))
                {
                    if (
                        TONG_HOP.dsach_chi_tiet_thuoc.IsNotNull()
                        && TONG_HOP.dsach_chi_tiet_thuoc.CHI_TIET_THUOC.IsNotNullAndAny()
                        )
                    {
                        // For drug-only visits the day count is the largest ngayuong among the
                        // drugs, with empty values counted as 0.
                        runResult = (TONG_HOP.dsach_chi_tiet_thuoc.CHI_TIET_THUOC.Max(x => x.ngayuong).toDecimalForce0().toVString());
                    }
                    else runResult = "0";
                }
                else if ("|08|".Contains(runResult1.addBothfixString("|")))
                {
                    runResult = TONG_HOP.khambenh_max_songaydt.toVString();
                }
                else
                {
                    try
                    {
                        // Only the yyyyMMdd part of each date is used and the count is inclusive,
                        // so exit on the same day gives 1 and exit on the next day gives 2. A
                        // string shorter than 8 characters or an unparsable date gives "0".
                        runResult = (((TONG_HOP.NGAY_RA.Substring(0, 8).toDateTime("yyyyMMdd") - TONG_HOP.NGAY_VAO.Substring(0, 8).toDateTime("yyyyMMdd"))).TotalDays.toDecimal().toRound(0, MidpointRounding.AwayFromZero) + 1).toVString();
                    }
                    catch
                    {
                        runResult = "0";
                    }
                }

            }
            else
            {
                // Outside 3176 mode, codes 01, 07 and 09 always give 0 days. In 3176 mode, codes
                // 01 and 07 go to the inclusive date count instead.
                if ("|01|07|09|".Contains(runResult1.addBothfixString("|")))
                    runResult = ("0");
                else if ("|02|03|06|04|".Contains(runResult1.addBothfixString("|")))
                {
                    try
                    {
                        runResult = ((TONG_HOP.NGAY_RA.Substring(0, 8).toDateTime("yyyyMMdd") - TONG_HOP.NGAY_VAO.Substring(0, 8).toDateTime("yyyyMMdd")).TotalDays.toDecimal().toRound(0, MidpointRounding.AwayFromZero) + 1).toVString();
                    }
                    catch
                    {
                        runResult = "0";
                    }
                }
                else
                {
                    // Same drug-day rule as in the 3176 branch.
                    if ("|05|".Contains(runResult1.addBothfixString("|")))
                    {
                        if (
                            TONG_HOP.dsach_chi_tiet_thuoc.IsNotNull()
                            && TONG_HOP.dsach_chi_tiet_thuoc.CHI_TIET_THUOC.IsNotNullAndAny()
                            )
                        {
                            runResult = (TONG_HOP.dsach_chi_tiet_thuoc.CHI_TIET_THUOC.Max(x => x.ngayuong).toDecimalForce0().toVString());
                        }
                        else runResult = "0";
                    }
                    else //BM319
                    {
                        // "08" uses the stored maximum number of treatment days; every other
                        // remaining code gives "0".
                        if ("|08|".Contains(runResult1.addBothfixString("|")))
                        {
                            runResult = (TONG_HOP.khambenh_max_songaydt.toVString());
                        }
                        //BM3176,vong dieu tri
                        else runResult = "0";
                    }

                }
            }//
            //
            return runResult;
        }
        //BM3176.113
        private string XML4750_CHAN_DOAN_VAO()
        {
            string rluResult = "";
            if (loaiHSKCB == v_LoaiHoSoKCB.NgoaiTru)
            {
                if (TONG_HOP.Khambenhs.IsNotNullAndAny())
                {
                    // Visits are sorted by ngaykcb so the earliest visit with a main diagnosis
                    // supplies both the main and the secondary diagnosis.
                    List<khambenh> khambenhs = TONG_HOP.Khambenhs.OrderBy(x => x.ngaykcb).ToList();
                    for (int i = 0; i < khambenhs.Count; i++)
                    {
                        khambenh kbs = khambenhs[i];
                        if (kbs.kqcdoan.IsNotEmpty())
                        {
                            rluResult = $"{kbs.kqcdoan};{kbs.kqcdoanp}";
                            break;
                        }
                    }
                }
                //
            }
            //
            else
            {
                rluResult = $"{TONG_HOP.bnnoitru_kqcdoanvv};{TONG_HOP.bnnoitru_kqcdoanpvv}";
            }
            // Removes the trailing separator left when the secondary diagnosis is empty, so "X;"
            // becomes "X".
            rluResult = rluResult.trimEndForce(";");
            return rluResult.AddCDDATAIfNotExistAndNeeds();
        }
        //
        private string XML4750_KET_QUA_DTRI()
        {
            var runResult = "";
            //
            if (TONG_HOP.makq.IsNotEmpty())
            {
                // Maps the local result code through dmketqua. An empty mapping raises the
                // dmketqua warning but still lets the fallback below apply.
                runResult = CmdPgSQL.GetString(@"SELECT ma_medisoft FROM current.dmketqua WHERE makq='" + EscapeSqlText(TONG_HOP.makq) + "';");
                if (runResult.IsEmpty()) Warning_XML1_KET_QUA_DTRI_dmketqua();
            }
            //
            if (runResult.IsEmpty() && loaiHSKCB.toVString().startsWith("NGOAI_"))
            {
                // Only record types whose enum text starts with "NGOAI_" fall back to "7"; other
                // types keep the empty result.
                runResult = "7";
            }

            return (runResult);
        }
        //
        private string XML4750_HO_TEN_CHA()
        {
            // The relation type is matched case-insensitively against either term; the guardian
            // name is returned only on a match, otherwise an empty string.
            if (TONG_HOP.psdangky_loaiqh.ContainsIgnoreCaseByOr("cha", "ba"))
                return TONG_HOP.psdangky_hotenqh;
            else return "";
        }
        //
        private string XML4750_HO_TEN_ME()
        {
            // Same rule as the father field, with its own pair of terms.
            if (TONG_HOP.psdangky_loaiqh.ContainsIgnoreCaseByOr("mẹ", "má"))
                return TONG_HOP.psdangky_hotenqh;
            else return "";
        }
        //BM3176.119

        private string XML4750_CHAN_DOAN_RV()
        {
            string rluResult = "";
            // Outpatient types use the registration diagnosis. Inpatient types append the
            // secondary diagnosis after ";" only when it is non-empty.
            if (loaiHSKCB.toVString().startsWith("NGOAI"))
                rluResult = TONG_HOP.psdangky_kqcdoan;
            else
            {
                rluResult = TONG_HOP.bnnoitru_kqcdoan;
                if (TONG_HOP.bnnoitru_kqcdoanp.IsNotEmpty()) rluResult += ";" + TONG_HOP.bnnoitru_kqcdoanp;
            }
            return rluResult;
        }
        //
        private string XML4750_MA_NOI_DI()
        {
            string rluResult = "";
            var mabv_giayhentaikham = HisSystemObj.FindGiaTriSYSSring("hosadmin.mabv_giayhentaikham");
            //"2" Ðuợc chuyển đến (ðến)
            //"4" Chuyển viện (chuyển đi)
            //"5" Cung cấp giấy chuyển thuốc
            if (("|2|4|5|".Contains(TONG_HOP.psdangky_trangthaichuyentuyen.toInt16().toVString())))
            {
                return TONG_HOP.psdangky_manoigt;
            }
            else if (TONG_HOP.psdangky_trangthaichuyentuyen.toInt16() == 3)
            {
                // For state 3, the referral code is returned when the setting is empty or does not
                // contain it as a substring; otherwise the result stays empty.
                if (mabv_giayhentaikham.IsEmpty()) return TONG_HOP.psdangky_manoigt;
                if (!(mabv_giayhentaikham.Contains(TONG_HOP.psdangky_manoigt))) return TONG_HOP.psdangky_manoigt;

            }
            return rluResult;
        }
        //
        private string XML4750_NGAY_VAO_NOI_TRU()
        {
            // Both inpatient fields are filled only for record types accepted by loaiHSKCBIsBA and
            // are empty for the rest.
            return loaiHSKCBIsBA() ? TONG_HOP.bnnoitru_ngayvv.toYYYYMMddHHmm() : "";
        }
        //
        private string XML4750_LY_DO_VNT()
        {
            return loaiHSKCBIsBA() ? TONG_HOP.bnnoitru_lydovv : "";
        }


        //
        private string XML4750_PP_DIEU_TRI()
        {
            // A treatment-method code is looked up in dmppdt. Without a code, non-BA types get the
            // configured text or the default, and BA types get an empty string.
            if (TONG_HOP.bnnoitru_mappdt.IsNotEmpty())
            {
                return  PELBETOR.ClsPostgres.CmdPgSQL.GetString(@"SELECT diengiai FROM current.dmppdt WHERE mappdt='" + EscapeSqlText(TONG_HOP.bnnoitru_mappdt) + @"';");
            }
            else if (!loaiHSKCBIsBA())
            {
                if ((optionBHXH.XML01_PP_DIEU_TRI_NGOAITRU.IsEmpty())) return "Ngoại khoa";
                else return optionBHXH.XML01_PP_DIEU_TRI_NGOAITRU;
            }
            else return "";
        }
        //
        private string XML4750_NGAY_RA(string ma_loai_kcb)
        {
            // The code-dependent discharge dates apply only when the option equals de_png.
            string rluResult;
            //
            if (optionBHXH.XML01_050708_NGAY_RA == XML01_050708_NGAY_RA.de_png)
            {
                switch (ma_loai_kcb)
                {
                    case "05":
                    case "07":
                        // For 05 and 07, the print date is moved forward by the largest ngayuong.
                        // The format string ends in 2359 rather than HHmm. With no drugs or a
                        // maximum of 0, the break falls through to the plain print date.
                        if (TONG_HOP.dsach_chi_tiet_thuoc.IsNotNull() && TONG_HOP.dsach_chi_tiet_thuoc.CHI_TIET_THUOC.IsNotNullAndAny())
                        {
                            decimal NavgianuDd = TONG_HOP.dsach_chi_tiet_thuoc.CHI_TIET_THUOC.Max(x => x.ngayuong).toDecimalForce0();
                            if (NavgianuDd > 0)
                            {
                                rluResult = (TONG_HOP.psdangky_ngayinphieu.addDays(NavgianuDd.toInt16()).toStringChuan("yyyyMMdd2359").toVString());
                                return rluResult;
                            }
                        }
                        break;
                    case "08":
                        // For 08, the print date is moved forward by khambenh_max_songaydt and
                        // keeps its own time.
                        rluResult = (TONG_HOP.psdangky_ngayinphieu.addDays(TONG_HOP.khambenh_max_songaydt.toInt16()).toStringChuan("yyyyMMddHHmm").toVString());
                        return rluResult;
                }
            }
            //
            rluResult = (TONG_HOP.psdangky_ngayinphieu.toStringChuan("yyyyMMddHHmm").toVString());
            //
            if (rluResult.IsEmptyBHXHDate())
            {
                // An empty print date is replaced by the treatment-course date only when the data
                // is loaded for the XtraReport2_HSCV_ToDieuTri report.
                if (vLoadDataFor == v_LoadDataFor.XtraReport2_HSCV_ToDieuTri)
                {
                    rluResult = PELBETOR.ClsPostgres.CmdPgSQL.GetString(@" SELECT TO_CHAR(ngaydt,'YYYYMMDDHH24MI') FROM lorrinor.lorrinor_qtdieutri WHERE mabn='" + EscapeSqlText(mabn) + @"' AND makb='" + EscapeSqlText(makb) + @"';");
                }
            }
            return rluResult;
        }
        /// <summary>
        /// Loads the patient row or rows from xSQLBENHNHAN and returns the first one mapped to
        /// TONG_HOP, or a new object when FirstOrNew finds none.
        /// </summary>
        public EGiamDinh.TONG_HOP onlyLoadtonghop()
        {
            //
            System.Data.DataTable dt = CmdPgSQL.GetDataTable(xSQLBENHNHAN());
            //
            if (dt.IsRowCountGreater0())
            {
                // The three columns must exist before the rows are filled, because assigning a
                // DataRow value by an unknown column name throws.
                dt.Columns.Add("tuyenbv", typeof(string));
                dt.Columns.Add("mathe_GT_THE_DEN", typeof(string));
                dt.Columns.Add("system_xml421yhct", typeof(string));
                //
                dt = dt.AsEnumerable().Select(row =>
                {
                    // Every row gets the same two system settings, and mathe_GT_THE_DEN copies
                    // GT_THE_DEN as text so the mapper can read it under a second name.
                    row["tuyenbv"] = HisSystemObj.FindGiaTriSYS(@"tuyenbv")?.ToString() ?? "";
                    row["mathe_GT_THE_DEN"] = row["GT_THE_DEN"].toVString();

                    row["system_xml421yhct"] = HisSystemObj.FindGiaTriSYS(@"xml4210.yhct").toDecimalForce0();

                    return row;

                }).CopyToDataTable();
                // CopyToDataTable builds a new table from the updated rows, and AcceptChanges then
                // marks that table's rows as unchanged.
                dt.AcceptChanges();
            }

            //
            EGiamDinh.TONG_HOP ret = dt.ToList<EGiamDinh.TONG_HOP>().FirstOrNew();
            //
            return ret;
        }
        //
        public string GetMA_THE()
        {
            // Reads the card number from bnnoitru for BA record types and from psdangky for all
            // others, filtered by mabn and makb.
            string rluResult = "";
            //
            rluResult += @" SELECT mathe ";
            //
            if (loaiHSKCBIsBA())
                rluResult += @" FROM current.bnnoitru ";
            else rluResult += @" FROM current.psdangky ";
            //
            rluResult += @" WHERE mabn='" + EscapeSqlText(mabn) + @"' AND makb='" + EscapeSqlText(makb) + @"' ";
            //
            rluResult = PELBETOR.ClsPostgres.CmdPgSQL.GetString(rluResult);
            //
            return rluResult;
        }
        //
    }
}
