/*
 * Builds parts of a QD130 health-insurance claim from the shared TONG_HOP record of one visit:
 * check-in status records, the patient-category code MA_DOITUONG_KCB, and the optional XML12,
 * XML14 and XML15 sections. Both check-in builders copy identity, card and admission fields from
 * TONG_HOP. One then takes the service or drug from the first loaded detail line; the other looks
 * it up in the catalogs by code. The category code is chosen by comparing a cutoff-date system
 * setting with the discharge day, and each rule chain returns its first match. The optional
 * sections return null unless XML014750 is already built and their optionBHXH export flag is on.
 */
using DevExpress.XtraPrinting;
using DevExpress.XtraPrinting.HtmlExport;
using DevExpress.XtraReports.UI;
using DH.ChuKySo;
using LibraryApp;
using Newtonsoft.Json;
using PELBETOR.ClsPostgres;
using PELBETOR.Common;
using PELBETOR.Entity;
using PELBETOR.Entity.Enum.BHXH;
using PELBETOR.Entity.HosBHXH;
using PELBETOR.Entity.HosBHXH.QD130;
using QD130 = PELBETOR.Entity.HosBHXH.QD130;
using RestSharp;
using RestSharp.Serialization.Json;
using RestSharp.Serialization.Xml;
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using System.IO.Compression;
using System.Linq;
using System.Runtime.Serialization.Json;
using System.Text;
using System.Windows.Forms;
using System.Xml.Serialization;

namespace PELBETOR.Adapter.HosBHXH
{
    public partial class AGiamDinh
    {
        /// <summary>
        /// Static, so one value is shared by every AGiamDinh instance; it starts as null.
        /// </summary>
        private static CallAPI fKyso = null;


        /// <summary>
        /// Reports through WarnXML4750 that the treatment-result catalog entry for TONG_HOP.makq
        /// has no ministry code, naming the menu path where it is mapped.
        /// </summary>
        private void Warning_XML1_KET_QUA_DTRI_dmketqua()
        {
            WarnXML4750("KET_QUA_DTRI: Chưa chẩn hóa danh mục [Khai báo số liệu -> Điều trị -> Danh mục Kết quả điều trị -> Mã BYT] [makq:" + TONG_HOP.makq + "]", "[Cảnh báo] - Xuất XML4750");
        }
        /// <summary>
        /// Same kind of warning for the unit of measure of the listed lab codes, shown with the
        /// catalog path where it is entered.
        /// </summary>
        private void Warning_XML3_DON_VI_TINH_dmcls(string dsach_macls)
        {
            WarnXML4750("DON_VI_TINH: Chưa chẩn hóa danh mục  [Khai báo số liệu -> Cận lâm sàng và Dịch vụ -> Danh mục Cận lâm sàng (Thông tư 37) -> ĐVT] [CLS:" + dsach_macls + "]", "[Cảnh báo] - Xuất XML4750");
        }
        /// <summary>
        /// Warns that the department given by madv_inphieu lacks its head-of-department mapping,
        /// which the discharge section needs.
        /// </summary>
        private void Warning_XML7_RA_VIEN_dmdonvi(string madv_inphieu)
        {
            WarnXML4750("KHOA_RV: Chưa chẩn hóa danh mục  [Danh mục Khoa -> Trưởng khoa] [madv_inphieu:" + madv_inphieu + "]", "[Cảnh báo] - Xuất XML4750");
        }




        //---------XML 4750 - THEM MOI

