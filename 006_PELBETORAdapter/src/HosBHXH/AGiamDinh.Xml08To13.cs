/*
 * Builds five optional BHXH export records for one visit (a transfer paper, a sick-leave
 * certificate, a maternity-leave certificate, a birth-certificate list and a discharge summary)
 * from the visit's already-built records and the Postgres tables. Every builder reads shared state
 * of the partial class: XML014750, TONG_HOP, optionBHXH, the mabn/makb/maba keys, loaiHSKCB and
 * IsUse3176. Each builder returns null when XML014750 is null or its optionBHXH export flag is
 * false, so XML014750 must be filled before these run. XML13 also reads XML024750 and XML034750
 * when present. Except for XML08, a builder also returns null when its source row is missing.
 */
using PELBETOR.Adapter.Common;
using PELBETOR.ClsPostgres;
using PELBETOR.Common;
using PELBETOR.Entity.current;
using PELBETOR.Entity.Enum.BHXH;
using PELBETOR.Entity.HosBHXH;
using PELBETOR.Entity.HosBHXH.QD130;
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;

namespace PELBETOR.Adapter.HosBHXH
{
    public partial class AGiamDinh
    {
        /// <summary>
        /// Fills the transfer record mostly by copying XML014750 and adds details from the visit's
        /// first non-deleted chuyenvien row. A transfer number in TONG_HOP.chuyenvien_socv is
        /// required; without it nothing is queried.
        /// </summary>
        private XML13 gen4750_XML13()
        {
            if (XML014750.IsNull()) return null;
            if (optionBHXH.HasExportXML13 == false) return null;
            if (TONG_HOP.chuyenvien_socv.IsEmpty()) return null;

            string sql = "";
            sql += " SELECT    dauhieuls,namkt,tinhtrang,lydoct,huongdt,phuongtien,manvc,manv,tinhtrang  ";
            sql += " FROM current.chuyenvien ";
            sql += " WHERE mabn='" + SqlText(mabn) + "' AND makb='" + SqlText(makb) + "' ";
            sql += "   AND COALESCE(xoa,0)=0 ";
            // The code below indexes this row, so no transfer record is built when the visit has
            // no active transfer row.
            DataRow rowChuyenVien = CmdPgSQL.getFirstRow(sql);
            if (rowChuyenVien.IsNull()) return null;

            XML13 xml13 = new XML13()
            {
                MA_LK = TONG_HOP.MA_LK,
                SO_HOSO = makb,
                SO_CHUYENTUYEN = TONG_HOP.chuyenvien_socv,
                MA_CSKCB = XML014750.MA_CSKCB,
                MA_NOI_DI = XML014750.MA_NOI_DI,
                MA_NOI_DEN = XML014750.MA_NOI_DEN,
                HO_TEN = XML014750.HO_TEN,
                NGAY_SINH = XML014750.NGAY_SINH,
                GIOI_TINH = XML014750.GIOI_TINH,
                MA_QUOCTICH = XML014750.MA_QUOCTICH,
                MA_DANTOC = XML014750.MA_DANTOC,
                MA_NGHE_NGHIEP = XML014750.MA_NGHE_NGHIEP,
                DIA_CHI = XML014750.DIA_CHI,
                MA_THE_BHYT = XML014750.MA_THE_BHYT,
                GT_THE_DEN = XML014750.GT_THE_DEN,
                NGAY_VAO = XML014750.NGAY_VAO,
                NGAY_VAO_NOI_TRU = XML014750.NGAY_VAO_NOI_TRU,
                NGAY_RA = XML014750.NGAY_RA,

                CHAN_DOAN_RV = XML014750.CHAN_DOAN_RV,

                PP_DIEU_TRI = XML014750.PP_DIEU_TRI,

                MA_BENH_CHINH = XML014750.MA_BENH_CHINH,
                MA_BENH_KT = XML014750.MA_BENH_KT,
                MA_BENH_YHCT = XML014750.MA_BENH_YHCT,
                PP_DIEUTRI = XML014750.PP_DIEU_TRI,
                MA_LOAI_RV = XML014750.MA_LOAI_RV,
                MA_TTDV = XML014750.MA_TTDV,
            };
            // The transfer number and namkt are joined with no separator. For example, socv "15"
            // and namkt "7" give "157/GCT".
            xml13.GIAY_CHUYEN_TUYEN = TONG_HOP.chuyenvien_socv + rowChuyenVien["namkt"].toVString() + "/GCT";
            xml13.DAU_HIEU_LS = rowChuyenVien["dauhieuls"].toVString();
            // The same tinhtrang column also fills TINH_TRANG_CT when IsUse3176 is set, but
            // without this wrapping.
            xml13.QT_BENHLY = rowChuyenVien["tinhtrang"].toVString().AddCDDATAIfNotExistAndNeeds();

            if (XML034750.IsNotNull())
            {
                if (XML034750.IsNotNull() && XML034750.DSACH_CHI_TIET_DVKT.IsNotNull() && XML034750.DSACH_CHI_TIET_DVKT.CHI_TIET_DVKT.IsNotNull())
                {
                    // Only service lines with an empty MA_VAT_TU contribute names. If no line
                    // qualifies, TEN_DICH_VU keeps its default.
                    var items = XML034750.DSACH_CHI_TIET_DVKT.CHI_TIET_DVKT.Where(x => x.MA_VAT_TU.IsEmpty());
                    if (items.IsNotNullAndAny())
                    {
                        // Names are unwrapped first, then de-duplicated and joined with ';'. For
                        // example, three lines "A", "B", "A" give "A;B".
                        xml13.TEN_DICH_VU = items.Select(x => x.TEN_DICH_VU.RemoveCDDATA()).Distinct().toJoin(";");
                    }
                }
            }

            if (XML024750.IsNotNull() && XML024750.DSACH_CHI_TIET_THUOC.IsNotNull() && XML024750.DSACH_CHI_TIET_THUOC.CHI_TIET_THUOC.IsNotNullAndAny())
            {
                // Drug names from XML024750 are unwrapped, de-duplicated and joined with ';', the
                // same way as the service names.
                xml13.TEN_THUOC = XML024750.DSACH_CHI_TIET_THUOC.CHI_TIET_THUOC.Select(x => x.TEN_THUOC.RemoveCDDATA()).Distinct().toJoin(";");
            }
            // Only the exact string "0" maps to "1"; an empty or null lydoct, or any other value,
            // yields "2".
            xml13.MA_LYDO_CT = rowChuyenVien["lydoct"].toVString() == "0" ? "1" : "2"; //1: Xin tuyến trên, 2: Hết khả năng chuyên môn
            xml13.HUONG_DIEU_TRI = rowChuyenVien["huongdt"].toVString();
            xml13.PHUONGTIEN_VC = rowChuyenVien["phuongtien"].toVString();
            // Both helper fields start empty, so they stay "" when no staff code or staff row is
            // found.
            xml13.HOTEN_NGUOI_HT = "";
            xml13.CHUCDANH_NGUOI_HT = "";

            var manvc = rowChuyenVien["manvc"].toVString();
            if (manvc.IsNotEmpty())
            {
                // Only the first matching dmnhanvien row is used. The name prefers holot_thuan and
                // falls back to holot when it is empty, then appends ten after a space.
                DataTable dt = CmdPgSQL.GetDataTable(" SELECT * FROM current.dmnhanvien WHERE manv='" + SqlText(manvc) + "';");
                if (dt.IsRowCountGreater0())
                {
                    var nv = dt.ToListByNewtonJsonIgnoreError<dmnhanvien>().First();
                    xml13.HOTEN_NGUOI_HT = (nv.holot_thuan.IsEmpty() ? nv.holot : nv.holot_thuan) + " " + nv.ten;
                }
            }
            
            var manv = rowChuyenVien["manv"].toVString();
            if (manv.IsNotEmpty())
            {
               // MA_BAC_SI is left unset when the transfer row has no manv.
               xml13.MA_BAC_SI = GetDmnhanvien_macc_hanhnghe_cv2348(manv);
            }

            xml13.TOMTAT_KQ = "";
            // TOMTAT_KQ stays "" unless the record type is a medical-record type. Outpatient
            // records read tongketba.kqxetnghiem; every other such type reads bnnoitru.tomtat_kq.
            // Both are keyed by mabn, makb and maba.
            if (this.loaiHSKCBIsBA())
            {
                string sql2 = "";
                if (loaiHSKCB == v_LoaiHoSoKCB.HSBA_NGOAI_TRU) sql2 += " SELECT kqxetnghiem AS TOMTAT_KQ FROM current.tongketba ";
                else sql2 += " SELECT tomtat_kq AS TOMTAT_KQ FROM current.bnnoitru ";
                sql2 += " WHERE mabn='" + SqlText(mabn) + "' AND makb='" + SqlText(makb) + "' AND maba='" + SqlText(maba) + "'; ";
                xml13.TOMTAT_KQ = CmdPgSQL.GetString(sql2);
            }

            xml13.PP_DIEUTRI = XML014750.PP_DIEU_TRI;
            xml13.PP_DIEU_TRI = XML014750.PP_DIEU_TRI;
            xml13.makb = makb;
            xml13.mabn = mabn;

            // The IsUse3176 option adds the origin and destination facility codes and the raw
            // transfer condition text.
            if (IsUse3176)
            {
                xml13.MA_CSKCB_DI = XML014750.MA_NOI_DI;
                xml13.MA_CSKCB_DEN = XML014750.MA_NOI_DEN;
                xml13.TINH_TRANG_CT =rowChuyenVien["tinhtrang"].toVString();
            }

            return xml13;
        }

