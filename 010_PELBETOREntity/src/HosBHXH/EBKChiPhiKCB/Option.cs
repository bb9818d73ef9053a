/*
 * Holds the user-adjustable settings for printing a cost statement and for choosing which costs,
 * prices and diagnoses it draws on. Each choice is a nested int-backed enum with a default on its
 * property and a static helper that turns a value into a Vietnamese display label. Each helper
 * returns an empty string for any value it has no case for. Three groups of nullable copy settings
 * sit in private fields behind plain get/set properties. Two static report keys are shared by
 * every instance rather than held per object.
 */
using System.Diagnostics;
using System;

namespace PELBETOR.Entity.HosBHXH.EBKChiPhiKCB
{
    public class Option
    {
        /// <summary>
        /// Nullable, so readers must handle null once it is cleared, even though it starts at 1
        /// January 2019.
        /// </summary>
        public DateTime? Ngayapdung { get; set; } = new DateTime(2019, 1, 1);

        /// <summary>
        /// Each member is given an explicit integer, so adding or reordering members does not
        /// change the number a stored value maps to.
        /// </summary>
        public enum v_PrintDirect : int
        {
            MayInMacDinh = 0,
            ChonMayIn = 1,
            PrintByPreview = 2,
        }
        /// <summary>
        /// Returns the label for the three defined members, and the default branch returns "" for
        /// anything else, e.g. a cast value (v_PrintDirect)5.
        /// </summary>
        public static string v_PrintDirectToString(v_PrintDirect vPrinterDirect)
        {
            switch (vPrinterDirect)
            {
                case v_PrintDirect.MayInMacDinh:
                    return "Máy in mặc định";
                case v_PrintDirect.ChonMayIn:
                    return "Chọn máy in";
                case v_PrintDirect.PrintByPreview:
                    return "Xem trước khi in";
                default:
                    return "";
            }
        }
        /// <summary>
        /// The first of three copy groups: a short count that starts at 1, plus three nullable
        /// backing fields. The setter stores any short value as given.
        /// </summary>
        public short Copies { get; set; } = 1;
        /// <summary>
        /// Hidden from the debugger's variable view so that only the public wrapper properties
        /// below are shown; null here means the setting was never given.
        /// </summary>
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private bool? copiesIsTachrieng = null;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private Int16? copiesInPrinter = null;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private Int16? copiesInPrescription = null;

        public v_PrintDirect PrintBy { get; set; } = v_PrintDirect.ChonMayIn;

        public enum v_LayGiaBV : int
        {
            LayGiaBH = 0,
            LayGiaBV = 1,
            Khong = 2,
        }
        /// <summary>
        /// Only LayGiaBH and LayGiaBV have cases; Khong falls through to the final return and gets
        /// "".
        /// </summary>
        public static string v_LayGiaBVToString(Option.v_LayGiaBV vLayGiaBV)
        {
            switch (vLayGiaBV)
            {
                case Option.v_LayGiaBV.LayGiaBH:
                    return "Lấy giá BHYT làm giá bệnh viện";
                case Option.v_LayGiaBV.LayGiaBV:
                    return "Lấy giá bệnh viện thực tế (Có chênh lệch)";
            }
            return "";
        }
        public v_LayGiaBV LayGiaBV { get; set; } = v_LayGiaBV.LayGiaBH;



        public enum v_Chandoan : int
        {
            LaygiongXml = 0,
            ChilayChandoancuoi = 1,
            KetToan_KB = 2,
            KhamBenh = 3,
        }
        /// <summary>
        /// Labels only LaygiongXml and ChilayChandoancuoi; KetToan_KB and KhamBenh return "".
        /// </summary>
        public static string v_ChandoanToString(Option.v_Chandoan vChandoan)
        {
            switch (vChandoan)
            {
                case Option.v_Chandoan.LaygiongXml:
                    return "Lấy toàn bộ chẩn đoán (Giống xml gửi BHXH)";
                case Option.v_Chandoan.ChilayChandoancuoi:
                    return "Chỉ lấy chẩn đoán cuối của BS ở mỗi phòng khám";
            }
            return "";
        }
        public v_Chandoan vChandoan { get; set; } = v_Chandoan.LaygiongXml;