        private QD130.CHI_TIEU_TRANG_THAI_KCB gen4750_CheckIn()
        {
            // Check-in records always carry STT 1. Birth date, patient category, visit type,
            // inpatient admission time and its reason come from the XML4750 helper methods, not
            // straight from TONG_HOP.
            QD130.CheckIn newCheckIn = new QD130.CheckIn
            {
                MA_LK = TONG_HOP.MA_LK
            ,
                STT = 1.toVString()
            ,
                MA_BN = TONG_HOP.MA_BN
            ,
                HO_TEN = TONG_HOP.HO_TEN
            ,
                SO_CCCD = TONG_HOP.dmbenhnhan_cmnd
            ,
                NGAY_SINH = XML4750_NGAY_SINH()
            ,
                GIOI_TINH = TONG_HOP.GIOI_TINH.toVString()
            ,
                MA_THE_BHYT = TONG_HOP.MA_THE
            ,
                MA_DKBD = TONG_HOP.MA_DKBD
            ,
                GT_THE_TU = TONG_HOP.GT_THE_TU
            ,
                GT_THE_DEN = TONG_HOP.GT_THE_DEN
            ,
                MA_DOITUONG_KCB = XML4750_MA_DOITUONG_KCB()
            ,
                NGAY_VAO = TONG_HOP.NGAY_VAO
            ,
                MA_LOAI_KCB = XML4750_MA_LOAI_KCB()
            ,
                MA_CSKCB = mabvbh
            ,
                NGAY_VAO_NOI_TRU = XML4750_NGAY_VAO_NOI_TRU()
            ,
                LY_DO_VNT = XML4750_LY_DO_VNT()
            };

            // A visit with several cards stores each card value joined by ';'. Only the first
            // card's number, validity dates and registration site are kept, so "A;B" becomes "A".
            if (newCheckIn.MA_THE_BHYT.Contains(";")) newCheckIn.MA_THE_BHYT = newCheckIn.MA_THE_BHYT.Split(';')[0];
            if (newCheckIn.GT_THE_TU.Contains(";")) newCheckIn.GT_THE_TU = newCheckIn.GT_THE_TU.Split(';')[0];
            if (newCheckIn.GT_THE_DEN.Contains(";")) newCheckIn.GT_THE_DEN = newCheckIn.GT_THE_DEN.Split(';')[0];
            if (newCheckIn.MA_DKBD.Contains(";")) newCheckIn.MA_DKBD = newCheckIn.MA_DKBD.Split(';')[0];


            // When technical-service detail lines exist, the first one supplies the service code,
            // name and order time.
            if (DSACH_CHI_TIET_DVKT.IsNotNull() && DSACH_CHI_TIET_DVKT.CHI_TIET_DVKT != null && DSACH_CHI_TIET_DVKT.CHI_TIET_DVKT.Count > 0)
            {
                var head = DSACH_CHI_TIET_DVKT.CHI_TIET_DVKT.First();
                newCheckIn.MA_DICH_VU = head.MA_DICH_VU;
                newCheckIn.TEN_DICH_VU = head.TEN_DICH_VU;
                newCheckIn.NGAY_YL = head.NGAY_YL;
            }

            // A drug is used only when no service code was found above. The first drug line then
            // also sets NGAY_YL.
            if (newCheckIn.MA_DICH_VU.IsEmpty() && TONG_HOP.IsNotNull() && TONG_HOP.dsach_chi_tiet_thuoc.IsNotNull() && TONG_HOP.dsach_chi_tiet_thuoc.CHI_TIET_THUOC.IsNotNullAndAny())
            {
                var head0 = TONG_HOP.dsach_chi_tiet_thuoc.CHI_TIET_THUOC.First();
                newCheckIn.MA_THUOC = head0.MA_THUOC;
                newCheckIn.TEN_THUOC = head0.TEN_THUOC;
                newCheckIn.NGAY_YL = head0.NGAY_YL;

            }

            // The single record is wrapped as a one-element LISTCheckIn, the same shape
            // gen4750_CheckIn_By returns.
            var result = new QD130.CHI_TIEU_TRANG_THAI_KCB
            {
                DSACH_TRANG_THAI_KCB = new QD130.DSACH_TRANG_THAI_KCB
                {
                    LISTCheckIn = new List<QD130.CheckIn>
                    {
                        newCheckIn
                    }
                }
            };
            return result;
        }

