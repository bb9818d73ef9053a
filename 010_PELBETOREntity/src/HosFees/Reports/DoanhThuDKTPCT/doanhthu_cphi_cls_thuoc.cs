using Newtonsoft.Json;
using PELBETOR.Common;
using PELBETOR.Entity.current;
using System;
using System.Linq;
using System.ComponentModel.DataAnnotations;
using PELBETOR;
using System.Data.SqlClient;
using System.Data;

namespace PELBETOR.Entity.HosFees.Reports.DoanhThuDKTPCT
{
    /// <summary>
    /// Chứa thông tin chi phí thuốc + chi phí CLS
    /// </summary>
    public class doanhthu_cphi_cls_thuoc
    {
        /// <summary>
        /// This becomes true on the first setter call that really changes a value, and nothing
        /// shown ever resets it. The getter of MaDV_ThucHien writes its field directly, so that
        /// derived value never sets the flag.
        /// </summary>
        bool IsChanged { get; set; } = false;
        /// <summary>
        /// Unlike the string fields, the date has no initializer, so it stays DateTime.MinValue
        /// until it is set.
        /// </summary>
        private DateTime m_NgayKCB;
        /// <summary>
        /// Mã bệnh nhân
        /// </summary>
        [Display(AutoGenerateField = true, Name = "Mã BN", Description = "Mã bệnh nhân")]
        public string MaBN { get { return m_MaBN; } set { IsChanged |= m_MaBN != value; m_MaBN = value; } }
        /// <summary>
        /// Số ID khám bệnh (Ngoại: Số khám bệnh, Nội, bệnh án ngoại: Số bệnh án)
        /// </summary>
        [Display(AutoGenerateField = true, Name = "Số ID", Description = "Số ID khám bệnh (Ngoại: Số khám bệnh, Nội, bệnh án ngoại: Số bệnh án)")]
        public string SoID { get { return m_SoID; } set { IsChanged |= m_SoID != value; m_SoID = value; } }
        /// <summary>
        /// Mã khám
        /// </summary>
        [Display(AutoGenerateField = true, Name = "Mã KB", Description = "Mã khám bệnh")]
        public string MaKB { get { return m_MaKB; } set { IsChanged |= m_MaKB != value; m_MaKB = value; } }
        /// <summary>
        /// Mã bệnh án
        /// </summary>
        [Display(AutoGenerateField = true, Name = "Mã BA", Description = "Mã bệnh án")]
        public string MaBA { get { return m_MaBA; } set { IsChanged |= m_MaBA != value; m_MaBA = value; } }
        /// <summary>
        /// Đối tượng tính chi phí (0:Thu phí,1,2: BHYT,3: Miễn phí, 4: KSK)
        /// </summary>
        [Display(AutoGenerateField = true, Name = "Đối tượng", Description = "Đối tượng tính chi phí (0:Thu phí,1,2: BHYT,3: Miễn phí, 4: KSK)")]
        public decimal DtBHYT { get { return m_DtBHYT; } set { IsChanged |= m_DtBHYT != value; m_DtBHYT = value; } }
        /// <summary>
        /// Ngày khám chỉ định
        /// </summary>
        [Display(AutoGenerateField = true, Name = "Ngày KCB", Description = "Ngày chỉ định")]
        public DateTime NgayKCB { get { return m_NgayKCB; } set { IsChanged |= m_NgayKCB != value; m_NgayKCB = value; } }
        /// <summary>
        /// Tháng quyết toán
        /// </summary>
        [Display(AutoGenerateField = true, Name = "Tháng KT", Description = "Tháng kế toán")]
        public string ThangKT { get { return m_ThangKT; } set { this.IsChanged |= m_ThangKT != value; m_ThangKT = value; } }
        /// <summary>
        /// Năm quyết toán
        /// </summary>
        [Display(AutoGenerateField = true, Name = "Năm KT", Description = "Năm kế toán")]
        public string NamKT { get { return m_NamKT; } set { this.IsChanged |= m_NamKT != value; m_NamKT = value; } }
        /// <summary>
        /// ID [Ngoại: phẫu thuật, thủ thuật chỉ định ngoại trú. Nội, bệnh án ngoại: phẫu thuật, thủ thuật chỉ định nội trú.]
        /// </summary>
        [Display(AutoGenerateField = true, Name = "ID PTTT", Description = "ID phẫu thuật, thủ thuật")]
        public string ID { get { return m_ID; } set { IsChanged |= m_ID != value; m_ID = value; } }
        /// <summary>
        /// Mã đơn vị chỉ định
        /// </summary>
        [Display(AutoGenerateField = true, Name = "Mã ĐV chỉ định", Description = "Mã đơn vị chỉ định chi phí")]
        public string MaDV_ChiDinh
        {
            // The ordering unit is also the fallback for the performing unit. Change it before
            // MaDV_ThucHien is first read, or the old value stays cached there.
            get { return m_MaDV_ChiDinh; }
            set { IsChanged |= m_MaDV_ChiDinh != value; m_MaDV_ChiDinh = value; }
        }
        /// <summary>
        /// Mã đơn vị thực hiện chi phí
        /// </summary>
        [Display(AutoGenerateField = true, Name = "Mã ĐV thực hiện", Description = "Mã đơn vị thực hiện chi phí")]
        public string MaDV_ThucHien
        {
            get
            {
                // Resolution runs only while the stored code is empty, and each branch writes its
                // result back into the field, so the first read fixes the value. A later read does
                // not re-resolve after Kho, MaLoai, MaCLS, MaDV_ChiDinh or the lookup lists
                // change, unless the setter first puts an empty string back. A null value skips
                // resolution and is returned as null.
                if (m_MaDV_ThucHien == "")
                {
                    // Branches are tried in order and the first match wins. The fixed lists of
                    // service codes come first, then the list of services done at the ordering
                    // unit, then the stock type in Kho, then the surgical team lookup. Whatever
                    // matches none of them falls back to the ordering unit.
                    if (ClsInitDoanhThu.lstMaCLS_ThucHienTaiKhoa_NoiTieuHoa.Contains(m_MaCLS))
                        m_MaDV_ThucHien = "21";
                    else if (ClsInitDoanhThu.lstMaCLS_ThucHienTaiKhoa_TaiMuiHong.Contains(m_MaCLS))
                        m_MaDV_ThucHien = "12";
                    else if (ClsInitDoanhThu.lstMaCLS_ThucHienTaiKhoa_TaiMuiHong.Contains(m_MaCLS))
                        m_MaDV_ThucHien = m_MaDV_ChiDinh;
                    else if (ClsInitDoanhThu.lstDeAnDichVu_ThucHienTaiKhoaChiDinh.IsNotNull() && ClsInitDoanhThu.lstDeAnDichVu_ThucHienTaiKhoaChiDinh.Any()
                        && ClsInitDoanhThu.lstDeAnDichVu_ThucHienTaiKhoaChiDinh.Where(x => x.macls.forceEqual(m_MaCLS).IsOR(x.maloaicls.forceEqual(m_MaLoai))).Any())
                        m_MaDV_ThucHien = m_MaDV_ChiDinh;
                    else if (m_Kho == "XN")
                        m_MaDV_ThucHien = "29";     //XN xét nghiệm
                    else if (m_Kho == "DV" && (m_MaLoai == "CO" || m_MaLoai == "COM"))
                        m_MaDV_ThucHien = "26";
                    else if (m_Kho == "HA" || m_Kho == "CN")
                    {
                        // The match is a substring test against the pipe-delimited list. Because
                        // the value sits between pipes, "NS" and "NS1" match but "S1" does not.
                        // The examining doctor's unit is used only when it is not empty; otherwise
                        // the code falls through to "28".
                        if ("|NS|NS1|".forceContains(m_MaLoai) && m_khamha_madvnhanvien.IsNotEmpty())
                            m_MaDV_ThucHien = m_khamha_madvnhanvien;
                        else
                            m_MaDV_ThucHien = "28";
                    }
                    else if ((m_Kho == "PT" || m_Kho == "TT") && m_IDChiDinh.IsNotEmpty() && ClsInitDoanhThu.dicEkippt.IsNotNull() && ClsInitDoanhThu.dicEkippt.Count > 0 && ClsInitDoanhThu.dicEkippt.ContainsKey(m_ID))
                        m_MaDV_ThucHien = ClsInitDoanhThu.dicEkippt[m_ID].MaDV_PTTT;
                    else
                        m_MaDV_ThucHien = m_MaDV_ChiDinh;
                }
                // A row that reached a branch still returns null here if that branch read a null
                // field, such as a null MaDV_ChiDinh or a null team unit.
                return m_MaDV_ThucHien;
            }
            set
            {
                // IsChanged is set only when the new value differs from the stored one. Assigning
                // the same value, or the one the getter already cached, leaves the flag unchanged.
                IsChanged |= m_MaDV_ThucHien != value;
                m_MaDV_ThucHien = value;
            }
        }
        /// <summary>
        /// Mã CLS ==> dịch vụ, chi phí
        /// </summary>
        [Display(AutoGenerateField = true, Name = "Mã CLS", Description = "Mã cận lâm sàng, dịch vụ")]
        public string MaCLS { get { return m_MaCLS; } set { IsChanged |= m_MaCLS != value; m_MaCLS = value; } }
        /// <summary>
        /// Tên đơn vị chỉ định
        /// </summary>
        [Display(AutoGenerateField = true, Name = "Tên ĐV chỉ định", Description = "Tên đơn vị chỉ định")]
        public string TenDV_ChiDinh { get { return m_TenDV_ChiDinh; } set { IsChanged |= m_TenDV_ChiDinh != value; m_TenDV_ChiDinh = value; } }
        /// <summary>
        /// Tên CLS ==> dịch vụ, chi phí
        /// </summary>
        [Display(AutoGenerateField = true, Name = "Tên CLS", Description = "Tên cận lâm sàng, dịch vụ")]
        public string TenCLS { get { return m_TenCLS; } set { IsChanged |= m_TenCLS != value; m_TenCLS = value; } }
        /// <summary>
        /// Kho CLS
        /// </summary>
        [Display(AutoGenerateField = true, Name = "Kho CLS", Description = "Kho cận lâm sàng, dịch vụ")]
        public string Kho { get { return m_Kho; } set { IsChanged |= m_Kho != value; m_Kho = value; } }
        /// <summary>
        /// Diễn giải ==> tên Kho CLS
        /// </summary>
        [Display(AutoGenerateField = true, Name = "Tên kho CLS", Description = "Tên kho cận lâm sàng, dịch vụ")]
        public string DienGiai { get { return m_DienGiai; } set { IsChanged |= m_DienGiai != value; m_DienGiai = value; } }
        /// <summary>
        /// Mã loại CLS
        /// </summary>
        [Display(AutoGenerateField = true, Name = "Mã loại CLS", Description = "Mã loại cận lâm sàng, dịch vụ")]
        public string MaLoai { get { return m_MaLoai; } set { IsChanged |= m_MaLoai != value; m_MaLoai = value; } }
        /// <summary>
        /// Tên loại CLS
        /// </summary>
        [Display(AutoGenerateField = true, Name = "Tên loại CLS", Description = "Tên loại cận lâm sàng, dịch vụ")]
        public string TenLoai { get { return m_TenLoai; } set { IsChanged |= m_TenLoai != value; m_TenLoai = value; } }
        /// <summary>
        /// Đơn giá
        /// </summary>
        [Display(AutoGenerateField = true, Name = "Đơn giá", Description = "Đơn giá cận lâm sàng, dịch vụ")]
        public decimal DonGia { get { return m_DonGia; } set { IsChanged |= m_DonGia != value; m_DonGia = value; } }
        /// <summary>
        /// Giá BHYT thanh toán
        /// </summary>
        [Display(AutoGenerateField = true, Name = "Giá BH", Description = "Giá BHYT thanh toán")]
        public decimal GiaBH { get { return m_GiaBH; } set { IsChanged |= m_GiaBH != value; m_GiaBH = value; } }
        /// <summary>
        /// Chênh lệch giá BHYT dịch vụ
        /// </summary>
        [Display(AutoGenerateField = true, Name = "Chênh lệch", Description = "Chênh lệch BHYT, dịch vụ")]
        public decimal ChenhLech { get { return m_ChenhLech; } set { IsChanged |= m_ChenhLech != value; m_ChenhLech = value; } }
        /// <summary>
        /// Số lượng
        /// </summary>
        [Display(AutoGenerateField = true, Name = "Số lượng", Description = "Số lượng")]
        public decimal SoLuong { get { return m_SoLuong; } set { IsChanged |= m_SoLuong != value; m_SoLuong = value; } }
        /// <summary>
        /// Thành tiền
        /// </summary>
        [Display(AutoGenerateField = true, Name = "Thành tiền", Description = "Thành tiền")]
        public decimal ThanhTien { get { return m_ThanhTien; } set { IsChanged |= m_ThanhTien != value; m_ThanhTien = value; } }
        /// <summary>
        /// Thành tiền miễn giảm
        /// </summary>
        [Display(AutoGenerateField = true, Name = "Thành tiền MG", Description = "Thành tiền miễn giảm")]
        public decimal ThanhTienMG { get { return m_ThanhTienMG; } set { IsChanged |= m_ThanhTienMG != value; m_ThanhTienMG = value; } }
        /// <summary>
        /// BHYT thanh toán: 0: Không BH, 1: BH
        /// </summary>
        [Display(AutoGenerateField = true, Name = "BHYT", Description = "BHYT thanh toán (1:Thanh,0:Không)")]
        public decimal BHYT { get { return m_BHYT; } set { IsChanged |= m_BHYT != value; m_BHYT = value; } }
        /// <summary>
        /// Dấu hiệu phân biệt chi phí thu, không thu hoặc trọn gói 
        /// (RONG: tinh phi, IM_LANG: Trongoi)
        /// </summary>
        [Display(AutoGenerateField = true, Name = "Tính phí", Description = "Dấu hiệu phân biệt trọn gói (Rỗng: Tính Phí, Ngược lại: Không tính phí, trọn gói)")]
        public string KO_PHI { get { return m_KO_PHI; } set { IsChanged |= m_KO_PHI != value; m_KO_PHI = value; } }
        /// <summary>
        /// Số hóa đơn thanh toán nhà thuốc
        /// </summary>
        [Display(AutoGenerateField = true, Name = "Số HĐ", Description = "Số HĐ chi phí Thuốc, VTTH")]
        public string SoHD { get { return m_SoHD; } set { IsChanged |= m_SoHD != value; m_SoHD = value; } }
        /// <summary>
        /// Both this property and MaCLS_ChungTu use the grid label "Loại xuất nhập", so the two
        /// columns show the same header.
        /// </summary>
        [Display(AutoGenerateField = true, Name = "Loại xuất nhập", Description = "Loại xuất nhập chi phí thuốc, VTTH")]
        public string LoaiXN { get { return m_LoaiXN; } set { IsChanged |= m_LoaiXN != value; m_LoaiXN = value; } }
        /// <summary>
        /// Loại xuất nhập chi phí thuốc, VTTH
        /// </summary>
        [Display(AutoGenerateField = true, Name = "Loại xuất nhập", Description = "Loại xuất nhập chi phí thuốc, VTTH")]
        public string MaCLS_ChungTu
        {
            // This is a plain stored value with change tracking and no derivation.
            get { return m_MaCLS_ChungTu; }
            set
            {
                IsChanged |= m_MaCLS_ChungTu != value;
                m_MaCLS_ChungTu = value;
            }
        }
        /// <summary>
        /// Tiền thuốc trọn gói
        /// </summary>
        [Display(AutoGenerateField = true, Name = "Tiền thuốc trọn gói", Description = "Tiền thuốc trọn gói")]
        public decimal Tien_Thuoc_TronGoi { get { return m_Tien_Thuoc_TronGoi; } set { IsChanged |= m_Tien_Thuoc_TronGoi != value; m_Tien_Thuoc_TronGoi = value; } }
        /// <summary>
        /// ID chỉ định trong nội trú
        /// </summary>
        [Display(AutoGenerateField = true, Name = "ID chỉ định nội trú", Description = "ID chỉ định trong nội trú")]
        public string IDChiDinh { get { return m_IDChiDinh; } set { IsChanged |= m_IDChiDinh != value; m_IDChiDinh = value; } }
        /// <summary>
        /// Chi phí bảo hiểm
        /// </summary>
        [Display(AutoGenerateField = true, Name = "Đối tượng BHYT", Description = "Chi phí BHYT")]
        public decimal CPhi_DtBHYT { get { return m_CPhi_DtBHYT; } set { IsChanged |= m_CPhi_DtBHYT != value; m_CPhi_DtBHYT = value; } }
        /// <summary>
        /// Chi phí bảo hiểm (Không có chuyển viện)
        /// </summary>
        [Display(AutoGenerateField = true, Name = "Tổng chi phí BHYT", Description = "Tổng Chi phí BHYT (Không có chuyển viện)")]
        public decimal TongBHYT { get { return m_TongBHYT; } set { IsChanged |= m_TongBHYT != value; m_TongBHYT = value; } }
        /// <summary>
        /// Phân biệt nội trú (1: Nội trú, 0: Ngoại trú)
        /// </summary>
        [Display(AutoGenerateField = true, Name = "Nội trú", Description = "Phân biệt nội trú(1:Nội trú, 0: Ngoại trú)")]
        public decimal NoiTru { get { return m_NoiTru; } set { IsChanged |= m_NoiTru != value; m_NoiTru = value; } }
        /// <summary>
        /// Phân biệt bệnh án trú (1: BA Ngoại trú thanh toán hằng ngày, 0: BA Ngoại trú thanh toán 1 lần)
        /// </summary>
        [Display(AutoGenerateField = true, Name = "BA ngoại trú", Description = "Phân biệt bệnh án trú(1:Bệnh án ngoại trú thanh toán hằng ngày, 0: Bệnh án ngoại trú thanh toán hằng ngày)")]
        public decimal BANT { get { return m_BANT; } set { IsChanged |= m_BANT != value; m_BANT = value; } }
        /// <summary>
        /// Loại chi phí thu, trọn gói
        /// </summary>
        [Display(AutoGenerateField = true, Name = "Loại chi phí", Description = "CLS hoặc THUOC")]
        public string Loai_Chi_Phi { get { return m_Loai_Chi_Phi; } set { IsChanged |= m_Loai_Chi_Phi != value; m_Loai_Chi_Phi = value; } }
        /// <summary>
        /// Loại khám chữa bệnh (NOI_TRU: Nội trú, NGOAI_TRU: Ngoại trú, NOI_TRU_HANG_NGAY: Ngoại trú thanh toán hằng ngày)
        /// </summary>
        [Display(AutoGenerateField = true, Name = "Loại KCB", Description = "Loại khám chữa bệnh")]
        public string Loai_KCB { get { return m_Loai_KCB; } set { IsChanged |= m_Loai_KCB != value; m_Loai_KCB = value; } }
        /// <summary>
        /// Loại khám chữa bệnh theo Enum (NOI_TRU: Nội trú, NGOAI_TRU: Ngoại trú, NOI_TRU_HANG_NGAY: Ngoại trú thanh toán hằng ngày)
        /// </summary>
        [Display(AutoGenerateField = false, Name = "Loại KCB", Description = "Loại khám chữa bệnh")]
        public Common.Loai_KCB eLoai_KCB { get { return this.m_Loai_KCB.ToEnum<Common.Loai_KCB>(); } }
        /// <summary>
        /// MaBN + SoID
        /// </summary>
        public string Key
        {
            get
            {
                // The key is rebuilt from MaBN and SoID on every read, so anything assigned
                // through the setter is overwritten. Plain concatenation can make two different
                // pairs equal: MaBN "12" with SoID "3" gives the same key as MaBN "1" with SoID
                // "23".
                m_Key = this.MaBN + this.SoID;
                return m_Key;
            }
            // Setting the key has no effect on what the getter returns.
            set { m_Key = value; }
        }
        /// <summary>
        /// MaNV has no change tracking, unlike the other data properties.
        /// </summary>
        public string MaNV { get { return m_MaNV; } set { m_MaNV = value; } }
        public string TenNV
        {
            get
            {
                // The employee code goes through toVString before the lookup. When the code is
                // unknown or the employee dictionary is not loaded, the name is an empty string
                // instead of an exception.
                if (ClsInitDoanhThu.dicdmnhanvien.IsNotNull() && ClsInitDoanhThu.dicdmnhanvien.ContainsKey(MaNV.toVString()))
                {
                    dmnhanvien nv = ClsInitDoanhThu.dicdmnhanvien[MaNV.toVString()];
                    // The name is shown as "[code] - surname name", for example "[NV01] - Nguyen
                    // Van A".
                    return "[{0}] - {1} {2}".toVFormat(nv.manv, nv.holot, nv.ten);
                }
                return "";
            }
        }
        public string MaDV_NV
        {
            get
            {
                // This is the employee's unit and can differ from the ordering unit or the
                // performing unit. The result is an empty string when the employee is unknown.
                if (ClsInitDoanhThu.dicdmnhanvien.IsNotNull() && ClsInitDoanhThu.dicdmnhanvien.ContainsKey(MaNV.toVString()))
                {
                    string madv = ClsInitDoanhThu.dicdmnhanvien[MaNV.toVString()].madv.toVString();
                    // When the unit code has no entry in the unit dictionary, only the raw code is
                    // returned, with no name.
                    if (ClsInitDoanhThu.dicdmdonvi.IsNotNull() && ClsInitDoanhThu.dicdmdonvi.ContainsKey(madv))
                    {
                        // The unit is shown as "[code] - unit name".
                        return "[{0}] - {1}".toVFormat(madv, ClsInitDoanhThu.dicdmdonvi[madv].tendv);
                    }
                    return madv;
                }

                return "";
            }
        }
        /// <summary>
        /// Mã nhân viên thực hiện khám
        /// </summary>
        public string Khamha_manv { get { return m_khamha_manv; } set { IsChanged |= m_khamha_manv != value; m_khamha_manv = value; } }
        /// <summary>
        /// Mã nơi làm việc bác sĩ thực hiện khám
        /// </summary>
        public string Khamha_madvnhanvien { get { return m_khamha_madvnhanvien; } set { IsChanged |= m_khamha_madvnhanvien != value; m_khamha_madvnhanvien = value; } }

