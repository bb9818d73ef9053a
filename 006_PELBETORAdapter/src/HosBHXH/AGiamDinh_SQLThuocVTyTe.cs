/*
 * Builds two PostgreSQL SELECT statements as text, for the caller to run. The first loads a
 * patient's drug and supply issue lines and the second loads their service orders, each as
 * appraisal detail rows. Both methods read the partial class's current selection state: patient,
 * visit and record codes, the record type loaiHSKCB, the load modes and quyet_dinh. That state is
 * written into the text as literal values through toPgVAR, so it must be set before either method
 * is called. Many column aliases come from O2.OfName over entity properties, so the result columns
 * line up with EChi_tiet_thuoc and EChi_tiet_dvkt property names. Both queries skip deleted rows
 * and end with a constant empty CHUAN_SQL column.
 */
using System;
using System.Linq;
using System.Windows.Forms;
using PELBETOR.Common;
using PELBETOR.Entity;
using PELBETOR.Adapter.Common;
using PELBETOR.Entity.Enum.BHXH;
using PELBETOR.Entity.HosBHXH;
using PELBETOR.Entity.HosBHXH.EGiamDinh;
using static PELBETOR.ClsPostgres.CmdOver;
using Npgsql;
using static PELBETOR.Common.O2;
using PELBETOR.Common.Gas;

using eBHXH = PELBETOR.Entity.HosBHXH.EGiamDinh;