        /// <summary>
        /// Fills the same header fields as gen4750_CheckIn, but takes the service, drug and supply
        /// from catalog lookups by the local codes passed in. An empty argument skips its lookup.
        /// </summary>
        private QD130.CHI_TIEU_TRANG_THAI_KCB gen4750_CheckIn_By(string macls = "", string mahh = "", string mavtyt = "")
        {
            QD130.CheckIn newCheckIn = new QD130.CheckIn
            {
                MA_LK = TONG_HOP.MA_LK
            ,
                STT = 1.toVString()
            ,
                MA_BN = TONG_HOP.MA_BN
            ,
                HO_TEN = TONG_HOP.HO_TEN
            ,
                SO_CCCD = TONG_HOP.dmbenhnhan_cmnd
            ,
                NGAY_SINH = XML4750_NGAY_SINH()
            ,
                GIOI_TINH = TONG_HOP.GIOI_TINH.toVString()
            ,
                MA_THE_BHYT = TONG_HOP.MA_THE
            ,
                MA_DKBD = TONG_HOP.MA_DKBD
            ,
                GT_THE_TU = TONG_HOP.GT_THE_TU
            ,
                GT_THE_DEN = TONG_HOP.GT_THE_DEN
            ,
                MA_DOITUONG_KCB = XML4750_MA_DOITUONG_KCB()
            ,
                NGAY_VAO = TONG_HOP.NGAY_VAO
            ,
                MA_LOAI_KCB = XML4750_MA_LOAI_KCB()
            ,
                MA_CSKCB = mabvbh
            ,
                NGAY_VAO_NOI_TRU = XML4750_NGAY_VAO_NOI_TRU()
            ,
                LY_DO_VNT = XML4750_LY_DO_VNT()
            };


            if (newCheckIn.MA_THE_BHYT.Contains(";")) newCheckIn.MA_THE_BHYT = newCheckIn.MA_THE_BHYT.Split(';')[0];
            if (newCheckIn.GT_THE_TU.Contains(";")) newCheckIn.GT_THE_TU = newCheckIn.GT_THE_TU.Split(';')[0];
            if (newCheckIn.GT_THE_DEN.Contains(";")) newCheckIn.GT_THE_DEN = newCheckIn.GT_THE_DEN.Split(';')[0];
            if (newCheckIn.MA_DKBD.Contains(";")) newCheckIn.MA_DKBD = newCheckIn.MA_DKBD.Split(';')[0];

            if (macls.IsNotEmpty())
            {
                // Only catalog rows with a non-empty macls_byt match, and quotes are doubled for
                // the SQL literal. When no row is found, the service fields stay unset.
                var r1 = CmdPgSQL.getFirstRow("SELECT tencls, macls_byt FROM current.dmcls WHERE macls='" + macls.Replace("'", "''") + "' AND macls_byt<>'';");
                if (r1.IsNotNull())
                {
                    newCheckIn.MA_DICH_VU = r1["macls_byt"].toVString();
                    newCheckIn.TEN_DICH_VU = r1["tencls"].toVString();
                }
            }

            if (mahh.IsNotEmpty())
            {
                // Drug lookup by mahh; COALESCE makes a missing name come back as an empty string.
                var r2 = CmdPgSQL.getFirstRow("SELECT COALESCE(tenhh,'') AS tenhh, mahh_byt FROM current.dmthuoc WHERE mahh='" + mahh.Replace("'", "''") + "' AND mahh_byt<>'';");
                if (r2.IsNotNull())
                {
                    newCheckIn.MA_THUOC = r2["mahh_byt"].toVString();
                    newCheckIn.TEN_THUOC = r2["tenhh"].toVString();
                }
            }

            if (mavtyt.IsNotEmpty())
            {
                // Supplies are looked up in the same dmthuoc table as drugs, keyed by mavtyt, and
                // fill the supply fields.
                var r3 = CmdPgSQL.getFirstRow("SELECT COALESCE(tenhh,'') AS tenhh, mahh_byt FROM current.dmthuoc WHERE mahh='" + mavtyt.Replace("'", "''") + "' AND mahh_byt<>'';");
                if (r3.IsNotNull())
                {
                    newCheckIn.MA_VAT_TU = r3["mahh_byt"].toVString();
                    newCheckIn.TEN_VAT_TU = r3["tenhh"].toVString();
                }
            }

            // Order time is set only when at least one lookup produced a code. It is the database
            // system time formatted yyyyMMddHHmm, not a time from the visit.
            if ((newCheckIn.MA_DICH_VU + newCheckIn.MA_THUOC + newCheckIn.MA_VAT_TU).IsNotEmpty()) //CLS + THUOC + VTYT
            {
                newCheckIn.NGAY_YL = CmdPgSQL.DATESYS.toYYYYMMddHHmm();
            }

            var result = new QD130.CHI_TIEU_TRANG_THAI_KCB
            {
                DSACH_TRANG_THAI_KCB = new QD130.DSACH_TRANG_THAI_KCB
                {
                    LISTCheckIn = new List<QD130.CheckIn>
                    {
                        newCheckIn
                    }
                }
            };
            return result;
        }