        /// <summary>
        /// Builds the sick-leave certificate from the first non-deleted nghiom row of this visit.
        /// If there is no such row, nothing is produced.
        /// </summary>
        private XML11 gen4750_XML11()
        {
            if (XML014750.IsNull()) return null;
            if (optionBHXH.HasExportXML11 == false) return null;

            string sql = "";
            sql += " SELECT * ";
            sql += " FROM current.nghiom ";
            // COALESCE lets a NULL key column match an empty mabn, makb or maba.
            sql += " WHERE COALESCE(mabn,'')='" + SqlText(mabn) + "' AND COALESCE(makb,'')='" + SqlText(makb) + "' AND COALESCE(maba,'')='" + SqlText(maba) + "' ";
            sql += "   AND COALESCE(xoa,0)=0 LIMIT 1;  ";
            DataRow row = CmdPgSQL.getFirstRow(sql);
            if (row.IsNull()) return null;
            XML11 xml11 = new XML11()
            {
                MA_LK = TONG_HOP.MA_LK,
                SO_CT = makb,
                SO_SERI = row["sophieu"].toVString(),
                SO_KCB = makb + "/KCB",
                DON_VI = row["noict"].toVString(),
                MA_BHXH = row["sobhxh"].toVString(),
                MA_THE_BHYT = row["mathe"].toVString(),
                CHAN_DOAN_RV = row["lydo"].toVString(),
                PP_DIEUTRI = loaiHSKCBIsBA() ? XML014750.PP_DIEU_TRI : "Ngoại trú",
                SO_NGAY_NGHI = row["songay"].toVString(),
                TU_NGAY = PELBETOR.Common.ClsExtensionMethods.toStringChuan(row["tungay"].toDateTime(), "yyyyMMdd"),
                DEN_NGAY = PELBETOR.Common.ClsExtensionMethods.toStringChuan(row["denngay"].toDateTime(), "yyyyMMdd"),
                MA_TTDV = XML014750.MA_TTDV,
                NGAY_CT = PELBETOR.Common.ClsExtensionMethods.toStringChuan(row["ngaylap"].toDateTime(), "yyyyMMdd"),
                MAU_SO = row["quyen"].toVString(),
            };
            // Each date whose formatted value equals the formatted DateTime.MinValue is blanked,
            // so a value that converts to MinValue becomes an empty field rather than a
            // placeholder date.
            if (xml11.TU_NGAY == PELBETOR.Common.ClsExtensionMethods.toStringChuan(DateTime.MinValue, "yyyyMMdd")) xml11.TU_NGAY = "";
            if (xml11.DEN_NGAY == PELBETOR.Common.ClsExtensionMethods.toStringChuan(DateTime.MinValue, "yyyyMMdd")) xml11.DEN_NGAY = "";
            if (xml11.NGAY_CT == PELBETOR.Common.ClsExtensionMethods.toStringChuan(DateTime.MinValue, "yyyyMMdd")) xml11.NGAY_CT = "";
            var madv = row["madv"].toVString();
            if (madv.IsNotEmpty())
            {
                // MA_BS comes from the department head's staff code. That code is looked up in
                // dmdonvi by the leave row's madv and passed to GetDmnhanvien_sobhxh. It is
                // skipped when madv is empty.
                xml11.MA_BS = GetDmnhanvien_sobhxh(CmdPgSQL.GetString("SELECT manv_truongkhoa FROM current.dmdonvi WHERE madv='" + SqlText(madv) + "';"));
            }

            // The card number is copied into MA_THE_TAM only when psdangky_thetam converts to
            // exactly 1.
            if (TONG_HOP.psdangky_thetam.toDecimalForce0() == 1) xml11.MA_THE_TAM = TONG_HOP.MA_THE;
            // A non-empty option value replaces the MAU_SO read from the row's quyen column.
            if (optionBHXH.XML11_MAU_SO.IsNotEmpty()) xml11.MAU_SO = optionBHXH.XML11_MAU_SO;

            xml11.mabn = mabn;
            xml11.makb = makb;
            return xml11;
        }