        /// <summary>
        /// Takes an enum declared under the Enum.BHXH namespace; it labels three of its members and
        /// returns "" for any other value.
        /// </summary>
        public static string v_LoadBenhNhanToString(Enum.BHXH.v_LoadBenhNhan vLoadBenhNhan)
        {
            switch (vLoadBenhNhan)
            {
                case Enum.BHXH.v_LoadBenhNhan.GUI_GIAMDINH:
                    return "Chỉ lấy chi phí thuộc BHYT";
                case Enum.BHXH.v_LoadBenhNhan.TATCA_CHIPHI:
                    return "Lấy toàn bộ chi phí của bệnh nhân";
                case Enum.BHXH.v_LoadBenhNhan.GUI_SELNERIX:
                    return "Lấy toàn bộ chi phí của bệnh nhân (Gửi SYT Cần Thơ)";
                default:
                    return "";
            }

        }

        public Enum.BHXH.v_LoadBenhNhan vLoadBenhNhan { get; set; } = Enum.BHXH.v_LoadBenhNhan.GUI_GIAMDINH;


        /// <summary>
        /// Second copy group, with the same shape as Copies and its three nullable fields.
        /// </summary>
        public short CopiesMienphi { get; set; } = 1;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private Boolean? copiesMienphiIsTachrieng = null;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private Int16? copiesMienphiInPrinter = null;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private Int16? copiesMienphiInPrescription = null;

        public enum v_ChiphiBang0 : int
        {
            KhongLoad = 0,
            LoadCLS0 = 1,
            LoadThuoc0 = 2,
            LoadCLSThuoc0 = 3,
            KhongIn = 4,
            IntheoChiphi = 5,
            KhongIn_tru_ThuocDVKTcoDgia0 = 6,
        }

        /// <summary>
        /// Only the first four members (values 0–3) get labels; KhongIn, IntheoChiphi and
        /// KhongIn_tru_ThuocDVKTcoDgia0 (4–6) return "".
        /// </summary>
        public static string v_ChiphiBang0ToString(v_ChiphiBang0 vChiphiBang0)
        {
            switch (vChiphiBang0)
            {
                case v_ChiphiBang0.KhongLoad:
                    return "Không thể hiện chi phí bằng 0";
                case v_ChiphiBang0.LoadCLS0:
                    return "Thể hiện chi phí Cân lâm sàng, dịch vụ bằng 0";
                case v_ChiphiBang0.LoadThuoc0:
                    return "Thể hiện chi phí Thuốc,VTYT bằng 0";
                case v_ChiphiBang0.LoadCLSThuoc0:
                    return "Thể hiện tất cả chi phí bằng 0";
                default:
                    return "";
            }
        }
        public v_ChiphiBang0 vChiphiBang0 { get; set; } = v_ChiphiBang0.KhongLoad;
        /// <summary>
        /// Third copy group. It is paired with its own print mode in PrintByNgoaiBHYT, which starts
        /// as ChonMayIn just like PrintBy.
        /// </summary>
        public short CopiesNgoaiBHYT { get; set; } = 1;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private Boolean? copiesNgoaiBHYTIsTachrieng = null;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private Int16? copiesNgoaiBHYTInPrinter = null;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private Int16? copiesNgoaiBHYTInPrescription = null;
        public v_PrintDirect PrintByNgoaiBHYT { get; set; } = v_PrintDirect.ChonMayIn;

        public enum v_TrangInTheoChiphiBHYT : int
        {
            CungTrangIn = 0,
            KhacTrangIn = 1,

        }
        public static string v_TrangInTheoChiphiBHYTToString(Option.v_TrangInTheoChiphiBHYT vTrangInTheoChiphiBHYT)
        {
            switch (vTrangInTheoChiphiBHYT)
            {
                case Option.v_TrangInTheoChiphiBHYT.CungTrangIn:
                    return "Chi phí thuộc BHYT và ngoài BHYT trên cùng 1 trang in";
                case Option.v_TrangInTheoChiphiBHYT.KhacTrangIn:
                    return "Tách chi phí BHYT và ngoài BHYT trên 2 trang in";
            }
            return "";
        }
        public v_TrangInTheoChiphiBHYT vTrangInTheoChiphiBHYT { get; set; } = v_TrangInTheoChiphiBHYT.CungTrangIn;

        /// <summary>
        /// Default heading text, used as plain text; nothing here checks its length or content.
        /// </summary>
        public string NoidungTranginChiphiNgoaiBHYT { get; set; } = "PHIẾU THU PHÍ";