        #region  XML4750_MA_LOAI_KCB_new update Apply QD3459 [done]
        /// <summary>
        /// Both the setting (dd/MM/yyyy) and NGAY_RA (yyyyMMddHHmm) are turned into eight-digit
        /// yyyyMMdd numbers, so a plain numeric comparison orders them by day.
        /// </summary>
        string XML4750_MA_DOITUONG_KCB()
        {
            var XML1_NGAY_VAO = Adapter.Common.HisSystemObj.FindGiaTriSYSSring("ma_doituong_kcb_apdung_theo_ngayrv");
            Decimal xml1_ngay_vao = XML1_NGAY_VAO.toDateTime("dd/MM/yyyy").toStringChuan("yyyyMMdd").toDecimalForce0();
            Decimal xml1_ngay_ra = TONG_HOP.NGAY_RA.toDateTime("yyyyMMddHHmm").toStringChuan("yyyyMMdd").toDecimalForce0();

            // When the cutoff day is on or before the discharge day, the QD2010 rule set decides.
            // Otherwise the chain below decides, and its first matching rule wins.
            if (xml1_ngay_vao <= xml1_ngay_ra)
            {
                return XML4750_MA_DOITUONG_KCB_QD2010();
            }
            else
            {
                // Any exam with tinhtrang 0 gives category 2 before any registration rule is
                // checked.
                if (TONG_HOP.Khambenhs.IsNotNullAndAny())
                {
                    var khvitri = TONG_HOP.Khambenhs.Where(x => x.tinhtrang.toDecimalForce0() == 0);
                    if (khvitri.Any())
                    {
                        return "2";// 2.1 Điều trị bệnh mãn tính cần dài ngày*
                    }
                }

                // An inpatient record with noitru_tinhtrangvv 1 also gives category 2.
                if (loaiHSKCBIsBA() && TONG_HOP.noitru_tinhtrangvv.toDecimalForce0() == 1)
                {
                    return "2";// 2.1 Điều trị bệnh mãn tính cần dài ngày*
                }


                Decimal psdangky_tuyenbv = Adapter.Common.HisSystemObj.FindGiaTriSYS("tuyenbv").toDecimalForce0();
                Decimal psdangky_cap = Adapter.Common.HisSystemObj.FindGiaTriSYS("cap").toDecimalForce0();

                // Registrations with psdangky_tuyen 0 go through the hospital rules. Their order
                // sets priority, so moving a check changes results.
                if (TONG_HOP.psdangky_tuyen == 0) // BENH VIEN
                {
                    // Main and secondary codes are joined so one Contains covers both. It matches
                    // substrings, so "B20.1" also counts as B20.
                    var mabenh = TONG_HOP.MA_BENH + "|" + TONG_HOP.MA_BENHKHAC;

                    if (mabenh.Contains("B20"))
                        return "1.9";

                    if (mabenh.Contains("U07.1") || mabenh.Contains("U07.2"))
                        return "1.10";


                    // With transfer status 5 or 6, either a TB treatment facility code or a
                    // referral source code gives 7.1.
                    if ("|5|6|".forceContains(TONG_HOP.psdangky_trangthaichuyentuyen.toVString()))
                    {//"ĐĐiều trị bệnh lao khi cơ sở nơi bệnh nhân đến khám, phát hiện mắc bệnh lao không có
                        // khả năng (phạm vi chuyên môn) tiếp nhận, điều trị bệnh lao"
                        // trái tuyến trường hợp này là có mã nơi điều trị lao 
                        if ((TONG_HOP.psdangky_mabv_dieutri_lao + TONG_HOP.psdangky_manoigt).IsNotEmpty())
                        {
                            return "7.1";
                        }
                    }


                    // With a referral source, transfer status 4 or the TB-patient flag gives 1.8.
                    if (TONG_HOP.psdangky_manoigt.IsNotEmpty())
                    {
                        if ("|4|".forceContains(TONG_HOP.psdangky_trangthaichuyentuyen.toVString()) || TONG_HOP.psdangky_benhnhan_lao.toInt16() == 1)
                            return "1.8";
                    }


                    // Registered facility equal to the examining facility gives 1.1.
                    if (TONG_HOP.psdangky_mabvdk == TONG_HOP.psdangky_mabvkb)
                        return "1.1";

                    // A residence certificate flag of 1 gives 1.4, and a temporary card flag of 1
                    // gives 1.7 just below.
                    if (TONG_HOP.psdangky_giayxacnhancutru.toDecimalForce0() == 1) // giay xac nhan cu tru
                    {
                        return "1.4";

                    }


                    if (TONG_HOP.psdangky_thetam.toDecimalForce0() == 1)
                    {
                        return "1.7";
                    }

                    // With a referral source, status 3 (referred up) gives 1.5.
                    if (TONG_HOP.psdangky_manoigt.IsNotEmpty())
                    {
                        if (TONG_HOP.psdangky_trangthaichuyentuyen.toDecimalForce0() == 3)
                            return "1.5";   //đúng tuyến trường hợp chuyển từ tuyến dưới lên tuyến trên theo phiếu chuyển tuyến

                        if (TONG_HOP.psdangky_trangthaichuyentuyen.toDecimalForce0() == 4)
                            return "1.8";  //đúng tuyến trường hợp chuyển từ tuyến trên xuống tuyến dưới để tiếp tục điều trị
                    }
                    // For a patient registered elsewhere, an emergency referral (status 2) gives
                    // 1.3. So does a facility with tuyenbv 3 and cap at least 2 when tuyenxml is
                    // 0.
                    if (TONG_HOP.psdangky_mabvdk != TONG_HOP.psdangky_mabvkb)
                    {
                        if (TONG_HOP.psdangky_manoigt != "" && TONG_HOP.psdangky_trangthaichuyentuyen.toDecimalForce0() == 2)//cap cuu
                            return "1.3";
                        if (psdangky_tuyenbv == 3 && psdangky_cap >= 2 && TONG_HOP.tuyenxml.toDecimalForce0() == 0)
                            return "1.3";
                    }


                    // thetrongtinh picks how same-province is judged. Value 1 compares the first
                    // two characters of the registered and examining facility codes. Value 2
                    // compares card characters at index 3–4 with the examining facility prefix.
                    // Value 3 looks up the registered facility's province in dmbenhvien. Any other
                    // value leaves it false.
                    if (psdangky_tuyenbv <= 2) // bv cung cap
                    {
                        Decimal thetrongtinh = Adapter.Common.HisSystemObj.FindGiaTriSYS("thetrongtinh").toDecimalForce0();

                        bool trungtinhthanh = false;

                        if (thetrongtinh == 1) // dang ky kcb noi chuyen the
                        {
                            trungtinhthanh = TONG_HOP.psdangky_mabvdk.IsNotEmpty() &&
                                TONG_HOP.psdangky_mabvdk.Substring(0, 2) == TONG_HOP.psdangky_mabvkb.Substring(0, 2);

                        }

                        if (thetrongtinh == 2)
                        {
                            trungtinhthanh = TONG_HOP.MA_THE.IsNotEmpty() &&
                                TONG_HOP.MA_THE.Substring(3, 2) == TONG_HOP.psdangky_mabvkb.Substring(0, 2);
                        }


                        if (thetrongtinh == 3) // noi cap the
                        {
                            var matinh = CmdPgSQL.GetString(" SELECT matinh FROM current.dmbenhvien WHERE mabv = '" + (TONG_HOP.psdangky_mabvdk ?? "").Replace("'", "''") + "' ");
                            trungtinhthanh = matinh == TONG_HOP.psdangky_mabvkb.Substring(0, 2);
                        }



                        // Category 1.2 needs both the same province and a registered-facility
                        // tuyencmkt of at least 3; a missing row reads as 0.
                        Decimal phepdknoingoaitinh = CmdPgSQL.GetString("SELECT tuyencmkt FROM current.dmbenhvien WHERE mabv='" + (TONG_HOP.psdangky_mabvdk ?? "").Replace("'", "''") + "';").toDecimalForce0();



                        if (trungtinhthanh && phepdknoingoaitinh >= 3)
                        {
                            return "1.2";
                        }


                    }


                    if (TONG_HOP.psdangky_mabvdk != TONG_HOP.psdangky_mabvkb)
                    {
                        // psdangky_dtss is wrapped in '|' so only the whole tokens K1, K2 or K3
                        // match, giving 3.6.
                        if ("|K1|K2|K3|".Contains(TONG_HOP.psdangky_dtss.addBothfixString("|")))

                            return "3.6";
                    }

                }


                // An inpatient record at a tuyenbv 3 hospital, for a patient registered elsewhere,
                // gives 3.2.
                if (loaiHSKCBIsBA() && TONG_HOP.psdangky_tuyen == 0 // benh vien, benh an
                    && psdangky_tuyenbv == 3
                    && TONG_HOP.psdangky_mabvdk != TONG_HOP.psdangky_mabvkb) //3.2 Điều trị bệnh nghề nghiệp1
                {
                    return "3.2";
                }


                // For hospital registrations at tuyenbv 2 or lower, tuyenxml 1 gives 3.3.
                if (TONG_HOP.psdangky_tuyen == 0)
                {
                    if (psdangky_tuyenbv <= 2) // 3.3. Trường hợp đến khám và điều trị tại cơ sở y tế phù hợp nhưng khi điều trị lại cần chuyển lên tuyến trên2
                    {
                        if (TONG_HOP.tuyenxml.toDecimalForce0() == 1) return "3.3";

                    }
                }



                // Registrations with psdangky_tuyen 1 at a tuyenbv 3 facility give 3.5. Anything
                // unmatched falls back to 9.
                if (TONG_HOP.psdangky_tuyen == 1 && psdangky_tuyenbv == 3) return "3.5"; //3.5. Điều trị ở tuyến trung ương

                return "9";
            }
        }
        /// <summary>
        /// QD2010 rule chain. MA_DOITUONG_KCB (1) and trangthai_mien_chitra (3) are comparison
        /// values, not results. The same chronic-treatment checks run first and return 2.
        /// </summary>
        string XML4750_MA_DOITUONG_KCB_QD2010()
        {
            var MA_DOITUONG_KCB = 1;
            int trangthai_mien_chitra = 3;

            Decimal psdangky_cap = Adapter.Common.HisSystemObj.FindGiaTriSYS("cap").toDecimalForce0();
            Decimal psdangky_cap_diemso = Adapter.Common.HisSystemObj.FindGiaTriSYS("cap_diemso").toDecimalForce0();

            Decimal psdangky_tuyenbv = Adapter.Common.HisSystemObj.FindGiaTriSYS("tuyenbv").toDecimalForce0();

            if (TONG_HOP.Khambenhs.IsNotNullAndAny())
            {
                var khvitri = TONG_HOP.Khambenhs.Where(x => x.tinhtrang.toDecimalForce0() == 0);
                if (khvitri.Any())
                {
                    return "2";// 2.1 Điều trị bệnh mãn tính cần dài ngày*
                }
            }

            if (loaiHSKCBIsBA() && TONG_HOP.noitru_tinhtrangvv.toDecimalForce0() == 1)
            {
                return "2";// 2.1 Điều trị bệnh mãn tính cần dài ngày*
            }

            // Only registrations with psdangky_tuyen 0 are classified; others get 9.
            if (TONG_HOP.psdangky_tuyen == 0) // BENH VIEN
            {
                if (TONG_HOP.psdangky_mabvdk == TONG_HOP.psdangky_mabvkb)
                    return "1.1";
                // Level 1 with mienchitra 1 gives 1.2. Any level-1 case still unmatched stops at
                // 1.11 below, so later rules only see other levels.
                if (psdangky_cap == 1 && TONG_HOP.mienchitra == 1)
                    return "1.2";

                // Transfer status 1 gives 1.3, a residence certificate of 1 gives 1.4, and
                // transfer status 3 gives 1.5.
                if (TONG_HOP.psdangky_trangthaichuyentuyen == MA_DOITUONG_KCB) return "1.3";
                if (TONG_HOP.psdangky_giayxacnhancutru == MA_DOITUONG_KCB) return "1.4";
                if (TONG_HOP.psdangky_trangthaichuyentuyen == trangthai_mien_chitra) return "1.5";

                if (loaiHSKCB == v_LoaiHoSoKCB.HSK_GIAY_HOP_THE_KO_TSD_6月   ) return "1.7";

                if (psdangky_cap == 1) return "1.11";

                // Level-2 outpatient records: a score under 50 gives 1.12, 50 to 70 gives 1.13,
                // and otherwise tuyenbv of at least 3 gives 1.14. Every level-2 inpatient record
                // gives 1.15, so the 1.16 rule below only sees outpatient cases left over.
                if (!loaiHSKCBIsBA() && psdangky_cap == 2 && psdangky_cap_diemso < 50) return "1.12";
                if (!loaiHSKCBIsBA() && psdangky_cap == 2 && psdangky_cap_diemso >= 50 && psdangky_cap_diemso <= 70) return "1.13";
                if (!loaiHSKCBIsBA() && psdangky_cap == 2 && psdangky_tuyenbv >= 3) return "1.14";
                if (loaiHSKCBIsBA() && psdangky_cap == 2) return "1.15";

                // Codes are split on ';', trimmed and quoted for an IN list; "J18; I10" with an
                // empty secondary becomes 'J18','I10'.
                var dsach_mabenh = (TONG_HOP.MA_BENH + ";" + TONG_HOP.MA_BENHKHAC + ";").Split(new char[]{ ';'}, StringSplitOptions.RemoveEmptyEntries).Select(x => x.Trim()).Where(x=> !String.IsNullOrEmpty(x)).ToList();
                string dsach_mabenh_where  = String.Join(",",  dsach_mabenh.Select(x => "'" + x.Replace("'", "''") + "'"));

                string sql0 = " ";
                sql0 += " SELECT maicd  FROM current.dmicd ";
                sql0 += " WHERE COALESCE(capchuyenmon,0) = 1 ";
                sql0 += "        AND maicd <> '' ";
                sql0 += "        AND maicd IN (" + dsach_mabenh_where + ")  LIMIT 1; ";


                // If any of the visit's codes is marked capchuyenmon 1 in dmicd, level 2 gives
                // 1.16 and level 3 gives 1.17.
                if (CmdPgSQL.GetString(sql0).IsNotEmpty())
                {
                    if (psdangky_cap == 2) return "1.16";
                    if (psdangky_cap == 3) return "1.17";
                }

                // Level-3 outpatient records stop here at 1.18, so the level-3 rules after this
                // only apply to inpatient records.
                if (!loaiHSKCBIsBA() && psdangky_cap == 3) return "1.18";


                if (loaiHSKCBIsBA() && psdangky_cap == 3 && psdangky_tuyenbv == 4) return "3.1";
                // Levels 2 or 3 at a tuyenbv 2 facility give 3.3.
                if ((psdangky_cap == 2 || psdangky_cap == 3) && psdangky_tuyenbv == 2) return "3.3";

                if (loaiHSKCBIsBA() && psdangky_cap == 3 && "|K1|K2|K3|".Contains(TONG_HOP.psdangky_dtss.addBothfixString("|")))
                    return "3.6";

                // Transfer statuses 5 and 6 give 7, checked last before the fallback.
                if ("|5|6|".forceContains(TONG_HOP.psdangky_trangthaichuyentuyen.toVString()))
                {
                    //5	Vượt tuyến trường hợp không có PCT chuyển viện (Trường hợp cấp cứu)
                    //6	Vượt tuyến trường hợp không có PCT chuyển viện (Trường hợp có bệnh lý nặng)
                    return "7"; //Ở tuyến khác không chi trả
                }
            }

            return "9";
        }
        #endregion