namespace PELBETOR.Adapter.HosBHXH
{
    public partial class AGiamDinh
    {
        /// <summary>
		/// MA_LK,MA_KHOA,MA_BENH
        /// </summary>
        public string xSQLTHUOC(string ma_lk, decimal muc_huong_1, decimal muc_huong_2, string mien_cung_ct)
        {
            // Produces one row per issue line from current.pshdxn, with names, codes and prices
            // taken from the drug catalog and the matching voucher header; ma_lk is repeated on
            // every row.
            string SQL = @" SELECT ";
            
            SQL += @"         {0} AS MA_LK, "._Format(ma_lk.toPgVAR());
            SQL += @"         COALESCE(dmthuoc.mahh_byt,'') AS MA_THUOC, ";
            SQL += @"         COALESCE(nhomsp.ma_nhom_cv2348,'') AS MA_NHOM, ";
            SQL += @"         {0} AS TEN_THUOC, "._Format(addCDDATA("COALESCE(dmthuoc.tenhh,'')"));
            SQL += @"         COALESCE(dmthuoc.dvt,'') AS DON_VI_TINH, ";
            SQL += @"         {0} AS HAM_LUONG, "._Format(addCDDATA("COALESCE(dmthuoc.hamluong,'')"));
            SQL += @"         COALESCE(duongdung.madd,'') AS DUONG_DUNG, ";
            SQL += @"         hd.lieu_dung AS LIEU_DUNG, ";
            SQL += @"         hd.cachuong AS CACH_DUNG, ";
            // The registration number falls back to the visa picked by the dmkho lateral join
            // below when the catalog sodk is empty or null.
            SQL += @"         CASE WHEN COALESCE(dmthuoc.sodk,'') <> ''THEN COALESCE(dmthuoc.sodk,'') ELSE COALESCE(dmkho.visa,'') END AS SO_DANG_KY, ";
            // Issues of type 'xbb' count as positive and the other allowed types ('nkt', 'ttt') as
            // negative, so returns offset issues when quantities are summed; e.g. soluong 2.5 on
            // an 'nkt' line gives -2.5, rounded to three decimals.
            SQL += @"         ROUND(hd.soluong*CASE WHEN hd.loaixn = 'xbb' THEN 1 ELSE -1 END,3) AS SO_LUONG, ";

            // && binds tighter than ||, so this branch runs either for that hospital code alone,
            // or when an option object exists and is set to manual insured price. Here the insured
            // price replaces the sale price whenever it is positive, and the rate is fixed at 100.
            if (HisSystemObj.mabvbh.EqualsIgnoreCase("60152") || optionBHXH.IsNotNull() && optionBHXH.V_SudungGiaBHYTIsDongia == V_SudungGiaBHYTIsDongia.DonGiaBHYTManuallyChange)
            {
                SQL += @"     CASE WHEN hd.giabhyt>0 THEN ROUND(hd.giabhyt,{0}) ELSE ROUND(hd.giaban, {0}) END AS DON_GIA, "._Format(RoundDonGia);
                SQL += @"     CAST(100 AS decimal) AS TYLE_TT, ";
            }
            else
            {
                SQL += @"     ROUND(hd.giaban, {0}) AS DON_GIA, "._Format(RoundDonGia);
                // The rate is the insured price as a percent of the sale price, rounded to a whole
                // number. For example, giabhyt 45 and giaban 60 give 75. When there is no positive
                // insured price, or the sale price is zero, the rate is 100.
                SQL += @"     CAST((CASE WHEN hd.giabhyt > 0 AND hd.giaban <> 0 THEN (ROUND(hd.giabhyt/hd.giaban*100)) ELSE 100 END) AS decimal) AS TYLE_TT, ";
            }
            // The raw insured price and insured amount are carried under the entity property
            // names, with 0 in place of null.
            SQL += @"         COALESCE(hd.{0},0) AS {0}, "._Format(O2.OfName(EChi_tiet_thuoc, o => o.giabhyt));
            SQL += @"         COALESCE(hd.{0},0) AS {0}, "._Format(O2.OfName(EChi_tiet_thuoc, o => o.thanhtienbhyt));
            SQL += @"         COALESCE(dvthuoc.ma_khoa_cv2348,'') AS MA_KHOA, ";
            SQL += @"         COALESCE(nvthuoc.macc_hanhnghe_cv2348,'') AS MA_BAC_SI, ";
            SQL += @"         COALESCE(nvthuoc.macc_hanhnghe_cv2348,'') AS chidinhcls_MA_BAC_SI, ";
            SQL += @"         COALESCE(ct.maicd,'') AS MA_BENH, ";
            // Joins the eight-character issue date and the four-character hour-minute into one
            // twelve-character string; in PostgreSQL, || with NULL yields NULL, so a null giolap
            // makes the whole value null.
            SQL += @"         TO_CHAR(hd.ngayhd,'YYYYMMDD')||TO_CHAR(hd.giolap,'HH24MI') AS NGAY_YL, ";
            SQL += @"         CAST(1 AS decimal) AS MA_PTTT, ";
            SQL += $@"         COALESCE(dmthuoc.{O2.OfName(currentObj.dmthuoc, o => o.tt_thau)},'') AS {O2.OfName(EChi_tiet_thuoc, o=>o.TT_THAU)}, ";

            SQL += @"         COALESCE(dmthuoc.tt_thau4750,'') AS dmthuoc_tt_thau4750, ";
            SQL += @"         CASE WHEN dmthuoc.kho = '03' THEN dmthuoc.tenhh ELSE '' END AS TEN_DICH_VU, ";
            // Main prescriptions (toacon 0 or null) take muc_huong_1 and every sub-prescription
            // takes muc_huong_2; e.g. toacon 2 with muc_huong_2 of 80 yields 80. The decimals are
            // written into the text through _Format.
            SQL += @"         CAST(CASE WHEN COALESCE(hd.toacon,0) = 0 THEN {0} ELSE {1} END AS decimal) AS {2}, "._Format(muc_huong_1, muc_huong_2, O2.OfName(EChi_tiet_thuoc, o=>o.MUC_HUONG));
            SQL += @"         dmthuoc.kho AS khoql, ";
            SQL += @"         hd.sohd, ";
            SQL += @"         hd.mahh, ";

            SQL += @"         hd.oid, ";
            // PostgreSQL GREATEST ignores nulls, so the largest of the three dosing-day values is
            // used whenever at least one is present.
            SQL += @"         GREATEST(ct.ngayuong, ct.ngayuongh, ct.ngayuongn) AS ngayuong, ";
            SQL += @"         {0} AS {1}, "._Format(quyet_dinh.toVString().toPgVAR(), O2.OfName(EChi_tiet_thuoc, o=>o.quyet_dinh));
            SQL += $@"         dmthuoc.{O2.OfName(currentObj.dmthuoc, o=>o.t_trantt)} AS {O2.OfName(EChi_tiet_thuoc, o=>o.T_TRANTT)}, ";
            SQL += @"         ct.maicd AS maicd, ";
            SQL += @"         ct.kqcdoan AS kqcdoan, ";
            SQL += @"         ct.maicdp AS maicdp, ";
            SQL += @"         ct.kqcdoanp AS kqcdoanp, ";
            SQL += @"        COALESCE(ct.tenyhct,'') AS tenyhct, ";
            SQL += @"        COALESCE(ct.mayhct,'') AS mayhct, ";
            SQL += @"        hd.giaban AS dongiabv, ";
            // PHAM_VI is 2 for 'TVT2' lines whatever their coverage; otherwise it is 1 only when
            // the object type is insured (bhyt 1 or 2) and the line itself has bhyt 1. For
            // example, kyhieu 'TVT' with loaitoa 2 gives 'TVT2', hence 2.
            SQL += @"        CASE WHEN (COALESCE(hd.kyhieu,'')||COALESCE(hd.loaitoa,0))='TVT2' THEN 2 ";
            SQL += @"             WHEN dt.bhyt IN (1,2) AND COALESCE(hd.bhyt,0)=1 THEN 1 ELSE 2 END AS PHAM_VI,";
            // The drug name expression comes from HisObj.SQL_TenHH for the dmthuoc alias, under
            // the alias tenthuocbv.
            SQL += @"        " + HisObj.SQL_TenHH("dmthuoc", "tenthuocbv") + ",";
            SQL += @"        hd.sohd AS thuoc_sohd, ";
            SQL += @"        hd.stt AS thuoc_stt, ";
            SQL += @"        ct.mayhct AS mayhct, ";
            SQL += @"        ct.tenyhct AS tenyhct, ";
            SQL += @"        COALESCE(hd.sdnguonkhac,0) AS sdnguonkhac, ";
            SQL += @"        COALESCE(ct.taikhoan,'') AS chungtu_taikhoan, ";
            SQL += @"        COALESCE(ct.manv,'') AS chungtu_manv, ";
            // viemganc is read from the catalog only for lines paid from another source
            // (sdnguonkhac 1); every other line gets 0.
            SQL += @"        CASE WHEN COALESCE(hd.sdnguonkhac,0) = 1 THEN COALESCE(dmthuoc.viemganc,0) ELSE 0::numeric END AS viemganc, ";
            SQL += @"        COALESCE(dmthuoc.covid19,0) AS covid19, ";
            SQL += @"        COALESCE(hd.sdnguonkhac,0) AS db_chiphi_sdnguonkhac, ";
            SQL += @"        dmthuoc.loainguonkhac AS db_chiphi_loainguonkhac, ";
            SQL += @"        COALESCE(hd.giaban,0) AS pshdxn_giaban, ";
            SQL += @"        COALESCE(ct.macls,'') AS chungtu_macls, ";
            SQL += @"        COALESCE(dmthuoc.ma_pp_chebien,'') AS dmthuoc_ma_pp_chebien, ";
            SQL += @"        COALESCE(hd.cachuong,'') AS pshdxn_cachuong, ";
            SQL += @"        COALESCE(dmthuoc.dangbc,'') AS dmthuoc_dangbc, ";
            SQL += @"        COALESCE(dmtoathuoc.dangbc,'') AS dmtoathuoc_dangbc, ";
            SQL += @"        COALESCE(dmthuoc.stent,0) AS dmthuoc_stent, ";
            SQL += @"         COALESCE(hd.giabhyt,0) AS {0}, "._Format(O2.OfName(EChi_tiet_thuoc, o=>o.pshdxn_giabhyt));
            SQL += @"         COALESCE(dmthuoc.tyle_tt,0) AS {0}, "._Format(O2.OfName(EChi_tiet_thuoc, o=>o.dmthuoc_tyle_tt));
            SQL += @"         COALESCE(dmthuoc.t_trantt,0) AS {0}, "._Format(O2.OfName(EChi_tiet_thuoc, o=>o.dmthuoc_t_trantt));
            SQL += @"        COALESCE(hd.sohd,'') AS pshdxn_sohd, ";
            SQL += @"        COALESCE(hd.sohdx,'') AS pshdxn_sohdx, ";
            SQL += @"        COALESCE(hd.handung,'') AS pshdxn_handung, ";
            SQL += @"        COALESCE(hd.madt,'') AS pshdxn_madt, ";
            SQL += @"        COALESCE(hd.bhyt,0) AS pshdxn_bhyt, ";
            // When mien_cung_ct is set, lines dated on or after it carry that value and earlier
            // lines get ''. The comparison is textual on YYYYMMDD, so it orders by date only when
            // mien_cung_ct uses the same eight-digit form.
            if (mien_cung_ct.IsNotEmpty())
            {
                SQL += @"        CASE WHEN (TO_CHAR(hd.ngayhd,'YYYYMMDD')>=" + mien_cung_ct.toPgVAR() + ") THEN " + mien_cung_ct.toPgVAR() + " ELSE '' END  AS MIEN_CUNG_CT, ";
            }
            else
            {
                SQL += @"    '' AS MIEN_CUNG_CT, ";
            }
            SQL += @"        COALESCE(hd.toacon,0) AS pg_toacon, ";
            // This constant column has no trailing comma and closes the select list, so every
            // column added above it must keep its own trailing comma.
            SQL += @"         '' AS CHUAN_SQL ";
            SQL += @" FROM current.pshdxn AS hd ";
            SQL += @" INNER JOIN current.dmdoituong AS dt ON dt.madt = hd.madt ";
            // When loading insured patients, the inner join also drops lines whose object type is
            // not insured.
            if (loaiLoadBN == Entity.Enum.BHXH.v_LoadBenhNhan.BNBaoHiem)
            {
                SQL += @" AND dt.bhyt IN (1,2) ";
            }
            SQL += @" LEFT JOIN current.dmthuoc AS dmthuoc ON dmthuoc.mahh = hd.mahh ";
            SQL += @" LEFT JOIN current.dmtoathuoc AS dmtoathuoc ON dmtoathuoc.mahh = hd.mahh ";
            SQL += @" LEFT JOIN current.dmnhomsp AS nhomsp ON nhomsp.manhom = dmthuoc.manhom ";
            SQL += @" LEFT JOIN current.dmduongdung AS duongdung ON duongdung.madd = dmthuoc.madd ";
            // LATERAL with LIMIT 1 keeps at most one dmkho row per line, so the join never
            // multiplies issue lines. It takes the lowest makho that has a non-empty visa and is
            // not store '13'.
            SQL += @" LEFT JOIN LATERAL (SELECT k.visa FROM current.dmkho AS k WHERE k.mahh = hd.mahh AND k.makho <> '13' AND COALESCE(k.visa,'') <> '' ORDER BY k.makho LIMIT 1) AS dmkho ON TRUE ";
            SQL += @" LEFT JOIN current.dmdonvi AS dvthuoc ON dvthuoc.loaidv = 1 AND dvthuoc.madv = hd.madv ";
            // A header matches only on every listed key, the same calendar day, the same
            // accounting month and year, and a non-deleted state. When no header matches, ct
            // columns are null, so MA_BENH becomes '' and the doctor join finds nothing.
            SQL += @" LEFT JOIN current.chungtu AS ct ON ct.sohd = hd.sohd AND ct.loaixn = hd.loaixn AND ct.mabn = hd.mabn AND ct.makh = hd.makh ";
            SQL += @"     AND ct.noitru = hd.noitru AND TO_CHAR(ct.ngayhd,'YYYYMMDD') = TO_CHAR(hd.ngayhd,'YYYYMMDD') ";
            SQL += @"     AND ct.thangkt=hd.thangkt AND ct.namkt = hd.namkt AND COALESCE(ct.xoa,0)=0 ";
            SQL += @" LEFT JOIN current.dmnhanvien AS nvthuoc ON nvthuoc.manv = ct.manv ";
            // Only undeleted lines of the current patient mabn are read.
            SQL += @" WHERE COALESCE(hd.xoa,0) = 0 ";
            SQL += @"     AND hd.mabn = " + mabn.toPgVAR() + @"  ";
            // BHYT-only mode keeps lines with bhyt 1 and the non-BHYT package mode keeps the rest,
            // with null counted as 0; other modes add neither filter.
            if (vLoadDataForDT == Entity.Enum.BHXH.v_LoadDataFor.ThuocVTYTeBHYT)
            {
                SQL += @" AND COALESCE(hd.bhyt,0) = 1 ";
            }
            if (vLoadDataForDT == Entity.Enum.BHXH.v_LoadDataFor.ThuocVTYTeGoi1Goi2_KhongBHYT)
            {
                SQL += @" AND COALESCE(hd.bhyt,0) != 1 ";
            }
            // Only these three issue types are read. 'TMO' lines and 'TVT1' lines are excluded,
            // and the issuing store must be listed in dmkhocp with loai 1 and khoaduoc 1.
            SQL += @"     AND hd.loaixn IN ('xbb','nkt','ttt') ";
            SQL += @"     AND COALESCE(hd.kyhieu,'') <> 'TMO' AND (coalesce(hd.kyhieu,'')||coalesce(hd.loaitoa,0)) <> 'TVT1' ";
            SQL += @"     AND hd.khochan IN (SELECT khocpc FROM current.dmkhocp WHERE loai = 1 AND khoaduoc = 1) ";

            // In insured BHYT mode, zero-amount lines and 'TVT2' lines are removed as well, so in
            // this mode PHAM_VI never reaches its 'TVT2' branch.
            if (loaiLoadBN == Entity.Enum.BHXH.v_LoadBenhNhan.BNBaoHiem && vLoadDataForDT == Entity.Enum.BHXH.v_LoadDataFor.ThuocVTYTeBHYT)
            {
                SQL += @" AND hd.thanhtien > 0 ";
                SQL += @" AND hd.bhyt = 1 ";
                SQL += @" AND (COALESCE(hd.kyhieu,'')||COALESCE(hd.loaitoa,0))<>'TVT2'";
            }
            // The record type decides which visit key makh must equal (makb or maba) and which
            // noitru, maba and toacon lines qualify. An unrecognised type adds 1 = 0, so the query
            // returns no rows instead of every line of the patient.
            switch (loaiHSKCB)
            {
                case v_LoaiHoSoKCB.NgoaiTru:
                    // Bổ sung thêm điều kiện mã ba để lọc những phiếu xuất mang sang bên BHXH
                    SQL += @" AND (COALESCE(hd.maba,'') = '' OR (substring(COALESCE(hd.maba,'') from 1 for 1) = 'N' AND hd.bant = 1)) ";
                    SQL += @" AND hd.noitru = 0  ";
                    SQL += @" AND hd.makh = " + makb.toPgVAR();
                    break;
                // Discharge outpatient records filter only on noitru and makb, without the maba
                // rule used by NgoaiTru.
                case v_LoaiHoSoKCB.NgoaiTruRaVien:
                    SQL += @" AND hd.noitru = 0  ";
                    SQL += @" AND hd.makh = " + makb.toPgVAR();
                    break;
                case v_LoaiHoSoKCB.NgoaiTru_Phong_NgaydieuTri:
                    // Day-treatment records take only lines whose maba starts with 'N' and bant is
                    // 0, the counterpart of the bant 1 lines that NgoaiTru keeps.
                    SQL += @" AND substring(COALESCE(hd.maba,'') from 1 for 1) = 'N' AND hd.bant = 0 ";
                    SQL += @" AND hd.noitru = 0  ";
                    SQL += @" AND hd.makh = " + maba.toPgVAR();
                    break;
                case v_LoaiHoSoKCB.NoiTruRaVien:
                    SQL += @" AND substring(COALESCE(hd.maba,'') from 1 for 1) <> 'N'  ";
                    SQL += @" AND hd.noitru = 1  ";
                    SQL += @" AND hd.makh = " + maba.toPgVAR();
                    // For a plain inpatient discharge, only main-prescription lines (toacon 0) are
                    // kept under v_QĐ4210Cong or the two listed split-card modes; otherwise every
                    // toacon of the stay is read.
                    if (quyet_dinh == Entity.Enum.BHXH.v_QuyetDinh.v_QĐ4210Cong) SQL += " AND hd.toacon = 0 ";
                    else if (vQuyetDinh4210Tachthe == v_QuyetDinh4210Tachthe.QĐ4210TachThe4_NoiTruRaVien) SQL += " AND hd.toacon = 0 ";
                    else if (vQuyetDinh4210Tachthe == v_QuyetDinh4210Tachthe.QĐ4210TachThe3_NoiTruRaBenh_ToaDieuTri) SQL += " AND hd.toacon = 0 ";
                    break;
                case v_LoaiHoSoKCB.NoiTruRaVien_ThemTheBHYTVaToaRaVien:
                    SQL += @" AND substring(COALESCE(hd.maba,'') from 1 for 1) <> 'N'  ";
                    SQL += @" AND hd.noitru = 1  ";
                    SQL += @" AND hd.makh = " + maba.toPgVAR();
                    // The added-card variants read only the sub-prescription for the child record
                    // mabattconbh2: toacon 2 for the discharge prescription here, toacon 1 for the
                    // treatment prescription below.
                    SQL += " AND hd.toacon = 2 ";
                    SQL += @" AND hd.macon = " + mabattconbh2.toPgVAR();
                    break;
                case v_LoaiHoSoKCB.NoiTruRaVien_ThemTheBHYTVaToaDieuTri:
                    SQL += @" AND substring(COALESCE(hd.maba,'') from 1 for 1) <> 'N'  ";
                    SQL += @" AND hd.noitru = 1  ";
                    SQL += @" AND hd.makh = " + maba.toPgVAR();
                    SQL += " AND hd.toacon = 1 ";
                    SQL += @" AND hd.macon = " + mabattconbh2.toPgVAR();
                    break;
                default:
                    SQL += @" AND 1 = 0 ";
                    break;
            }
            
            // Ordering by oid gives a repeatable row order for the caller.
            SQL += @" ORDER BY hd.oid ";
            return SQL;
        }