        #region PRIVATE
        /// <summary>
        /// Strings start as "" rather than null. This matters because MaDV_ThucHien resolves itself
        /// only while its field equals "".
        /// </summary>
        private string m_MaBN = "";
        private string m_SoID = "";
        private string m_MaKB = "";
        private string m_MaBA = "";
        private decimal m_DtBHYT = 0;
        private string m_ThangKT = "";
        private string m_NamKT = "";
        private string m_MaDV_ChiDinh = "";
        private string m_MaDV_ThucHien = "";
        private string m_MaCLS = "";
        private string m_TenDV_ChiDinh = "";
        private string m_TenCLS = "";
        private string m_Kho = "";
        private string m_DienGiai = "";
        private string m_MaLoai = "";
        private string m_TenLoai = "";
        private decimal m_DonGia = 0;
        private decimal m_GiaBH = 0;
        private decimal m_ChenhLech = 0;
        private decimal m_SoLuong = 0;
        private decimal m_ThanhTien = 0;
        private decimal m_ThanhTienMG = 0;
        private decimal m_BHYT = 0;
        private string m_KO_PHI = "";
        private string m_SoHD = "";
        private string m_LoaiXN = "";
        private string m_MaCLS_ChungTu = "";
        private decimal m_Tien_Thuoc_TronGoi = 0;
        private string m_IDChiDinh = "";
        private decimal m_CPhi_DtBHYT = 0;
        private decimal m_TongBHYT = 0;
        private decimal m_NoiTru = 0;
        private decimal m_BANT = 0;
        private string m_Loai_Chi_Phi = "";
        private string m_Loai_KCB = "";
        private string m_Key = "";
        private string m_ID = "";
        private string m_MaNV = "";
        private string m_khamha_manv = "";
        private string m_khamha_madvnhanvien = "";
        #endregion
    }
    /// <summary>
    /// This holds the package drug cost linked to an ordered service. SoID reads MaKH, so the two
    /// cannot differ.
    /// </summary>
    public class doanhthu_cphi_thuoctrongoi
    {
        /// <summary>
        /// ID chỉ định trong nội trú
        /// </summary>
        [Display(AutoGenerateField = true, Name = "ID chỉ định", Description = "ID chỉ định trong nội trú")]
        public string IDChiDinh { get; set; }
        /// <summary>
        /// Mã bệnh nhân
        /// </summary>
        [Display(AutoGenerateField = true, Name = "Mã BN", Description = "Mã bệnh nhân")]
        public string MaBN { get; set; }
        [Display(AutoGenerateField = false, Name = "Mã KH", Description = "Mã khách hàng")]
        public string MaKH { get; set; }
        /// <summary>
        /// This property is read-only and just mirrors MaKH. Setting MaKH is the only way to change
        /// it.
        /// </summary>
        [Display(AutoGenerateField = true, Name = "Số ID", Description = "Số ID Khám bệnh")]
        /// <summary>
        /// Số khám
        /// </summary>
        public string SoID { get { return MaKH; } }
        /// <summary>
        /// Mã đơn vị chỉ định
        /// </summary>
        [Display(AutoGenerateField = false, Name = "Mã ĐV CĐ", Description = "Mã đơn vị chỉ định")]
        public string MaDV_ChiDinh { get; set; }
        [Display(AutoGenerateField = true, Name = "Loại xuất nhập", Description = "Loại xuất nhập")]
        public string LoaiXN { get; set; }
        /// <summary>
        /// Mã CLS chỉ định
        /// </summary>
        [Display(AutoGenerateField = true, Name = "Mã CLS", Description = "Mã cận lâm sàng có thuốc trọn gói")]
        public string MaCLS { get; set; }
        /// <summary>
        /// Tiền thuốc trọn gói
        /// </summary>
        [Display(AutoGenerateField = true, Name = "Tiền trọn gói", Description = "Tiền thuốc trọn gói")]
        public decimal Tien_Thuoc_TronGoi { get; set; }
        [Display(AutoGenerateField = true, Name = "ID PTTT", Description = "Số ID Phẫu thuật, thủ thuật")]
        public string ID { get; set; }
        /// <summary>
        /// Mã nhân viên chỉ định
        /// </summary>
        [Display(AutoGenerateField = true, Name = "Mã NV", Description = "Mã nhân viên chỉ định")]
        public string MaNV { get; set; }
        public string TenNV
        {
            get
            {
                // This is the same lookup as in doanhthu_cphi_cls_thuoc.TenNV. When the employee
                // is not found, the result is an empty string.
                if (ClsInitDoanhThu.dicdmnhanvien.IsNotNull() && ClsInitDoanhThu.dicdmnhanvien.ContainsKey(MaNV.toVString()))
                {
                    dmnhanvien nv = ClsInitDoanhThu.dicdmnhanvien[MaNV.toVString()];
                    return "[{0}] - {1} {2}".toVFormat(nv.manv, nv.holot, nv.ten);
                }
                return "";
            }
        }
        public string MaDV_NV
        {
            get
            {
                if (ClsInitDoanhThu.dicdmnhanvien.IsNotNull() && ClsInitDoanhThu.dicdmnhanvien.ContainsKey(MaNV.toVString()))
                {
                    // The unit dictionary has no null check before ContainsKey, so an unloaded
                    // unit dictionary throws instead of returning the code.
                    string madv = ClsInitDoanhThu.dicdmnhanvien[MaNV.toVString()].madv.toVString();
                    if (ClsInitDoanhThu.dicdmdonvi.ContainsKey(madv))
                    {
                        return "[{0}] - {1}".toVFormat(madv, ClsInitDoanhThu.dicdmdonvi[madv].tendv);
                    }
                    return madv;
                }

                return "";
            }
        }
    }
    /// <summary>
    /// Thông tin bệnh nhân
    /// </summary>
    public class doanhthu_dmbenhnhan
    {
        /// <summary>
        /// Mã bệnh nhân
        /// </summary>
        [Display(AutoGenerateField = true, Name = "Mã BN", Description = "Mã bệnh nhân")]
        public string MaBN { get; set; }
        /// <summary>
        /// Họ tên bệnh nhân
        /// </summary>
        [Display(AutoGenerateField = true, Name = "Họ tên", Description = "Họ tên bệnh nhân")]
        public string HoTenBN { get; set; }
        /// <summary>
        /// Giới tính bệnh nhân
        /// </summary>
        [Display(AutoGenerateField = true, Name = "Giới tính", Description = "Giới tính bệnh nhân")]
        public string GioiTinhBN { get; set; }
    }
    /// <summary>
    /// Bệnh nhân ngoại trú
    /// </summary>
    public class doanhthu_psdangky
    {
        /// <summary>
        /// Mã bệnh nhân
        /// </summary>
        public string MaBN { get; set; }
        /// <summary>
        /// Mã khám
        /// </summary>
        public string MaKB { get; set; }
        /// <summary>
        /// Mã bệnh án
        /// </summary>
        public string MaBA { get; set; }
        /// <summary>
        /// Tuổi bệnh nhân
        /// </summary>
        public string TuoiBN { get; set; }
        /// <summary>
        /// Mã đối tượng
        /// </summary>
        public string MaDT { get; set; }
        /// <summary>
        /// Tên đối tượng
        /// </summary>
        public string TenDT { get; set; }
        /// <summary>
        /// Mã đơn vị bệnh nhân
        /// </summary>
        public string MaDVBN { get; set; }
        /// <summary>
        /// These are alias names for MaDVBN and TenDVBN that have no setter, so both names always
        /// show the same value.
        /// </summary>
        public string MaDV_BN => MaDVBN;
        /// <summary>
        /// Tên đơn vị bệnh nhân
        /// </summary>
        public string TenDVBN { get; set; }
        public string TenDV_BN => TenDVBN;
        /// <summary>
        /// Ngày vào viện
        /// </summary>
        public string NgayVV { get; set; }
        /// <summary>
        /// Ngày ra viện
        /// </summary>
        public string NgayRV { get; set; }
        /// <summary>
        /// Tuyến bệnh nhân
        /// </summary>
        public decimal Tuyen { get; set; }
        /// <summary>
        /// Tiền thu bệnh nhân
        /// </summary>
        public decimal TienThu { get; set; }
        /// <summary>
        /// Phí vận chuyển  
        /// </summary>
        public decimal VanChuyen { get; set; }
        /// <summary>
        /// Khuyến mãi 
        /// </summary>
        public decimal Ptthu { get; set; }
        /// <summary>
        /// Key Ngoại trú
        /// </summary>
        public string KeyNgoaiTru => MaBN + MaKB;
        /// <summary>
        /// Key Nội trú
        /// </summary>
        public string KeyNoiTru => MaBN + MaBA;
    }

