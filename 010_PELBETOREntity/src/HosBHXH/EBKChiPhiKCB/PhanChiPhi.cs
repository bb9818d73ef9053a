using PELBETOR.Common;

namespace PELBETOR.Entity.HosBHXH.EBKChiPhiKCB
{
    /// <summary>
    /// One cost line of the statement: a hospital amount and an insurance amount, plus how the
    /// insured amount is split between the fund, co-payment and other payers.
    /// </summary>
    public class PhanChiPhi
    {
        public PhanChiPhi()
        {
        }

        /// <summary>
        /// Một dòng dịch vụ kỹ thuật / vật tư của hồ sơ gửi giám định. TYLE_TT is the service's
        /// rate; an item in insurance scope (PHAM_VI 1) is insured in full.
        /// </summary>
        public PhanChiPhi(EGiamDinh.CHI_TIET_DVKT x, v_LoaiBangKe vLoaiBangKe, Option.v_LayGiaBV vLayGiaBV)
            : this(vLoaiBangKe, vLayGiaBV, x.ten_nhom, x.ten_nhom_sort, x.PHAM_VI, x.SO_LUONG, x.DON_GIA, x.dongiabv, x.TYLE_TT, 100m, x.THANH_TIEN, x.T_BHTT, x.T_BNCCT, x.T_BNTT)
        {
            Ten = x.TEN_DICH_VU.IsNotEmpty() ? x.TEN_DICH_VU : x.TEN_VAT_TU;
            Ten_TheoBV = x.tencls;
            Dvt = x.DON_VI_TINH;
            NgayYL = x.NGAY_YL;
            Macls_cha = x.macls_cha;
            Maloai = x.maloai;
            sdnguonkhac = x.sdnguonkhac;
            db_chiphi_loainguonkhac = x.db_chiphi_loainguonkhac;
        }

        /// <summary>
        /// Một dòng thuốc của hồ sơ gửi giám định. TYLE_TT is the insurance rate of the drug.
        /// </summary>
        public PhanChiPhi(EGiamDinh.CHI_TIET_THUOC x, v_LoaiBangKe vLoaiBangKe, Option.v_LayGiaBV vLayGiaBV)
            : this(vLoaiBangKe, vLayGiaBV, x.ten_nhom, x.ten_nhom_sort, x.PHAM_VI, x.SO_LUONG, x.DON_GIA, x.dongiabv, 100m, x.TYLE_TT, x.THANH_TIEN, x.T_BHTT, x.T_BNCCT, x.T_BNTT)
        {
            Ten = x.TEN_THUOC;
            Ten_TheoBV = x.tenthuocbv;
            Dvt = x.DON_VI_TINH;
            NgayYL = x.NGAY_YL;
            Thuoc_sohd = x.thuoc_sohd;
            Thuoc_stt = x.thuoc_stt;
            sdnguonkhac = x.sdnguonkhac;
            db_chiphi_loainguonkhac = x.db_chiphi_loainguonkhac;
        }

        private PhanChiPhi(v_LoaiBangKe vLoaiBangKe, Option.v_LayGiaBV vLayGiaBV, string tenNhom, decimal tenNhomSort, decimal phamVi,
            decimal soluong, decimal dongiaBH, decimal dongiaBV, decimal tyleDV, decimal tyleTTBH, decimal thanhtien, decimal quyBHYT, decimal cungchitra, decimal tutraDichvu)
        {
            this.vLoaiBangKe = vLoaiBangKe;
            this.vLayGiaBV = vLayGiaBV;
            TenNhom = tenNhom;
            TenNhom2 = tenNhom;
            TenNhomSort = tenNhomSort;
            PHAM_VI = phamVi;
            Soluong = soluong;
            DongiaBH = dongiaBH;
            // LayGiaBH puts the insurance price in the hospital price column; LayGiaBV shows the
            // real hospital price, so a difference can appear.
            DongiaBV = vLayGiaBV == Option.v_LayGiaBV.LayGiaBV ? dongiaBV : dongiaBH;
            TyleDV = tyleDV;
            ThanhtienBV = vLayGiaBV == Option.v_LayGiaBV.LayGiaBV ? (soluong * DongiaBV * tyleDV / 100m).toRound() : thanhtien;
            TyleTTBH = phamVi == 1m ? tyleTTBH : 0m;
            ThanhtienBH = phamVi == 1m ? thanhtien : 0m;
            QuyBHYT = quyBHYT;
            Cungchitra = cungchitra;
            Khac = tutraDichvu;
            Tutra = Cungchitra + Khac;
        }

        /// <summary>
        /// Loại bảng kê đang in-view
        /// </summary>
        public v_LoaiBangKe vLoaiBangKe { get; set; }

