/*
 * Fills the QD130 output records (the 4750 classes) from the source claim data (the EGD classes,
 * named 4210 here). ProcessCanLamSang sets a service row's performer codes, result time, machine
 * code and order-execution time. It draws on result rows from XML3_qryXML4, surgical-team and
 * machine lookups in PostgreSQL, and system settings. ProcessDONGIA_TYLE_VATTU overrides a supply
 * row's prices and payment rates. gen4750_XML02 maps every drug row and computes its amounts,
 * while gen4750_XML01 builds the summary record from TONG_HOP and helper methods. All of them
 * share the instance state TONG_HOP, mabn, makb, maba and optionBHXH, and ProcessCanLamSang also
 * reads XML014750.NGAY_RA.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Text;
using PELBETOR.Common;
using PELBETOR.Adapter.Common;
using PELBETOR.ClsPostgres;
using PELBETOR.Entity.Enum.BHXH;
using PELBETOR.Entity;
using PELBETOR.Entity.HosBHXH;
using PELBETOR.Entity.HosBHXH.QD130;
using PELBETOR.Entity.HosBHXH.QD130Enum;
using PELBETOR.Entity.Enum;
using PELBETOR.Entity.current;
using EGD = PELBETOR.Entity.HosBHXH.EGiamDinh;

namespace PELBETOR.Adapter.HosBHXH
{
    public partial class AGiamDinh
    {
        #region Process


        void ProcessCanLamSang(CHI_TIET_DVKT xml4750, EGD.CHI_TIET_DVKT xml4210)
        {
            // Performer taken from the order row, or else looked up from
            // chidinhcls_tinhtranglaymau; it is held apart from the row's field so the setting
            // read near the end can rebuild the final value.
            var NGUOI_THUC_HIEN_CLS = "";

            if (xml4210.chidinhcls_nguoi_thuc_hien.IsNotEmpty()) NGUOI_THUC_HIEN_CLS = xml4210.chidinhcls_nguoi_thuc_hien;
            else NGUOI_THUC_HIEN_CLS = GetDmnhanvien_macc_hanhnghe_cv2348(xml4210.chidinhcls_tinhtranglaymau);
          

            // Surgical-team codes, each added with a leading ";", used only in the final
            // setting-driven assembly.
            string phausNTH = "";
            // Performer codes taken from the result rows, kept for the same final assembly.
            string ekipNTH = "";

            var xml3_qryXml4 = XML3_qryXML4(xml4210);
            //xml3 ket qua cua hot can lam sang
            if (xml3_qryXml4.IsNotNullAndAny())
            {
                // Only non-supply rows (empty MA_VAT_TU) take values from the result rows:
                // performer codes of all matches, joined with ";" and without duplicates, plus the
                // first match's result time and machine code. Supply rows get empty strings for
                // all of these.
                xml4750.NGUOI_THUC_HIEN = string.IsNullOrEmpty(xml4750.MA_VAT_TU) ? xml3_qryXml4.Select(y => y.dmnhanvien_macc_hanhnghe_cv2348).Distinct().toJoin(";") : "";
                ekipNTH = string.IsNullOrEmpty(xml4750.MA_VAT_TU) ? xml4750.NGUOI_THUC_HIEN : "";
                xml4750.NGAY_KQ = string.IsNullOrEmpty(xml4750.MA_VAT_TU) ? xml3_qryXml4.First().NGAY_KQ : "";
                xml4750.MA_MAY = string.IsNullOrEmpty(xml4750.MA_VAT_TU) ? xml3_qryXml4.First().MA_MAY : "";
            }

            // The group code is wrapped in pipes so it matches whole entries only: MA_NHOM "13"
            // becomes "|13|", which is not found in "|1|2|3|", while "1" becomes "|1|" and is
            // found.
            if ("|1|2|3|".Contains(xml4750.MA_NHOM.addBothfixString("|")))
            {
                // For these groups the execution time is the sample time, and the order time is
                // used when no sample time exists.
                xml4750.NGAY_TH_YL = xml4210.chidinhcls_giolaymau.toYYYYMMddHHmm();
                if(xml4750.NGAY_TH_YL.IsEmpty()) xml4750.NGAY_TH_YL = xml4750.NGAY_YL;
            }

            // The result time is filled from the order row's result date only when nothing usable
            // came from the result rows.
            if (xml4750.NGAY_KQ.IsEmptyBHXHDate()) xml4750.NGAY_KQ = xml4210.chidinhcls_ngaykq.toYYYYMMddHHmm();
            // If there is still no performer, the code is looked up from the sampling field and
            // the execution time is replaced with the sampling date-time, overriding the value set
            // for groups 1 to 3.
            if (xml4750.NGUOI_THUC_HIEN.IsEmpty() && xml4210.chidinhcls_tinhtranglaymau.IsNotEmpty())
            {
                xml4750.NGUOI_THUC_HIEN = GetDmnhanvien_macc_hanhnghe_cv2348(xml4210.chidinhcls_tinhtranglaymau);
                xml4750.NGAY_TH_YL = xml4210.chidinhcls_ngaygiolaymau.toYYYYMMddHHmm();
            }
            // An explicit performer on the order row replaces every value chosen above.
            if (xml4210.chidinhcls_nguoi_thuc_hien.IsNotEmpty()) xml4750.NGUOI_THUC_HIEN = xml4210.chidinhcls_nguoi_thuc_hien;
            //phau thuat
            if (xml4210.idphauthuat.IsNotEmpty())
            {
                // Surgical times fill only fields that are still empty, so values from the result
                // rows or the sample time take precedence.
                if (xml4750.NGAY_YL.IsEmpty()) xml4750.NGAY_YL = xml4210.chidinhcls_ngaykcb.toStringChuan("yyyyMMddHHmm");
                if (xml4750.NGAY_TH_YL.IsEmpty()) xml4750.NGAY_TH_YL = xml4210.phauthuat_ngaygiobd.toStringChuan("yyyyMMddHHmm");
                if (xml4750.NGAY_KQ.IsEmpty()) xml4750.NGAY_KQ = xml4210.phauthuat_ngaygiokt.toStringChuan("yyyyMMddHHmm");
                if (xml4210.phauthuat_mamay.IsNotEmpty() && xml4750.MA_MAY.IsEmpty())
                {
                    // The local machine code is converted to its catalog code through
                    // current.dmmamay, but only when the result rows gave no machine code.
                    xml4750.MA_MAY = CmdPgSQL.GetString("SELECT mamay_byt FROM current.dmmamay WHERE mamay = " + xml4210.phauthuat_mamay.toPgVAR() + ";");
                }

                // Collects the surgical team's practice codes for this surgery, limited to the
                // current patient and visit; COALESCE turns a missing code into an empty string,
                // and empty entries are removed at the end of the method.
                var sql4ekip = @"";
                sql4ekip += @" SELECT DISTINCT COALESCE(nv.macc_hanhnghe_cv2348,'') AS macc_hanhnghe_cv2348 ";
                sql4ekip += @" FROM current.ekippt AS ek ";
                sql4ekip += @" INNER JOIN current.dmnhanvien AS nv ON nv.manv=ek.manv ";
                sql4ekip += @" WHERE id = " + xml4210.idphauthuat.toPgVAR() + " ";
                sql4ekip += @"  AND  mabn = " + mabn.toPgVAR() + " ";
                sql4ekip += @"  AND  makb = " + makb.toPgVAR() + " ";

                var ekip = CmdPgSQL.GetDataTable(sql4ekip);
                if (ekip.IsRowCountGreater0())
                {
                    var NGUOI_THUC_HIEN1 = ekip.AsEnumerable().Select(r => r["macc_hanhnghe_cv2348"].toVString()).Distinct().toJoin(";");
                    // Appended with a leading ";" even when the field was empty; the trim below
                    // removes the extra separator.
                    xml4750.NGUOI_THUC_HIEN += ";" + NGUOI_THUC_HIEN1;

                    phausNTH = phausNTH + ";" + NGUOI_THUC_HIEN1;
                }
            }

            xml4750.NGUOI_THUC_HIEN = xml4750.NGUOI_THUC_HIEN.trimStartEndForce(";");
            

            // Groups 8 and 18 take the surgery start time, or else the sample time, and replace
            // the execution time only when one of these exists.
            if (@"|8|18|".forceContains(xml4750.MA_NHOM.addBothfixString("|")))
            {
                var ngay8_18 = xml4210.phauthuat_ngaygiobd.toStringChuanWithEmptyWhenNullDB("yyyyMMddHHmm");
                if (ngay8_18.IsEmpty()) ngay8_18 = xml4210.chidinhcls_giolaymau.toStringChuanWithEmptyWhenNullDB("yyyyMMddHHmm");
                if (ngay8_18.IsNotEmpty()) xml4750.NGAY_TH_YL = ngay8_18;
            }
            
            if (xml4750.NGAY_TH_YL.IsEmpty()) xml4750.NGAY_TH_YL = xml4750.NGAY_YL;

            // When the execution time equals the order time and the option asks for it, a duration
            // is added. It comes from the service catalog, then the service type, then the option
            // value, using the first one above zero. For example, an order at 10:00 with 15
            // minutes gives 10:15.
            if (xml4750.NGAY_TH_YL == xml4750.NGAY_YL && optionBHXH.XML03_NGAY_TH_YL_AUTO == XML03_NGAY_TH_YL_AUTO.OBJECT_OR_OPTION)
            {
                var time = xml4210.dmcls_sophutthuchienylenh;
                if(time <=0) time = xml4210.dmloaicls_sophutthuchienylenh;
                if(time <=0) time = optionBHXH.XML03_NGAY_TH_YL_SOPHUT.toDecimalForce0();
                if (time > 0)
                {
                    xml4750.NGAY_TH_YL = xml4750.NGAY_TH_YL.toDateTime("yyyyMMddHHmm").AddMinutes(time.toDouble()).toYYYYMMddHHmm();
                }
            }

            xml4750.MA_BAC_SI = xml4210.chidinhcls_MA_BAC_SI;
            xml4750.GOI_VTYT = xml4750.MA_VAT_TU.IsNotEmpty() && xml4750.MA_DICH_VU.IsNotEmpty() ? "G1" : "";
            xml4750.mahh = xml4210.mahh;
            xml4750.MA_BENH_YHCT = xml4210.mayhct;
            // Both values are yyyyMMddHHmm strings, so comparing them as numbers follows time
            // order; an execution time after the summary's discharge time falls back to the order
            // time.
            if (xml4750.NGAY_TH_YL.toDecimalForce0() > XML014750.NGAY_RA.toDecimalForce0())
            {
                xml4750.NGAY_TH_YL = xml4750.NGAY_YL;
            }

            // Setting "0" combines the order-row performer (or the result-row performers when it
            // is empty) with the surgical team; setting "1" combines all three sources; any other
            // value keeps the performer built above.
            var nguoi_thuc_hien = HisSystemObj.FindGiaTriSYSSring("xml130.bang3.nguoi_thuc_hien");
            if (nguoi_thuc_hien == "0")
            {
                if (NGUOI_THUC_HIEN_CLS.IsEmpty()) xml4750.NGUOI_THUC_HIEN = ekipNTH + ";" + phausNTH;
                else xml4750.NGUOI_THUC_HIEN = NGUOI_THUC_HIEN_CLS + ";" + phausNTH;

            }
            else if (nguoi_thuc_hien == "1")
            {
                xml4750.NGUOI_THUC_HIEN = NGUOI_THUC_HIEN_CLS + ";" + phausNTH + ";" + ekipNTH;
            }
            // Joining with ";" can leave empty or repeated entries, for example "A;;A"; empty
            // entries are dropped and repeats removed, so no stray separator remains.
            if (xml4750.NGUOI_THUC_HIEN.Contains(";"))
                xml4750.NGUOI_THUC_HIEN = xml4750.NGUOI_THUC_HIEN.Split(';').Where(x => x.IsNotEmpty()).Distinct().toJoin(";");
        }

        /// <summary>
        /// Applies only to rows with a positive insurance price and dmthuoc_stent equal to 0, and
        /// returns true only when it has set the prices and rates.
        /// </summary>
        bool ProcessDONGIA_TYLE_VATTU(CHI_TIET_DVKT xml4750, EGD.CHI_TIET_DVKT xml4210)
        {
            if (xml4210.pshdxn_giabhyt > 0 && xml4210.dmthuoc_stent == 0)
            {

                // Both unit prices are rounded to 3 decimals; when the option is YES the hospital
                // price is replaced by the insurance price.
                xml4750.DON_GIA_BV = xml4210.dongiabv.toRound(3);
                xml4750.DON_GIA_BH = xml4210.pshdxn_giabhyt.toRound(3);

                //neu chon don_gia_bv = don_gia_bh
                if (optionBHXH.XML03_DON_GIA_BV_IS_DON_GIA_BH == XML03_DON_GIA_BV_IS_DON_GIA_BH.YES)
                {
                    xml4750.DON_GIA_BV = xml4750.DON_GIA_BH;
                }
                xml4750.TYLE_TT_BH = (100).toVString();
                xml4750.TYLE_TT_DV = (100).toVString();
                return true;
            }
            return false;
        }


        CHITIEU_CHITIET_THUOC gen4750_XML02()
        {
            // Returns null when XML02 export is off or there are no drug rows, so no empty drug
            // list is produced.
            if (!optionBHXH.HasExportXML02) return null;
            if (DSACH_CHI_TIET_THUOC.IsNull()) return null;
            if (DSACH_CHI_TIET_THUOC.CHI_TIET_THUOC.IsNullOrNotAny()) return null;

            var rs = new CHITIEU_CHITIET_THUOC();
            rs.DSACH_CHI_TIET_THUOC.CHI_TIET_THUOC = DSACH_CHI_TIET_THUOC.CHI_TIET_THUOC.Select(xml4210 =>
            {
                // The constructor copies the source row; the lines below override or add fields
                // for the output format.
                var xml4750 = new CHI_TIET_THUOC(xml4210);
                xml4750.MA_PP_CHEBIEN = xml4210.dmthuoc_ma_pp_chebien;
                xml4750.CACH_DUNG = xml4210.pshdxn_cachuong.AddCDDATAIfNotExistAndNeeds();
                xml4750.TYLE_TT_BH = ((int)xml4210.TYLE_TT).ToString("n0");
                xml4750.NGUON_CTRA = "1";
                xml4750.DANG_BAO_CHE = xml4210.dmtoathuoc_dangbc;

                #region CODE DUONG DON GIA
                // Applies only to positive-price, non-stent drugs with PHAM_VI 1 whose catalog
                // payment rate is 100; these take the insurance price as unit price and a rate of
                // "100".
                if (xml4210.pshdxn_giabhyt > 0 && xml4210.dmthuoc_stent == 0 && xml4210.PHAM_VI == 1)
                {
                    bool isUPrice = false;
                    if (xml4210.dmthuoc_tyle_tt == 100)
                    {

                        xml4750.DON_GIA = xml4210.pshdxn_giabhyt.toRound(3);
                        xml4750.TYLE_TT_BH = (100).toVString();
                        isUPrice = true;
                    }
                    if (isUPrice)
                    {
                        xml4750.THANH_TIEN_BV = (xml4750.SO_LUONG * xml4750.DON_GIA / 100).toRound();

                        if (xml4210.PHAM_VI == (int)PHAM_VI.SALE)
                            xml4750.THANH_TIEN_BH = 0;
                        else xml4750.THANH_TIEN_BH = (xml4750.SO_LUONG * xml4750.DON_GIA * xml4750.TYLE_TT_BH.toDecimal() / 100).toRound();
                        // The insurance payment is the insured amount times the coverage
                        // percentage: 200000 at MUC_HUONG 80 gives 160000, leaving 40000 as the
                        // patient's co-payment.
                        xml4750.T_BHTT = xml4750.THANH_TIEN_BH * xml4750.MUC_HUONG.toDecimalForce0() * 0.01M;

                        xml4750.T_BNCCT = xml4750.THANH_TIEN_BH - xml4750.T_BHTT;
                        xml4750.T_BNTT = xml4750.THANH_TIEN_BV - xml4750.THANH_TIEN_BH;
                    }
                }
                #endregion
                // Recomputed for every row from quantity and unit price: 2 × 15000 gives 30000,
                // and at a rate of 80 the insured amount is 24000. Sale-scope rows get an insured
                // amount of 0.
                xml4750.THANH_TIEN_BV = (xml4750.SO_LUONG * xml4750.DON_GIA).toRound();
                if (xml4210.PHAM_VI == (int)PHAM_VI.SALE)
                    xml4750.THANH_TIEN_BH = 0;
                else xml4750.THANH_TIEN_BH = (xml4750.SO_LUONG * xml4750.DON_GIA * xml4750.TYLE_TT_BH.toDecimal() / 100).toRound();
                xml4750.T_NGUONKHAC_CL = xml4750.T_NGUONKHAC;
                xml4750.THANH_TIEN_BH = xml4750.THANH_TIEN_BH.toRound();
                xml4750.THANH_TIEN_BV = xml4750.THANH_TIEN_BV.toRound();
                xml4750.T_NGUONKHAC_NSNN = xml4750.T_NGUONKHAC_NSNN.toRound();
                xml4750.T_NGUONKHAC_VTNN = xml4750.T_NGUONKHAC_VTNN.toRound();
                xml4750.T_NGUONKHAC_VTTN = xml4750.T_NGUONKHAC_VTTN.toRound();
                xml4750.T_NGUONKHAC_CL = xml4750.T_NGUONKHAC_CL.toRound();
                xml4750.T_NGUONKHAC = xml4750.T_NGUONKHAC.toRound();
                xml4750.T_BNTT = xml4750.T_BNTT.toRound();
                xml4750.T_BNCCT = xml4750.T_BNCCT.toRound();
                xml4750.T_BHTT = xml4750.T_BHTT.toRound();
                xml4750.TT_THAU = xml4210.dmthuoc_tt_thau4750;

                // The patient pays hospital amount minus insured amount, reduced by other-source
                // funding but never below zero: 30000 − 24000 = 6000, and other sources of 10000
                // bring it to 0.
                xml4750.T_BNTT = xml4750.THANH_TIEN_BV - xml4750.THANH_TIEN_BH;
                if (xml4750.T_NGUONKHAC > 0)
                {
                    if (xml4750.T_NGUONKHAC < xml4750.T_BNTT) xml4750.T_BNTT = xml4750.T_BNTT - xml4750.T_NGUONKHAC;
                    else xml4750.T_BNTT = 0;
                }
                xml4750.T_BNTT = xml4750.T_BNTT.toRound();//lam tron lan nua theo XML
                // The rate is stored as a whole-number string after rounding to 0 decimals.
                xml4750.TYLE_TT_BH = xml4750.TYLE_TT_BH.toDecimalForce0().toRound(0).toVString();
                xml4750.SO_LUONG = xml4750.SO_LUONG.toRound(3);
                xml4750.DON_GIA = xml4750.DON_GIA.toRound(3);

                xml4750.sohd = xml4210.thuoc_sohd;
                xml4750.sdnguonkhac = xml4210.sdnguonkhac;
                xml4750.mahh = xml4210.mahh;
                // Rows without an execution time use the order time.
                if (xml4750.NGAY_TH_YL.IsEmpty())
                {
                    xml4750.NGAY_TH_YL = xml4750.NGAY_YL;
                }
                return xml4750;
            }).ToList();

            return rs;
        }

        TONG_HOP gen4750_XML01()
        {
            // Starts from a copy of the source summary; the lines below replace or add fields in
            // the output format.
            var xml01 = new TONG_HOP(TONG_HOP);
            xml01.SO_CCCD = TONG_HOP.dmbenhnhan_cmnd;
            xml01.MAXA_CU_TRU = TONG_HOP.dmxa_ma_lienthong;
            xml01.MAHUYEN_CU_TRU = TONG_HOP.dmhuyen_ma_lienthong;
            xml01.MATINH_CU_TRU = TONG_HOP.dmtinh_ma_lienthong;
            xml01.MA_LOAI_KCB = XML4750_MA_LOAI_KCB();
            xml01.NGAY_SINH = XML4750_NGAY_SINH();
            xml01.MA_DOITUONG_KCB = XML4750_MA_DOITUONG_KCB();
            xml01.MA_HSBA = makb;
            xml01.MA_TTDV = HisSystemObj.FindGiaTriSYSSring("ma_ttdv");
            xml01.DIEN_THOAI = TONG_HOP.dmbenhnhan_dienthoai;

            xml01.MA_THE_BHYT = TONG_HOP.MA_THE;
            xml01.MA_DKBD = TONG_HOP.MA_DKBD;
            xml01.NGAY_MIEN_CCT = TONG_HOP.MIEN_CUNG_CT;
            xml01.LY_DO_VV = XML4750_LY_DO_VV();
            xml01.MA_LY_DO_VNT = "";
            xml01.CHAN_DOAN_VAO = XML4750_CHAN_DOAN_VAO();
            xml01.CHAN_DOAN_RV = TONG_HOP.TEN_BENH;
            xml01.MA_BENH_CHINH = TONG_HOP.MA_BENH;
            xml01.MA_BENH_KT = TONG_HOP.MA_BENHKHAC;
            xml01.MA_BENH_YHCT = TONG_HOP.mayhct;
            xml01.MA_PTTT_QT = XML4750_MA_PTTT_QT();
            xml01.MA_NOI_DI = XML4750_MA_NOI_DI();
            xml01.MA_NOI_DEN = TONG_HOP.mabvchuyendi;
            xml01.MA_TAI_NAN = XML4750_MA_TAI_NAN();
            // NGAY_VAO is set only when the registration date is not the database's null-date
            // value.
            if (!TONG_HOP.psdangky_ngaydk.IsNullDateInDB())
            {
                xml01.NGAY_VAO = TONG_HOP.psdangky_ngaydk.toStringChuan("yyyyMMddHHmm");
            }
            xml01.NGAY_VAO_NOI_TRU = XML4750_NGAY_VAO_NOI_TRU();
            xml01.GIAY_CHUYEN_TUYEN = XML4750_GIAY_CHUYEN_TUYEN();
            xml01.SO_NGAY_DTRI = XML4750_SO_NGAY_DTRI();
            xml01.KET_QUA_DTRI = XML4750_KET_QUA_DTRI();
            xml01.MA_LOAI_RV = TONG_HOP.TINH_TRANG_RV.toVString();
            // A value of 0 or more from dmxutri_ma4750 replaces the discharge type taken from
            // TINH_TRANG_RV.
            if (TONG_HOP.dmxutri_ma4750 > -1) xml01.MA_LOAI_RV = TONG_HOP.dmxutri_ma4750.toVString();
            xml01.NGAY_TTOAN = TONG_HOP.NGAY_RA.toVString();
            if (TONG_HOP.ngay5nam.HasValue) xml01.NAM_NAM_LIEN_TUC = TONG_HOP.ngay5nam.toStringChuan("yyyyMMdd");
            if (TONG_HOP.psdangky_ngaytaikham.HasValue) xml01.NGAY_TAI_KHAM = TONG_HOP.psdangky_ngaytaikham.toStringChuan("yyyyMMdd");

            xml01.T_TONGCHI_BH = 0;
            xml01.T_TONGCHI_BV = 0;
            xml01.CAN_NANG_CON = "";
            // For inpatient records, the weights of the mother's non-deleted newborn rows with
            // loaitt 0 are read, each rounded to a whole number and joined with ";".
            if (loaiHSKCB == v_LoaiHoSoKCB.NOITRU)
            {
                var sql = @"";
                sql += @" SELECT  ";
                sql += @"         ROUND((CAST(COALESCE(ttcon.cannang,0) AS decimal)*1),0)||'' AS CAN_NANG_CON,";
                sql += @"         '' AS chuan_sql ";
                sql += @" FROM current.ttcon AS ttcon ";
                sql += @" WHERE   ttcon.xoa  = 0 ";
                sql += @"     AND ttcon.mabnme = " + mabn.toPgVAR();
                sql += @"     AND ttcon.makbme = " + makb.toPgVAR();
                sql += @"     AND ttcon.mabame = " + maba.toPgVAR();
                sql += @"     AND COALESCE(ttcon.loaitt,0) = 0 ";
                sql += @" ; ";
                var data = CmdPgSQL.GetDataTable(sql);
                if (data.IsRowCountGreater0())
                {
                    xml01.CAN_NANG_CON = data.AsEnumerable().Select(r => r["CAN_NANG_CON"].toVString()).toJoin(";");
                }
            }

            // When ttcon_loaitt is 0 the newborn weights are cleared, even if filled just above,
            // and CAN_NANG is divided by 1000 and rounded to 2 decimals, so 3200 becomes 3.2.
            if (TONG_HOP.ttcon_loaitt == 0)
            {
                xml01.CAN_NANG_CON = ""; //theo qdinh 3176 sua vao 01/11/2023
                xml01.CAN_NANG = ((xml01.CAN_NANG.toDecimalForce0() / 1000).toRound(2)).toVString();
            }
            xml01.NHOM_MAU = TONG_HOP.dmbenhnhan_nhommau;

            // The three residence codes are replaced together, and only when a ward code exists,
            // so the ward, district and province codes stay consistent.
            if (TONG_HOP.dmxa4750_maxa.IsNotEmpty())
            {
                xml01.MAXA_CU_TRU = TONG_HOP.dmxa4750_maxa;
                xml01.MAHUYEN_CU_TRU = TONG_HOP.dmxa4750_mahuyen;
                xml01.MATINH_CU_TRU = TONG_HOP.dmxa4750_matinh;
            }
            xml01.T_NGUONKHAC = xml01.T_NGUONKHAC.toRound(2);
            xml01.T_BNTT = xml01.T_BNTT.toRound(2);
            xml01.T_BNCCT = xml01.T_BNCCT.toRound(2);
            xml01.T_BHTT = xml01.T_BHTT.toRound(2);

            // Empty nationality, ethnicity and occupation codes receive fixed default codes.
            if (xml01.MA_QUOCTICH.IsEmpty()) xml01.MA_QUOCTICH = "000";
            if (xml01.MA_DANTOC.IsEmpty()) xml01.MA_DANTOC = "56";
            if (xml01.MA_NGHE_NGHIEP.IsEmpty()) xml01.MA_NGHE_NGHIEP = "00000";

            // Multiple secondary diagnosis codes are passed through LimitDiseaseCodes.
            if (xml01.MA_BENH_KT.Contains(";")) xml01.MA_BENH_KT = LimitDiseaseCodes(xml01.MA_BENH_KT);

            xml01.LY_DO_VNT = XML4750_LY_DO_VNT();
            xml01.PP_DIEU_TRI = XML4750_PP_DIEU_TRI();
            // Needs MA_LOAI_KCB, so it has to run after that field is set.
            xml01.NGAY_RA = XML4750_NGAY_RA(xml01.MA_LOAI_KCB);

            #region [MA_KHOA]
            // Medical-record types use treatment history ordered by ngaygio, and other types use
            // visits ordered by ngaykcb. The department codes are appended to MA_KHOA, then empty
            // entries and repeats are removed, keeping first-seen order. For example, "K01" plus
            // "K01;K02" gives "K01;K02".
            IEnumerable<string> listKhoaCheckTaiChinh = null;
            if (loaiHSKCBIsBA() && TONG_HOP.Qtdieutris.IsNotNullAndAny())
            {
                listKhoaCheckTaiChinh = TONG_HOP.Qtdieutris.OrderBy(x => x.ngaygio).Select(x => x.ma_khoa_cv2348);
            }
            else if (!loaiHSKCBIsBA() && TONG_HOP.Khambenhs.IsNotNullAndAny())
            {
                listKhoaCheckTaiChinh = TONG_HOP.Khambenhs.OrderBy(x => x.ngaykcb).Select(x => x.ma_khoa_cv2348);
            }
            if (listKhoaCheckTaiChinh.IsNotNullAndAny()) xml01.MA_KHOA = xml01.MA_KHOA + ";" + listKhoaCheckTaiChinh.toJoin(";");
            if (xml01.MA_KHOA.Contains(";")) xml01.MA_KHOA = xml01.MA_KHOA.split(";").Where(x => x.IsNotEmpty()).Distinct().toJoin(";");
            #endregion

            if (IsUse3176 && TONG_HOP.chieucao > 0)
            {
                // Under IsUse3176, height is multiplied by 100 and stored as an integer, so 1.65
                // becomes "165".
                xml01.DU_PHONG = (TONG_HOP.chieucao * 100).toInt16().toVString();
            }

            return xml01;
        }
        #endregion
        #region Helper4QD4750
        /// <summary>
        /// When dmbenhnhan_namsinh is 1, only the year is kept, followed by eight zeros; otherwise
        /// the output is year, month and day followed by "0000", so both forms are 12 characters
        /// long.
        /// </summary>
        string XML4750_NGAY_SINH()
        {
            var namsinh = TONG_HOP.dmbenhnhan_namsinh.toDecimalForce0();
            if (namsinh == 1) return TONG_HOP.dmbenhnhan_ngaysinh.toStringChuan("yyyy00000000");
            return TONG_HOP.dmbenhnhan_ngaysinh.toStringChuan("yyyyMMdd0000");
        }

        #endregion

    }
}