    /// <summary>
    /// Bệnh nhân nội trú
    /// </summary>
    public class doanhthu_bnnoitru
    {
        /// <summary>
        /// Mã bệnh nhân
        /// </summary>
        public string MaBN { get; set; }
        /// <summary>
        /// Mã khám
        /// </summary>
        public string MaKB { get; set; }
        /// <summary>
        /// Mã bệnh án
        /// </summary>
        public string MaBA { get; set; }
        /// <summary>
        /// Mã đối tượng
        /// </summary>
        public string MaDT { get; set; }
        /// <summary>
        /// Tên đối tượng
        /// </summary>
        public string TenDT { get; set; }
        /// <summary>
        /// Mã đơn vị bệnh nhân
        /// </summary>
        public string MaDVBN { get; set; }
        /// <summary>
        /// These are alias names for MaDVBN and TenDVBN that have no setter, so both names always
        /// show the same value.
        /// </summary>
        public string MaDV_BN => MaDVBN;
        /// <summary>
        /// Tên đơn vị bệnh nhân
        /// </summary>
        public string TenDVBN { get; set; }
        public string TenDV_BN => TenDVBN;
        /// <summary>
        /// Ngày vào viện
        /// </summary>
        public string NgayVV { get; set; }
        /// <summary>
        /// Ngày ra viện
        /// </summary>
        public string NgayRV { get; set; }
        /// <summary>
        /// Tuyến bệnh nhân
        /// </summary>
        public decimal Tuyen { get; set; }
        /// <summary>
        /// Tiền thu bệnh nhân
        /// </summary>
        public decimal TienThu { get; set; }
        /// <summary>
        /// Phí vận chuyển  
        /// </summary>
        public decimal VanChuyen { get; set; }
        /// <summary>
        /// Khuyến mãi 
        /// </summary>
        public decimal Ptthu { get; set; }
        /// <summary>
        /// Số ngày nằm viện
        /// </summary>
        public decimal NamVien { get; set; }
        /// <summary>
        /// Key Nội trú
        /// </summary>
        public string KeyNoiTru => MaBN + MaBA;
    }
    /// <summary>
    /// Công nợ
    /// </summary>
    public class doanhthu_congno
    {
        /// <summary>
        /// Mã Bệnh nhân
        /// </summary>
        public string MaBN { get; set; }
        /// <summary>
        /// Mã khám
        /// </summary>
        public string MaKB { get; set; }
        /// <summary>
        /// Mã bệnh án
        /// </summary>
        public string MaBA { get; set; }
        /// <summary>
        /// Giảm trừ
        /// </summary>
        public decimal VP_MienGiam { get; set; }
        /// <summary>
        /// Thất thu 
        /// </summary>
        public decimal VP_ThatThu { get; set; }
        /// <summary>
        /// Đã thu
        /// </summary>
        public decimal VP_DaThu { get; set; }
        /// <summary>
        /// Key Ngoại trú
        /// </summary>
        public string KeyNgoaiTru => MaBN + MaKB;
        /// <summary>
        /// Key Nội trú
        /// </summary>
        public string KeyNoiTru => MaBN + MaBA;
    }
    /// <summary>
    /// This is a surgical team entry. It is looked up by ID in ClsInitDoanhThu.dicEkippt, and its
    /// MaDV_PTTT becomes the performing unit for PT and TT rows.
    /// </summary>
    public class doanhthu_ekippt
    {
        /// <summary>
        /// The empty parameterless constructor lets the object be built and then filled property by
        /// property.
        /// </summary>
        public doanhthu_ekippt()
        {

        }
        /// <summary>
        /// Số ID
        /// </summary>
        public string Id { get; set; }
        /// <summary>
        /// ID chỉ định
        /// </summary>
        public string IDChiDinh { get; set; }
        /// <summary>
        /// Mã đơn vị phẫu thuật, thủ thuật
        /// </summary>
        public string MaDV_PTTT { get; set; }
        /// <summary>
        /// Số OID Ekippt
        /// </summary>
        public long Oid { get; set; }
        /// <summary>
        /// Mã nhân viên
        /// </summary>
        public string MaNV { get; set; }
    }
}
