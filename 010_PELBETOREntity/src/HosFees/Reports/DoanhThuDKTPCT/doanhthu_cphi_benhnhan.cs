/*
 * Builds one patient row of a revenue-and-cost report. The caller sets the identity, unit and
 * staff fields, and every money column is a read-only property that is recomputed on each read
 * from the lists inside lstData. Those lists are lstChiDinhCLS for CLS and service lines,
 * lstPSHDXN for drug and medical-supply lines, lstCLSThuoc as a combined list, and lstCTTronGoi
 * for package costs. Visit dates, age, insurance share and amount collected come from PSDangKy or
 * BNNoiTru depending on Loai_KCB, and hospital-fee debt figures come from CongNo. lstData must be
 * assigned before any total is read, because its getter returns the stored field as is, while
 * PSDangKy, BNNoiTru and CongNo create an empty instance on first read.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using PELBETOR.Common;

namespace PELBETOR.Entity.HosFees.Reports.DoanhThuDKTPCT
{
    /// <summary>
    /// Serializable report row. Each Display attribute supplies the column caption and description;
    /// AutoGenerateField = false keeps Key, lstData and the nested record properties out of
    /// automatically generated columns, while every money total is shown. No total is cached, so
    /// each read walks its list again and always reflects the current contents of lstData.
    /// </summary>
    [Serializable]
    public class doanhthu_cphi_benhnhan
    {
        /// <summary>
        /// Loại đánh dấu thay đổi, dùng trong so sánh cho dữ liệu hiện hành và mới
        /// 0: Không thay đổi
        /// !0: Có thay đổi
        /// </summary>
        private bool IsChanged { get; set; } = false;

        /// <summary>
        /// Backing fields start as empty strings rather than null, so string getters return ""
        /// until a value is assigned.
        /// </summary>
        private string m_MaBN = "";

        /// <summary>
        /// Mã bệnh nhân
        /// </summary>
        [System.ComponentModel.DataAnnotations.Display(AutoGenerateField = true, Name = "Mã BN", Description = "Mã bệnh nhân")]
        public string MaBN
        {
            get
            {
                return m_MaBN;
            }
            set
            {
                // The compound OR makes the private IsChanged flag sticky: once any setter sees a
                // different value it stays true, and nothing in this class clears it. Assigning an
                // equal value leaves the flag as it was. The other change-tracking setters follow
                // the same pattern.
                IsChanged |= m_MaBN != value;
                m_MaBN = value;
            }
        }

        private string m_HoTenBN = "";

        /// <summary>
        /// Họ tên bệnh nhân
        /// </summary>
        [System.ComponentModel.DataAnnotations.Display(AutoGenerateField = true, Name = "Họ tên", Description = "Họ tên bệnh nhân")]
        public string HoTenBN
        {
            get
            {
                return m_HoTenBN;
            }
            set
            {
                IsChanged |= m_HoTenBN != value;
                m_HoTenBN = value;
            }
        }

        private string m_GioiTinhBN = "";

        /// <summary>
        /// Giới tính bệnh nhân
        /// </summary>
        [System.ComponentModel.DataAnnotations.Display(AutoGenerateField = true, Name = "Giới tính", Description = "Giới tính bệnh nhân")]
        public string GioiTinhBN
        {
            get
            {
                return m_GioiTinhBN;
            }
            set
            {
                IsChanged |= m_GioiTinhBN != value;
                m_GioiTinhBN = value;
            }
        }

        /// <summary>
        /// Tuổi bênh nhân
        /// </summary>
        [System.ComponentModel.DataAnnotations.Display(AutoGenerateField = true, Name = "Tuổi", Description = "Tuổi bệnh nhân")]
        public string TuoiBN
        {
            get
            {
                // Age always comes from the registration record, even for inpatients, and reading
                // it creates an empty PSDangKy if none was assigned.
                return PSDangKy.TuoiBN;
            }
        }

        /// <summary>
        /// Ngày vào viện
        /// </summary>
        [System.ComponentModel.DataAnnotations.Display(AutoGenerateField = true, Name = "Vào viện", Description = "Ngày vào viện")]
        public string NgayVV
        {
            get
            {
                // Only Loai_KCB.NgoaiTru reads the registration record; every other value,
                // including the field's initial zero value if that is not NgoaiTru, reads the
                // admission record BNNoiTru.
                if (Loai_KCB == Common.Loai_KCB.NgoaiTru)
                    return PSDangKy.NgayVV;
                else
                    return BNNoiTru.NgayVV;
            }
        }

        /// <summary>
        /// Ngày ra viện
        /// </summary>
        [System.ComponentModel.DataAnnotations.Display(AutoGenerateField = true, Name = "Ra viện", Description = "Ngày ra viện")]
        public string NgayRV
        {
            get
            {
                // Uses the same branch rule as NgayVV, so both dates always come from the same
                // record; keep the two conditions in step if the rule changes.
                if (Loai_KCB == Common.Loai_KCB.NgoaiTru)
                    return PSDangKy.NgayRV;
                else
                    return BNNoiTru.NgayRV;
            }
        }

        /// <summary>
        /// Starts at the enum's zero value, so until the caller assigns it, NgayVV, NgayRV and
        /// Tong_CoThu_DThu_BHYT_Tra follow whichever branch that value selects.
        /// </summary>
        private Common.Loai_KCB m_Loai_KCB = 0;

        /// <summary>
        /// Loại khám bệnh: NT=Nội trú, NgT=Ngoại trú, BANgT
        /// </summary>
        [System.ComponentModel.DataAnnotations.Display(AutoGenerateField = true, Name = "Loại KCB", Description = "Loại khám chữa bệnh: Nội trú, Ngoại trú, BA Ngoại trú")]
        public Common.Loai_KCB Loai_KCB
        {
            get
            {
                return m_Loai_KCB;
            }
            set
            {
                // Changing the visit type switches the source of the visit dates and of the
                // insurance percentage and collected amount used in Tong_CoThu_DThu_BHYT_Tra.
                IsChanged |= m_Loai_KCB != value;
                m_Loai_KCB = value;
            }
        }

        /// <summary>
        /// SoID is the second half of Key, so changing it changes the row key on the next read of
        /// Key.
        /// </summary>
        private string m_SoID = "";

        /// <summary>
        /// Số ID khám bệnh (NT: Số bệnh án; NgT: Số khám bệnh)
        /// </summary>
        [System.ComponentModel.DataAnnotations.Display(AutoGenerateField = true, Name = "Số ID", Description = "Số ID khám bệnh (Ngoại: Số khám bệnh, Nội, bệnh án ngoại: Số bệnh án)")]
        public string SoID
        {
            get
            {
                return m_SoID;
            }
            set
            {
                IsChanged |= m_SoID != value;
                m_SoID = value;
            }
        }

        /// <summary>
        /// The ordering unit (MaDV_CD/TenDV_CD) is kept separately from the last treating unit
        /// (MaDV/TenDV) and the performing unit (MaDV_TH/TenDV_TH); the three pairs are independent
        /// and none is derived from another.
        /// </summary>
        private string m_MaDV_CD = "";

        /// <summary>
        /// Lọc theo mã đơn vị
        /// </summary>
        [System.ComponentModel.DataAnnotations.Display(AutoGenerateField = true, Name = "Mã ĐV CĐ", Description = "Mã đơn vị chỉ định")]
        public string MaDV_CD
        {
            get
            {
                return m_MaDV_CD;
            }
            set
            {
                IsChanged |= m_MaDV_CD != value;
                m_MaDV_CD = value;
            }
        }

        private string m_TenDV_CD = "";

        /// <summary>
        /// Tên đơn vị
        /// </summary>
        [System.ComponentModel.DataAnnotations.Display(AutoGenerateField = true, Name = "Tên ĐV CĐ", Description = "Tên đơn vị chỉ định")]
        public string TenDV_CD
        {
            get
            {
                return m_TenDV_CD;
            }
            set
            {
                IsChanged |= m_TenDV_CD != value;
                m_TenDV_CD = value;
            }
        }


        private string m_MaDV = "";

        /// <summary>
        /// Lọc theo mã đơn vị
        /// </summary>
        [System.ComponentModel.DataAnnotations.Display(AutoGenerateField = true, Name = "Mã ĐV", Description = "Mã đơn vị điều trị cuối")]
        public string MaDV
        {
            get
            {
                return m_MaDV;
            }
            // Unlike the other stored fields, this setter only stores the value and does not touch
            // IsChanged, so edits to MaDV are not reflected in the change flag.
            set
            {
                m_MaDV = value;
            }
        }

        private string m_TenDV = "";

        /// <summary>
        /// Tên đơn vị
        /// </summary>
        [System.ComponentModel.DataAnnotations.Display(AutoGenerateField = true, Name = "Tên ĐV CĐ", Description = "Tên đơn vị điều trị cuối")]
        public string TenDV
        {
            get
            {
                return m_TenDV;
            }
            set
            {
                // Like MaDV, TenDV is stored without updating IsChanged.
                m_TenDV = value;
            }
        }

        private string m_MaDV_TH = "";

        /// <summary>
        /// Lọc theo mã đơn vị thực hiện
        /// </summary>
        [System.ComponentModel.DataAnnotations.Display(AutoGenerateField = true, Name = "Mã ĐV TH", Description = "Mã đơn vị thực hiện")]
        public string MaDV_TH
        {
            get
            {
                return m_MaDV_TH;
            }
            set
            {
                // Tracked setter: a differing performing-unit code sets IsChanged.
                IsChanged |= m_MaDV_TH != value;
                m_MaDV_TH = value;
            }
        }

        private string m_TenDV_TH = "";

        /// <summary>
        /// Tên đơn vị thực hiện
        /// </summary>
        [System.ComponentModel.DataAnnotations.Display(AutoGenerateField = true, Name = "Tên ĐV TH", Description = "Tên đơn vị thực hiện")]
        public string TenDV_TH
        {
            get
            {
                return m_TenDV_TH;
            }
            set
            {
                IsChanged |= m_TenDV_TH != value;
                m_TenDV_TH = value;
            }
        }

        private string m_MaNV = "";

        /// <summary>
        /// Mã nhân viên chỉ định
        /// </summary>
        [System.ComponentModel.DataAnnotations.Display(AutoGenerateField = true, Name = "Mã NV", Description = "Mã nhân viên chỉ định")]
        public string MaNV
        {
            get
            {
                return m_MaNV;
            }
            set
            {
                // Staff code of the ordering employee; MaDV_NV holds that employee's own unit,
                // which may differ from MaDV_CD.
                IsChanged |= m_MaNV != value;
                m_MaNV = value;
            }
        }

        private string m_TenNV = "";

        /// <summary>
        /// Tên nhân viên
        /// </summary>
        [System.ComponentModel.DataAnnotations.Display(AutoGenerateField = true, Name = "Mã NV", Description = "Mã nhân viên chỉ định")]
        public string TenNV
        {
            get
            {
                return m_TenNV;
            }
            set
            {
                IsChanged |= m_TenNV != value;
                m_TenNV = value;
            }
        }

        private string m_MaDV_NV = "";

        /// <summary>
        /// Mã đơn vị theo nhân viên chỉ định
        /// </summary>
        [System.ComponentModel.DataAnnotations.Display(AutoGenerateField = true, Name = "Mã ĐV NV", Description = "Mã đơn vị theo nhân viên chỉ định")]
        public string MaDV_NV
        {
            get
            {
                return m_MaDV_NV;
            }
            set
            {
                IsChanged |= m_MaDV_NV != value;
                m_MaDV_NV = value;
            }
        }

        private string m_Key = "";
        /// <summary>
        /// Key xử lý
        /// Chuỗi = MaBN + SoID
        /// </summary>
        [System.ComponentModel.DataAnnotations.Display(AutoGenerateField = false, Name = "Key xử lý", Description = "Key xử lý")]
        public string Key
        {
            get
            {
                // The key is rebuilt from MaBN and SoID on every read and written back into m_Key,
                // so the current fields always win. For example, MaBN "A1" and SoID "23" give
                // "A123".
                m_Key = MaBN + SoID;
                return m_Key;
            }
            set
            {
                // A value stored here lasts only until the next read of Key, which overwrites it
                // with MaBN + SoID.
                m_Key = value;
            }
        }


        /// <summary>
        /// Defaults to null and, unlike PSDangKy, BNNoiTru and CongNo, is never created on demand;
        /// every total below dereferences lstData, so it must be assigned before any total is read.
        /// </summary>
        private doanhthu_cphi_data m_lstData = null;

        /// <summary>
        /// Dữ liệu lstData
        /// </summary>
        [System.ComponentModel.DataAnnotations.Display(AutoGenerateField = false, Name = "D.Sách chi phí", Description = "Chi tiết chi phí: CLS+Dịch vụ, Thuốc+VTYT, Trọn gói")]
        public doanhthu_cphi_data lstData
        {
            get
            {
                return m_lstData;
            }
            set
            {
                m_lstData = value;
            }
        }

        public List<doanhthu_cphi_cls_thuoc> lstCPhi_Cls_Thuoc { get; set; }


        private doanhthu_psdangky m_PSDangKy = null;

        /// <summary>
        /// Dữ liệu PSDangKy
        /// </summary>
        [System.ComponentModel.DataAnnotations.Display(AutoGenerateField = false, Name = "Thông tin đăng ký", Description = "Thông tin đăng ký bệnh nhân")]
        public doanhthu_psdangky PSDangKy
        {
            get
            {
                // Lazy creation: when IsNull() holds for the field, an empty record is created and
                // kept, so TuoiBN, NgayVV and the insurance calculation can read it without a null
                // check.
                if (m_PSDangKy.IsNull())
                    m_PSDangKy = new doanhthu_psdangky();

                return m_PSDangKy;
            }
            set
            {
                // Uses the type's != operator; replacing the record with a different instance
                // marks the row changed even if its contents match.
                IsChanged |= m_PSDangKy != value;
                m_PSDangKy = value;
            }
        }



        private doanhthu_bnnoitru m_BNNoiTru = null;

        /// <summary>
        /// Dữ liệu BNNoiTru
        /// </summary>
        [System.ComponentModel.DataAnnotations.Display(AutoGenerateField = false, Name = "Thông tin nhập viện", Description = "Thông tin nhập viện")]
        public doanhthu_bnnoitru BNNoiTru
        {
            get
            {
                // Same lazy creation for the admission record, which supplies dates and insurance
                // figures for every visit type other than NgoaiTru.
                if (m_BNNoiTru.IsNull())
                    m_BNNoiTru = new doanhthu_bnnoitru();

                return m_BNNoiTru;
            }
            set
            {
                IsChanged |= m_BNNoiTru != value;
                m_BNNoiTru = value;
            }
        }

        private doanhthu_congno m_CongNo = null;

        /// <summary>
        /// Dữ liệu CongNo
        /// </summary>
        [System.ComponentModel.DataAnnotations.Display(AutoGenerateField = false, Name = "Thông tin công nợ", Description = "Thông tin công nợ, thất thu, miễn giảm, đã thu")]
        public doanhthu_congno CongNo
        {
            get
            {
                // Same lazy creation for the debt record; the VP_* columns read through this
                // getter and report that record's values when no debt data was assigned.
                if (m_CongNo.IsNull())
                    m_CongNo = new doanhthu_congno();

                return m_CongNo;
            }
            set
            {
                IsChanged |= m_CongNo != value;
                m_CongNo = value;
            }
        }

        #region Tổng doanh thu và chi phí

        /// <summary>
        /// Thu và chi phí (Cận lâm sàng+Dịch vụ)
        /// </summary>
        [System.ComponentModel.DataAnnotations.Display(AutoGenerateField = true, Name = "D.Thu+C.Phí\n CLS,DV", Description = "Tổng doanh thu và chi phí Cận lâm sàng+Dịch vụ")]
        public decimal DThuCphi_CLS
        {
            get
            {
                // Gross total of CLS and service lines with no filter on KO_PHI or CPhi_DtBHYT, so
                // packaged and non-billed lines are included; an empty list sums to 0.
                return lstData.lstChiDinhCLS.Sum(x => x.ThanhTien);
            }
        }

        /// <summary>
        /// Thu và chi phí (Thuốc+VTYT)
        /// </summary>
        [System.ComponentModel.DataAnnotations.Display(AutoGenerateField = true, Name = "D.Thu+C.Phí\n Thuốc,VTYT", Description = "Tổng doanh thu và chi phí Thuốc+VTYT")]
        public decimal DThuCphi_Thuoc
        {
            get
            {
                // Gross total of drug and supply lines from lstPSHDXN, likewise unfiltered; it
                // equals Tong_Cphi, which sums the same list the same way.
                return lstData.lstPSHDXN.Sum(x => x.ThanhTien);
            }
        }


        /// <summary>
        /// Thu và chi phí (Tổng cộng)
        /// </summary>
        [System.ComponentModel.DataAnnotations.Display(AutoGenerateField = true, Name = "D.Thu+C.Phí\n Tổng cộng", Description = "Tổng doanh thu và chi phí")]
        public decimal Tong_DThuCphi
        {
            get
            {
                // Reads the combined list lstCLSThuoc directly instead of adding the two
                // properties above, so it matches their sum only when lstCLSThuoc holds the same
                // lines.
                return lstData.lstCLSThuoc.Sum((x => x.ThanhTien));
            }
        }

        #endregion

        #region Chi tiết tổng doanh thu

        //Chi tiết TDCN
        [System.ComponentModel.DataAnnotations.Display(AutoGenerateField = true, Name = "D.Thu+C.Phí (Chi tiết)\n TDCN", Description = "Tổng doanh thu và chi phí chi tiết Thăm dò chức năng")]
        public decimal CT_DThuCphi_CN
        {
            get
            {
                // This column matches Kho by exact equality with "CN", while every other detail
                // column tests whether Kho occurs inside a dot-delimited pattern string.
                return lstData.lstCLSThuoc.Where(x => x.Kho == "CN")
                    .Sum((x => x.ThanhTien));
            }
        }

        //Chi tiết CViện
        [System.ComponentModel.DataAnnotations.Display(AutoGenerateField = true, Name = "D.Thu+C.Phí (Chi tiết)\n C.Viện", Description = "Tổng doanh thu và chi phí chi tiết Chuyển viện")]
        public decimal CT_DThuCphi_CVCV2
        {
            get
            {
                // Substring test against ".CV.CV2.": a line with Kho "CV" or "CV2" is counted. Any
                // other Kho that occurs inside the pattern text also matches, so new codes must
                // not be fragments of an existing pattern.
                return lstData.lstCLSThuoc.Where(x => ".CV.CV2.".Contains(x.Kho))
                    .Sum((x => x.ThanhTien));
            }
        }

        //Chi tiết DVU
        [System.ComponentModel.DataAnnotations.Display(AutoGenerateField = true, Name = "D.Thu+C.Phí (Chi tiết)\n D.Vụ", Description = "Tổng doanh thu và chi phí chi tiết Dịch vụ")]
        public decimal CT_DThuCphi_DV
        {
            get
            {
                // Detail columns below all sum ThanhTien over the whole combined list with no
                // KO_PHI or insurance filter, so each is a gross figure for its Kho group.
                return lstData.lstCLSThuoc.Where(x => ".DV.".Contains(x.Kho))
                    .Sum((x => x.ThanhTien));
            }
        }


        //Chi tiết Giường bệnh
        [System.ComponentModel.DataAnnotations.Display(AutoGenerateField = true, Name = "D.Thu+C.Phí (Chi tiết)\n G.Bệnh", Description = "Tổng doanh thu và chi phí chi tiết Giường bệnh")]
        public decimal CT_DThuCphi_GB
        {
            get
            {
                // Bed-day lines, selected by Kho "GB".
                return lstData.lstCLSThuoc.Where(x => ".GB.".Contains(x.Kho))
                    .Sum((x => x.ThanhTien));
            }
        }

        //Chi tiết CĐHA
        [System.ComponentModel.DataAnnotations.Display(AutoGenerateField = true, Name = "D.Thu+C.Phí (Chi tiết)\n CĐHA", Description = "Tổng doanh thu và chi phí chi tiết Chẩn đoán hình ảnh")]
        public decimal CT_DThuCphi_HA
        {
            get
            {
                // Imaging lines, selected by Kho "HA".
                return lstData.lstCLSThuoc.Where(x => ".HA.".Contains(x.Kho))
                    .Sum((x => x.ThanhTien));
            }
        }

        //Chi tiết C.Khám
        [System.ComponentModel.DataAnnotations.Display(AutoGenerateField = true, Name = "D.Thu+C.Phí (Chi tiết)\n C.Khám", Description = "Tổng doanh thu và chi phí chi tiết Công khám và Sổ khám bệnh")]
        public decimal CT_DThuCphi_KBSO
        {
            get
            {
                // Two codes share this column: lines with Kho "KB" or "SO" are added together.
                return lstData.lstCLSThuoc.Where(x => ".KB.SO.".Contains(x.Kho))
                    .Sum((x => x.ThanhTien));
            }
        }

        //Chi tiết Máu
        [System.ComponentModel.DataAnnotations.Display(AutoGenerateField = true, Name = "D.Thu+C.Phí (Chi tiết)\n Máu+Oxy", Description = "Tổng doanh thu và chi phí chi tiết Máu, chế phẩm máu và Oxy (chỉ định CLS)")]
        public decimal CT_DThuCphi_MUOX
        {
            get
            {
                // Blood and oxygen ordered as CLS (Kho "MU" or "OX") are summed here; blood issued
                // as a drug line uses Kho "02" and is reported in CT_DThuCphi_02 instead.
                return lstData.lstCLSThuoc.Where(x => ".MU.OX.".Contains(x.Kho))
                    .Sum(x => x.ThanhTien);
            }
        }

        //Chi tiết P.Thuật
        [System.ComponentModel.DataAnnotations.Display(AutoGenerateField = true, Name = "D.Thu+C.Phí (Chi tiết)\n P.Thuật", Description = "Tổng doanh thu và chi phí chi tiết Phẫu thuật")]
        public decimal CT_DThuCphi_PT
        {
            get
            {
                // Surgery lines, selected by Kho "PT".
                return lstData.lstCLSThuoc.Where(x => ".PT.".Contains(x.Kho))
                    .Sum((x => x.ThanhTien));
            }
        }
        //Chi tiết T.Thuật
        [System.ComponentModel.DataAnnotations.Display(AutoGenerateField = true, Name = "D.Thu+C.Phí (Chi tiết)\n T.Thuật", Description = "Tổng doanh thu và chi phí chi tiết Thủ thuật")]
        public decimal CT_DThuCphi_TT
        {
            get
            {
                // Procedure lines, selected by Kho "TT".
                return lstData.lstCLSThuoc.Where(x => ".TT.".Contains(x.Kho))
                    .Sum((x => x.ThanhTien));
            }
        }
        //Chi tiết X.Nghiệm
        [System.ComponentModel.DataAnnotations.Display(AutoGenerateField = true, Name = "D.Thu+C.Phí (Chi tiết)\n X.Nghiệm", Description = "Tổng doanh thu và chi phí chi tiết Xét nghiệm")]
        public decimal CT_DThuCphi_XN
        {
            get
            {
                // Laboratory test lines, selected by Kho "XN".
                return lstData.lstCLSThuoc.Where(x => ".XN.".Contains(x.Kho))
                    .Sum((x => x.ThanhTien));
            }
        }


        //Chi tiết Thuốc
        [System.ComponentModel.DataAnnotations.Display(AutoGenerateField = true, Name = "D.Thu+C.Phí (Chi tiết)\n Thuốc", Description = "Tổng doanh thu và chi phí chi tiết Thuốc")]
        public decimal CT_DThuCphi_01
        {
            get
            {
                // The numeric Kho codes 01 to 07 identify drug-side groups, but these columns
                // still read the combined lstCLSThuoc list, not lstPSHDXN.
                return lstData.lstCLSThuoc.Where(x => ".01.".Contains(x.Kho))
                    .Sum(x => x.ThanhTien);
            }
        }
        //Chi tiết Máu
        [System.ComponentModel.DataAnnotations.Display(AutoGenerateField = true, Name = "D.Thu+C.Phí (Chi tiết)\n Máu", Description = "Tổng doanh thu và chi phí chi tiết Máu (Chỉ định trong thuốc)")]
        public decimal CT_DThuCphi_02
        {
            get
            {
                // Blood issued through the drug side, kept apart from the CLS blood and oxygen
                // column CT_DThuCphi_MUOX.
                return lstData.lstCLSThuoc.Where(x => ".02.".Contains(x.Kho))
                    .Sum((x => x.ThanhTien));
            }
        }
        //Chi tiết VTYT
        [System.ComponentModel.DataAnnotations.Display(AutoGenerateField = true, Name = "D.Thu+C.Phí (Chi tiết)\n VTYT", Description = "Tổng doanh thu và chi phí chi tiết VTYT")]
        public decimal CT_DThuCphi_03
        {
            get
            {
                // Medical-supply lines, selected by Kho "03".
                return lstData.lstCLSThuoc.Where(x => ".03.".Contains(x.Kho))
                    .Sum(x => x.ThanhTien);
            }
        }
        //Chi tiết Hóa chất
        [System.ComponentModel.DataAnnotations.Display(AutoGenerateField = true, Name = "D.Thu+C.Phí (Chi tiết)\n H.Chất", Description = "Tổng doanh thu và chi phí chi tiết Hóa chất")]
        public decimal CT_DThuCphi_04
        {
            get
            {
                // Chemical lines, selected by Kho "04".
                return lstData.lstCLSThuoc.Where(x => ".04.".Contains(x.Kho))
                    .Sum((x => x.ThanhTien));
            }
        }

        //Chi tiết Dịch truyền, đạm
        [System.ComponentModel.DataAnnotations.Display(AutoGenerateField = true, Name = "D.Thu+C.Phí (Chi tiết)\n D.Truyền,Đạm", Description = "Tổng doanh thu và chi phí chi tiết Hóa chất")]
        public decimal CT_DThuCphi_05
        {
            get
            {
                // Infusion and protein lines, selected by Kho "05".
                return lstData.lstCLSThuoc.Where(x => ".05.".Contains(x.Kho))
                    .Sum((x => x.ThanhTien));
            }
        }

        //Chi tiết Dược liệu
        [System.ComponentModel.DataAnnotations.Display(AutoGenerateField = true, Name = "D.Thu+C.Phí (Chi tiết)\n D.Liệu", Description = "Tổng doanh thu và chi phí chi tiết Dược liệu")]
        public decimal CT_DThuCphi_06
        {
            get
            {
                // Herbal-material lines, selected by Kho "06".
                return lstData.lstCLSThuoc.Where(x => ".06.".Contains(x.Kho))
                    .Sum(x => x.ThanhTien);
            }
        }

        //Chi tiết Chế phẩm YHCT
        [System.ComponentModel.DataAnnotations.Display(AutoGenerateField = true, Name = "D.Thu+C.Phí (Chi tiết)\n CP.YHCT", Description = "Tổng doanh thu và chi phí chi tiết Chế phẩm YHCT")]
        public decimal CT_DThuCphi_07
        {
            get
            {
                // Last drug-side group; a line whose Kho matches none of the patterns in this
                // region is counted only in Tong_DThuCphi.
                return lstData.lstCLSThuoc.Where(x => ".07.".Contains(x.Kho))
                    .Sum(x => x.ThanhTien);
            }
        }


        #endregion

        #region Doanh thu có thu

        /// <summary>
        /// [Có thu tiền] - Doanh thu cận lâm sàng + dịch vụ
        /// </summary>
        [System.ComponentModel.DataAnnotations.Display(AutoGenerateField = true, Name = "D.Thu có thu\n CLS,DV", Description = "[Có thu tiền] - Tổng cộng doanh thu CLS,DV")]
        public decimal Tong_CoThu_DThu_CLS
        {
            get
            {
                // Billed revenue keeps only lines with empty KO_PHI and CPhi_DtBHYT other than 3,
                // and counts each line net of its exemption amount. For example, ThanhTien 500
                // with ThanhTienMG 100 adds 400.
                return lstData.lstChiDinhCLS.Where(x => x.CPhi_DtBHYT != 3 && x.KO_PHI.IsEmpty())
                    .Sum((x => x.ThanhTien - x.ThanhTienMG));
            }
        }

        /// <summary>
        /// [Có thu tiền] - Doanh thu thuốc, VTYT
        /// </summary>
        [System.ComponentModel.DataAnnotations.Display(AutoGenerateField = true, Name = "D.Thu có thu\n Thuốc,VTYT", Description = "[Có thu tiền] - Tổng cộng doanh thu Thuốc,VTYT")]
        public decimal Tong_CoThu_DThu_Thuoc
        {
            get
            {
                // Same billed-revenue rule as the CLS column, applied to drug and supply lines.
                return lstData.lstPSHDXN.Where(x => x.CPhi_DtBHYT != 3 && x.KO_PHI.IsEmpty())
                    .Sum((x => x.ThanhTien - x.ThanhTienMG));
            }
        }

        /// <summary>
        /// [Có thu tiền] - Doanh thu CLS + Thuốc
        /// </summary>
        [System.ComponentModel.DataAnnotations.Display(AutoGenerateField = true, Name = "D.Thu có thu\n Tổng cộng", Description = "[Có thu tiền] - Tổng cộng doanh thu CLS,DV + Thuốc,VTYT")]
        public decimal Tong_CoThu_DThu
        {
            get
            {
                // Same rule over the combined list; this is the minuend of Tong_CoThu_DThu_BN_Tra.
                return lstData.lstCLSThuoc.Where(x => x.CPhi_DtBHYT != 3 && x.KO_PHI.IsEmpty())
                    .Sum((x => x.ThanhTien - x.ThanhTienMG));
            }
        }

        /// <summary>
        /// [Có thu tiền] - Nếu CLS + Thuốc >= BHYT đã thu thì trả BHYT, ngc thì BN trả
        /// </summary>
        [System.ComponentModel.DataAnnotations.Display(AutoGenerateField = true, Name = "D.Thu có thu\n BHYT Trả", Description = "[Có thu tiền] - BHYT Trả")]
        public decimal Tong_CoThu_DThu_BHYT_Tra
        {
            get
            {
                // The insurance base is not ThanhTien: it is quantity times insurance price
                // (SoLuong * GiaBH), taken only from lines with empty KO_PHI, CPhi_DtBHYT of 1 or
                // 2, and BHYT equal to 1.
                var BHYT_TRA = lstData.lstCLSThuoc.Where(x => x.KO_PHI.IsEmpty() && (x.CPhi_DtBHYT == 1 || x.CPhi_DtBHYT == 2) && x.BHYT == 1)
                    .Sum((x => x.SoLuong * x.GiaBH));

                // Ptthu is read as a whole-number percentage; the code scales (100 - Ptthu) by
                // 0.01 to get the share applied to the insurance base.
                decimal bhyt_PTramTra = 0;
                decimal bhyt_dathu = 0; //Số tiền BN phải chi trả
                // Outpatients take the percentage and collected amount from the registration
                // record; every other visit type takes them from the admission record.
                if (Loai_KCB == Common.Loai_KCB.NgoaiTru)
                {
                    bhyt_PTramTra = PSDangKy.Ptthu;
                    bhyt_dathu = PSDangKy.TienThu;
                }
                else
                {
                    bhyt_PTramTra = BNNoiTru.Ptthu;
                    bhyt_dathu = BNNoiTru.TienThu;
                }

                // If the insurance base is below the collected amount, the whole base is returned;
                // otherwise only the (100 - Ptthu) percent share is returned. With collected
                // 200,000 and Ptthu 20, a base of 150,000 returns 150,000, while a base of
                // 1,000,000 returns 1,000,000 * 80 * 0.01 = 800,000.
                if (BHYT_TRA < bhyt_dathu)
                    return BHYT_TRA;
                else if (BHYT_TRA >= bhyt_dathu)
                    return BHYT_TRA * (100 - bhyt_PTramTra) * Convert.ToDecimal(0.01); //Tỷ lệ BHYT chi trả
                else
                    return 0;
            }
        }
        /// <summary>
        /// Patient share of billed revenue, taken as whatever remains after the insurance share.
        /// For example, Tong_CoThu_DThu 1,200,000 minus BHYT share 800,000 gives 400,000. The two
        /// operands use different line filters and prices, so the result is not bounded below by
        /// zero.
        /// </summary>
        [System.ComponentModel.DataAnnotations.Display(AutoGenerateField = true, Name = "D.Thu có thu\n Bệnh nhân trả", Description = "[Có thu tiền] - Bệnh nhân trả")]
        public decimal Tong_CoThu_DThu_BN_Tra
        {
            get
            {
                // Each read recomputes both operands, so the combined list is walked twice and the
                // insurance branch is evaluated again.
                return Tong_CoThu_DThu - Tong_CoThu_DThu_BHYT_Tra;
            }
        }

        #endregion

        #region Doanh thu không thu

        /// <summary>
        /// [Không thu tiền] - Doanh thu CLS, dịch vụ
        /// </summary>
        [System.ComponentModel.DataAnnotations.Display(AutoGenerateField = true, Name = "D.Thu không thu\n CLS,DV", Description = "[Không thu tiền] - Tổng cộng doanh thu CLS,DV")]
        public decimal Tong_KoThu_DThu_CLS
        {
            get
            {
                // Non-billed revenue complements the billed columns. A line with CPhi_DtBHYT 3
                // contributes its full ThanhTien, and any other line contributes only its positive
                // ThanhTienMG. For example, a type-1 line of 500 with 100 exempt gives 400 billed
                // and 100 here, and a type-3 line of 300 gives 0 billed and 300 here.
                return lstData.lstChiDinhCLS.Where(x => (x.KO_PHI.IsEmpty() && (x.CPhi_DtBHYT == 3 || (x.CPhi_DtBHYT != 3 && x.ThanhTienMG > 0))))
                    .Sum((x => x.CPhi_DtBHYT == 3 ? x.ThanhTien : x.ThanhTienMG));
            }
        }

        /// <summary>
        /// [Không thu tiền] - Doanh thu thuốc, VTYT
        /// </summary>
        [System.ComponentModel.DataAnnotations.Display(AutoGenerateField = true, Name = "D.Thu không thu\n Thuốc,VTYT", Description = "[Không thu tiền] - Tổng cộng doanh thu Thuốc,VTYT")]
        public decimal Tong_KoThu_DThu_Thuoc
        {
            get
            {
                // Same split for drug and supply lines; for lines with empty KO_PHI and
                // non-negative ThanhTienMG, this column plus Tong_CoThu_DThu_Thuoc equals their
                // total ThanhTien.
                return lstData.lstPSHDXN.Where((x => (x.KO_PHI.IsEmpty() && (x.CPhi_DtBHYT == 3 || (x.CPhi_DtBHYT != 3 && x.ThanhTienMG > 0)))))
                    .Sum((x => x.CPhi_DtBHYT == 3 ? x.ThanhTien : x.ThanhTienMG));
            }
        }

        /// <summary>
        /// [Không thu tiền] - Doanh thu CLS + Thuốc
        /// </summary>
        [System.ComponentModel.DataAnnotations.Display(AutoGenerateField = true, Name = "D.Thu không thu\n Tổng cộng", Description = "[Không thu tiền] - Tổng cộng doanh thu CLS,DV + Thuốc,VTYT")]
        public decimal Tong_KoThu_DThu
        {
            get
            {
                // Same rule over the combined list; lines with a non-empty KO_PHI are excluded
                // from both the billed and non-billed totals and appear only in the cost and
                // package columns.
                return lstData.lstCLSThuoc.Where(x => (x.KO_PHI.IsEmpty() && (x.CPhi_DtBHYT == 3 || (x.CPhi_DtBHYT != 3 && x.ThanhTienMG > 0))))
                    .Sum((x => x.CPhi_DtBHYT == 3 ? x.ThanhTien : x.ThanhTienMG));
            }
        }

        #endregion

        #region Chi Phí

        /// <summary>
        /// Chi phí thuốc, VTYT có thu tiền
        /// </summary>
        [System.ComponentModel.DataAnnotations.Display(AutoGenerateField = true, Name = "C.Phí Thuốc,VTYT\n Có thu", Description = "Tổng Chi phí Thuốc,VTYT có thu tiền")]
        public decimal Cphi_CoThu
        {
            get
            {
                // Drug and supply cost is split on KO_PHI: lines where IsEmpty() holds are counted
                // here, and lines where IsNotEmpty() holds are counted in Cphi_TronGoi.
                return lstData.lstPSHDXN.Where(x => x.KO_PHI.IsEmpty())
                    .Sum((x => x.ThanhTien));
            }
        }


        /// <summary>
        /// Chi phí thuốc, VTYT trọn gói
        /// </summary>
        [System.ComponentModel.DataAnnotations.Display(AutoGenerateField = true, Name = "C.Phí Thuốc,VTYT\n Trọn gói", Description = "Tổng Chi phí Thuốc,VTYT trọn gói (Không thu tiền)")]
        public decimal Cphi_TronGoi
        {
            get
            {
                // Packaged drug and supply cost: lines whose KO_PHI is set, summed at full
                // ThanhTien with no exemption deducted.
                return lstData.lstPSHDXN.Where(x => (x.KO_PHI.IsNotEmpty()))
                    .Sum((x => x.ThanhTien));
            }
        }

        /// <summary>
        /// Chi phí thuốc, VTYT
        /// </summary>
        [System.ComponentModel.DataAnnotations.Display(AutoGenerateField = true, Name = "C.Phí Thuốc,VTYT\n Tổng cộng", Description = "Tổng Chi phí Thuốc,VTYT")]
        public decimal Tong_Cphi
        {
            get
            {
                // Unfiltered total of drug and supply lines, the same figure as DThuCphi_Thuoc.
                return lstData.lstPSHDXN.Sum((x => x.ThanhTien));
            }
        }

        #endregion

        #region Công nợ

        /// <summary>
        /// Thông tin miễn giảm khám chữa bệnh tại viện phí
        /// </summary>
        [System.ComponentModel.DataAnnotations.Display(AutoGenerateField = true, Name = "Viện Phí\n Miễn giảm", Description = "Tiền miễn giảm tại viện phí")]
        public decimal VP_MienGiam
        {
            get
            {
                // Debt columns pass through the CongNo record's values unchanged; nothing here
                // recomputes them from the line lists.
                return CongNo.VP_MienGiam;
            }
        }

        /// <summary>
        /// Thông tin thất thu khám chữa bệnh tại viện phí
        /// </summary>
        [System.ComponentModel.DataAnnotations.Display(AutoGenerateField = true, Name = "Viện Phí\n Thất thu", Description = "Tiền thất thu tại viện phí")]
        public decimal VP_ThatThu
        {
            get
            {
                // Uncollected amount, taken directly from CongNo.
                return CongNo.VP_ThatThu;
            }
        }

        /// <summary>
        /// Thông tin đã thu khám chữa bệnh tại viện phí
        /// </summary>
        [System.ComponentModel.DataAnnotations.Display(AutoGenerateField = true, Name = "Viện Phí\n Đã thu", Description = "Đã thu tiền tại viện phí")]
        public decimal VP_DaThu
        {
            get
            {
                // Amount already collected at the fee desk, from CongNo; it is separate from the
                // TienThu used in the insurance calculation.
                return CongNo.VP_DaThu;
            }
        }


        #endregion

        #region Chi tiết phi theo nhóm dịch vụ, Thuốc trọn gói

        #region Chi phí cận lâm sàng + Dịch vụ

        //Chi phí Thăm dò chức năng
        [System.ComponentModel.DataAnnotations.Display(AutoGenerateField = true, Name = "C.Phí (Chi tiết)\n TDCN", Description = "Chi phí chi tiết Thăm dò chức năng")]
        public decimal CT_Cphi_TronGoi_CN
        {
            get
            {
                // Two-step lookup: first the MaCLS codes of CLS lines whose Kho is in the group,
                // then the package drug cost of lstCTTronGoi entries carrying one of those codes.
                // Unlike CT_DThuCphi_CN, "CN" is matched here by substring.
                var lst = lstData.lstChiDinhCLS.Where(x => (".CN.".Contains(x.Kho)))
                    .Select(x => x.MaCLS);
                // Contains is a membership test, so a MaCLS appearing on several CLS lines does
                // not multiply the package amounts; each package entry is counted once if its code
                // is in the set.
                return lstData.lstCTTronGoi.Where(x => lst.Contains(x.MaCLS))
                    .Sum((x => x.Tien_Thuoc_TronGoi));
            }
        }

        //Chi phí Chuyển viện các khoa C.Viện
        [System.ComponentModel.DataAnnotations.Display(AutoGenerateField = true, Name = "C.Phí (Chi tiết)\n C.Viện", Description = "Chi phí chi tiết Chuyển viện")]
        public decimal CT_Cphi_TronGoi_CVCV2
        {
            get
            {
                // Package drug cost attached to transfer orders with Kho "CV" or "CV2", using the
                // same two-step lookup.
                var lst = lstData.lstChiDinhCLS.Where(x => (".CV.CV2.".Contains(x.Kho)))
                    .Select(x => x.MaCLS);
                return lstData.lstCTTronGoi.Where(x => lst.Contains(x.MaCLS))
                    .Sum((x => x.Tien_Thuoc_TronGoi));
            }
        }

        //Chi phí Dịch vụ DVU
        [System.ComponentModel.DataAnnotations.Display(AutoGenerateField = true, Name = "C.Phí (Chi tiết)\n D.Vụ", Description = "Chi phí chi tiết Dịch vụ")]
        public decimal CT_Cphi_TronGoi_DV
        {
            get
            {
                // Package cost linked to service orders (Kho "DV").
                var lst = lstData.lstChiDinhCLS.Where(x => (".DV.".Contains(x.Kho)))
                    .Select(x => x.MaCLS);
                return lstData.lstCTTronGoi.Where(x => lst.Contains(x.MaCLS))
                    .Sum((x => x.Tien_Thuoc_TronGoi));
            }
        }

        //Chi phí Giường bệnh
        [System.ComponentModel.DataAnnotations.Display(AutoGenerateField = true, Name = "C.Phí (Chi tiết)\n G.Bệnh", Description = "Chi phí chi tiết Giường bệnh")]
        public decimal CT_Cphi_TronGoi_GB
        {
            get
            {
                // Package cost linked to bed-day orders (Kho "GB").
                var lst = lstData.lstChiDinhCLS.Where(x => (".GB.".Contains(x.Kho)))
                    .Select(x => x.MaCLS);
                return lstData.lstCTTronGoi.Where(x => lst.Contains(x.MaCLS))
                    .Sum((x => x.Tien_Thuoc_TronGoi));
            }
        }

        //Chi phí Chẩn đoán hình ảnh
        [System.ComponentModel.DataAnnotations.Display(AutoGenerateField = true, Name = "C.Phí (Chi tiết)\n CĐHA", Description = "Chi phí chi tiết chẩn đoán hình ảnh")]
        public decimal CT_Cphi_TronGoi_HA
        {
            get
            {
                // Package cost linked to imaging orders (Kho "HA").
                var lst = lstData.lstChiDinhCLS.Where(x => (".HA.".Contains(x.Kho)))
                    .Select(x => x.MaCLS);
                return lstData.lstCTTronGoi.Where(x => lst.Contains(x.MaCLS))
                    .Sum((x => x.Tien_Thuoc_TronGoi));
            }
        }

        //Chi tiết C.Khám
        [System.ComponentModel.DataAnnotations.Display(AutoGenerateField = true, Name = "C.Phí (Chi tiết)\n C.Khám", Description = "Chi phí chi tiết Công khám")]
        public decimal CT_Cphi_TronGoi_KBSO
        {
            get
            {
                // Package cost linked to examination orders with Kho "KB" or "SO".
                var lst = lstData.lstChiDinhCLS.Where(x => (".KB.SO.".Contains(x.Kho)))
                    .Select(x => x.MaCLS);
                return lstData.lstCTTronGoi.Where(x => lst.Contains(x.MaCLS))
                    .Sum((x => x.Tien_Thuoc_TronGoi));
            }
        }

        //Chi phí máu, Oxy
        [System.ComponentModel.DataAnnotations.Display(AutoGenerateField = true, Name = "C.Phí (Chi tiết)\n Máu+Oxy", Description = "Chi phí chi tiết Máu+Oxy")]
        public decimal CT_Cphi_TronGoi_MUOX
        {
            get
            {
                // Package cost linked to blood and oxygen orders with Kho "MU" or "OX".
                var lst = lstData.lstChiDinhCLS.Where(x => (".MU.OX.".Contains(x.Kho)))
                    .Select(x => x.MaCLS);
                return lstData.lstCTTronGoi.Where(x => lst.Contains(x.MaCLS))
                    .Sum((x => x.Tien_Thuoc_TronGoi));
            }
        }

        //Chi phí phấu thuật PT
        [System.ComponentModel.DataAnnotations.Display(AutoGenerateField = true, Name = "C.Phí (Chi tiết)\n P.Thuật", Description = "Chi phí chi tiết Phẫu thuật")]
        public decimal CT_Cphi_TronGoi_PT
        {
            get
            {
                // Package cost linked to surgery orders (Kho "PT").
                var lst = lstData.lstChiDinhCLS.Where(x => (".PT.".Contains(x.Kho)))
                    .Select(x => x.MaCLS);
                return lstData.lstCTTronGoi.Where(x => lst.Contains(x.MaCLS))
                    .Sum((x => x.Tien_Thuoc_TronGoi));
            }
        }

        //Chi phí thủ thuật
        [System.ComponentModel.DataAnnotations.Display(AutoGenerateField = true, Name = "C.Phí (Chi tiết)\n T.Thuật", Description = "Chi phí chi tiết Thủ thuật")]
        public decimal CT_Cphi_TronGoi_TT
        {
            get
            {
                // Package cost linked to procedure orders (Kho "TT").
                var lst = lstData.lstChiDinhCLS.Where(x => (".TT.".Contains(x.Kho)))
                    .Select(x => x.MaCLS);
                return lstData.lstCTTronGoi.Where(x => lst.Contains(x.MaCLS))
                    .Sum((x => x.Tien_Thuoc_TronGoi));
            }
        }

        //Chi phí Xét nghiệm XN
        [System.ComponentModel.DataAnnotations.Display(AutoGenerateField = true, Name = "C.Phí (Chi tiết)\n X.Nghiệm", Description = "Chi phí chi tiết Xét nghiệm")]
        public decimal CT_Cphi_TronGoi_XN
        {
            get
            {
                // Package cost linked to laboratory orders (Kho "XN"); a package entry whose MaCLS
                // matches no CLS line is not counted in any of these group columns.
                var lst = lstData.lstChiDinhCLS.Where(x => (".XN.".Contains(x.Kho)))
                    .Select(x => x.MaCLS);
                return lstData.lstCTTronGoi.Where(x => lst.Contains(x.MaCLS))
                    .Sum((x => x.Tien_Thuoc_TronGoi));
            }
        }

        #endregion
        #region Chi phí thuốc + VTYT

        //Thuốc
        [System.ComponentModel.DataAnnotations.Display(AutoGenerateField = true, Name = "C.Phí (Chi tiết)\n Thuốc", Description = "Chi phí chi tiết Thuốc")]
        public decimal CT_Cphi_CoThu_01
        {
            get
            {
                // These columns select drug-side lines with a non-empty KO_PHI, the same set
                // Cphi_TronGoi totals, broken down by Kho; they read lstPSHDXN rather than the
                // combined list.
                return lstData.lstPSHDXN.Where(x => x.KO_PHI.IsNotEmpty() && (".01.".Contains(x.Kho)))
                    .Sum((x => x.ThanhTien));
            }
        }

        //Máu
        [System.ComponentModel.DataAnnotations.Display(AutoGenerateField = true, Name = "C.Phí (Chi tiết)\n Máu", Description = "Chi phí chi tiết Máu (Chỉ định trong thuốc)")]
        public decimal CT_Cphi_CoThu_02
        {
            get
            {
                // Packaged blood issued as drug lines, selected by Kho "02".
                return lstData.lstPSHDXN.Where(x => x.KO_PHI.IsNotEmpty() && (".02.".Contains(x.Kho)))
                    .Sum((x => x.ThanhTien));
            }
        }

        //VTYT
        [System.ComponentModel.DataAnnotations.Display(AutoGenerateField = true, Name = "C.Phí (Chi tiết)\n VTYT", Description = "Chi phí chi tiết VTYT")]
        public decimal CT_Cphi_CoThu_03
        {
            get
            {
                // Packaged medical supplies, selected by Kho "03".
                return lstData.lstPSHDXN.Where(x => x.KO_PHI.IsNotEmpty() && (".03.".Contains(x.Kho)))
                    .Sum((x => x.ThanhTien));
            }
        }

        //Hóa chất
        [System.ComponentModel.DataAnnotations.Display(AutoGenerateField = true, Name = "C.Phí (Chi tiết)\n H.Chất", Description = "Chi phí chi tiết Hóa chất")]
        public decimal CT_Cphi_CoThu_04
        {
            get
            {
                // Packaged chemicals, selected by Kho "04".
                return lstData.lstPSHDXN.Where(x => x.KO_PHI.IsNotEmpty() && (".04.".Contains(x.Kho)))
                    .Sum((x => x.ThanhTien));
            }
        }

        //Dịch truyền, đạm
        [System.ComponentModel.DataAnnotations.Display(AutoGenerateField = true, Name = "C.Phí (Chi tiết)\n D.Truyền,Đạm", Description = "Chi phí chi tiết Hóa chất")]
        public decimal CT_Cphi_CoThu_05
        {
            get
            {
                // Packaged infusion and protein lines, selected by Kho "05".
                return lstData.lstPSHDXN.Where(x => x.KO_PHI.IsNotEmpty() && (".05.".Contains(x.Kho)))
                    .Sum((x => x.ThanhTien));
            }
        }

        //Dược liệu
        [System.ComponentModel.DataAnnotations.Display(AutoGenerateField = true, Name = "C.Phí (Chi tiết)\n D.Liệu", Description = "Chi phí chi tiết Dược liệu")]
        public decimal CT_Cphi_CoThu_06
        {
            get
            {
                // Packaged herbal material, selected by Kho "06".
                return lstData.lstPSHDXN.Where(x => x.KO_PHI.IsNotEmpty() && (".06.".Contains(x.Kho)))
                    .Sum((x => x.ThanhTien));
            }
        }

        //Chế phẩm YHCT
        [System.ComponentModel.DataAnnotations.Display(AutoGenerateField = true, Name = "C.Phí (Chi tiết)\n CP.YHCT", Description = "Chi phí chi tiết Chế phẩm YHCT")]
        public decimal CT_Cphi_CoThu_07
        {
            get
            {
                // Packaged traditional-medicine products, selected by Kho "07"; packaged lines
                // with a Kho outside 01 to 07 appear only in Cphi_TronGoi.
                return lstData.lstPSHDXN.Where(x => x.KO_PHI.IsNotEmpty() && (".07.".Contains(x.Kho)))
                    .Sum((x => x.ThanhTien));
            }
        }

        #endregion
        #endregion
    }

   
}
