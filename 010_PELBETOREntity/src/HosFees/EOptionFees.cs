/*
 * Holds fee-module option settings: enum-typed switches and a few text settings, each with its
 * default set where it is declared. A group of static helpers turns individual option values into
 * Vietnamese display labels and returns an empty string for any value they don't name. These
 * helpers read no instance state, so callers pass the value in. V_UseHddtBy is not stored; it is
 * recomputed from the UseHddtBy text each time it is read.
 */
using PELBETOR.Common;
using PELBETOR.Entity.Common;
using PELBETOR.Entity.Enum.HosFees;
using PELBETOR.Entity.HosFees.Hddt;

namespace PELBETOR.Entity.HosFees
{
    public class EOptionFees
    {
        /// <summary>
        /// Each option's default sits in its property initializer, so a freshly constructed
        /// instance already has a full set of values without anything being loaded.
        /// </summary>
        public v_SoleOnTongHopDV vSoleOnTongHopDV { get; set; } = v_SoleOnTongHopDV.None;
        public v_Loaibldv vLoaibldv { get; set; } = v_Loaibldv.TheoDmquyenbl;
        public v_TutrucNhathuoc vTutrucNhathuoc { get; set; } = v_TutrucNhathuoc.NotUse;
        public v_LoaibldvThuocNT vLoaibldvThuocNT { get; set; } = v_LoaibldvThuocNT.KhongChiuThue;
        public v_BKBienLaiThehienUserAndKhoaDieutri vBKBienLaiThehienUserAndKhoaDieutri { get; set; } = v_BKBienLaiThehienUserAndKhoaDieutri.Khong;
        public v_ThuesuatTheoDmQuyenbl vThuesuatTheoDmQuyenbl { get; set; } = v_ThuesuatTheoDmQuyenbl.Khong;
        public v_CapnhatThongtinthueHddtGridChungTu v_CapnhatThongtinthueHddtGridChungTu { get; set; } = v_CapnhatThongtinthueHddtGridChungTu.Co;
        public v_phieuthutuin_oneItemThuoc v_phieuthutuin_oneItemThuoc { get; set; } = v_phieuthutuin_oneItemThuoc.Khong;

        /// <summary>
        /// Explicit numbers pin each member's value, so reordering or inserting members doesn't
        /// shift existing ones; the property below starts at KhongSuDung, which is 0.
        /// </summary>
        public enum v_PhieuTUHU_ChooseQuyenKHCT
        {
            KhongSuDung = 0,
            SuDungBatbuocChonKhiLuu = 1,
            SuDungBatbuocChonKhiLuu_TU = 2,
            SuDungBatbuocChonKhiLuu_HU = 3,
        }

        public v_PhieuTUHU_ChooseQuyenKHCT V_PhieuTUHU_ChooseQuyenKHCT { get; set; } = v_PhieuTUHU_ChooseQuyenKHCT.KhongSuDung;

        /// <summary>
        /// Co is 0, so default(v_ThuocNTCanTruTamUng) and the property's initializer agree on Co,
        /// which its label helper marks as the default choice.
        /// </summary>
        public enum v_ThuocNTCanTruTamUng
        {
            Co = 0,
            Khong = 1,
        }

        public v_ThuocNTCanTruTamUng V_ThuocNTCanTruTamUng { get; set; } = v_ThuocNTCanTruTamUng.Co;

        public string TaikhoanAllowInlaiTU { get; set; } = "";
        public string TaikhoanAllowInlaiHU { get; set; } = "";
        public v_QuetMaVachVsPhieuthu v_QuetMaVachVsPhieuthu { get; set; } = v_QuetMaVachVsPhieuthu.Khong;
        public v_QuetMaVachVsInPhieuthu v_QuetMaVachVsInPhieuthu { get; set; } = v_QuetMaVachVsInPhieuthu.Khong;
        public string TenmayNgoaiTruIsUseQuetMaVach { get; set; } = "";
        public string TenmayNoiTruIsUseQuetMaVach { get; set; } = "";
        public string TenmayBANgoaiTruIsUseQuetMaVach { get; set; } = "";
        public string StringTienThuocPhieuthu { get; set; } = "Tiền thuốc";

        public v_BaoCaoVPNhathuoc v_BaoCaoVPNhathuoc { get; set; } = v_BaoCaoVPNhathuoc.TatCa;

        public EOptionFees()
        {
            v_QuetMaVachVsPhieuthu = v_QuetMaVachVsPhieuthu.Khong;
            v_QuetMaVachVsInPhieuthu = v_QuetMaVachVsInPhieuthu.Khong;
            v_BaoCaoVPNhathuoc = v_BaoCaoVPNhathuoc.TatCa;
        }

        public static string v_ToString(v_QuetMaVachVsPhieuthu v_QuetMaVachVsPhieuthu)
        {
            return "";
        }

        /// <summary>
        /// Each helper maps one option value to its display label. A value with no case, such as an
        /// integer cast into the enum outside its named members, falls to the default branch and
        /// yields an empty string instead of throwing.
        /// </summary>
        public static string v_QuetMaVachVsPhieuthuToString(v_QuetMaVachVsPhieuthu v_QuetMaVachVsPhieuthu)
        {
            switch (v_QuetMaVachVsPhieuthu)
            {
                case v_QuetMaVachVsPhieuthu.Khong: return "Không sử dụng";
                case v_QuetMaVachVsPhieuthu.Co: return "Có sử dụng";
                case v_QuetMaVachVsPhieuthu.CoVaHoiLapphieuthu: return "Có sử dụng và xác nhận có tiếp tục để lập phiếu thu nếu tìm thấy bệnh nhân";
                case v_QuetMaVachVsPhieuthu.CoVaAutoLapphieuthu: return "Có sử dụng và tự động tiếp tục lập phiếu thu nếu tìm thấy bệnh nhân";
                default: return "";
            }
        }