        /// <summary>
        /// Produces one row per service order in current.chidinhcls, with catalog, department,
        /// doctor and surgery details. ma_lk and the two benefit rates are handled as in xSQLTHUOC,
        /// and NGAY_VAO chooses the group-code rule.
        /// </summary>
        public string xSQLCLS(string ma_lk, decimal muc_huong_1, decimal muc_huong_2, string NGAY_VAO)
        {
            string SQL = "";

            SQL += @" SELECT    ";
            SQL += @"         {0} AS MA_LK, "._Format(ma_lk.toPgVAR());

           
            // The order's own BYT code wins; the catalog code is used only when the order's code
            // is empty or null.
            SQL += @"         CASE WHEN COALESCE(cd.macls_byt,'')='' THEN COALESCE(dmcls.macls_byt,'') ELSE COALESCE(cd.macls_byt,'') END AS MA_DICH_VU, ";
            // Both sides are compared as numbers. Below the constant, the group code comes from
            // the service type alone; otherwise the service's own group code is preferred, with
            // the type's code as fallback.
            if (NGAY_VAO.toDecimalForce0() < "202204010000".toDecimalForce0())
            {
                SQL += @"         COALESCE(loaicls.ma_nhom_cv2348,'') AS MA_NHOM, ";
            }
            else
            {
                SQL += @"         CASE WHEN COALESCE(dmcls.ma_nhom_cv2348,'')<>'' THEN COALESCE(dmcls.ma_nhom_cv2348,'') ELSE COALESCE(loaicls.ma_nhom_cv2348,'') END AS MA_NHOM, ";
            }
            
            SQL += @"         COALESCE(dmcls.tencls,'') AS TEN_DICH_VU, ";
            SQL += @"         COALESCE(dmcls.dvt,'') AS DON_VI_TINH, ";
            SQL += @"         ROUND(cd.soluong,2) AS SO_LUONG, ";
            // A positive catalog insured price is used as is, with the order's tile as the rate.
            // Otherwise the insured price is rounded to a whole number with rate 100; e.g. giabhdm
            // 0 and giabh 1234.6 give 1235 and 100.
            SQL += @"         CASE WHEN COALESCE(cd.giabhdm,0) > 0 THEN COALESCE(cd.giabhdm,0) ELSE ROUND(cd.giabh) END AS DON_GIA, ";
            SQL += @"         CASE WHEN COALESCE(cd.giabhdm,0) > 0 THEN CAST(COALESCE(cd.tile,0) AS DECIMAL) ELSE CAST(100 AS decimal) END AS TYLE_TT, ";
            SQL += @"         COALESCE(dvcls.ma_khoa_cv2348,'') AS MA_KHOA, ";
            SQL += @"         COALESCE(nvcls.macc_hanhnghe_cv2348,'') AS MA_BAC_SI, ";
            SQL += @"         COALESCE(nvcls.macc_hanhnghe_cv2348,'') AS chidinhcls_MA_BAC_SI, ";
            SQL += @"         COALESCE(cd.maicd,'') AS MA_BENH, ";
            // Order and result times are formatted to the minute; a missing result time gives ''
            // rather than null.
            SQL += @"         TO_CHAR(cd.ngaykcb,'YYYYMMDDHH24MI') AS NGAY_YL, ";
            SQL += @"         CASE WHEN cd.ngaykq IS NOT NULL THEN TO_CHAR(cd.ngaykq,'YYYYMMDDHH24MI') ELSE '' END AS NGAY_KQ, ";
            SQL += @"         CAST(1 AS decimal) AS MA_PTTT, ";
            SQL += @"         CAST(CASE WHEN COALESCE(cd.toacon,0) = 0 THEN {0} ELSE {1} END AS decimal) AS {2}, "._Format(muc_huong_1, muc_huong_2, O2.OfName(EChi_tiet_dvkt, o => o.MUC_HUONG));
            SQL += @"         dmcls.kho AS khocls, ";
            SQL += @"         cd.macls, dmcls.maloai, cd.madv, cd.maphong, cd.mabn, cd.makb, cd.noitru, cd.ngaykcb, ";
            SQL += @"         {0} AS {1}, "._Format(quyet_dinh.toVString().toPgVAR(), O2.OfName(EChi_tiet_dvkt, o=>o.quyet_dinh));
            // A bed code is given only for services whose catalog store is 'GB'.
            SQL += @"        CASE WHEN dmcls.kho = 'GB' THEN COALESCE(cd.MA_GIUONG,'') ELSE '' END AS MA_GIUONG, ";
            
            SQL += @"         cd.maicd, ";
            SQL += @"         cd.kqcdoan, ";
            SQL += @"        COALESCE(cd.tenyhct,'') AS tenyhct, ";
            SQL += @"        COALESCE(cd.mayhct,'') AS mayhct, ";
           

            // The two secondary-diagnosis columns are read only when chidinhcls has kqcdoanp;
            // otherwise '' placeholders keep the result columns the same.
            if (ClsPostgres.CmdOver.Current.IsExistColumnInCurrent("chidinhcls", "kqcdoanp"))
            {
                SQL += @"     cd.maicdp AS maicdp, ";
                SQL += @"     cd.kqcdoanp AS kqcdoanp, ";
            }
            else {
                SQL += @"     '' AS maicdp, ";
                SQL += @"     '' AS kqcdoanp, ";
            }

            // The order id appears twice: raw as idphauthuat, and with null turned to '' as
            // chidinhcls_id.
            SQL += @"         cd.id AS {0}, "._Format(O2.OfName(EChi_tiet_dvkt, o=>o.idphauthuat));
            SQL += @"         COALESCE(cd.id,'') AS {0}, "._Format(O2.OfName(EChi_tiet_dvkt, o => o.chidinhcls_id));
            SQL += @"         cd.{0} AS {0}, "._Format(O2.OfName(EChi_tiet_dvkt, o => o.iddienbien));
            SQL += @"        cd.tile, ";
            SQL += @"        cd.giabh, ";
            SQL += @"        cd.giabhdm, ";
            SQL += @"        COALESCE(cd.giabhdm,0) AS chidinhcls_giabhdm, ";
            SQL += @"        COALESCE(cd.tile,0) AS chidinhcls_tile, ";
            // Outpatient orders keep dongia. Inpatient orders with a zero or null amount get 0,
            // and other inpatient orders scale dongia by 100/tile. A tile of 0 or null is treated
            // as 100, so the price stays as it is; e.g. tile 0 and dongia 50 give 50.
            SQL += @"        CASE WHEN coalesce(cd.noitru,0) = 0 THEN cd.dongia ELSE CASE WHEN coalesce(cd.thanhtien,0) = 0 THEN 0 ELSE cd.dongia * (100/CASE WHEN COALESCE(cd.tile, 0) = 0 THEN 100 ELSE COALESCE(cd.tile, 0) END) END END AS dongiabv, ";
            SQL += @"        cd.chenhlech AS dongia_chenhlech, ";

            // Follows the drug PHAM_VI rule, without its 'TVT2' case.
            SQL += @"        CASE WHEN dt.bhyt IN (1,2) AND COALESCE(cd.bhyt,0) = 1 THEN 1 ELSE 2 END AS PHAM_VI,";
            SQL += @"        dmcls.macha AS macls_cha, ";
            SQL += @"        COALESCE(cd.sdnguonkhac,0) AS sdnguonkhac, ";
            SQL += @"        COALESCE(dmcls.covid19,0) AS covid19, ";
            SQL += @"        COALESCE(cd.sdnguonkhac,0) AS db_chiphi_sdnguonkhac, ";
            SQL += @"        dmcls.loainguonkhac AS db_chiphi_loainguonkhac, ";
            SQL += @"        dmcls.tencls AS tencls, ";
            SQL += @"        COALESCE(cd.dongia,0) AS chidinhcls_dongia, ";
            SQL += @"        (cd.ngaykcb) AS chidinhcls_ngaykcb, ";
            SQL += @"        (cd.ngaykq) AS chidinhcls_ngaykq, ";
            SQL += @"        (phauthuat.ngaygiobd) AS phauthuat_ngaygiobd, ";
            SQL += @"        (phauthuat.ngaygiokt) AS phauthuat_ngaygiokt, ";
            SQL += @"        COALESCE(dmcls.vocamgayte,0) AS dmcls_vocamgayte, ";
            SQL += @"        COALESCE(dmcls.maicd9,'') AS dmcls_maicd9, ";
            SQL += @"        COALESCE(dmppvc.ma4750,'') AS dmppvc_ma4750, ";
            SQL += @"        cd.giolaymau AS chidinhcls_giolaymau, ";
            SQL += @"        cd.oid AS chidinhcls_oid, ";
            SQL += @"        COALESCE(phauthuat.mamay,'') AS phauthuat_mamay, ";
            SQL += @"        COALESCE(dmcls.ma_xang_dau,'') AS dmcls_ma_xang_dau, ";
            SQL += @"        COALESCE(cd.tinhtranglaymau,'') AS chidinhcls_tinhtranglaymau, ";
            SQL += @"        cd.ngaygiolaymau AS chidinhcls_ngaygiolaymau, ";
            SQL += @"        COALESCE(cd.nguoi_thuc_hien,'') AS chidinhcls_nguoi_thuc_hien, ";
            SQL += @"        COALESCE(loaicls.sophutthuchienylenh,0) AS dmloaicls_sophutthuchienylenh, ";
            SQL += @"        COALESCE(dmcls.sophutthuchienylenh,0) AS dmcls_sophutthuchienylenh, ";
            SQL += @"        COALESCE(cd.toacon,0) AS pg_toacon, ";
            SQL += @"         '' AS CHUAN_SQL";
            SQL += @" FROM  current.chidinhcls AS cd ";
            SQL += @" INNER JOIN current.dmdoituong AS dt ON dt.madt = cd.madt ";
            if (loaiLoadBN == Entity.Enum.BHXH.v_LoadBenhNhan.BNBaoHiem) SQL += @" AND dt.bhyt IN (1,2) ";
            
            // The inner join drops orders whose macls has no row in dmcls.
            SQL += @" INNER JOIN current.dmcls AS dmcls ON dmcls.macls = cd.macls ";
            SQL += @" LEFT JOIN current.dmloaicls AS loaicls ON loaicls.maloai = dmcls.maloai ";
            SQL += @" LEFT JOIN current.dmdonvi AS dvcls ON dvcls.loaidv = 1 AND dvcls.madv = cd.madv ";
            SQL += @" LEFT JOIN current.dmnhanvien AS nvcls ON nvcls.manv = cd.manv ";
            // The surgery row is matched on patient, visit, service and order id. For inpatient
            // and day-treatment records, maba must match too, and dmppvc is reached through the
            // matched surgery's mappvc.
            SQL += @" LEFT JOIN current.phauthuat AS phauthuat ON phauthuat.mabn=cd.mabn AND phauthuat.makb=cd.makb AND phauthuat.macls=cd.macls AND phauthuat.id=cd.id ";

            
            if (loaiHSKCB == Entity.Enum.BHXH.v_LoaiHoSoKCB.NoiTruRaVien || loaiHSKCB == Entity.Enum.BHXH.v_LoaiHoSoKCB.NoiTruRaVien_ThemTheBHYTVaToaRaVien ||
                loaiHSKCB == Entity.Enum.BHXH.v_LoaiHoSoKCB.NoiTruRaVien_ThemTheBHYTVaToaDieuTri ||
                loaiHSKCB == Entity.Enum.BHXH.v_LoaiHoSoKCB.NgoaiTru_Phong_NgaydieuTri)
            {
                SQL += @" AND phauthuat.maba=cd.maba ";
            }
            SQL += @" LEFT JOIN current.dmppvc AS dmppvc ON dmppvc.mappvc = phauthuat.mappvc ";

            SQL += @" WHERE COALESCE(cd.xoa,0) = 0 ";
            // The coverage filters follow vLoadDataForDT, as in xSQLTHUOC.
            if (vLoadDataForDT == Entity.Enum.BHXH.v_LoadDataFor.ThuocVTYTeBHYT)
            {
                SQL += @" AND COALESCE(cd.bhyt,0) = 1 ";
            }
            if (vLoadDataForDT == Entity.Enum.BHXH.v_LoadDataFor.ThuocVTYTeGoi1Goi2_KhongBHYT)
            {
                SQL += @" AND COALESCE(cd.bhyt,0) != 1 ";
            }

            // Unlike the coverage filters, this test reads vLoadDataFor. Outside DichVuYTeDichVu,
            // zero-amount orders stay only when the service has no parent (macha empty). Exempt
            // orders (miengiam 1) stay only when the amount minus the exempt amount remains
            // positive. AND binds tighter than OR, so a non-exempt order always passes that second
            // test.
            if (vLoadDataFor != Entity.Enum.BHXH.v_LoadDataFor.DichVuYTeDichVu)
            {
                SQL += @"     AND (COALESCE(cd.thanhtien,0) > 0 OR (COALESCE(cd.thanhtien,0)=0 AND COALESCE(dmcls.macha,'')=''))";
                SQL += @"     AND (COALESCE(cd.miengiam,0)=0 OR (COALESCE(cd.miengiam,0)=1) AND COALESCE(cd.thanhtien,0)-COALESCE(cd.thanhtienmg,0)>0) ";
            }
            // Record-type and visit filters are appended by createSQLWhereLoaiHSKCBOfxSQLCLS,
            // after all the conditions above.
            SQL += createSQLWhereLoaiHSKCBOfxSQLCLS();
            

            return SQL;
        }
    }
}