        /// <summary>
        /// Builds the maternity-leave certificate from the first nghiduongthai row for this visit.
        /// Unlike the other queries here, this one has no xoa filter.
        /// </summary>
        private XML10 gen4750_XML10()
        {
            if (XML014750.IsNull()) return null;
            if (optionBHXH.HasExportXML10 == false) return null;

            string sql = "";
            sql += " SELECT * ";
            sql += " FROM current.nghiduongthai ";
            sql += " WHERE COALESCE(mabn,'')='" + SqlText(mabn) + "' AND COALESCE(makb,'')='" + SqlText(makb) + "' AND COALESCE(maba,'')='" + SqlText(maba) + "' LIMIT 1 ";
            DataRow row = CmdPgSQL.getFirstRow(sql);
            if (row.IsNull()) return null;
            XML10 xml10 = new XML10()
            {
                MA_LK = TONG_HOP.MA_LK,
                SO_SERI = row["sophieu"].toVString(),
                SO_CT = makb,
                SO_NGAY = row["songay"].toVString(),
                DON_VI = row["noict"].toVString(),

                CHAN_DOAN_RV = row["lydo"].toVString(),
                TU_NGAY = PELBETOR.Common.ClsExtensionMethods.toStringChuan(row["tungay"].toDateTime(), "yyyyMMdd"),
                DEN_NGAY = PELBETOR.Common.ClsExtensionMethods.toStringChuan(row["denngay"].toDateTime(), "yyyyMMdd"),
                MA_TTDV = XML014750.MA_TTDV,
                NGAY_CT = PELBETOR.Common.ClsExtensionMethods.toStringChuan(row["ngaylap"].toDateTime(), "yyyyMMdd"),
            };
            // Dates are blanked the same way as in XML11 when they format to the DateTime.MinValue
            // value.
            if (xml10.TU_NGAY == PELBETOR.Common.ClsExtensionMethods.toStringChuan(DateTime.MinValue, "yyyyMMdd")) xml10.TU_NGAY = "";
            if (xml10.DEN_NGAY == PELBETOR.Common.ClsExtensionMethods.toStringChuan(DateTime.MinValue, "yyyyMMdd")) xml10.DEN_NGAY = "";
            if (xml10.NGAY_CT == PELBETOR.Common.ClsExtensionMethods.toStringChuan(DateTime.MinValue, "yyyyMMdd")) xml10.NGAY_CT = "";

            var madv = row["madv"].toVString();
            if (madv.IsNotEmpty())
            {
                // The doctor is the head of the department in madv. TEN_BS and MA_BS stay unset
                // when the department has no head or the staff row is missing.
                var userid = CmdPgSQL.GetString("SELECT manv_truongkhoa FROM current.dmdonvi WHERE madv='" + SqlText(madv) + "';");
                if (userid.IsNotEmpty())
                {
                    DataTable dt = CmdPgSQL.GetDataTable(" SELECT * FROM current.dmnhanvien WHERE manv='" + SqlText(userid) + "';");
                    if (dt.IsRowCountGreater0())
                    {
                        var nv = dt.ToListByNewtonJsonIgnoreError<dmnhanvien>().First();
                        // The name prefers holot_thuan over holot, then appends ten.
                        xml10.TEN_BS = (nv.holot_thuan.IsNotEmpty() ? nv.holot_thuan : nv.holot) + " " + nv.ten;
                        // MA_BS is sobhxh by default. With IsUse3176 it is overwritten by
                        // macc_hanhnghe_cv2348.
                        xml10.MA_BS = nv.sobhxh;
                        if (IsUse3176)
                        {
                            xml10.MA_BS = nv.macc_hanhnghe_cv2348;
                        }
                    }
                }
            }
            xml10.mabn = mabn;
            xml10.makb = makb;
            return xml10;
        }