        /// <summary>
        /// XML12 is built only when XML014750 exists, its flag is on, and psgiamdinhykhoa has a row
        /// for this mabn, makb and maba, with nulls compared as empty. The row only gates creation;
        /// the residence codes are copied from XML014750.
        /// </summary>
        private QD130.XML12 gen4750_XML12()
        {
            if (XML014750.IsNull()) return null;
            if (!optionBHXH.HasExportXML12) return null;

            var dt = CmdPgSQL.GetDataTable(" SELECT * FROM current.psgiamdinhykhoa WHERE COALESCE(mabn,'')='" + (mabn ?? "").Replace("'", "''") + "' AND COALESCE(makb,'')='" + (makb ?? "").Replace("'", "''") + "' AND COALESCE(maba,'')='" + (maba ?? "").Replace("'", "''") + "' LIMIT 1; ");
            if (!dt.IsRowCountGreater0()) return null;

            var newResult = new QD130.XML12
            {
                MATINH_CU_TRU = XML014750.MATINH_CU_TRU
                ,
                MAHUYEN_CU_TRU = XML014750.MAHUYEN_CU_TRU
                ,
                MAXA_CU_TRU = XML014750.MAXA_CU_TRU

            };

            return newResult;
        }

        private QD130.CHI_TIEU_DIEUTRI_BENHLAO gen4750_XML15()
        {
            if (XML014750.IsNull()) return null;
            if (!optionBHXH.HasExportXML15) return null;

            return null;
        }


