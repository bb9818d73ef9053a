/*
 * Builds the XML7 discharge-summary record for the current visit when the XML07 export option is
 * on. It first loads the printing unit's dmdonvi row, then the staff member named by that row's
 * manv_truongkhoa, so the second lookup depends on the first. Each lookup falls back to an empty
 * entity when nothing matches, and the record is filled from TONG_HOP, XML014750 and helper
 * methods of this partial class.
 */
using PELBETOR.Common;
using PELBETOR.Entity;
using PELBETOR.Entity.current;
using PELBETOR.Entity.HosBHXH;
using QD130Entity = PELBETOR.Entity.HosBHXH.QD130;
using System;
using System.Data;
using System.Linq;

namespace PELBETOR.Adapter.HosBHXH
{
    public partial class AGiamDinh
    {
        private QD130Entity.XML7 gen4750_XML07() {
            // Callers get null when XML07 export is disabled.
            if (!optionBHXH.HasExportXML07) return null;

            dmdonvi entDonVi = new dmdonvi();
            {
                string sql = " SELECT * FROM current.dmdonvi WHERE madv='" + SqlText(TONG_HOP.madv_inphieu) + "';";
                DataTable dt = ClsPostgres.CmdPgSQL.GetDataTable(sql);
                // Only the first matching row is used; with no match the empty dmdonvi stays.
                if (dt.IsRowCountGreater0()) entDonVi = dt.ToListByNewtonJsonIgnoreError<dmdonvi>().First();
            }
            dmnhanvien entTruongKhoa = new dmnhanvien();
            {
                // An empty head-of-unit code only raises a warning, leaving entTruongKhoa empty
                // for MA_BS and TEN_BS.
                if (entDonVi.manv_truongkhoa.IsEmpty()) {
                    Warning_XML7_RA_VIEN_dmdonvi(TONG_HOP.madv_inphieu);
                } else {
                    string sql = " SELECT * FROM current.dmnhanvien WHERE manv='" + SqlText(entDonVi.manv_truongkhoa) + "';";
                    DataTable dt = ClsPostgres.CmdPgSQL.GetDataTable(sql);
                    if (dt.IsRowCountGreater0()) entTruongKhoa = dt.ToListByNewtonJsonIgnoreError<dmnhanvien>().First();
                }
            }
            // TEN_BS prefers holot_thuan over holot, then appends ten after a space.
            QD130Entity.XML7 xml7 = new QD130Entity.XML7() {
                MA_LK = TONG_HOP.MA_LK,
                SO_LUU_TRU = makb,
                MA_YTE = mabn,
                MA_KHOA_RV = entDonVi.ma_khoa_cv2348,
                NGAY_VAO = XML014750.NGAY_VAO,
                NGAY_RA = XML014750.NGAY_RA,
                CHAN_DOAN_RV = XML4750_CHAN_DOAN_RV(),
                PP_DIEUTRI = XML014750.PP_DIEU_TRI,
                GHI_CHU = TONG_HOP.bnnoitru_loidan,
                MA_TTDV = XML014750.MA_TTDV,
                MA_BS = entTruongKhoa.sobhxh,
                TEN_BS = (entTruongKhoa.holot_thuan.IsNotEmpty() ? entTruongKhoa.holot_thuan : entTruongKhoa.holot) + " " + entTruongKhoa.ten,
                NGAY_CT = TONG_HOP.psdangky_ngayinphieu.toStringChuan("yyyyMMdd"),
                MA_THE_TAM = TONG_HOP.ma_the_tam,
                HO_TEN_CHA = XML4750_HO_TEN_CHA(),
                HO_TEN_ME = XML4750_HO_TEN_ME(),
            };
            // Under 3176 rules MA_BS holds the practice certificate code instead of sobhxh.
            if (IsUse3176) {
                xml7.MA_BS = entTruongKhoa.macc_hanhnghe_cv2348;
            }
            // The initializer never sets MA_DINH_CHI_THAI, so it becomes "0" unless XML7 supplies
            // a value.
            if (xml7.MA_DINH_CHI_THAI.IsEmpty()) xml7.MA_DINH_CHI_THAI = "0"; //v2023
            return xml7;
        }

        private static string SqlText(object value) {
            // Null becomes empty and each single quote is doubled, so O'Hara becomes O''Hara and
            // stays inside the quoted SQL literal.
            return (Convert.ToString(value) ?? string.Empty).Replace("'", "''");
        }
    }
}
