/*
 * Builds one cost statement (EBKChiPhiKCB) for the current visit. It draws on the class's record
 * state: TONG_HOP, the record codes makb, maba, mabattconbh2 and mabn, the cached HIS catalogs,
 * and direct PostgreSQL queries. The record kind first fixes the layout and the record key, and
 * the stored statement options then drive the rest. The method fills the header, the
 * administrative part (patient, card, dates, diagnoses), the cost lines from services and drugs
 * filtered by a zero-price rule, and the footer with staff names, signatures and first and last
 * prescription info. It also writes: in Befor mode it may stamp the print date into psdangky, and
 * it can rewrite TONG_HOP's print date and print account.
 */
using PELBETOR.Adapter.Common;
using PELBETOR.Adapter.HosLicense;
using PELBETOR.Common;
using PELBETOR.Common.Gas;
using static PELBETOR.Common.Lamdba;
using PELBETOR.ClsPostgres;
using PELBETOR.Entity.Enum.BHXH;
using PELBETOR.Entity.HosBHXH.EBKChiPhiKCB;
using PELBETOR.Entity.HosBHXH.EGiamDinh;
using RestSharp;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Security.Cryptography;
using System.Security.Cryptography.X509Certificates;
using System.Text;
using System.Windows.Forms;
using System.Xml;
using Formatting = Newtonsoft.Json.Formatting;
using JsonSerializer = Newtonsoft.Json.JsonSerializer;
using JObject = Newtonsoft.Json.Linq.JObject;
using EBKChiPhiKCB = PELBETOR.Entity.HosBHXH.EBKChiPhiKCB;
using System.ComponentModel.Design;
using DH.ChuKySo;
using PELBETOR.Entity.current;
using System.Data;

namespace PELBETOR.Adapter.HosBHXH
{
    #region CHI PHI KCB

    public partial class AGiamDinh
    {

        #region Create BangKeChiPhi