        /// <summary>
        /// XML14 is the follow-up appointment record; it needs the base section, its flag and a
        /// follow-up date on the registration.
        /// </summary>
        private QD130.XML14 gen4750_XML14()
        {
            if (XML014750.IsNull()) return null;
            if (!optionBHXH.HasExportXML14) return null;

            var ngaytaikham = TONG_HOP.psdangky_ngaytaikham.toDateTime();
            // A follow-up date that formats the same as DateTime.MinValue counts as not set, and
            // no XML14 is produced.
            if (ngaytaikham.toStringChuan() == DateTime.MinValue.toStringChuan()) return null;

            // Most fields are copied from the already built XML014750 so both sections agree. The
            // certificate number is makb, and the doctor code comes from the exam's staff member.
            var newResult = new QD130.XML14
            {
                MA_LK = TONG_HOP.MA_LK
            ,
                SO_GIAYHEN_KL = makb
            ,
                MA_CSKCB = TONG_HOP.MA_CSKCB
            ,
                HO_TEN = XML014750.HO_TEN
            ,
                NGAY_SINH = XML014750.NGAY_SINH
            ,
                GIOI_TINH = XML014750.GIOI_TINH.toVString()
            ,
                DIA_CHI = XML014750.DIA_CHI
            ,
                MA_THE_BHYT = XML014750.MA_THE_BHYT
            ,
                GT_THE_DEN = XML014750.GT_THE_DEN
            ,
                NGAY_VAO = XML014750.NGAY_VAO
            ,
                NGAY_VAO_NOI_TRU = XML014750.NGAY_VAO_NOI_TRU
            ,
                NGAY_RA = XML014750.NGAY_RA
            ,
                CHAN_DOAN_RV = XML014750.CHAN_DOAN_RV
            ,
                MA_BENH_CHINH = XML014750.MA_BENH_CHINH
            ,
                MA_BENH_KT = XML014750.MA_BENH_KT
            ,
                MA_BENH_YHCT = XML014750.MA_BENH_YHCT
            ,
                MA_DOITUONG_KCB = XML014750.MA_DOITUONG_KCB
            ,
                MA_BAC_SI = GetDmnhanvien_macc_hanhnghe_cv2348(TONG_HOP.khambenh_manv)
            ,
                MA_TTDV = XML014750.MA_TTDV

            ,
                NGAY_CT = TONG_HOP.psdangky_ngayinphieu.toStringChuan("yyyyMMdd")

            };
            // When the follow-up date has a time of day it is written as yyyyMMddHHmm. A midnight
            // value gets the literal 0800 appended instead, so the appointment reads as 08:00.
            newResult.NGAY_HEN_KL = TONG_HOP.psdangky_ngaytaikham.toStringChuan("yyyyMMdd" + (ngaytaikham.TimeOfDay != TimeSpan.Zero ? "HHmm" : "0800"));

            // With IsUse3176 the appointment is written through toYYYYMMdd instead.
            if (IsUse3176)
            {
                newResult.NGAY_HEN_KL = TONG_HOP.psdangky_ngaytaikham.toYYYYMMdd();
            }

            // mabn and makb are attached to the result after it is built.
            newResult.mabn = mabn;
            newResult.makb = makb;

            return newResult;

        }
    }
}