        public enum v_ChandoanKhambenh : int
        {
            Chilaychandoancuoi_Phongdautien = 0,
            Chilaychandoancuoi_Phongcuoi = 1,
            ChandoanDau = 2,
            ChandoanCuoi = 3,
            LastRecord = 4,
            LanKhamDau = 5,
            HoTro_DauTien = 6,
        }
        /// <summary>
        /// Of the seven members, only the first two have labels; values 2 through 6 return "".
        /// </summary>
        public static string v_ChandoanKhambenhToString(Option.v_ChandoanKhambenh vChandoanKhambenh)
        {
            switch (vChandoanKhambenh)
            {
                case Option.v_ChandoanKhambenh.Chilaychandoancuoi_Phongdautien:
                    return "Chỉ lấy chẩn đoán phòng khám đầu tiên";
                case Option.v_ChandoanKhambenh.Chilaychandoancuoi_Phongcuoi:
                    return "Chỉ lấy chẩn đoán phòng khám sau cùng";
            }
            return "";
        }
        public v_ChandoanKhambenh vChandoanKhambenh { get; set; } = v_ChandoanKhambenh.Chilaychandoancuoi_Phongcuoi;

        public enum v_LoadTrangIn : int
        {
            WhenRunExe = 0,
            WhenPrint = 1,

        }
        public static string v_LoadTrangInToString(Option.v_LoadTrangIn vLoadTrangIn)
        {
            switch (vLoadTrangIn)
            {
                case Option.v_LoadTrangIn.WhenRunExe:
                    return "Khi mở module";
                case Option.v_LoadTrangIn.WhenPrint:
                    return "Khi in phiếu 01";
            }
            return "";
        }
        public v_LoadTrangIn vLoadTrangIn { get; set; } = v_LoadTrangIn.WhenRunExe;

        /// <summary>
        /// A mutable static, so assigning it changes the key for the whole process and every Option
        /// instance, not just one object. KeyXtraReportDefault starts with the same key and keeps
        /// it unless it is assigned as well.
        /// </summary>
        public static string KeyXtraReport = "XReports.HosPrinter.XRptBKChiPhiKCB6556";

        public static string KeyXtraReportDefault = "XReports.HosPrinter.XRptBKChiPhiKCB6556";


        /// <summary>
        /// Typed by an enum declared outside Option; only IsKhamBenh and IsDieuTriNgoaiTru get
        /// labels below.
        /// </summary>
        public v_BangKeBANTHangNgayThanhToan vBangKeBANTHangNgayThanhToan { get; set; } = v_BangKeBANTHangNgayThanhToan.IsKhamBenh;

        public static string v_BangKeBANTHangNgayThanhToanToString(v_BangKeBANTHangNgayThanhToan vBangKeBANTHangNgayThanhToan)
        {
            switch (vBangKeBANTHangNgayThanhToan)
            {
                case v_BangKeBANTHangNgayThanhToan.IsKhamBenh:
                    return "Tiêu đề như khám bệnh";
                case v_BangKeBANTHangNgayThanhToan.IsDieuTriNgoaiTru:
                    return "Tiêu đề như Bệnh án ngoại trú (Điều trị ngoại trú)";
            }
            return "";
        }

        public V_TheTamIsCungTuyen V_TheTamIsCungTuyen { get; set; } = V_TheTamIsCungTuyen.NoUse;

        public string MabvdkUseTheTamIsCungTuyen { get; set; } = "";

        public string GhichuPhimXQRongSoLuongTuyChon { get; set; } = "";

        /// <summary>
        /// The three signature flags are nullable and start false; the constructor sets them to
        /// false again.
        /// </summary>
        public bool? IsGetChuky_TaikhoanInPhieu01 { get; set; } = false;

        public bool? IsGetChuky_TaiKhoanNhapBenh { get; set; } = false;

        public bool? IsGetChuky_TaiKhoanLapToa { get; set; } = false;

        public enum v_LoadTrangInBy_dmdoituong_bhyt : int
        {
            NotUse = 0,
            Use = 1,
        }
        /// <summary>
        /// The parameter has the same name as its enum type. C# still resolves the case labels such
        /// as v_LoadTrangInBy_dmdoituong_bhyt.NotUse to the type's members, because the parameter's
        /// type matches that name.
        /// </summary>
        public static string v_LoadTrangInBy_dmdoituong_bhytToString(v_LoadTrangInBy_dmdoituong_bhyt v_LoadTrangInBy_dmdoituong_bhyt)
        {
            switch (v_LoadTrangInBy_dmdoituong_bhyt)
            {
                case v_LoadTrangInBy_dmdoituong_bhyt.NotUse:
                    return "Không sử dụng";
                case v_LoadTrangInBy_dmdoituong_bhyt.Use:
                    return "Sử dụng theo loại (bhyt) của Đối tượng (0: Không BHYT; 1: BHYT; 2: Tre em; 3: Miễn phí; 4: Khám sức khỏe)";

            }
            return "";
        }

        public v_LoadTrangInBy_dmdoituong_bhyt vLoadTrangInBy_dmdoituong_bhyt { get; set; } = v_LoadTrangInBy_dmdoituong_bhyt.NotUse;