        public static string v_QuetMaVachVsInPhieuthuToString(v_QuetMaVachVsInPhieuthu v_QuetMaVachVsInPhieuthu)
        {
            switch (v_QuetMaVachVsInPhieuthu)
            {
                case v_QuetMaVachVsInPhieuthu.Khong: return "Không thực hiện in phiếu thu";
                case v_QuetMaVachVsInPhieuthu.CoIn: return "Tự động in phiếu thu";
                case v_QuetMaVachVsInPhieuthu.CoVaHoiIn: return "Xác nhận có tiếp tục in phiếu thu";
                default: return "";
            }
        }

        /// <summary>
        /// These helpers have no default branch and return the empty string after the switch
        /// instead, which gives the same result for unmatched values as the helpers above.
        /// </summary>
        public static string v_CapnhatThongtinthueHddtGridChungTuToString(v_CapnhatThongtinthueHddtGridChungTu v_CapnhatThongtinthueHddtGridChungTu)
        {
            switch (v_CapnhatThongtinthueHddtGridChungTu)
            {
                case v_CapnhatThongtinthueHddtGridChungTu.Khong: return "Không sử dụng";
                case v_CapnhatThongtinthueHddtGridChungTu.Co: return "Sử dụng";
            }
            return "";
        }

        public static string v_BaoCaoVPNhathuocToString(v_BaoCaoVPNhathuoc v_BaoCaoVPNhathuoc)
        {
            switch (v_BaoCaoVPNhathuoc)
            {
                case v_BaoCaoVPNhathuoc.TatCa: return "Xem tất cả";
                case v_BaoCaoVPNhathuoc.TheoCauhinhmay: return "Xem theo cấu hình máy (chỉ xem được báo cáo theo [Check viện phí nhà thuốc] trên Form cấu hình máy)";
            }
            return "";
        }

        public static string v_phieuthutuin_oneItemThuocToString(v_phieuthutuin_oneItemThuoc v_phieuthutuin_oneItemThuoc)
        {
            switch (v_phieuthutuin_oneItemThuoc)
            {
                case v_phieuthutuin_oneItemThuoc.Khong: return "Không sử dụng";
                case v_phieuthutuin_oneItemThuoc.Co: return "Sử dụng";
            }
            return "";
        }

        /// <summary>
        /// All four named members of the nested enum have labels here, so only an out-of-range cast
        /// value reaches the empty-string default.
        /// </summary>
        public static string v_PhieuTUHU_ChooseQuyenKHCTToString(v_PhieuTUHU_ChooseQuyenKHCT v_PhieuTUHU_ChooseQuyenKHCT)
        {
            switch (v_PhieuTUHU_ChooseQuyenKHCT)
            {
                case v_PhieuTUHU_ChooseQuyenKHCT.KhongSuDung: return "Không sử dụng";
                case v_PhieuTUHU_ChooseQuyenKHCT.SuDungBatbuocChonKhiLuu: return "Sử dụng (Phải có Quyển,Ký hiệu, Số biên lai mới cho phép lưu chứng từ)";
                case v_PhieuTUHU_ChooseQuyenKHCT.SuDungBatbuocChonKhiLuu_TU: return "Áp dụng cho Phiếu Tạm ứng (Phải có Quyển,Ký hiệu, Số biên lai mới cho phép lưu chứng từ)";
                case v_PhieuTUHU_ChooseQuyenKHCT.SuDungBatbuocChonKhiLuu_HU: return "Áp dụng cho Phiếu Hoàn ứng (Phải có Quyển,Ký hiệu, Số biên lai mới cho phép lưu chứng từ)";
                default: return "";
            }
        }

        public static string V_ThuocNTCanTruTamUngToString(v_ThuocNTCanTruTamUng V_ThuocNTCanTruTamUng)
        {
            switch (V_ThuocNTCanTruTamUng)
            {
                case v_ThuocNTCanTruTamUng.Co: return "Có (mặc định)";
                case v_ThuocNTCanTruTamUng.Khong: return "Không cấn trừ vào tạm ứng";
            }
            return "";
        }

        public ExpiresToken ExpiresTokenHddt { get; set; }
        public ExpiresToken ExpiresTokenTongHopChiphi { get; set; }
        public string UseHddtBy { get; set; }
        /// <summary>
        /// Has no setter, so assigning UseHddtBy is the only way to change it. Text that IsEmpty
        /// reports as empty gives None without any parsing attempt. If ToEnum throws on text it
        /// can't convert, the catch swallows the exception and also returns None, so a conversion
        /// failure never escapes this getter.
        /// </summary>
        public v_UseHddtBy V_UseHddtBy
        {
            get
            {
                if (UseHddtBy.IsEmpty()) return v_UseHddtBy.None;
                else
                {
                    try { return UseHddtBy.ToEnum<v_UseHddtBy>(); }
                    catch { return v_UseHddtBy.None; }
                }
            }
        }
    }
}