        /// <summary>
        /// Builds one birth-certificate entry from the first non-deleted ttcon row whose mother
        /// keys equal this visit's keys. The entry is wrapped in a list container. Mother fields
        /// start from XML014750 and TONG_HOP and may then be replaced by a psnguoinuoiduong row.
        /// </summary>
        private CHI_TIEU_DU_LIEU_GIAY_CHUNG_SINH gen4750_XML09()
        {
            if (XML014750.IsNull()) return null;
            if (optionBHXH.HasExportXML09 == false) return null;

            string sql = "";
            sql += " SELECT so,hotencha,thetam,mathe,tendudinh,COALESCE(gioitinh,0) AS gioitinh,socon,cannang, ";
            sql += "        TO_CHAR(ngaysinh,'YYYYMMDDHH24MI') AS ngay_sinh_con,suckhoe,nguoidd,taikhoan,   ";
            sql += "        TO_CHAR(ngaychinh,'YYYYMMDD') AS ngay_ct,quyen,tendudinh,lan_sinh,soconsong,sinhcon_phauthuat,   ";
            sql += "        sinhcon_duoi32tuan,   ";
            sql += "        '' AS chuan_sql    ";
            sql += " FROM current.ttcon ";
            sql += " WHERE COALESCE(mabnme,'')='" + SqlText(mabn) + "' AND COALESCE(makbme,'')='" + SqlText(makb) + "' AND COALESCE(mabame,'')='" + SqlText(maba) + "' ";
            // Only ttcon rows with loaitt 0 (NULL counts as 0) and not deleted are considered.
            sql += "   AND COALESCE(loaitt,0) = 0 ";
            sql += "   AND COALESCE(xoa,0) = 0 ";
            sql += "  LIMIT 1;  ";
            DataRow row = CmdPgSQL.getFirstRow(sql);
            if (row.IsNull()) return null;

            XML9 xml9 = new XML9() { MA_LK = TONG_HOP.MA_LK,

                MATINH_CU_TRU = XML014750.MATINH_CU_TRU,
                MAHUYEN_CU_TRU = XML014750.MAHUYEN_CU_TRU,
                MAXA_CU_TRU = XML014750.MAXA_CU_TRU,

                HO_TEN_NND = XML014750.HO_TEN,
                NGAYSINH_NND = XML014750.NGAY_SINH.Substring(0, 8),
                MA_DANTOC_NND = XML014750.MA_DANTOC,
                SO_CCCD_NND = XML014750.SO_CCCD,
                MA_QUOCTICH = XML014750.MA_QUOCTICH,
                HO_TEN_CHA = row["hotencha"].toVString(),
                SO_CON = row["socon"].toVString(),
                CAN_NANG_CON = row["cannang"].toVString(),
                NGAY_SINH_CON = row["ngay_sinh_con"].toVString(),
                NOI_SINH_CON = Common.HisSystemObj.FindGiaTriSYSSring("tenbv"),
                TINH_TRANG_CON = row["suckhoe"].toVString(),

                NGAY_CT = row["ngay_ct"].toVString(),
                SO = row["so"].toVString(),
                QUYEN_SO = row["quyen"].toVString(),
                MA_TTDV = XML014750.MA_TTDV,
                MA_THE_NND = XML014750.MA_THE_BHYT,
                NGAYCAP_CCCD_NND = TONG_HOP.dmbenhnhan_ngaycap.toStringChuan("yyyyMMdd"),
                NOICAP_CCCD_NND = TONG_HOP.dmbenhnhan_noicap,
                NOI_CU_TRU_NND = TONG_HOP.dmbenhnhan_diachi,

                HO_TEN_CON = row["tendudinh"].toVString(),
                LAN_SINH = row["lan_sinh"].toVString(),
                SO_CON_SONG = row["soconsong"].toVString(),
                SINHCON_PHAUTHUAT = row["sinhcon_phauthuat"].toVString(),
                SINHCON_DUOI32TUAN = row["sinhcon_duoi32tuan"].toVString(),
            };
            // MA_BHXH_NND takes the last ten characters of the card number. For example, the
            // 15-character "AB1234567890123" yields "4567890123". Shorter cards leave the field
            // unset.
            if (TONG_HOP.MA_THE.Length >= 10) xml9.MA_BHXH_NND = TONG_HOP.MA_THE.Substring(TONG_HOP.MA_THE.Length - 10);
            // The temporary card number comes from the row's own mathe only when thetam converts
            // to 1.
            if (row["thetam"].toDecimalForce0() == 1) xml9.MA_THE_TAM = row["mathe"].toVString();
            
            var nguoidd = row["nguoidd"].toVString();
            if (nguoidd.IsNotEmpty())
            {
                // Both names are holot and ten from dmnhanvien. The midwife is matched by staff
                // code and the form writer by account name; each lookup is skipped when its key is
                // empty.
                xml9.NGUOI_DO_DE = CmdPgSQL.GetString("SELECT holot||' '||ten FROM current.dmnhanvien WHERE manv = '" + SqlText(nguoidd) + "';").toVString();
            }
            var taikhoan = row["taikhoan"].toVString();
            if (taikhoan.IsNotEmpty())
            {
                xml9.NGUOI_GHI_PHIEU = CmdPgSQL.GetString("SELECT holot||' '||ten FROM current.dmnhanvien WHERE taikhoan = '" + SqlText(taikhoan) + "';").toVString();
            }

            decimal GIOI_TINH_CON = row["gioitinh"].toDecimalForce0();
            // A gioitinh of 0 (including NULL, through COALESCE) maps to "1", 1 maps to "2", and
            // any other value maps to "3".
            xml9.GIOI_TINH_CON = GIOI_TINH_CON == 0 ? "1" : GIOI_TINH_CON == 1 ? "2" : "3";

            // When the card field holds several cards separated by ';', only the first is kept.
            // For example, "A;B" becomes "A".
            if (xml9.MA_THE_NND.Contains(";")) xml9.MA_THE_NND = xml9.MA_THE_NND.Split(';')[0];
            if (xml9.NGAYCAP_CCCD_NND == PELBETOR.Common.ClsExtensionMethods.toStringChuan(DateTime.MinValue, "yyyyMMdd")) xml9.NGAYCAP_CCCD_NND = "";

            // The two flag strings are concatenated, so only "10", "01" and "11" produce a note.
            // Any other combination, including "00" or non-digit values, leaves GHI_CHU empty.
            string ghichu = xml9.SINHCON_PHAUTHUAT + xml9.SINHCON_DUOI32TUAN;
            xml9.GHI_CHU = ghichu == "10" ? "Sinh con phải phẫu thuật" : ghichu == "01" ? "Sinh con dưới 32 tuần tuổi" : ghichu == "11" ? "Sinh con phải phẫu thuật; Sinh con dưới 32 tuần tuổi" : "";
            xml9.mabn = mabn;
            xml9.makb = makb;

            // A birth value ending in "0000" gets "0101". For example, "19850000" becomes
            // "19850101". This runs before the caregiver override below, so an override date is
            // not adjusted this way.
            if (xml9.NGAYSINH_NND.endsWith("0000")) xml9.NGAYSINH_NND = xml9.NGAYSINH_NND.Replace("0000", "0101");

            // When a psnguoinuoiduong row exists for this maba, its values replace the mother's
            // identity, card, residence and nationality fields. Any exception in this block is
            // swallowed, so the entry keeps whatever fields had been set before the failure.
            try
            {
                DataRow rowNND = CmdPgSQL.getFirstRow("SELECT * FROM current.psnguoinuoiduong WHERE mabame='" + SqlText(maba) + "';");
                if (rowNND.IsNotNull())
                {
                    xml9.MA_BHXH_NND = rowNND["ma_bhxh_nnd"].toVString();
                    xml9.MA_THE_NND = rowNND["ma_the_nnd"].toVString();
                    xml9.HO_TEN_NND = rowNND["ho_ten_nnd"].toVString();
                    // A missing date is cleared to empty here as well, because the earlier check on
                    // NGAYCAP_CCCD_NND has already run.
                    xml9.NGAYSINH_NND = rowNND["ngaysinh_nnd"].toDateTime().toStringChuan("yyyyMMdd");
                    if (xml9.NGAYSINH_NND == PELBETOR.Common.ClsExtensionMethods.toStringChuan(DateTime.MinValue, "yyyyMMdd")) xml9.NGAYSINH_NND = "";
                    xml9.MA_DANTOC_NND = rowNND["ma_dantoc_nnd"].toVString();
                    xml9.SO_CCCD_NND = rowNND["so_cccd_nnd"].toVString();
                    xml9.NGAYCAP_CCCD_NND = rowNND["ngaycap_cccd_nnd"].toDateTime().toStringChuan("yyyyMMdd");
                    if (xml9.NGAYCAP_CCCD_NND == PELBETOR.Common.ClsExtensionMethods.toStringChuan(DateTime.MinValue, "yyyyMMdd")) xml9.NGAYCAP_CCCD_NND = "";
                    xml9.NOICAP_CCCD_NND = rowNND["noicap_cccd_nnd"].toVString();
                    xml9.NOI_CU_TRU_NND = rowNND["noi_cu_tru_nnd"].toVString();
                    xml9.MA_QUOCTICH = rowNND["ma_quoctich"].toVString();
                    // The stored country code is translated to its ma4750 value via dmquocgia
                    // before export.
                    if (xml9.MA_QUOCTICH.IsNotEmpty()) xml9.MA_QUOCTICH = CmdPgSQL.GetString("SELECT ma4750 FROM current.dmquocgia WHERE maqg='" + SqlText(xml9.MA_QUOCTICH) + "';");
                    // Province, district and commune codes are replaced only when id_cu_tru_nnd
                    // matches a dmxa4750 row. Otherwise the codes copied from XML014750 remain.
                    DataRow rowxadiachi = CmdPgSQL.getFirstRow("SELECT * FROM current.dmxa4750 WHERE id='" + SqlText(rowNND["id_cu_tru_nnd"].toVString()) + "';");
                    if (rowxadiachi.IsNotNull())
                    {
                        xml9.MATINH_CU_TRU = rowxadiachi["matinh"].toVString();
                        xml9.MAHUYEN_CU_TRU = rowxadiachi["mahuyen"].toVString();
                        xml9.MAXA_CU_TRU = rowxadiachi["maxa"].toVString();
                    }
                }
            }
            catch { }
            CHI_TIEU_DU_LIEU_GIAY_CHUNG_SINH xml_1 = new CHI_TIEU_DU_LIEU_GIAY_CHUNG_SINH()
            {
                DSACH_GIAYCHUNGSINH = new DSACH_GIAYCHUNGSINH()
                {
                    LISTXML9 = new List<XML9>() { xml9 }
                },
            };

            return xml_1;
        }