        /// <summary>
        /// Co is an alias with value 1, the same as CdoanPhuThemYHCT, so the two compare equal and
        /// v_MaCdoanPhuToString(Co) returns the CdoanPhuThemYHCT label. Enum.ToString on value 1
        /// may yield either name.
        /// </summary>
        public enum v_LayMaCdoanPhuYHCY : int
        {
            ChiChanDoanPhu = 0,
            CdoanPhuThemYHCT = 1,
            Co = CdoanPhuThemYHCT
        }
        public static string v_MaCdoanPhuToString(v_LayMaCdoanPhuYHCY LayMaCdoanPhuYHCY)
        {
            switch (LayMaCdoanPhuYHCY)
            {
                case v_LayMaCdoanPhuYHCY.ChiChanDoanPhu:
                    return "Chỉ lấy mã chẩn đoán phụ";
                case v_LayMaCdoanPhuYHCY.CdoanPhuThemYHCT:
                    return "Lấy mã chẩn đoán phụ và mã chẩn đoán YHCT";

            }
            return "";
        }
        public v_LayMaCdoanPhuYHCY LayMaCdoanPhuYHCY { get; set; } = v_LayMaCdoanPhuYHCY.CdoanPhuThemYHCT;


        public enum v_CanhBaoBenhNhanDaLapBA : int
        {
            Canhbao = 0,
            Chan = 1,
        }
        public static string v_CanhBaoBenhNhanDaLapBAToString(v_CanhBaoBenhNhanDaLapBA canhBaoBenhNhanDaLapBA)
        {
            switch (canhBaoBenhNhanDaLapBA)
            {
                case v_CanhBaoBenhNhanDaLapBA.Canhbao:
                    return "Cảnh báo";
                case v_CanhBaoBenhNhanDaLapBA.Chan:
                    return "Chặn";
            }
            return "";
        }
        /// <summary>
        /// Starts as Chan (1), not the zero value Canhbao.
        /// </summary>
        public v_CanhBaoBenhNhanDaLapBA CanhBaoBenhNhanDaLapBA { get; set; } = v_CanhBaoBenhNhanDaLapBA.Chan;
        /// <summary>
        /// Field initializers run before this body, so these assignments leave the three flags at
        /// the same false value they already had.
        /// </summary>
        public Option()
        {
            IsGetChuky_TaikhoanInPhieu01 = false;
            IsGetChuky_TaiKhoanNhapBenh = false;
            IsGetChuky_TaiKhoanLapToa = false;
        }

        /// <summary>
        /// Plain pass-through to the hidden field with no validation; a null result means the value
        /// was never set. The eight wrappers that follow behave the same way for their own fields.
        /// </summary>
        public bool? CopiesIsTachrieng
        {
            get
            {
                return this.copiesIsTachrieng;
            }
            set
            {
                this.copiesIsTachrieng = value;
            }
        }

        public Int16? CopiesInPrinter
        {
            get
            {
                return this.copiesInPrinter;
            }
            set
            {
                this.copiesInPrinter = value;
            }
        }

        public Int16? CopiesInPrescription
        {
            get
            {
                return this.copiesInPrescription;
            }
            set
            {
                this.copiesInPrescription = value;
            }
        }

        public bool? CopiesMienphiIsTachrieng
        {
            get
            {
                return this.copiesMienphiIsTachrieng;
            }
            set
            {
                this.copiesMienphiIsTachrieng = value;
            }
        }

        public Int16? CopiesMienphiInPrinter
        {
            get
            {
                return this.copiesMienphiInPrinter;
            }
            set
            {
                this.copiesMienphiInPrinter = value;
            }
        }

        public Int16? CopiesMienphiInPrescription
        {
            get
            {
                return this.copiesMienphiInPrescription;
            }
            set
            {
                this.copiesMienphiInPrescription = value;
            }
        }

        public bool? CopiesNgoaiBHYTIsTachrieng
        {
            get
            {
                return this.copiesNgoaiBHYTIsTachrieng;
            }
            set
            {
                this.copiesNgoaiBHYTIsTachrieng = value;
            }
        }

        public Int16? CopiesNgoaiBHYTInPrinter
        {
            get
            {
                return this.copiesNgoaiBHYTInPrinter;
            }
            set
            {
                this.copiesNgoaiBHYTInPrinter = value;
            }
        }

        public Int16? CopiesNgoaiBHYTInPrescription
        {
            get
            {
                return this.copiesNgoaiBHYTInPrescription;
            }
            set
            {
                this.copiesNgoaiBHYTInPrescription = value;
            }
        }

    }
}