        /// <summary>
        /// Lấy về giá nào ==> hiện lên Công thái chiết khấu
        /// </summary>
        public Option.v_LayGiaBV vLayGiaBV { get; set; }

        /// <summary>
        /// Tên nhóm thi online BHXH: 1.Khám bệnh,....
        /// </summary>
        public string TenNhom { get; set; }

        /// <summary>
        /// Tên nhóm in báo cáo. Đưa thêm bản này ra để con BHXH muôn chơi là để lam khác với Tên nhóm ở tờ 902 lý do
        /// </summary>
        public string TenNhom2 { get; set; }

        /// <summary>
        /// Token sort nhóm
        /// </summary>
        public decimal TenNhomSort { get; set; } = 0;

        /// <summary>
        /// Tên chuẩn BHYT
        /// </summary>
        public string Ten { get; set; }
        /// <summary>
        /// Tên ngoại lệ. Vd: không được in tên E Rythromycin lên bảng kê nên phải lấy lại từ dịch vụ
        /// </summary>
        public string Ten_TheoBV { get; set; }

        /// <summary>
        /// Đơn vị tính
        /// </summary>
        public string Dvt { get; set; }
        /// <summary>
        /// Số lượng hay số ngày đối với dịch vụ cấp tay dang ngày
        /// </summary>
        public decimal Soluong { get; set; } = 0;
        /// <summary>
        /// Đơn giá bệnh viện đưa lên bảng kê
        /// </summary>
        public decimal DongiaBV { get; set; } = 0;
        /// <summary>
        /// Đơn giá bảo hiểm áp lên bảng kê
        /// </summary>
        public decimal DongiaBH { get; set; } = 0;

        /// <summary>
        /// Tỷ lệ DV %
        /// </summary>
        public decimal TyleDV { get; set; } = 0;

        /// <summary>
        /// THÀNH TIỀN BỆNH VIỆN
        /// </summary>
        public decimal ThanhtienBV { get; set; } = 0;

        /// <summary>
        /// TỈ LỆ THANH TOÁN BẢO HIỂM
        /// </summary>
        public decimal TyleTTBH { get; set; } = 0;

        /// <summary>
        /// THÀNH TIỀN BẢO HIỂM
        /// </summary>
        public decimal ThanhtienBH { get; set; } = 0;

        /// <summary>
        /// Tiền quỹ BHYT
        /// </summary>
        public decimal QuyBHYT { get; set; } = 0;
        /// <summary>
        /// Cùng chi trả
        /// </summary>
        public decimal Cungchitra { get; set; } = 0;
        /// <summary>
        /// Khác (Tự trả giá dịch vụ)
        /// </summary>
        public decimal Khac { get; set; } = 0;
        /// <summary>
        /// Tự trả (=Cùng chi trả + Khác)
        /// </summary>
        public decimal Tutra { get; set; } = 0;
        /// <summary>
        /// Ngày y lệnh
        /// </summary>
        public string NgayYL { get; set; }
        /// <summary>
        /// Phạm vi 1 = BHYT pham vi 2 lấy 100% Free, 3 = Quỹ khác
        /// </summary>
        public decimal PHAM_VI { get; set; } = 0;

        /// <summary>
        /// Số HĐ kê thuốc
        /// </summary>
        public string Thuoc_sohd { get; set; }

        /// <summary>
        /// So thu tu cua thuoc: De sap xep
        /// </summary>
        public decimal Thuoc_stt { get; set; } = 0;

        /// <summary>
        /// Loại chi phí
        /// </summary>
        public v_LoaiChiphi vLoaiChiphi
        {
            get
            {
                // The cost type comes only from the group name prefix. "8." is a drug, "9." is a
                // medical supply, and any other prefix, an empty name included, counts as a
                // service or test.
                if (TenNhom.startsWith("8."))
                    return v_LoaiChiphi.THUOC;
                else if (TenNhom.startsWith("9."))
                    return v_LoaiChiphi.VTYT;
                else return v_LoaiChiphi.CLS;
            }
        }

        public string Macls_cha { get; set; }
        /// <summary>
        /// Được miễn của chung XN
        /// </summary>
        public decimal sdnguonkhac { get; set; } = 0;
        /// <summary>
        /// Có miễn cùng chi trả
        /// </summary>
        public bool IsSdnguonkhac { get; set; } = false;

        /// <summary>
        /// Loại nguồn khác XN bên trên
        /// </summary>
        public decimal? db_chiphi_loainguonkhac { get; set; }

        /// <summary>
        /// Cơ chế mới bảng kê chi phí
        /// </summary>
        public string Maloai { get; set; }
    }
}
