/*
 * Builds the QD130 XML05, XML04 and XML03 tables from the source lists held on AGiamDinh. Each
 * generator returns null when its export option is off or its source list is null or empty. XML04
 * depends on the service lines in TONG_HOP: a result is kept only if at least one line matches it
 * by code and order time, and the first match supplies MA_BS_DOC_KQ and any missing NGAY_KQ. XML03
 * maps each service line and then runs ProcessMoney, which fills prices, rates and amounts in a
 * fixed sequence where later branches overwrite earlier ones. gen4750_XML04 replaces
 * DSACH_CHI_TIET_CLS.CHI_TIET_CLS with its filtered list, so later readers of that list see only
 * matched results.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using PELBETOR.Entity.Enum.BHXH;
using PELBETOR.Entity.HosBHXH;
using PELBETOR.Entity.HosBHXH.EGiamDinh;
using EntityQD130 = PELBETOR.Entity.HosBHXH.QD130;
using PELBETOR.Adapter.Common;
using PELBETOR.Common;
using PELBETOR.Common.Gas;

namespace PELBETOR.Adapter.HosBHXH
{
    public partial class AGiamDinh
    {
        #region QD130 - XML05
        private EntityQD130.CHITIEU_CHITIET_DIENBIENLAMSANG gen4750_XML05()
        {
            if (!optionBHXH.HasExportXML05) return null;
            if (DSACH_CHI_TIET_DIEN_BIEN_BENH.IsNull()) return null;
            if (Lamdba.IsNullOrNotAny(this.DSACH_CHI_TIET_DIEN_BIEN_BENH.CHI_TIET_DIEN_BIEN_BENH)) return null;
            EntityQD130.CHITIEU_CHITIET_DIENBIENLAMSANG xml5 = new EntityQD130.CHITIEU_CHITIET_DIENBIENLAMSANG();
            // Each entry is copied with NGAY_YL as THOI_DIEM_DBLS and then sorted by it. STT is
            // assigned in the second Select, after OrderBy, so numbering follows sorted order:
            // entries given as B then A, with A earlier, get STT "1" for A and "2" for B.
            xml5.DSACH_CHI_TIET_DIEN_BIEN_BENH.CHI_TIET_DIEN_BIEN_BENH = this.DSACH_CHI_TIET_DIEN_BIEN_BENH.CHI_TIET_DIEN_BIEN_BENH
                .Select(x =>
                    new EntityQD130.CHI_TIET_DIEN_BIEN_BENH(x)
                    {
                        DIEN_BIEN_LS = x.DIEN_BIEN_LS,
                        PHAU_THUAT = x.PHAU_THUAT,
                        HOI_CHAN = x.HOI_CHAN,
                        THOI_DIEM_DBLS = x.NGAY_YL,
                    })
                .OrderBy(x => x.THOI_DIEM_DBLS)
                .Select((x, index) => { x.STT = (index + 1).ToString(); return x; })
                .ToList();
            return xml5;
        }
        #endregion
        #region QD130 - XML04
        /// <summary>
        /// Matches service line x to result xml04. The code must match by MA_DICH_VU
        /// (case-insensitive) or by macls. The order time must also match pg_ngayyl, either as
        /// NGAY_YL or as chidinhcls_ngaykcb formatted yyyyMMddHHmm.
        /// </summary>
        private bool ConditionQueryXML04ByXML03(CHI_TIET_CLS xml04, CHI_TIET_DVKT x,
            v_LoadDataFor vLoadDataForDT)
        {
            // A result that carries lorrinor matches every service line, so the date, code and scope
            // checks below are skipped for it.
            if (xml04.lorrinor.IsNotEmpty()) return true;
            var result = x.MA_DICH_VU.EqualsIgnoreCase(xml04.MA_DICH_VU) || x.macls == xml04.dmcls_macls;
            result = result && (x.NGAY_YL.EqualsIgnoreCase(xml04.pg_ngayyl) || x.chidinhcls_ngaykcb.toStringChuan("yyyyMMddHHmm") == xml04.pg_ngayyl);
            // The scope filter depends on the caller's load mode: PTTT keeps only lines with
            // PHAM_VI 1, THUAT keeps every other PHAM_VI value, and any other mode applies no
            // scope check.
            if (vLoadDataForDT == v_LoadDataFor.PTTT)
            {
                return result && x.PHAM_VI == 1;
            }
            if (vLoadDataForDT == v_LoadDataFor.THUAT)
            {
                return result && x.PHAM_VI != 1;
            }
            return result;
        }

        /// <summary>
        /// Returns null rather than an empty sequence when TONG_HOP has no service lines, so
        /// callers test with IsNotNullAndAny. The query is deferred and re-runs the match on each
        /// enumeration, and gen4750_XML04 enumerates it twice per result: once to filter and once
        /// to pick the first match.
        /// </summary>
        private IEnumerable<CHI_TIET_DVKT> XML04_qryXML03(CHI_TIET_CLS xml04, v_LoadDataFor vLoadDataForDT)
        {
            if (TONG_HOP.dsach_chi_tiet_dvkt.IsNull()) return null;
            if (Lamdba.IsNullOrNotAny(TONG_HOP.dsach_chi_tiet_dvkt.CHI_TIET_DVKT)) return null;
            var result = TONG_HOP.dsach_chi_tiet_dvkt.CHI_TIET_DVKT
                .Where(x => ConditionQueryXML04ByXML03(xml04,x,vLoadDataForDT));
            return result;
        }

        private EntityQD130.CHITIEU_CHITIET_DICHVUCANLAMSANG gen4750_XML04(v_LoadDataFor vLoadDataForDT)
        {
            if (!optionBHXH.HasExportXML04) return null;
            if (DSACH_CHI_TIET_CLS.IsNull()) return null;
            if (Lamdba.IsNullOrNotAny(DSACH_CHI_TIET_CLS.CHI_TIET_CLS)) return null;
            // Overwrites the shared result list in place, dropping every result without a matching
            // service line; if all are dropped, the next check returns null.
            DSACH_CHI_TIET_CLS.CHI_TIET_CLS = DSACH_CHI_TIET_CLS.CHI_TIET_CLS.Where(x =>
                    Lamdba.IsNotNullAndAny(XML04_qryXML03(x, vLoadDataForDT)))
                .ToList();
            if (Lamdba.IsNullOrNotAny(DSACH_CHI_TIET_CLS.CHI_TIET_CLS)) return null;
            EntityQD130.CHITIEU_CHITIET_DICHVUCANLAMSANG xml4 = new EntityQD130.CHITIEU_CHITIET_DICHVUCANLAMSANG();
            xml4.DSACH_CHI_TIET_CLS.CHI_TIET_CLS = DSACH_CHI_TIET_CLS.CHI_TIET_CLS
                .Select(x =>
                {
                    EntityQD130.XML4 xml4750 = new EntityQD130.XML4(x);
                    xml4750.DON_VI_DO = x.DON_VI_DO;
                    xml4750.MA_BS_DOC_KQ = "";
                    CHI_TIET_DVKT xml4210 = null;
                    var xmls = XML04_qryXML03(x, vLoadDataForDT);
                    if (Lamdba.IsNotNullAndAny(xmls))
                    {
                        // Only the first matching line, in TONG_HOP order, supplies the doctor
                        // code and the result date.
                        xml4210 = xmls.First();
                        xml4750.MA_BS_DOC_KQ = xml4210.MA_BAC_SI;
                        // A result date that is empty, or equal to DateTime.MinValue in
                        // yyyyMMddHHmm form, counts as missing. It is then taken from the line's
                        // chidinhcls_ngaykq, or left empty when that is also DateTime.MinValue.
                        if (xml4750.NGAY_KQ.IsEmpty() || xml4750.NGAY_KQ == DateTime.MinValue.toStringChuan("yyyyMMddHHmm"))
                        {
                            if (xml4210.chidinhcls_ngaykq.toDateTime() == DateTime.MinValue)
                                xml4750.NGAY_KQ = "";
                            else
                                xml4750.NGAY_KQ = xml4210.chidinhcls_ngaykq.toStringChuan("yyyyMMddHHmm");
                        }
                    }
                    xml4750.DU_PHONG = "";
                    xml4750.ngaykcb = x.pg_ngaykcb;
                    xml4750.macls = x.dmcls_macls;
                    // This tests the instance field vLoadDataFor, not the vLoadDataForDT
                    // parameter. In VTYT_Form4506 mode, or when IsBenhNhanHIVKhamThuong is set,
                    // each value that is empty after RemoveCDDATA falls back to the catalogue
                    // code, unit or name.
                    if (vLoadDataFor == v_LoadDataFor.VTYT_Form4506 || IsBenhNhanHIVKhamThuong)
                    {
                        if (xml4750.MA_CHI_SO.RemoveCDDATA().IsEmpty()) xml4750.MA_CHI_SO = x.dmcls_macls;
                        if (xml4750.DON_VI_DO.RemoveCDDATA().IsEmpty()) xml4750.DON_VI_DO = x.dmcls_dvt;
                        if (xml4750.TEN_CHI_SO.RemoveCDDATA().IsEmpty()) xml4750.TEN_CHI_SO = x.dmcls_tencls;
                    }

                    // MA_BS_DOC_KQ ends as the result's own dmnhanvien_macc_hanhnghe_cv2348,
                    // replaced by the matched line's ekippt_MA_BAC_SI when that line has an
                    // idphauthuat. xml4210 stays null when nothing matched, hence the IsNotNull
                    // guard.
                    xml4750.MA_BS_DOC_KQ = x.dmnhanvien_macc_hanhnghe_cv2348;
                    if (xml4210.IsNotNull() && xml4210.idphauthuat.IsNotEmpty())
                    {
                        xml4750.MA_BS_DOC_KQ = xml4210.ekippt_MA_BAC_SI;
                    }
                    return xml4750;
                })
                .ToList();
            return xml4;
        }
        #endregion
        #region QD130 - XML03
        /// <summary>
        /// Finds the results for a service line whose code matches by MA_DICH_VU or macls. It first
        /// requires the same visit time via toStringTimeChuan, and only when that finds nothing
        /// falls back to matching pg_ngayyl with NGAY_YL. Returns null when TONG_HOP has no result
        /// list.
        /// </summary>
        private IEnumerable<CHI_TIET_CLS> XML3_qryXML4(CHI_TIET_DVKT xml3)
        {
            if (TONG_HOP.dsach_chi_tiet_cls.IsNull()) return null;
            if (Lamdba.IsNullOrNotAny(TONG_HOP.dsach_chi_tiet_cls.CHI_TIET_CLS)) return null;

            var xmls = TONG_HOP.dsach_chi_tiet_cls.CHI_TIET_CLS.Where(x =>
                (x.MA_DICH_VU.EqualsIgnoreCase(xml3.MA_DICH_VU) || x.dmcls_macls.EqualsIgnoreCase(xml3.macls))
                && x.pg_ngaykcb.toStringTimeChuan() == xml3.chidinhcls_ngaykcb.toStringTimeChuan()
            );
            if(xmls.Any()) return xmls;
            xmls = TONG_HOP.dsach_chi_tiet_cls.CHI_TIET_CLS.Where(x =>
                (x.MA_DICH_VU.EqualsIgnoreCase(xml3.MA_DICH_VU) || x.dmcls_macls.EqualsIgnoreCase(xml3.macls))
                && x.pg_ngayyl.EqualsIgnoreCase(xml3.NGAY_YL)
            );
            return xmls;
        }
        private EntityQD130.CHITIEU_CHITIET_DVKT_VTYT gen4750_XML03()
        {
            if (!optionBHXH.HasExportXML03) return null;
            if (DSACH_CHI_TIET_DVKT.IsNull()) return null;
            if (Lamdba.IsNullOrNotAny(DSACH_CHI_TIET_DVKT.CHI_TIET_DVKT)) return null;

            EntityQD130.CHITIEU_CHITIET_DVKT_VTYT xml3 = new EntityQD130.CHITIEU_CHITIET_DVKT_VTYT();
            xml3.DSACH_CHI_TIET_DVKT.CHI_TIET_DVKT = DSACH_CHI_TIET_DVKT.CHI_TIET_DVKT
                .Select(xml4210 =>
                {
                    EntityQD130.CHI_TIET_DVKT xml4750 = new EntityQD130.CHI_TIET_DVKT(xml4210);
                    // The int cast truncates TYLE_TT before formatting, so 87.6 becomes "87". Both
                    // rates start equal, and ProcessMoney may later change either one.
                    xml4750.TYLE_TT_BH = ((int)xml4210.TYLE_TT).ToString("n0");
                    xml4750.TYLE_TT_DV = ((int)xml4210.TYLE_TT).ToString("n0");
                    ProcessMoney(xml4750, xml4210);
                    ProcessCanLamSang(xml4750, xml4210);
                    xml4750.PP_VO_CAM = xml4210.dmppvc_ma4750;
                    // Group 12 lines take MA_XANG_DAU from the catalogue and fall back to the
                    // system setting ma_xang_dau when that is blank.
                    if (xml4750.MA_NHOM == "12")
                    {
                        xml4750.MA_XANG_DAU = xml4210.dmcls_ma_xang_dau;
                        if (xml4750.MA_XANG_DAU.IsEmpty())
                        {
                            xml4750.MA_XANG_DAU =
                                PELBETOR.Adapter.Common.HisSystemObj.FindGiaTriSYSSring("ma_xang_dau");
                        }
                    }
                    xml4750.sdnguonkhac = xml4210.sdnguonkhac;
                    return xml4750;
                })
                .ToList();
            return xml3;
        }

        /// <summary>
        /// Later stages overwrite earlier ones, so the last branch whose condition holds decides
        /// DON_GIA_BH, the rates and THANH_TIEN_BH. T_BNTT is always derived at the end from the
        /// final totals.
        /// </summary>
        private void ProcessMoney(EntityQD130.CHI_TIET_DVKT xml4750, CHI_TIET_DVKT xml4210)
        {
            var isDoneGiaTyLe = false;
            xml4750.DON_GIA_BH = xml4210.DON_GIA.toRound(3);
            xml4750.DON_GIA_BV = xml4210.dongiabv.toRound(3);
            // Both branches call ProcessDONGIA_TYLE_VATTU; the option only decides whether the
            // hospital price is first replaced by the insurer price.
            if (optionBHXH.XML03_DON_GIA_BV_IS_DON_GIA_BH == XML03_DON_GIA_BV_IS_DON_GIA_BH.IS)
            {
                xml4750.DON_GIA_BV = xml4750.DON_GIA_BH;
                isDoneGiaTyLe = ProcessDONGIA_TYLE_VATTU(xml4750, xml4210);
            }
            else
            {
                //Nếu don_gia là giá đã có tỷ lệ thì nhân thêm vào.
                isDoneGiaTyLe = ProcessDONGIA_TYLE_VATTU(xml4750, xml4210);
            }
            // The hospital price is never left below the insurer price: a BV price of 90 with a BH
            // price of 100 becomes 100.
            if (xml4750.DON_GIA_BV < xml4750.DON_GIA_BH) xml4750.DON_GIA_BV = xml4750.DON_GIA_BH;
            
            #region check is done
            // Example: quantity 2, BV price 100,000, TYLE_TT_DV 50 gives 100,000; BH price 80,000
            // with TYLE_TT_BH 100 gives 80,000; MUC_HUONG 80 then gives T_BHTT 64,000 and T_BNCCT
            // 16,000. Within this method, T_BHTT and T_BNCCT are set only here, while both totals
            // are recomputed below.
            if (isDoneGiaTyLe)
            {
                //Nhập vật tư
                xml4750.THANH_TIEN_BV = (xml4750.SO_LUONG* xml4750.DON_GIA_BV* xml4750.TYLE_TT_DV.toDecimal()/100)
                    .toRound(2);
                if (xml4210.PHAM_VI == 2)
                    xml4750.THANH_TIEN_BH = 0;
                else
                    xml4750.THANH_TIEN_BH = (xml4750.SO_LUONG * xml4750.DON_GIA_BH * xml4750.TYLE_TT_DV.toDecimal() / 100 *
                                                    xml4750.TYLE_TT_BH.toDecimal() / 100)
                                                    .toRound(2);
                xml4750.T_BHTT = xml4750.THANH_TIEN_BH* xml4750.MUC_HUONG.toDecimalForce0() * 0.01M;
                xml4750.T_BNCCT = xml4750.THANH_TIEN_BH - xml4750.T_BHTT;
                xml4750.T_BNTT = xml4750.THANH_TIEN_BV - xml4750.THANH_TIEN_BH;
            }
            // Caps the insurer price at T_TRANTT. With DON_GIA 25,000, a cap of 20,000 and
            // quantity 2, THANH_TIEN_BH becomes 40,000. The rounding in this line applies to
            // SO_LUONG only.
            if (xml4210.dmthuoc_stent == 2
                && xml4210.T_TRANTT.toDecimalForce0() >0
                && xml4210.DON_GIA > xml4210.T_TRANTT.toDecimalForce0())
            {
                //là VTYT
                xml4750.DON_GIA_BH = xml4210.T_TRANTT.toDecimalForce0().toRound(3);
                if (xml4210.PHAM_VI == 2)
                    xml4750.THANH_TIEN_BH = 0;
                else
                    xml4750.THANH_TIEN_BH = xml4750.DON_GIA_BH * xml4210.SO_LUONG.toRound(3);
            }
            // This total is recomputed for every line without any rate; only the partial-rate
            // branch further down applies TYLE_TT_DV again.
            xml4750.THANH_TIEN_BV = (xml4750.SO_LUONG * xml4750.DON_GIA_BV).toRound(2);
            // Outside stent 2, the insurer total uses only TYLE_TT_BH: 3 × 50,000 × 80 / 100 =
            // 120,000. PHAM_VI 2 gives 0.
            if (xml4210.dmthuoc_stent != 2)
            {
                if (xml4210.PHAM_VI == 2)
                    xml4750.THANH_TIEN_BH = 0;
                else
                    xml4750.THANH_TIEN_BH = (xml4750.SO_LUONG * xml4750.DON_GIA_BH *
                                                    xml4750.TYLE_TT_BH.toDecimal() / 100)
                                                    .toRound(2);
            }
            // Copied before the rounding below, then rounded itself along with the other amounts.
            xml4750.T_NGUONKHAC_CL = xml4750.T_NGUONKHAC;
            
            //Trường hợp Thông thường thì bỏ giá thầu
            if (xml4210.dmthuoc_stent == 1 && xml4210.dmthuoc_t_trantt > 0)
            {
                xml4750.DON_GIA_BH = xml4210.dmthuoc_t_trantt.toRound(3);
                xml4750.TYLE_TT_BH = 100.toVString();
                xml4750.TYLE_TT_DV = 100.toVString();
            }
            if (xml4210.dmthuoc_stent == 2)
            {
                // Replaces any cap set earlier with the catalogue ceiling price and catalogue
                // rate, then recomputes the insurer total with both rates. MA_NHOM 10 forces
                // TYLE_TT_BH to 100 and sets T_TRANTT.
                xml4750.DON_GIA_BH = xml4210.dmthuoc_t_trantt.toRound(3);
                xml4750.TYLE_TT_DV = 100.toVString();
                xml4750.TYLE_TT_BH = xml4210.dmthuoc_tyle_tt.toVString();
                if (xml4210.dmthuoc_stent == 2 && xml4750.MA_NHOM == "10")
                {
                    xml4750.TYLE_TT_BH = 100.toVString();
                    xml4750.T_TRANTT = 18000000.toVString();
                }
                if (xml4210.PHAM_VI == 2)
                    xml4750.THANH_TIEN_BH = 0;
                else
                xml4750.THANH_TIEN_BH =
                    (xml4750.SO_LUONG * xml4750.DON_GIA_BH * xml4750.TYLE_TT_DV.toDecimal()/100 * xml4750.TYLE_TT_BH.toDecimal() / 100)
                    .toRound(2);
            }

            xml4750.THANH_TIEN_BH = xml4750.THANH_TIEN_BH.toRound(2);
            xml4750.THANH_TIEN_BV = xml4750.THANH_TIEN_BV.toRound(2);
            xml4750.T_NGUONKHAC_NSNN = xml4750.T_NGUONKHAC_NSNN.toRound(2);
            xml4750.T_NGUONKHAC_VTNN = xml4750.T_NGUONKHAC_VTNN.toRound(2);
            xml4750.T_NGUONKHAC_VTTN = xml4750.T_NGUONKHAC_VTTN.toRound(2);
            xml4750.T_NGUONKHAC_CL = xml4750.T_NGUONKHAC_CL.toRound(2);
            xml4750.T_NGUONKHAC = xml4750.T_NGUONKHAC.toRound(2);
            xml4750.T_BNCCT = xml4750.T_BNCCT.toRound(2);
            xml4750.T_BHTT = xml4750.T_BHTT.toRound(2);
            //Trường hợp riêng.
            xml4750.MA_PTTT_QT = xml4210.dmcls_maicd9;
            xml4750.TT_THAU = xml4210.dmthuoc_tt_thau4750;

            // The single & evaluates both operands but yields the same result as &&. Example:
            // quantity 1, DON_GIA_BV 200,000, DON_GIA_BH 150,000 and TYLE_TT 50 give THANH_TIEN_BV
            // 100,000 and THANH_TIEN_BH 75,000.
            if (xml4210.chidinhcls_giabhdm > 0 &
                xml4210.chidinhcls_tile > 0 && xml4210.chidinhcls_tile < 100)
            {
                xml4750.TYLE_TT_BH = 100.toVString();
                xml4750.TYLE_TT_DV = xml4210.TYLE_TT.toVString();
                xml4750.THANH_TIEN_BV =
                    (xml4750.SO_LUONG * xml4750.DON_GIA_BV *
                     xml4750.TYLE_TT_DV.toDecimal() / 100).toRound(2);
                if (xml4210.PHAM_VI == 2)
                    xml4750.THANH_TIEN_BH = 0;
                else
                xml4750.THANH_TIEN_BH =
                    (xml4750.SO_LUONG * xml4750.DON_GIA_BH *
                     xml4750.TYLE_TT_DV.toDecimal() / 100 * xml4750.TYLE_TT_BH.toDecimal() / 100).toRound(2);
            }
            // The patient share is the gap between the two totals minus other sources, floored at
            // zero. Example: 100,000 − 75,000 = 25,000; a T_NGUONKHAC of 10,000 leaves 15,000,
            // while 30,000 gives 0.
            xml4750.T_BNTT = xml4750.THANH_TIEN_BV - xml4750.THANH_TIEN_BH;
            if (xml4750.T_NGUONKHAC > 0)
            { 
                if (xml4750.T_NGUONKHAC < xml4750.T_BNTT) xml4750.T_BNTT = xml4750.T_BNTT - xml4750.T_NGUONKHAC;
                else
                    xml4750.T_BNTT = 0;
            };
            xml4750.T_BNTT = xml4750.T_BNTT.toRound(2);
            // After all amounts are computed, rates are rounded to whole numbers and stored back
            // as strings, and quantities and unit prices are rounded to three decimals.
            xml4750.TYLE_TT_BH = xml4750.TYLE_TT_BH.toDecimalForce0().toRound(0).toVString();
            xml4750.TYLE_TT_DV = xml4750.TYLE_TT_DV.toDecimalForce0().toRound(0).toVString();
            xml4750.SO_LUONG = xml4750.SO_LUONG.toRound(3);
            xml4750.DON_GIA_BV = xml4750.DON_GIA_BV.toRound(3);
            xml4750.DON_GIA_BH = xml4750.DON_GIA_BH.toRound(3);
            #endregion

        }
        
        #endregion
    }
}