        /// <summary>
        /// Builds the discharge summary directly from XML014750 and TONG_HOP without a guard query.
        /// Unlike the other builders, it checks the option flag before the null check.
        /// </summary>
        private XML8 gen4750_XML08()
        {
            if (optionBHXH.HasExportXML08 == false) return null;
            if (XML014750.IsNull()) return null;
            // The visit-type code, passed through addBothfixString with "|", must occur inside the
            // pipe-delimited list; otherwise no summary is built.
            if ("|02|03|09|04|".Contains(XML014750.MA_LOAI_KCB.addBothfixString("|")) == false) return null;

            XML8 xml8 = new XML8()
            {
                MA_LK = TONG_HOP.MA_LK,
                HO_TEN_CHA = XML4750_HO_TEN_CHA(),
                HO_TEN_ME = XML4750_HO_TEN_ME(),
                NGUOI_GIAM_HO = XML4750_HO_TEN_ME(),
                MA_LOAI_KCB = XML014750.MA_LOAI_KCB,
                DON_VI = TONG_HOP.dmbenhnhan_noict,
                NGAY_VAO = TONG_HOP.bnnoitru_ngayvv.toStringChuan("yyyyMMddHHmm"),
                NGAY_RA = TONG_HOP.psdangky_ngayinphieu.toStringChuan("yyyyMMddHHmm"),
                CHAN_DOAN_RV = XML4750_CHAN_DOAN_RV(),
                QT_BENHLY = TONG_HOP.bnnoitru_dienbien,
                PP_DIEUTRI = XML014750.PP_DIEU_TRI,
                KET_QUA_DTRI = XML014750.KET_QUA_DTRI,
                MA_TTDV = XML014750.MA_TTDV,
                NGAY_CT = TONG_HOP.psdangky_ngayinphieu.toStringChuan("yyyyMMdd"),
                MA_THE_TAM = TONG_HOP.ma_the_tam,
                TOMTAT_KQ = TONG_HOP.bnnoitru_tomtat_kq,
            };

            // The two admission diagnoses are joined with ';', and a trailing ';' is trimmed. For
            // example, "A" with an empty second part gives "A;", which becomes "A".
            xml8.CHAN_DOAN_VAO = TONG_HOP.bnnoitru_kqcdoanvv + ";" + TONG_HOP.bnnoitru_kqcdoanpvv;
            xml8.CHAN_DOAN_VAO = xml8.CHAN_DOAN_VAO.trimEndForce(";");

            // For outpatient medical records, the tongketba row replaces both TOMTAT_KQ and
            // QT_BENHLY. If no row is found, the bnnoitru values from TONG_HOP remain.
            if (loaiHSKCB == v_LoaiHoSoKCB.HSBA_NGOAI_TRU)
            {
                DataRow row = CmdPgSQL.getFirstRow("SELECT kqxetnghiem, qtbenhly FROM current.tongketba WHERE mabn='" + SqlText(mabn) + "' AND makb='" + SqlText(makb) + "' AND maba='" + SqlText(maba) + "';");
                if (row.IsNotNull())
                {
                    xml8.TOMTAT_KQ = row["kqxetnghiem"].toVString();
                    xml8.QT_BENHLY = row["qtbenhly"].toVString();
                }
            }
            return xml8;
        }


    }
}