        /// <summary>
        /// cho pk 20250711
        /// </summary>
        EBKChiPhiKCB.EBKChiPhiKCB createBangKeChiPhiFor(v_CreateBangKeChiPhiFor v_CreateBangKeChiPhiFor)
        {
            // Fallback insurance level by object type, used near the end when TONG_HOP.madoituong
            // matches no entry in Dmdoituong.
            var DtbhytMacDinh = 5;
            // Compared with TONG_HOP.psdangky_bant to decide whether the footer gets the "[BANT]"
            // tag.
            var Yes = 1;

            // BKTH with an empty record key is what remains when loaiHSKCB matches none of the
            // cases below.
            var loaibangke = v_LoaiBangKe.BKTH;
            var ma_lankham_Ou_ma_benhanFor_bangkeChiPhi = "";

            // Chooses the layout and the record code that goes into Header.MA_LK. KCB and NoiTru
            // use makb with BKTH, NgoaiTru uses maba with BKNgoaiTru, both RangHamMat kinds use
            // maba with BKCS, and TieuPhau uses mabattconbh2 with BKCS.
            switch (loaiHSKCB)
            {
                case v_LoaiHoSoKCB.KCB:
                    loaibangke = v_LoaiBangKe.BKTH;
                    ma_lankham_Ou_ma_benhanFor_bangkeChiPhi = makb;
                    break;
                case v_LoaiHoSoKCB.NoiTru:
                    loaibangke = v_LoaiBangKe.BKTH;
                    ma_lankham_Ou_ma_benhanFor_bangkeChiPhi = makb;
                    break;
                case v_LoaiHoSoKCB.NgoaiTru:
                    loaibangke = v_LoaiBangKe.BKNgoaiTru;
                    ma_lankham_Ou_ma_benhanFor_bangkeChiPhi = maba;
                    break;
                case v_LoaiHoSoKCB.RangHamMat:
                    loaibangke = v_LoaiBangKe.BKCS;
                    ma_lankham_Ou_ma_benhanFor_bangkeChiPhi = maba;
                    break;
                case v_LoaiHoSoKCB.RangHamMat_NoiTru:
                    loaibangke = v_LoaiBangKe.BKCS;
                    ma_lankham_Ou_ma_benhanFor_bangkeChiPhi = maba;
                    break;
                case v_LoaiHoSoKCB.TieuPhau:
                    loaibangke = v_LoaiBangKe.BKCS;
                    ma_lankham_Ou_ma_benhanFor_bangkeChiPhi = mabattconbh2;
                    break;
                default:
                    break;
            }

            // The stored options may be null. Only the price setting and the BANT setting are read
            // before optionsHis is replaced by a default Option further down.
            var optionsHis = Adapter.Common.HisObj.GetOptionBK6556();

            var options_v_LayGiaBV = EBKChiPhiKCB.Option.v_LayGiaBV.Khong;
            if (optionsHis.IsNotNull())
            {
                options_v_LayGiaBV = optionsHis.LayGiaBV;
            }

            // The price option is passed to the constructor, so it must be settled before this
            // line.
            var bkChiphi = new EBKChiPhiKCB.EBKChiPhiKCB(loaibangke, options_v_LayGiaBV);

            bkChiphi.Header.vBangKeBANTHangNgayThanhToan = EBKChiPhiKCB.v_BangKeBANTHangNgayThanhToan.Khong;
            bkChiphi.Header.vLoaiBangKeKhambenh = EBKChiPhiKCB.v_LoaiBangKeKhambenh.Nhapbenh;
            // When optionsHis is null the property access throws, and the empty catch keeps the
            // Khong value set just above.
            try
            {
                bkChiphi.Header.vBangKeBANTHangNgayThanhToan = optionsHis.vBangKeBANTHangNgayThanhToan;
            }
            catch
            {
            }
            // With no statement options stored, the rest of the statement takes the default ones.
            if (optionsHis.IsNull()) optionsHis = new EBKChiPhiKCB.Option();

            // The header marks an outpatient BANT examination when maba starts with N and bant is
            // 1, e.g. maba "N123" with bant "1"; the footer tag later uses the same test.
            if (loaibangke == v_LoaiBangKe.BKTH &&
                TONG_HOP.psdangky_maba.IsNotEmpty() &&
                TONG_HOP.psdangky_maba.startsWith("N") &&
                TONG_HOP.psdangky_bant.toDecimal() == 1)
            {
                bkChiphi.Header.vLoaiBangKeKhambenh = EBKChiPhiKCB.v_LoaiBangKeKhambenh.KhamPhongBANT;
            }

            dmdonvi dmdonvi_print = null;
            string taikhoanLapToa = null, taikhoanNhapBenh = null;
            // The unit printed in the header is picked differently with and without a card number.
            // Without one, the footer accounts are also prefilled from the drug lines and the
            // working account.
            if (TONG_HOP.MA_THE.IsEmpty())
            {

                if (loaiHSKCB == v_LoaiHoSoKCB.KCB)
                {
                    var makhoaKB = "";
                    // The unit of the last examination in Khambenhs wins; if there is none, or its
                    // unit code is empty, the unit configured for this machine is used.
                    if (TONG_HOP.IsNotNull() && TONG_HOP.Khambenhs.IsNotNullAndAny())
                        makhoaKB = TONG_HOP.Khambenhs.LastOrDefault().madv;

                    if (makhoaKB.IsEmpty())
                    {
                        var cauhinhmay = Adapter.Common.HisObj.FindCauHinhMayAuto;
                        if (cauhinhmay.IsNotNull())
                            makhoaKB = cauhinhmay.madv;
                    }
                    // Unit codes are matched ignoring case; when makhoaKB stays empty no unit is
                    // looked up.
                    if (makhoaKB.IsNotEmpty())
                        dmdonvi_print = Adapter.Common.HisObj.Dmdonvi.Where(x => x.madv.EqualsIgnoreCase(makhoaKB)).FirstOrNew();
                }
                else if (loaiHSKCB == v_LoaiHoSoKCB.NgoaiTru)
                {
                    dmdonvi_print = Adapter.Common.HisObj.Dmdonvi.Where(x => x.madv.EqualsIgnoreCase(TONG_HOP.madv_inphieu)).FirstOrNew();
                }

                var dmnhanvien_luulai = Adapter.Common.HisObj.Dmnhanvien.Where(x => x.taikhoan == taikhoanlv).FirstOrNew();
                // đoạn này ghi đè lại bkChiphi.Footer
                if (bkChiphi.Footer.TaiKhoanLapToa.IsEmpty()
                    && DSACH_CHI_TIET_THUOC.IsNotNull() && DSACH_CHI_TIET_THUOC.CHI_TIET_THUOC.IsNotNullAndAny())
                {
                    // Only the first drug line is used. Its staff code finds the doctor for the
                    // display string, e.g. account "bs01" with doctor "A B" gives "bs01.(TK BS: A
                    // B)".
                    var chitietthuocFirst = DSACH_CHI_TIET_THUOC.CHI_TIET_THUOC.First();
                    dmnhanvien_luulai = Adapter.Common.HisObj.Dmnhanvien.Where(x => x.manv == chitietthuocFirst.chungtu_manv).FirstOrNew();

                    bkChiphi.Footer.TaiKhoanLapToa = chitietthuocFirst.chungtu_taikhoan + ".(TK BS: " + dmnhanvien_luulai.holot + " " + dmnhanvien_luulai.ten + ")";
                    // The bare account is kept apart from the display string so the signature
                    // lookup near the end can use it.
                    taikhoanLapToa = chitietthuocFirst.chungtu_taikhoan;
                }

                if (bkChiphi.Footer.TaikhoanInPhieu01.IsEmpty() && taikhoanlv.IsNotEmpty())
                {
                    dmnhanvien_luulai = Adapter.Common.HisObj.Dmnhanvien.Where(x => x.taikhoan == taikhoanlv).FirstOrNew();
                    bkChiphi.Footer.TaikhoanInPhieu01 = taikhoanlv;
                    bkChiphi.Footer.TenTaiKhoanInPhieu01 = dmnhanvien_luulai.holot + " " + dmnhanvien_luulai.ten;
                }
            }
            else
            {
                dmdonvi_print = Adapter.Common.HisObj.Dmdonvi.Where(x => x.madv.EqualsIgnoreCase(TONG_HOP.madv_inphieu)).FirstOrNew();
            }

            // Replacing the Header carries over the two Header values set earlier, the BANT
            // daily-payment setting and the examination type.
            bkChiphi.Header = new ReportHeader(loaibangke)
            {
                vBangKeBANTHangNgayThanhToan = bkChiphi.Header.vBangKeBANTHangNgayThanhToan,
                vLoaiBangKeKhambenh = bkChiphi.Header.vLoaiBangKeKhambenh,
                MaKhoa = dmdonvi_print.ma_khoa_cv2348,

                MA_BN = mabn,
                MA_LK = ma_lankham_Ou_ma_benhanFor_bangkeChiPhi,
                TenBV = LicSupport.TenBV,
                TenSYT = LicSupport.TenSYT,
                TenKhoa = dmdonvi_print.tendv,
            };
            // MA_LK_4210 always carries TONG_HOP.MA_LK, whichever record key the switch chose.
            if (TONG_HOP.IsNotNull())
                bkChiphi.Header.MA_LK_4210 = TONG_HOP.MA_LK;

            // Dates arrive as strings: card dates as yyyyMMdd, visit and discharge times as
            // yyyyMMddHHmm. A 4-character birth date is a year only, so "1985" parses with "yyyy"
            // and "19850312" with "yyyyMMdd".
            bkChiphi.PhanHanhChanh = new EBKChiPhiKCB.PhanHanhChanh(loaibangke)
            {
                DIA_CHI = TONG_HOP.DIA_CHI.RemoveCDDATA(),
                GIOI_TINH = TONG_HOP.GIOI_TINH,
                GT_THE_DEN = TONG_HOP.mathe_GT_THE_DEN.toDateTime("yyyyMMdd"),
                GT_THE_TU = TONG_HOP.GT_THE_TU.toDateTime("yyyyMMdd"),

                HO_TEN = TONG_HOP.HO_TEN.RemoveCDDATA(),
                MA_BENH = TONG_HOP.MA_BENH,
                MA_BENH_KEM_THEO = TONG_HOP.MA_BENHKHAC,
                MA_DKBD = TONG_HOP.MA_DKBD,
                MA_KHUVUC = TONG_HOP.MA_KHUVUC,
                MA_THE = TONG_HOP.MA_THE,

                MIEN_CUNG_CT = TONG_HOP.ngay5nam,
                MIEN_CUNG_CT_TRONGNAM = default(DateTime?),

                NGAY_RA = TONG_HOP.NGAY_RA.toDateTime("yyyyMMddHHmm"),
                NGAY_NHAP_VIEN = default(DateTime?),
                NGAY_VAO = TONG_HOP.NGAY_VAO.toDateTime("yyyyMMddHHmm"),
                NGAY_SINH = TONG_HOP.NGAY_SINH.Length == 4
                ? TONG_HOP.NGAY_SINH.toDateTime("yyyy")
                : TONG_HOP.NGAY_SINH.toDateTime("yyyyMMdd"),
                MA_NOI_CHUYEN_DEN = TONG_HOP.mabvchuyenden,
                MA_NOI_CHUYEN_DI = TONG_HOP.mabvchuyendi,

                MUC_HUONG = TONG_HOP.MUC_HUONG.toDecimal(),

                TINH_TRANG_RV = TONG_HOP.TINH_TRANG_RV.toInt16(),

                benhnhan_onlynamsinh = TONG_HOP.benhnhan_onlynamsinh,

                ravien = TONG_HOP.ravien,

                sdnguonkhac = TONG_HOP.sdnguonkhac,
                psdangky_mayhct = TONG_HOP.mayhct,
                psdangky_tenyhct = TONG_HOP.tenyhct,
            };
            // Placeholder null dates stored in the database become real nulls here and for the
            // other dates below, so later checks see null.
            if (bkChiphi.PhanHanhChanh.NGAY_NHAP_VIEN.IsNullDateInDB())
                bkChiphi.PhanHanhChanh.NGAY_NHAP_VIEN = default(DateTime?);

            // Without a discharge time, the footer carries the stored print date instead.
            if (bkChiphi.PhanHanhChanh.NGAY_RA.IsNullDateInDB())
            {
                bkChiphi.PhanHanhChanh.NGAY_RA = default(DateTime?);
                bkChiphi.Footer.psdangky_ngayinphieu = TONG_HOP.psdangky_ngayinphieu;
                // Only the Befor call writes to the database. It stamps psdangky.ngayinphieu with
                // the current timestamp and reuses the returned value as both the discharge time
                // and TONG_HOP's print date, so a later call finds a date already stored and skips
                // the update.
                if (bkChiphi.Footer.psdangky_ngayinphieu.IsNullDateInDB()
                    && v_CreateBangKeChiPhiFor == v_CreateBangKeChiPhiFor.Befor)
                {
                    //note: tạo trước khi xuất excel để lấy ngày in phiếu, ghi lại ngày in phiếu vào psdangky
                    var obj = CmdPgSQL.GetOneValue($"UPDATE current.psdangky SET ngayinphieu = CURRENT_TIMESTAMP WHERE mabn={mabn.toPgVAR()} AND makb={makb.toPgVAR()} RETURNING ngayinphieu;");
                    TONG_HOP.psdangky_ngayinphieu = obj.toDateTime();
                    bkChiphi.PhanHanhChanh.NGAY_RA = obj.toDateTime();
                }
            }
            if (bkChiphi.PhanHanhChanh.NGAY_VAO.IsNullDateInDB())
                bkChiphi.PhanHanhChanh.NGAY_VAO = default(DateTime?);
            // A non-empty MIEN_CUNG_CT replaces the default null. The placeholder check that
            // follows clears it again if it parsed to a null-in-DB date.
            if (TONG_HOP.MIEN_CUNG_CT.IsNotEmpty())
                bkChiphi.PhanHanhChanh.MIEN_CUNG_CT_TRONGNAM = TONG_HOP.MIEN_CUNG_CT.toDateTime("yyyyMMdd");
            if (bkChiphi.PhanHanhChanh.MIEN_CUNG_CT_TRONGNAM.IsNullDateInDB())
                bkChiphi.PhanHanhChanh.MIEN_CUNG_CT_TRONGNAM = default(DateTime?);

            // The transfer-in, transfer-out and registered-facility names are each read from
            // dmbenhvien only when their code is present.
            if (bkChiphi.PhanHanhChanh.MA_NOI_CHUYEN_DEN.IsNotEmpty())
                bkChiphi.PhanHanhChanh.NOI_CHUYEN_DEN =
                    CmdPgSQL.GetString($"SELECT tenbv FROM current.dmbenhvien WHERE mabv={bkChiphi.PhanHanhChanh.MA_NOI_CHUYEN_DEN.toPgVAR()}");

            bkChiphi.PhanHanhChanh.MaxSoNgayUong = 0;
            // MaxSoNgayUong is the largest ngayuong over all drug lines and stays 0 when there are
            // none.
            if (TONG_HOP.dsach_chi_tiet_thuoc.IsNotNull() && TONG_HOP.dsach_chi_tiet_thuoc.CHI_TIET_THUOC.IsNotNullAndAny())
                bkChiphi.PhanHanhChanh.MaxSoNgayUong = TONG_HOP.dsach_chi_tiet_thuoc.CHI_TIET_THUOC.Max(x => x.ngayuong).toDecimal();

            if (bkChiphi.PhanHanhChanh.MA_NOI_CHUYEN_DI.IsNotEmpty())
                bkChiphi.PhanHanhChanh.NOI_CHUYEN_DI =
                    CmdPgSQL.GetString($"SELECT tenbv FROM current.dmbenhvien WHERE mabv={bkChiphi.PhanHanhChanh.MA_NOI_CHUYEN_DI.toPgVAR()}");
            if (bkChiphi.PhanHanhChanh.MA_DKBD.IsNotEmpty())
                bkChiphi.PhanHanhChanh.TEN_DKBD =
                    CmdPgSQL.GetString($"SELECT tenbv FROM current.dmbenhvien WHERE mabv={bkChiphi.PhanHanhChanh.MA_DKBD.toPgVAR()}");

            DataTable dt_chandoans_ketoa = null;
            // Diagnosis rows are loaded only for the BKTH layout.
            if (bkChiphi.PhanHanhChanh.vLoaiBangKe == v_LoaiBangKe.BKTH)
            {

                dt_chandoans_ketoa = GetdtChandoan(optionsHis);
                // ChangeICDWhenPrint01 runs after the administrative part is filled, so it works
                // on the codes copied from TONG_HOP above.
                ChangeICDWhenPrint01(optionsHis.vChandoanKhambenh, bkChiphi);
            }

            // With this option on, the traditional-medicine code is appended to the secondary
            // codes. "A;B" with mayhct "C" becomes "A;B;C", and an empty list becomes "C".
            if (optionsHis.LayMaCdoanPhuYHCY == EBKChiPhiKCB.Option.v_LayMaCdoanPhuYHCY.Co && !string.IsNullOrEmpty(TONG_HOP.mayhct))
            {
                if (!string.IsNullOrEmpty(bkChiphi.PhanHanhChanh.MA_BENH_KEM_THEO))
                    bkChiphi.PhanHanhChanh.MA_BENH_KEM_THEO += ";" + TONG_HOP.mayhct;
                else
                    bkChiphi.PhanHanhChanh.MA_BENH_KEM_THEO = TONG_HOP.mayhct;
            }

            // The main name is trimmed of spaces and semicolons, falls back to TONG_HOP.TEN_BENH,
            // and is then cut at the first ';', so "X;Y" becomes "X".
            var tenbenh = bkChiphi.PhanHanhChanh.TEN_BENH.trimStartEndForce(" ").trimStartEndForce(";");
            if (tenbenh.IsEmpty())
                tenbenh = TONG_HOP.TEN_BENH.RemoveCDDATA();
            if (tenbenh.Contains(";"))
                tenbenh = tenbenh.Split(';')[0];
            bkChiphi.PhanHanhChanh.TEN_BENH = tenbenh;
            // The secondary names are the full list minus the main name followed by ';', with
            // empty entries then dropped. "X;Y;Z" with main "X" gives "X;Y;Z;", then "Y;Z;", then
            // "Y;Z".
            bkChiphi.PhanHanhChanh.TEN_BENH_KEM_THEO = (TONG_HOP.TEN_BENH.RemoveCDDATA() + ";")
                                                      .ReplaceCaseInsensitive(bkChiphi.PhanHanhChanh.TEN_BENH + ";", "");
            if (bkChiphi.PhanHanhChanh.TEN_BENH_KEM_THEO.Contains(";"))
            {
                bkChiphi.PhanHanhChanh.TEN_BENH_KEM_THEO =
                    bkChiphi.PhanHanhChanh.TEN_BENH_KEM_THEO.split(";").Where(x => x.IsNotEmpty()).toJoin(";");
            }

            // The _Cuoi fields start as copies of the fields above and are replaced below only
            // when the KetToan_KB option is set.
            bkChiphi.PhanHanhChanh.TEN_BENH_Cuoi = bkChiphi.PhanHanhChanh.TEN_BENH;
            bkChiphi.PhanHanhChanh.TEN_BENH_KEM_THEO_Cuoi = bkChiphi.PhanHanhChanh.TEN_BENH_KEM_THEO;
            bkChiphi.PhanHanhChanh.MA_BENH_Cuoi = bkChiphi.PhanHanhChanh.MA_BENH;
            bkChiphi.PhanHanhChanh.MA_BENH_KEM_THEO_Cuoi = bkChiphi.PhanHanhChanh.MA_BENH_KEM_THEO;
            if (dt_chandoans_ketoa.IsRowCountGreater0())
            {
                // dò trường hợp bằng cái tên bệnh thì k ghép tên yhct khi in
                var findrows = dt_chandoans_ketoa.AsEnumerable()
                    .Where(row => row["kqcdoan"].toVString() == bkChiphi.PhanHanhChanh.TEN_BENH);
                // Only the first row with an exactly matching name is checked, and this code only
                // ever clears the flag, never sets it.
                if (findrows.Any() && findrows.First()["mayhct"].toVString().IsEmpty())
                {
                    bkChiphi.PhanHanhChanh.IS_GHEP_TEN_BENH_CO_YHCT = false;
                }
            }

            // TINH_TRANG_RV values 3 and 4 are both printed as 2; other values keep the number
            // parsed above.
            if (TONG_HOP.TINH_TRANG_RV == 3m || TONG_HOP.TINH_TRANG_RV == 4m)
                bkChiphi.PhanHanhChanh.TINH_TRANG_RV = 2;

            bkChiphi.PhanHanhChanh.SetThongTinTuyen(TONG_HOP.MA_LYDO_VVIEN, TONG_HOP.ma_lydo_vvien_bkchiphi);

            // When the license reports the unsupported marker as the hospital name, the patient
            // name is replaced with the same marker.
            if (LicSupport.TenBV.EqualsIgnoreCase("***PHIÊN BẢN KHÔNG HỖ TRỢ***"))
                bkChiphi.PhanHanhChanh.HO_TEN = "***PHIÊN BẢN KHÔNG HỖ TRỢ***";

            if (bkChiphi.Footer.IsNull())
                bkChiphi.Footer = new ReportFooter();
            // If the earlier load gave no rows it is tried once more. With rows, the earliest and
            // latest ngaykcb and the examination list are taken from it.
            if (bkChiphi.PhanHanhChanh.vLoaiBangKe == v_LoaiBangKe.BKTH)
            {
                if (!dt_chandoans_ketoa.IsRowCountGreater0())
                    dt_chandoans_ketoa = GetdtChandoan(optionsHis);

                if (dt_chandoans_ketoa.IsRowCountGreater0())
                {
                    bkChiphi.PhanHanhChanh.NgayGioKhambenh_Max = dt_chandoans_ketoa.AsEnumerable().Max(x => x.Field<DateTime?>("ngaykcb"));
                    bkChiphi.PhanHanhChanh.NgayGioKhambenh_Min = dt_chandoans_ketoa.AsEnumerable().Min(x => x.Field<DateTime?>("ngaykcb"));
                    bkChiphi.Khambenhs = dt_chandoans_ketoa.ToListByNewtonJson<khambenh>();
                }
            }
            // For KetToan_KB the final diagnosis is rebuilt: from the diagnosis rows for BKTH,
            // otherwise from TONG_HOP's inpatient fields.
            if (optionsHis.vChandoan == EBKChiPhiKCB.Option.v_Chandoan.KetToan_KB)
            {
                if (bkChiphi.PhanHanhChanh.vLoaiBangKe == v_LoaiBangKe.BKTH
                    && dt_chandoans_ketoa.IsRowCountGreater0())
                {
                    bkChiphi.PhanHanhChanh.TEN_BENH_Cuoi = "";
                    bkChiphi.PhanHanhChanh.TEN_BENH_KEM_THEO_Cuoi = "";
                    bkChiphi.PhanHanhChanh.MA_BENH_Cuoi = "";
                    bkChiphi.PhanHanhChanh.MA_BENH_KEM_THEO_Cuoi = "";

                    // Although the variable says Last, this is the first row in the order
                    // GetdtChandoan returned.
                    var DataRow_dt_chandoans_ketoa_Last = dt_chandoans_ketoa.AsEnumerable().First();

                    bkChiphi.PhanHanhChanh.MA_BENH_Cuoi = DataRow_dt_chandoans_ketoa_Last["maicd"].toVString();
                    bkChiphi.PhanHanhChanh.TEN_BENH_Cuoi = DataRow_dt_chandoans_ketoa_Last["kqcdoan"].toVString();

                    // Each row contributes "maicd;maicdp" (and likewise for names), rows joined by
                    // ';'. The helper also receives the final main code or name.
                    var maicd_joinvalue = dt_chandoans_ketoa.AsEnumerable()
                                        .Select(r => r["maicd"]?.ToString() + ";" + r["maicdp"]?.ToString()).toJoin(";");
                    var kqcdoan_joinvalue = dt_chandoans_ketoa.AsEnumerable()
                                        .Select(r => r["kqcdoan"]?.ToString() + ";" + r["kqcdoanp"]?.ToString()).toJoin(";");
                    bkChiphi.PhanHanhChanh.MA_BENH_KEM_THEO_Cuoi = HisObj.JoinChinhVaPhuOfKqcdoanOrMaicd(maicd_joinvalue, "", bkChiphi.PhanHanhChanh.MA_BENH_Cuoi);
                    bkChiphi.PhanHanhChanh.TEN_BENH_KEM_THEO_Cuoi = HisObj.JoinChinhVaPhuOfKqcdoanOrMaicd(kqcdoan_joinvalue, "", bkChiphi.PhanHanhChanh.TEN_BENH_Cuoi);
                }
                else
                {
                    // chẩn đoán cuối nhập lại danh sách
                    bkChiphi.PhanHanhChanh.TEN_BENH_Cuoi = "";
                    bkChiphi.PhanHanhChanh.TEN_BENH_KEM_THEO_Cuoi = "";
                    bkChiphi.PhanHanhChanh.MA_BENH_Cuoi = "";
                    bkChiphi.PhanHanhChanh.MA_BENH_KEM_THEO_Cuoi = "";

                    // Codes come from TONG_HOP's inpatient fields. With tenyhct "T" and diagnosis
                    // "K", the final name becomes "T [K]"; with no tenyhct it is just "K".
                    bkChiphi.PhanHanhChanh.MA_BENH_Cuoi = TONG_HOP.bnnoitru_maicd;
                    // ưu tiên theo thứ tự duyệt tiền như 4210
                    bkChiphi.PhanHanhChanh.MA_BENH_KEM_THEO_Cuoi = HisObj.JoinChinhVaPhuOfKqcdoanOrMaicd(TONG_HOP.bnnoitru_maicdp, TONG_HOP.mayhct, TONG_HOP.bnnoitru_maicd);
                    // bổ sung tên đông y nếu có + tên bệnh
                    if (TONG_HOP.tenyhct.IsEmpty())
                        bkChiphi.PhanHanhChanh.TEN_BENH_Cuoi = TONG_HOP.bnnoitru_kqcdoan;
                    else
                        bkChiphi.PhanHanhChanh.TEN_BENH_Cuoi = TONG_HOP.tenyhct + " [" + TONG_HOP.bnnoitru_kqcdoan + "]";
                    bkChiphi.PhanHanhChanh.TEN_BENH_KEM_THEO_Cuoi = TONG_HOP.bnnoitru_kqcdoanp;
                }
            }

            // các loại báo cáo khác đổi lại ngày nhập viện
            if (bkChiphi.Header.vLoaiBangKe != v_LoaiBangKe.BKTH)
            {
                // Outside BKTH the visit time is moved into NGAY_NHAP_VIEN before NGAY_VAO is
                // replaced by psdangky.ngaydk. Reversing the two steps would lose the visit time.
                bkChiphi.PhanHanhChanh.NGAY_NHAP_VIEN = bkChiphi.PhanHanhChanh.NGAY_VAO;
                //CmdPgSQL sử dụng để setup ngày vào khoa từ psdangky
                bkChiphi.PhanHanhChanh.NGAY_VAO = CmdPgSQL.GetString($"SELECT ngaydk FROM current.psdangky WHERE mabn={mabn.toPgVAR()} AND makb={makb.toPgVAR()}").toDateTime();
            }

            // tỷ lệ hưởng theo đối tượng
            var dmdoituongs = Adapter.Common.HisObj.Dmdoituong.Where(x => x.madt.EqualsIgnoreCase(TONG_HOP.madoituong));
            // The first object type whose madt matches madoituong, ignoring case, supplies dtbhyt;
            // otherwise DtbhytMacDinh, 5, is used.
            if (dmdoituongs.IsNotNullAndAny())
                bkChiphi.PhanHanhChanh.dtbhyt = dmdoituongs.First().bhyt.toToInt32();
            else
                bkChiphi.PhanHanhChanh.dtbhyt = DtbhytMacDinh;

            // These spellings of the main name are stripped from the secondary-name fields: the
            // name in brackets after tenyhct, the combined name, and the plain name.
            var replaceTenBenhs = new List<string>
            {
                //ko hiểu sao trong tên bệnh lại có chuỗi ";" từng gặp fix bằng cách split ";" và lấy phần tử đầu tiên
                //chưa biết nguyên nhân nhưng fix tạm trường hợp CDPY để in tên bệnh ra đúng
                bkChiphi.PhanHanhChanh.psdangky_tenyhct + "[" + bkChiphi.PhanHanhChanh.TEN_BENH+"]",
                bkChiphi.PhanHanhChanh.TEN_BENH_CO_YHCT,
                bkChiphi.PhanHanhChanh.TEN_BENH

            };
            // These are property names read and written by reflection through O, so they must
            // match PhanHanhChanh's property names exactly.
            var lstfields = new List<string>()
            {
                "TEN_BENH_KEM_THEO",
                "TEN_BENH_KEM_THEO_Cuoi"
            };

            lstfields.ForEach(field =>
            {
                replaceTenBenhs.ForEach(tenbenh =>
                {
                    // The value is reread for each spelling, so removals add up across the list.
                    var valueOri = O.GetValueProperty(bkChiphi.PhanHanhChanh, field).toVString();
                    // Wrapping both sides in ';' matches whole entries only. "A;X;B" with "X"
                    // becomes ";A;X;B;", then ";A;B;", then "A;B", while an entry "XY" is left
                    // alone; empty spellings are skipped.
                    if (tenbenh.IsNotEmpty() && (";" + valueOri + ";").ContainsIgnoreCase(";" + tenbenh + ";"))
                    {
                        O.ForceSetValueProperty(bkChiphi.PhanHanhChanh, field, (";" + valueOri + ";").ReplaceCaseInsensitive(";" + tenbenh + ";", ";").trimStartEndForce(";"));
                    }

                });
                

            });




            #region TIEN

            // Service lines are added before drug lines.
            bkChiphi.PhanChiPhi = new List<PhanChiPhi>();
            bkChiphi.AddPhanChiPhi(TONG_HOP.dsach_chi_tiet_dvkt);
            bkChiphi.AddPhanChiPhi(TONG_HOP.dsach_chi_tiet_thuoc);


            // The zero-price test uses the sum of the insurance and hospital unit prices. KhongIn
            // drops every zero line. IntheoChiphi keeps all Khongthuoctinhtheodanhmucchiphi lines
            // and other kinds only when non-zero. KhongIn_tru_ThuocDVKTcoDgia0 keeps all DV and
            // Thuoc lines, keeps Khongthuoctinh lines only when non-zero, and drops any other
            // kind. Any other value keeps every line.
            if (optionsHis.vChiphiBang0 == EBKChiPhiKCB.Option.v_ChiphiBang0.KhongIn)
                bkChiphi.PhanChiPhi = bkChiphi.PhanChiPhi.Where(x => x.DongiaBH + x.DongiaBV > 0).ToList();
            else if (optionsHis.vChiphiBang0 == EBKChiPhiKCB.Option.v_ChiphiBang0.IntheoChiphi)
                bkChiphi.PhanChiPhi = bkChiphi.PhanChiPhi.Where(x => x.vLoaiChiphi == EBKChiPhiKCB.v_LoaiChiphi.Khongthuoctinhtheodanhmucchiphi
                || (x.vLoaiChiphi != EBKChiPhiKCB.v_LoaiChiphi.Khongthuoctinhtheodanhmucchiphi && x.DongiaBH + x.DongiaBV > 0))
                .ToList(); //thuoc mabhyt = "0" : là DVKT không rõ chi phí
            else if (optionsHis.vChiphiBang0 == EBKChiPhiKCB.Option.v_ChiphiBang0.KhongIn_tru_ThuocDVKTcoDgia0)
                bkChiphi.PhanChiPhi = bkChiphi.PhanChiPhi.Where(x => x.vLoaiChiphi == EBKChiPhiKCB.v_LoaiChiphi.DV || x.vLoaiChiphi == EBKChiPhiKCB.v_LoaiChiphi.Thuoc
                || (x.vLoaiChiphi == EBKChiPhiKCB.v_LoaiChiphi.Khongthuoctinhtheodanhmucchiphi && x.DongiaBH + x.DongiaBV > 0)).ToList();


            #endregion

            // thêm theo Footer cũ
            if (bkChiphi.Footer.IsNull())
                bkChiphi.Footer = new ReportFooter();

            // A new QuataVo is made on each call, so join_tenbs_manv starts empty.
            bkChiphi.Footer.QuataVo = new QuataVo();

            // An empty print account falls back to the logged-in account and is written back into
            // TONG_HOP. It replaces any print account set on the footer earlier.
            if (TONG_HOP.taikhoan_inphieu.IsEmpty())
                TONG_HOP.taikhoan_inphieu = CommonHis.LoginHis.taikhoanlv;
            bkChiphi.Footer.TaikhoanInPhieu01 = TONG_HOP.taikhoan_inphieu;

            if (bkChiphi.PhanHanhChanh.vLoaiBangKe == v_LoaiBangKe.BKTH)
            {
                bkChiphi.Footer.Solanin = TONG_HOP.dain;
                // The admitting staff is matched by account, ignoring case. Its bare account is
                // kept for the signature lookup.
                if (TONG_HOP.tknhapbenh.IsNotEmpty())
                {
                    var dmnhanviens_nhapbenh = Adapter.Common.HisObj.Dmnhanvien.Where(x => x.taikhoan.EqualsIgnoreCase(TONG_HOP.tknhapbenh));
                    if (dmnhanviens_nhapbenh.IsNotNullAndAny())
                    {
                        bkChiphi.Footer.TaiKhoanNhapBenh = dmnhanviens_nhapbenh.First().holot + " " + dmnhanviens_nhapbenh.First().ten;
                        bkChiphi.Footer.TaiKhoanNhapBenh_Manv = dmnhanviens_nhapbenh.First().manv;
                        taikhoanNhapBenh = dmnhanviens_nhapbenh.First().taikhoan;
                    }
                }

                if (dt_chandoans_ketoa.IsRowCountGreater0())
                {
                    var dtChandoanFooter = new DataTable();
                    // The footer doctor comes from the first row after sorting by ngaykcb.
                    // KhamBenh, and KetToan_KB with ChandoanCuoi, put the latest first; KetToan_KB
                    // with ChandoanDau puts the earliest first. Any other combination leaves the
                    // table empty and skips the block below.
                    if (optionsHis.vChandoan == EBKChiPhiKCB.Option.v_Chandoan.KhamBenh)
                        dtChandoanFooter = dt_chandoans_ketoa.AsEnumerable().OrderByDescending(r => r["ngaykcb"].toDateTime()).CopyToDataTable();
                    else if (optionsHis.vChandoan == EBKChiPhiKCB.Option.v_Chandoan.KetToan_KB)
                    {
                        if (optionsHis.vChandoanKhambenh == EBKChiPhiKCB.Option.v_ChandoanKhambenh.ChandoanDau)
                            dtChandoanFooter = dt_chandoans_ketoa.AsEnumerable().OrderBy(r => r["ngaykcb"].toDateTime()).CopyToDataTable();
                        else if (optionsHis.vChandoanKhambenh == EBKChiPhiKCB.Option.v_ChandoanKhambenh.ChandoanCuoi)
                            dtChandoanFooter = dt_chandoans_ketoa.AsEnumerable().OrderByDescending(r => r["ngaykcb"].toDateTime()).CopyToDataTable();
                    }

                    // lấy ngày khám theo thứ tự đã sắp
                    if (dtChandoanFooter.IsRowCountGreater0())
                    {
                        // A match here replaces any prescribing account taken from the drug lines
                        // earlier, and its bare account is kept for the signature.
                        var dmnhanviens = Adapter.Common.HisObj.Dmnhanvien.Where(x => x.manv.EqualsIgnoreCase(dtChandoanFooter.Rows[0]["manv"].toVString()));
                        if (dmnhanviens.IsNotNullAndAny())
                        {
                            bkChiphi.Footer.TaiKhoanLapToa = dmnhanviens.First().holot + " " + dmnhanviens.First().ten +
                                                             "(TK BS:" + dmnhanviens.First().taikhoan + ")";
                            bkChiphi.Footer.TaiKhoanLapToa_Manv = dtChandoanFooter.Rows[0]["manv"].toVString() + " (TK BS:" + dmnhanviens.First().taikhoan + ")";
                            bkChiphi.Footer.TenBacSiLapToa = dmnhanviens.First().holot + " " + dmnhanviens.First().ten;
                            taikhoanLapToa = dmnhanviens.First().taikhoan;
                        }

                        // The room name comes from the same first row's maphong.
                        var dmphongs = Adapter.Common.HisObj.Dmphong.Where(x => x.maphong.EqualsIgnoreCase(dtChandoanFooter.Rows[0]["maphong"].toVString()));
                        if (dmphongs.IsNotNullAndAny())
                        {
                            bkChiphi.Footer.TenPhongKham = dmphongs.First().tenphong;
                        }

                        // Lists each row's doctor as "(name)code.", so two rows give
                        // "(A)01.(B)02.". Rows with an empty manv or no matching staff add
                        // nothing.
                        bkChiphi.Footer.QuataVo.join_tenbs_manv = "";
                        for (int i = 0; i < dtChandoanFooter.Rows.Count; i++)
                        {
                            var manv = dtChandoanFooter.Rows[i]["manv"].toVString();
                            if (manv.IsNotEmpty())
                            {
                                var dmnhanviens2 = Adapter.Common.HisObj.Dmnhanvien.Where(x => x.manv.EqualsIgnoreCase(manv));
                                if (dmnhanviens2.IsNotNullAndAny())
                                {
                                    bkChiphi.Footer.QuataVo.join_tenbs_manv +=
                                                       "(" + dmnhanviens2.First().ten + ")" + manv+".";
                                }
                            }

                        }
                    }
                }
            }



            if (bkChiphi.Footer.TaikhoanInPhieu01.IsNotEmpty())
            {
                // The print account's staff name is matched ignoring case.
                var dmnhanviens = Adapter.Common.HisObj.Dmnhanvien.Where(x => x.taikhoan.EqualsIgnoreCase(bkChiphi.Footer.TaikhoanInPhieu01));
                bkChiphi.Footer.TenTaiKhoanInPhieu01 = dmnhanviens.FirstOrNew().holot + " " + dmnhanviens.FirstOrNew().ten;

                // The BANT tag uses the same maba and bant test as the header, and is applied only
                // when a print account is set.
                if (TONG_HOP.psdangky_maba.IsNotEmpty() && TONG_HOP.psdangky_maba.startsWith("N") && TONG_HOP.psdangky_bant == Yes)
                    bkChiphi.Footer.BANT_ThanhtoanNgay = "[BANT]";
            }


            bkChiphi.Footer.PhanTramNgansachHotro = TONG_HOP.ptngansach;


            // CalFooter is called after the cost lines are filtered and the footer's staff and
            // budget fields are filled.
            bkChiphi.CalFooter();

            bkChiphi.Footer.Option_GhichuPhimXQRongSoLuongTuyChon = optionsHis.GhichuPhimXQRongSoLuongTuyChon;


            #region ChuKy

            // Signatures are cleared first, so an option that is off always leaves its signature
            // empty. The prescribing and admitting lookups use the bare account names kept
            // above, not the display strings.
            bkChiphi.Footer.TaikhoanInPhieu01_Chuky = null;
            bkChiphi.Footer.TaiKhoanLapToa_Chuky = null;
            bkChiphi.Footer.TaiKhoanNhapBenh_Chuky = null;
            // taikhoanLapToa and taikhoanNhapBenh stay null when no prescribing or admitting
            // account was found above, and that null is what gets passed in.
            if (optionsHis.IsGetChuky_TaikhoanInPhieu01 == true)
                bkChiphi.Footer.TaikhoanInPhieu01_Chuky = GetChuKyByTaikhoan(bkChiphi.Footer.TaikhoanInPhieu01);
            if (optionsHis.IsGetChuky_TaiKhoanLapToa == true)
                bkChiphi.Footer.TaiKhoanLapToa_Chuky = GetChuKyByTaikhoan(taikhoanLapToa);
            if (optionsHis.IsGetChuky_TaiKhoanNhapBenh == true)
                bkChiphi.Footer.TaiKhoanNhapBenh_Chuky = GetChuKyByTaikhoan(taikhoanNhapBenh);
            #endregion



            #region cập nhật toathuoc voi context  -Cập nhật BK CP có thông tin tivp của chỉ định đầu tiên và cuối cùng:

            // Prescription info for the first and last entries comes first from the diagnosis rows
            // ordered by ngaykcb. It then comes from the drug lines ordered by NGAY_YL, whose
            // calls run second when both exist.
            if (dt_chandoans_ketoa.IsRowCountGreater0())
            {
                var d1 = dt_chandoans_ketoa.Copy();
                var orderbyDataRow = d1.AsEnumerable().OrderBy(row => row["ngaykcb"]);
                var first = orderbyDataRow.First();
                var last = orderbyDataRow.Last();
                bkChiphi.Footer.SetToathuocInfo(true, first["manv"]?.ToString() ?? "", first["taikhoan"]?.ToString() ?? "",Adapter.Common.HisObj.Dmnhanvien);
                bkChiphi.Footer.SetToathuocInfo(false, last["manv"]?.ToString() ?? "", last["taikhoan"]?.ToString() ?? "",Adapter.Common.HisObj.Dmnhanvien);
            }
            if (TONG_HOP.dsach_chi_tiet_thuoc.IsNotNull() && TONG_HOP.dsach_chi_tiet_thuoc.CHI_TIET_THUOC.IsNotNullAndAny())
            {
                // With a single drug line, first and last are the same line.
                var listProperTion = TONG_HOP.dsach_chi_tiet_thuoc.CHI_TIET_THUOC.ToList().OrderBy(x => x.NGAY_YL).ToList();
                var first = listProperTion.First();
                var last = listProperTion.Last();

                bkChiphi.Footer.SetToathuocInfo(true, first.chungtu_manv, first.chungtu_taikhoan,Adapter.Common.HisObj.Dmnhanvien);
                bkChiphi.Footer.SetToathuocInfo(false, last.chungtu_manv, last.chungtu_taikhoan,Adapter.Common.HisObj.Dmnhanvien);
            }

            #endregion


            bkChiphi.Footer.SYSTEM_DATETIME = CmdPgSQL.DATESYS;

            // The print date is copied for every statement, not only when the discharge time is
            // missing, and after any stamping done above.
            bkChiphi.Footer.psdangky_ngayinphieu = TONG_HOP.psdangky_ngayinphieu;

            // With a machine configuration, the monitor row for this patient, visit and the
            // machine's phankhu supplies sott. An empty result leaves PhanKhu_Monitor_Sott
            // unchanged.
            var d = Adapter.Common.HisObj.FindCauHinhMayAuto;
            if (d.IsNotNull())
            {
                var ngaygoithuoc = CmdPgSQL.GetString($"SELECT sott FROM current.monitor WHERE mabn={mabn.toPgVAR()} AND makb={makb.toPgVAR()} AND phankhu={d.phankhu.toPgVAR()}");
                if (ngaygoithuoc.IsNotEmpty())
                    bkChiphi.PhanHanhChanh.PhanKhu_Monitor_Sott = ngaygoithuoc.toDecimalForce0();
            }



            // Besides the returned statement, TONG_HOP's print date and print account may have
            // changed during the call.
            return bkChiphi;
        }

        #endregion


    }

    #endregion
}
